/*
 * Forwards each dashboard service operation to an inner ITableauBordService implementation held by
 * the stub base class, and wraps every call in the same guard. Each method calls BeforeCall with
 * its own operation name, then calls the inner method with its arguments unchanged and returns
 * that result as is. If the inner call throws, OnExceptionCall gets the exception and the number
 * of retries already made: true repeats the call and false rethrows. AfterCall, with the same
 * name, runs once in a finally block whether the call returns or throws, so the pair brackets all
 * attempts together rather than each attempt.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
	/// <summary>
	/// Implements ITableauBordServiceDynamic_ForWCF purely by delegation and holds no fields of its
	/// own; the only per-call state is the local retry counter in each method. Every method is
	/// virtual, so a subclass can override one operation, but the override then has to reproduce
	/// the BeforeCall/AfterCall pairing and the retry loop to keep the same behaviour.
	/// </summary>
	public class TableauBordService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.ITableauBordService>, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.ITableauBordServiceDynamic_ForWCF
	{
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord>> ObtenirListeTableauxBord(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.FiltreTableauBord filtre)
		{
			// BeforeCall sits outside the try, so if it throws, neither the inner call nor
			// AfterCall runs; the name passed here must match the one passed to AfterCall below.
			BeforeCall("ObtenirListeTableauxBord");
			try
			{
				// Counts the retries already granted, starting at 0 for the first attempt, and is
				// handed to OnExceptionCall so the base class can base its decision on how often
				// this call has failed.
				int tentative = 0;
				// The loop has no exit of its own: it ends only through the return on success or
				// the rethrow when OnExceptionCall returns false.
				while (true)
				{
					try
					{
						// The same filtre reference is passed on every attempt.
						return base.InnerInterface.ObtenirListeTableauxBord(filtre);
					}
					catch (global::System.Exception ex)
					{
						// Example: a first failure calls OnExceptionCall(ex, 0); if that returns
						// true the counter becomes 1 and the call repeats, a second failure calls
						// OnExceptionCall(ex2, 1), and a false there rethrows ex2. The bare throw
						// keeps the inner exception's original stack trace.
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				// Runs exactly once per public call, after the successful attempt or after the
				// rethrow, and never between retries.
				AfterCall("ObtenirListeTableauxBord");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord> ObtenirTableauBordParId(int domaineId, global::System.Guid tableauBordId, global::System.Nullable<global::System.Guid> dossierCourantId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.NiveauContenuTableauBord niveauContenu)
		{
			BeforeCall("ObtenirTableauBordParId");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// The nullable dossierCourantId and the niveauContenu value are forwarded
						// untouched; this stub does no checks of its own, so null or unexpected
						// values reach the inner service as given.
						return base.InnerInterface.ObtenirTableauBordParId(domaineId, tableauBordId, dossierCourantId, niveauContenu);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirTableauBordParId");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.DonneesPeriodeTableauBord>> ObtenirDonneesTableauBord(int tableauBordDomaineId, global::System.Guid tableauBordId, int domaineId, global::System.Guid dossierId, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.PeriodeCalculTbb> listePeriodeATraiter, int longueurCompte, global::System.Nullable<global::System.DateTime> dateValidation)
		{
			BeforeCall("ObtenirDonneesTableauBord");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// listePeriodeATraiter is not copied, so each retry sends the same list
						// instance, including any change an earlier attempt made to it.
						return base.InnerInterface.ObtenirDonneesTableauBord(tableauBordDomaineId, tableauBordId, domaineId, dossierId, listePeriodeATraiter, longueurCompte, dateValidation);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirDonneesTableauBord");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult AjouterTableauBord(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord tableau)
		{
			BeforeCall("AjouterTableauBord");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// A retry re-sends the same TableauBord instance; only OnExceptionCall,
						// which sees the exception first, decides whether this write is repeated.
						return base.InnerInterface.AjouterTableauBord(tableau);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("AjouterTableauBord");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult ModifierTableauBord(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord tableau)
		{
			BeforeCall("ModifierTableauBord");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// Same pattern as AjouterTableauBord: the tableau reference is reused
						// unchanged on every attempt.
						return base.InnerInterface.ModifierTableauBord(tableau);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ModifierTableauBord");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult SupprimerTableauBord(global::System.Guid tableauId, int domaineId)
		{
			BeforeCall("SupprimerTableauBord");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// The BusinessResult is returned as received, so a failure reported inside
						// the result does not trigger a retry; only a thrown exception enters the
						// catch.
						return base.InnerInterface.SupprimerTableauBord(tableauId, domaineId);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerTableauBord");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult ValiderTableauBord(int tBordDomaineId, global::System.Guid tBordId, string tBordCode, global::System.Nullable<global::System.Guid> tBordPerimetreId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TypeValidation typeValidation)
		{
			BeforeCall("ValiderTableauBord");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// tBordCode and the nullable tBordPerimetreId go through without checks
						// for null or empty values.
						return base.InnerInterface.ValiderTableauBord(tBordDomaineId, tBordId, tBordCode, tBordPerimetreId, typeValidation);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ValiderTableauBord");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord> DupliquerTableauBord(global::System.Guid ancienTableauBordId, int ancienTableauBordDomaineId, string tableauBordCibleLibelle, string tableauBordCibleCode, global::System.Guid tableauBordCiblePerimetreId, int tableauBordCibleDomaineId)
		{
			BeforeCall("DupliquerTableauBord");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// The six identifiers and labels for the source and target dashboards are
						// forwarded in the same order they are received.
						return base.InnerInterface.DupliquerTableauBord(ancienTableauBordId, ancienTableauBordDomaineId, tableauBordCibleLibelle, tableauBordCibleCode, tableauBordCiblePerimetreId, tableauBordCibleDomaineId);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("DupliquerTableauBord");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult ModifierVisualisationDomaine(int domaineId, int tableauBordDomaineId, global::System.Guid tableauBordId, bool estVisualisable, bool estActif, global::System.DateTime dtModif)
		{
			BeforeCall("ModifierVisualisationDomaine");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// dtModif is forwarded as given, with no conversion of its kind or time
						// zone.
						return base.InnerInterface.ModifierVisualisationDomaine(domaineId, tableauBordDomaineId, tableauBordId, estVisualisable, estActif, dtModif);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ModifierVisualisationDomaine");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult ModifierVisualisationDossier(int domaineId, global::System.Guid dossierId, global::System.Guid tbBordPerimetreId, string tbBordCode, bool estVisualisable, global::System.DateTime dtModif)
		{
			BeforeCall("ModifierVisualisationDossier");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// The dossier-level visibility change follows the same path as the
						// domain-level one above; only the arguments forwarded differ.
						return base.InnerInterface.ModifierVisualisationDossier(domaineId, dossierId, tbBordPerimetreId, tbBordCode, estVisualisable, dtModif);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ModifierVisualisationDossier");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.LigneBalanceTableauBord>> CalculerBalanceTableauBord(int domaineId, global::System.Guid dossierId, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.PeriodeCalculTbb> periodes, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord> tableaux, int longeurCompte)
		{
			BeforeCall("CalculerBalanceTableauBord");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// Both lists, periodes and tableaux, are passed by reference and reused as
						// is on each retry; longeurCompte is forwarded unchanged.
						return base.InnerInterface.CalculerBalanceTableauBord(domaineId, dossierId, periodes, tableaux, longeurCompte);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("CalculerBalanceTableauBord");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord>> FiltrerListeTDBSurConditions(global::System.Guid dossierId, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord> listeTableauBord)
		{
			BeforeCall("FiltrerListeTDBSurConditions");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// listeTableauBord is handed to the inner service as is; the filtered list
						// comes back inside the returned result.
						return base.InnerInterface.FiltrerListeTDBSurConditions(dossierId, listeTableauBord);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("FiltrerListeTDBSurConditions");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite>> ChargerListeActivite()
		{
			BeforeCall("ChargerListeActivite");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// With no arguments, a retry simply repeats the identical call; the same
						// holds for the other parameterless loaders below.
						return base.InnerInterface.ChargerListeActivite();
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeActivite");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu>> ChargerListeCategoriesRevenu()
		{
			BeforeCall("ChargerListeCategoriesRevenu");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// Returns the inner service's category list result without caching, so
						// each call reaches the inner service again.
						return base.InnerInterface.ChargerListeCategoriesRevenu();
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCategoriesRevenu");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService>> ChargerListeCategorieService()
		{
			BeforeCall("ChargerListeCategorieService");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// Same parameterless loader pattern; a failure is retried only while
						// OnExceptionCall returns true.
						return base.InnerInterface.ChargerListeCategorieService();
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCategorieService");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>> ChargerListeCategoriesJuridiques()
		{
			BeforeCall("ChargerListeCategoriesJuridiques");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// The result list is passed back unchanged, with no sorting or filtering
						// at this level.
						return base.InnerInterface.ChargerListeCategoriesJuridiques();
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCategoriesJuridiques");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscal>> ChargerListeRegimeFiscal()
		{
			BeforeCall("ChargerListeRegimeFiscal");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// Follows the same retry-and-return path as the other loaders above.
						return base.InnerInterface.ChargerListeRegimeFiscal();
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeRegimeFiscal");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.DateTime>> ChargerDateValidationTableauBord(global::System.Guid dossierId)
		{
			BeforeCall("ChargerDateValidationTableauBord");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// A missing validation date comes back as a null value inside the
						// BusinessResult rather than as an exception, so it never triggers the
						// catch.
						return base.InnerInterface.ChargerDateValidationTableauBord(dossierId);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerDateValidationTableauBord");
			}
		}

		public virtual global::Lanlavik.Data.BusinessResult ModifierDateValidationTableauBord(global::System.Guid dossierId, global::System.Nullable<global::System.DateTime> dateValidationTableauBord)
		{
			BeforeCall("ModifierDateValidationTableauBord");
			try
			{
				int tentative = 0;
				while (true)
				{
					try
					{
						// A null dateValidationTableauBord is forwarded as null; this stub does
						// not treat it differently from a real date.
						return base.InnerInterface.ModifierDateValidationTableauBord(dossierId, dateValidationTableauBord);
					}
					catch (global::System.Exception ex)
					{
						if (OnExceptionCall(ex, tentative)) tentative++;
						else throw;
					}
				}
			}
			finally
			{
				// As in every method, this name must match the one given to BeforeCall so the base
				// class can pair the two calls.
				AfterCall("ModifierDateValidationTableauBord");
			}
		}
	}
}
