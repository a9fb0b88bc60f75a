/*
 * Exposes the IIndicateurService operations through IIndicateurServiceDynamic_ForWCF by forwarding
 * each call to base.InnerInterface, the IIndicateurService held by StandardServiceStubBase. Every
 * method has the same shape: BeforeCall with the operation name, then a loop that calls the inner
 * service and asks OnExceptionCall after each exception whether to try again, then AfterCall in a
 * finally block. Arguments are passed through unchanged, and the inner result is returned directly
 * with no cast. The hooks and loop mirror the caller-side proxy, but the work is a typed interface
 * call instead of a call by operation name through CallMethod.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Entities;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
	/// <summary>
	/// Adapter for service IIndicateurService.
	/// </summary>
	public class IndicateurService_Adapter : StandardServiceStubBase<IIndicateurService>, IIndicateurServiceDynamic_ForWCF
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public IndicateurService_Adapter()
		{
		}
		/// <summary>
		/// Method Ajouter.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult AjouterIndicateur(Indicateur indicateur)
		{
			// If BeforeCall throws, the finally is not reached, so AfterCall runs only for calls
			// that got past this line.
			BeforeCall("AjouterIndicateur");
			try
			{
				// Example: InnerInterface throws on attempt 0 and OnExceptionCall(exception, 0)
				// returns true, so attempt 1 runs. If that attempt also throws and
				// OnExceptionCall(exception, 1) returns false, the second exception is rethrown
				// and AfterCall still runs once.
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// The call goes through the typed interface, so unlike the proxy there is
						// no operation-name string and no cast, and the compiler checks the
						// signature.
						return base.InnerInterface.AjouterIndicateur(indicateur);
					}
					catch (Exception exception)
					{
						// OnExceptionCall alone decides whether to retry, and this loop puts no
						// limit of its own on retryCount.
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						// A bare throw keeps the original stack trace of the inner service's
						// failure.
						throw;
					}
				}
			}
			finally
			{
				// Runs exactly once per call to this method, after the last attempt, whether it
				// returned or threw.
				AfterCall("AjouterIndicateur");
			}
		}
		/// <summary>
		/// Method Modifier.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult ModifierIndicateur(Indicateur indicateur)
		{
			BeforeCall("ModifierIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						return base.InnerInterface.ModifierIndicateur(indicateur);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ModifierIndicateur");
			}
		}
		/// <summary>
		/// Method Supprimer.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult SupprimerIndicateur(Int32 domaineId, Guid indicateurId)
		{
			BeforeCall("SupprimerIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// Arguments are forwarded in the same order and with the same values on
						// every attempt.
						return base.InnerInterface.SupprimerIndicateur(domaineId, indicateurId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerIndicateur");
			}
		}
		/// <summary>
		/// Method ChargerParId.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<Indicateur> ChargerIndicateurParId(Int32 domaineId, Guid indicateurId, NiveauContenuIndicateur niveauContenu)
		{
			BeforeCall("ChargerIndicateurParId");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						return base.InnerInterface.ChargerIndicateurParId(domaineId, indicateurId, niveauContenu);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerIndicateurParId");
			}
		}
		/// <summary>
		/// Method ChargerParCodePerimetre.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<Indicateur> ChargerIndicateurParCodePerimetre(String code, Guid perimetreId, NiveauContenuIndicateur niveauContenu)
		{
			BeforeCall("ChargerIndicateurParCodePerimetre");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						return base.InnerInterface.ChargerIndicateurParCodePerimetre(code, perimetreId, niveauContenu);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerIndicateurParCodePerimetre");
			}
		}
		/// <summary>
		/// Method ChargerListe.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Indicateur>> ChargerListeIndicateur(FiltreIndicateur filtre, NiveauContenuIndicateur niveauContenu)
		{
			BeforeCall("ChargerListeIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// The same filtre and niveauContenu arguments are handed to the inner
						// service on each retry, with no check here.
						return base.InnerInterface.ChargerListeIndicateur(filtre, niveauContenu);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeIndicateur");
			}
		}
		/// <summary>
		/// Method Valider.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult ValiderIndicateur(Indicateur indicateur, TypeValidation modeValidation, Guid dossierId, Int32 domaineCourant)
		{
			BeforeCall("ValiderIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						return base.InnerInterface.ValiderIndicateur(indicateur, modeValidation, dossierId, domaineCourant);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ValiderIndicateur");
			}
		}
		/// <summary>
		/// Method Dupliquer.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<Guid> DupliquerIndicateur(ParamDuplicationIndicateur paramDuplication)
		{
			BeforeCall("DupliquerIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// The BusinessResult<Guid> from the inner service is returned unchanged,
						// and nothing here inspects it.
						return base.InnerInterface.DupliquerIndicateur(paramDuplication);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("DupliquerIndicateur");
			}
		}
		/// <summary>
		/// Method ObtenirListeValeursIndicateurSaisie.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ValeurIndicateurMois>> ObtenirListeValeursIndicateurSaisie(String codeIndicateur, Guid perimetreIdIndicateur, Guid dossierId, Int32 domaineIdDossier, DateTime dateDebut, DateTime dateFin)
		{
			BeforeCall("ObtenirListeValeursIndicateurSaisie");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// codeIndicateur, both Guids and both dates are forwarded with no check
						// here on their values or on the order of dateDebut and dateFin.
						return base.InnerInterface.ObtenirListeValeursIndicateurSaisie(codeIndicateur, perimetreIdIndicateur, dossierId, domaineIdDossier, dateDebut, dateFin);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeValeursIndicateurSaisie");
			}
		}
		/// <summary>
		/// Method EnregistrerListeValeurIndicateurMois.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeValeurIndicateurMois(System.Collections.Generic.List<ValeurIndicateurMois> listeValeurIndMois)
		{
			BeforeCall("EnregistrerListeValeurIndicateurMois");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// The same List<ValeurIndicateurMois> instance goes to the inner service
						// on every attempt, so any change an earlier failed attempt made to it is
						// visible to the next one.
						return base.InnerInterface.EnregistrerListeValeurIndicateurMois(listeValeurIndMois);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// The name string here matches the one given to BeforeCall, as in every method of
				// this adapter.
				AfterCall("EnregistrerListeValeurIndicateurMois");
			}
		}
	}
}
