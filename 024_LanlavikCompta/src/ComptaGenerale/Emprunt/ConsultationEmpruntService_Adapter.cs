/*
 * Forwards each operation of the loan consultation service contract to the inner interface
 * supplied by StandardServiceStubBase. Every method follows the same sequence: BeforeCall with the
 * operation name, then a loop that calls the inner interface, then AfterCall in a finally block.
 * When the inner call throws, OnExceptionCall receives the exception and the number of failures
 * seen so far. If it returns true the same call is made again; if it returns false the exception
 * is rethrown to the caller. Results and out values from the first attempt that succeeds are
 * handed back unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	using System;
	using System.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using Lanlavik.Compta.ComptaGenerale;
	using Lanlavik.Compta.ComptaGenerale.Emprunt;

	/// <summary>
	/// Each method is virtual, so a subclass can override it and change how a single operation is
	/// forwarded. The string passed to BeforeCall and AfterCall matches the method name, so
	/// renaming a method also means updating both literals.
	/// </summary>
	public class ConsultationEmpruntService_Adapter : StandardServiceStubBase<IConsultationEmpruntService>, IConsultationEmpruntServiceDynamic_ForWCF
	{

		#region Interface generated methods.
		/// <summary>
		/// Loads in one call the situations, loan accounts, loans, computed data, visas, module
		/// visa, radicals and entered remaining capital for the consultation screen, all through
		/// out parameters.
		/// </summary>
		public virtual void ChargerListesConsultationEmprunt(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtres, int tailleComptes, int codeExerciceDateFinConsultation, System.Guid exerciceAnalytiqueId, bool analytique, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.SituationConsultationEmprunt> listeSituations, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> listeComptesEmpruntConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpruntsConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> listeVisa, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt> listeRadicalConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out Lanlavik.Data.BusinessResult br)
		{
			// BeforeCall runs once per method call, outside the try, so it is not repeated on a
			// retry, and AfterCall is skipped if BeforeCall itself throws.
			this.BeforeCall("ChargerListesConsultationEmprunt");
			// The finally block wraps the whole retry loop, so AfterCall runs exactly once whether
			// the call succeeds, is retried several times, or ends in a rethrown exception.
			try
			{
				// Counts failed attempts and is passed to OnExceptionCall; the first failure is
				// reported with 0.
				Int32 tryCounter = 0;
				// The loop has no limit of its own: it ends only when the inner call returns or
				// OnExceptionCall returns false.
				while (true)
				{
					try
					{
						// The same argument values are passed on every attempt, and the out
						// parameters are taken from whichever attempt completes without throwing.
						base.InnerInterface.ChargerListesConsultationEmprunt(idEntreprise, idEtalon, domaineEtalonId, typeDossier, filtres, tailleComptes, codeExerciceDateFinConsultation, exerciceAnalytiqueId, analytique, out listeSituations, out listeComptesEmpruntConsultation, out listeEmpruntsConsultation, out listeDonneesCalculeesConsultation, out listeVisa, out visaModule, out listeRadicalConsultation, out listeDonneesCapitalRestantDuSaisi, out br);
						// A void method needs this explicit return to leave the endless loop after
						// a successful call.
						return;
					}
					catch (System.Exception ex)
					{
						// Worked case: the call fails twice and then succeeds. OnExceptionCall(ex,
						// 0) returns true and the counter becomes 1. OnExceptionCall(ex, 1)
						// returns true and it becomes 2. The third attempt returns and AfterCall
						// runs once. A bare throw rethrows the caught exception with its original
						// stack trace.
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				// The operation name here must match the one given to BeforeCall.
				this.AfterCall("ChargerListesConsultationEmprunt");
			}
		}

		/// <summary>
		/// Loads a single loan by idEmprunt together with its visa, computed data, radical and
		/// entered remaining capital. The loan is the return value and the rest comes back as out
		/// values.
		/// </summary>
		public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmpruntPourConsultation(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, int tailleComptes, System.Guid idEmprunt, int codeExerciceDateFinConsultation, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtreConsultation, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEntite, out Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt donneesCalculeesConsultation, out Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt radical, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ChargerEmpruntPourConsultation");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						// Returning from inside the try leaves both the loop and the method, and
						// the finally block still runs AfterCall.
						return base.InnerInterface.ChargerEmpruntPourConsultation(idEntreprise, idEtalon, domaineEtalonId, typeDossier, tailleComptes, idEmprunt, codeExerciceDateFinConsultation, filtreConsultation, out visaEntite, out donneesCalculeesConsultation, out radical, out listeDonneesCapitalRestantDuSaisi, out br);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerEmpruntPourConsultation");
			}
		}

		/// <summary>
		/// Sends the loan to modify and receives the result in a separate out parameter,
		/// empruntOut, alongside the business result.
		/// </summary>
		public virtual void ModifierEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt etendue, Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt objet, System.DateTime dateRealisation, Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt kRestantDu, out Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntOut, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ModifierEmprunt");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						// A retry passes the same emprunt object and criteria again.
						base.InnerInterface.ModifierEmprunt(emprunt, idExercice, etendue, objet, dateRealisation, kRestantDu, out empruntOut, out br);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("ModifierEmprunt");
			}
		}

		/// <summary>
		/// Turns a list of dossier radicals into a dictionary keyed by string with Guid values.
		/// This method has no BusinessResult, so failures reach the caller only as exceptions after
		/// OnExceptionCall declines to retry.
		/// </summary>
		public virtual System.Collections.Generic.Dictionary<System.String,System.Guid> TransformeListeRadicauxEnDictionnaireDossier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmprunt> listeRad)
		{
			this.BeforeCall("TransformeListeRadicauxEnDictionnaireDossier");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.TransformeListeRadicauxEnDictionnaireDossier(listeRad);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("TransformeListeRadicauxEnDictionnaireDossier");
			}
		}

		/// <summary>
		/// Same forwarding as the dossier variant, but for the etalon radical type.
		/// </summary>
		public virtual System.Collections.Generic.Dictionary<System.String,System.Guid> TransformeListeRadicauxEnDictionnaireEtalon(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon> listeRad)
		{
			this.BeforeCall("TransformeListeRadicauxEnDictionnaireEtalon");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.TransformeListeRadicauxEnDictionnaireEtalon(listeRad);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("TransformeListeRadicauxEnDictionnaireEtalon");
			}
		}

		/// <summary>
		/// Same forwarding as the other dictionary methods, for the standard radical type.
		/// </summary>
		public virtual System.Collections.Generic.Dictionary<System.String,System.Guid> TransformeListeRadicauxEnDictionnaireStandard(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard> listeRad)
		{
			this.BeforeCall("TransformeListeRadicauxEnDictionnaireStandard");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.TransformeListeRadicauxEnDictionnaireStandard(listeRad);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("TransformeListeRadicauxEnDictionnaireStandard");
			}
		}

		/// <summary>
		/// Returns the loan accounts used at closing for the given company and etalon, with a
		/// business result as an out value.
		/// </summary>
		public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListesComptesClotureEmprunt(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, int tailleComptes, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ChargerListesComptesClotureEmprunt");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						// The list comes straight from the inner interface; this adapter neither
						// copies nor filters it.
						return base.InnerInterface.ChargerListesComptesClotureEmprunt(idEntreprise, idEtalon, domaineEtalonId, typeDossier, tailleComptes, out br);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListesComptesClotureEmprunt");
			}
		}

		/// <summary>
		/// Asks whether numeroEmprunt is already used in the given domain and dossier. empruntId is
		/// passed along with them, so the inner service can tell which loan is being checked.
		/// </summary>
		public virtual bool NumeroEstDejaUtiliser(int domaineId, System.Guid dossierId, System.Guid empruntId, string numeroEmprunt, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("NumeroEstDejaUtiliser");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						// The boolean answer and br come from the same successful attempt.
						return base.InnerInterface.NumeroEstDejaUtiliser(domaineId, dossierId, empruntId, numeroEmprunt, out br);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("NumeroEstDejaUtiliser");
			}
		}

		/// <summary>
		/// Submits the planned and corrected instalment totals for a period, with two modification
		/// timestamps and a decimal count. Only a business result is returned.
		/// </summary>
		public virtual void ValiderAjustementVersement(System.Guid idEmprunt, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt prevue, Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt corrigee, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate periode, System.DateTime dateModifEcheancier, System.DateTime dateModifCriteresEcheancier, int nombreDecimales, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ValiderAjustementVersement");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						// If this call throws and is retried, the whole submission is sent again
						// with the same values.
						base.InnerInterface.ValiderAjustementVersement(idEmprunt, dossierId, prevue, corrigee, periode, dateModifEcheancier, dateModifCriteresEcheancier, nombreDecimales, out br);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("ValiderAjustementVersement");
			}
		}

		/// <summary>
		/// Unlike the other methods, this one returns its status inside a generic BusinessResult
		/// instead of through an out parameter.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.ConteneurCaracteristiqueCompteEmprunt> CompleteCaracteristiquesCompteRadicalPlusProche(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> listeComptesEmpruntConsultation, System.Collections.Generic.List<System.Guid> listeInfoEtalon, int tailleComptes)
		{
			this.BeforeCall("CompleteCaracteristiquesCompteRadicalPlusProche");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						// The account list and the etalon Guid list are passed through as given.
						return base.InnerInterface.CompleteCaracteristiquesCompteRadicalPlusProche(idEntreprise, idEtalon, domaineEtalonId, typeDossier, listeComptesEmpruntConsultation, listeInfoEtalon, tailleComptes);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("CompleteCaracteristiquesCompteRadicalPlusProche");
			}
		}

		/// <summary>
		/// Loads the loans, computed data and visas for closing over a date interval. The results
		/// are returned through four out values plus the business result.
		/// </summary>
		public virtual void ChargerListesClotureEmprunt(System.Guid dossierId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtres, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate dateConsultation, int codeExerciceDateFinConsultation, bool analytique, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpruntsCloture, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> listeVisasEntites, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ChargerListesClotureEmprunt");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						// An explicit return follows, as in the other void methods, to exit the
						// loop.
						base.InnerInterface.ChargerListesClotureEmprunt(dossierId, idExercice, filtres, dateConsultation, codeExerciceDateFinConsultation, analytique, out listeEmpruntsCloture, out listeDonneesCalculeesConsultation, out listeVisasEntites, out visaModule, out br);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListesClotureEmprunt");
			}
		}

		/// <summary>
		/// etalonId and domaineEtalonId are both nullable and are forwarded as they are, null
		/// included.
		/// </summary>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt> ChargerListeRadicauxConsultation(System.Guid idEntreprise, string typeDossierCode, System.Nullable<System.Guid> etalonId, System.Nullable<int> domaineEtalonId, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ChargerListeRadicauxConsultation");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						// The radical list and br come from the first attempt that does not throw.
						return base.InnerInterface.ChargerListeRadicauxConsultation(idEntreprise, typeDossierCode, etalonId, domaineEtalonId, out br);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeRadicauxConsultation");
			}
		}
		/// <summary>
		/// Forwards the consultation start and end dates with the dossier. It returns a boolean and
		/// a business result from the inner call.
		/// </summary>
		public virtual bool RembourserEcheancesModuleEmpruntPourPeriodeConsultation(System.DateTime dateDebutConsultation, System.DateTime dateFinConsultation, System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("RembourserEcheancesModuleEmpruntPourPeriodeConsultation");
			try
			{
				Int32 tryCounter = 0;
				while (true)
				{
					try
					{
						// A retry repeats this call with the same dates and dossier.
						return base.InnerInterface.RembourserEcheancesModuleEmpruntPourPeriodeConsultation(dateDebutConsultation, dateFinConsultation, dossierId, out br);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, tryCounter))
      						tryCounter++;
						else
							throw; 
					}
				}
			}
			finally
			{
				// AfterCall closes the bracket opened by BeforeCall for this operation.
				this.AfterCall("RembourserEcheancesModuleEmpruntPourPeriodeConsultation");
			}
		}
		#endregion


	}
}
