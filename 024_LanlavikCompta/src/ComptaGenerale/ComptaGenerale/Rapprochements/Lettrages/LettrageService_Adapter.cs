namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    #region Usings
    using System;
    using System.Collections.Generic;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
    #endregion



    /// <summary>
    /// Wrapper indispensable pour montée de version.
    /// </summary>
    public class LettrageService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ILettrageService>, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ILettrageServiceDynamic_ForWCF
    {
        		/// <summary>
		/// Recherche le lettrage auto.
		/// </summary>
		/// <param name="dossierId">Dossier d'appel</param>
		/// <param name="exerciceId">Exercice d'appel</param>
		/// <param name="compteId">Compte sélectionné</param>
		/// <param name="methode">Méthode de lettrage</param>
		/// <param name="critereLettrage">Critčre de lettrage</param>
		/// <param name="dateDebut">Date de début</param>
		/// <param name="dateFin">Date de fin</param>
		/// <param name="estMvtOrigineGCGI">Mouvement d'origine GCGI</param>
		/// <param name="codeCollaborateur">Code collaborateur de l'utilisateur.</param>
		/// <param name="infosContexteLettrageAuto">Informations du contexte de lettrage</param>
		/// <param name="rechercherSansLettrer">true pour ne garder que les mouvements non lettrés, false pour tout garder.</param>
		/// <param name="tailleNoCompte">Taille maximale du no de compte</param>
		/// <returns>Retour du lettrage automatique si réussite ET AvertissementLettrageHorsDates (true si des mouvements hors période sont trouvés et sont pris en compte pour lettrer)</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique.RetourLettrageAuto> RechercherLettrageAuto(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid compteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.MethodeLettrage methode, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.CritereLettrage critereLettrage, global::System.DateTime dateDebut, global::System.DateTime dateFin, bool estMvtOrigineGCGI, string codeCollaborateur, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique.InfosContexteLettrageAuto infosContexteLettrageAuto, bool rechercherSansLettrer, short tailleNoCompte)
		{
            // BeforeCall precedes the try, so an exception from it skips AfterCall entirely.
            this.BeforeCall("RechercherLettrageAuto");
            try
            {
				// Declared inside the try, the counter lives for one call only. It restarts at 0
				// on every call even when the adapter instance is reused.
				int retriesCount = 0;
				while (true)
				{
					try
					{
						// Forwards to the ILettrageService held by the stub base. Returning from
						// inside the try still runs the finally, so no result variable is needed
						// and AfterCall runs before the caller gets the value.
						return base.InnerInterface.RechercherLettrageAuto(dossierId, exerciceId, compteId, methode, critereLettrage, dateDebut, dateFin, estMvtOrigineGCGI, codeCollaborateur, infosContexteLettrageAuto, rechercherSansLettrer, tailleNoCompte);
					}
					catch (Exception ex)
					{
						// When OnExceptionCall returns false, the original exception leaves
						// unwrapped with its stack trace. When it returns true, the loop calls the
						// service again at once with the same arguments.
						if (!this.OnExceptionCall(ex, retriesCount))
							throw;
						// Raised only after a retry was granted, so the first failure is always
						// judged with 0.
						retriesCount += 1;
					}
				}
			}
            finally
            {
                // Runs once per call, after success or after the final rethrow, never between
                // attempts.
                this.AfterCall("RechercherLettrageAuto");
            }
        }

		/// <summary>
		/// Enregistre un lettrage.
		/// </summary>
		/// <param name="exerciceId">Exercice d'appel</param>
		/// <param name="compteId">Compte sélectionné</param>
		/// <param name="lettrage">Lettrage à enregistrer</param>
		/// <param name="estGestionEcritureODEcart">True si la gestion des écritures de soldes OD est active.</param>
		/// <param name="numero">A NULL pour renuméroter sinon numéro de lettrage.</param>
		/// <param name="tailleNoCompte">Taille du no de compte</param>
		/// <returns>Etat de la mise à jour</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> EnregistrerLettrage(global::System.Guid exerciceId, global::System.Guid compteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Lettrage lettrage, bool estGestionEcritureODEcart, string numero, short tailleNoCompte)
		{
            // Same hook and retry sequence as RechercherLettrageAuto above.
            this.BeforeCall("EnregistrerLettrage");
            try
            {
				int retriesCount = 0;
				while (true)
				{
					try
					{
						// A retry resends the same lettrage and numero regardless of what the
						// previous attempt did on the service side.
						return base.InnerInterface.EnregistrerLettrage(exerciceId, compteId, lettrage, estGestionEcritureODEcart, numero, tailleNoCompte);
					}
					catch (Exception ex)
					{
						if (!this.OnExceptionCall(ex, retriesCount))
							throw;
						retriesCount += 1;
					}
				}
			}
            finally
            {
                this.AfterCall("EnregistrerLettrage");
            }
        }

		/// <summary>
		/// Delettre en masse.
		/// </summary>
		/// <param name="dossierId">Dossier d'appel</param>
		/// <param name="exerciceId">Exercice d'appel</param>
		/// <param name="listCompteId">Liste des no de comptes à délettrer.</param>
		/// <param name="critereDelettrage">Critčre de délettrage</param>
		/// <param name="dateDebut">Date de début</param>
		/// <param name="dateFin">Date de fin</param>
		/// <param name="delettrerMvtsHorsIntervalle">Indique si l'on déletrre les mouvements hors période.</param>
		/// <returns>Etat de la mise à jour</returns>
        public virtual Lanlavik.Data.BusinessResult DelettrerEnMasseParComptes(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Collections.Generic.IList<global::System.Guid> listCompteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.CritereDelettrage critereDelettrage, global::System.DateTime dateDebut, global::System.DateTime dateFin, bool delettrerMvtsHorsIntervalle)
		{
            // Same hook and retry sequence as RechercherLettrageAuto above.
            this.BeforeCall("DelettrerEnMasseParComptes");
            try
            {
				int retriesCount = 0;
				while (true)
				{
					try
					{
						// Each retry submits the full listCompteId again rather than the accounts
						// left over.
						return base.InnerInterface.DelettrerEnMasseParComptes(dossierId, exerciceId, listCompteId, critereDelettrage, dateDebut, dateFin, delettrerMvtsHorsIntervalle);
					}
					catch (Exception ex)
					{
						if (!this.OnExceptionCall(ex, retriesCount))
							throw;
						retriesCount += 1;
					}
				}
			}
            finally
            {
                this.AfterCall("DelettrerEnMasseParComptes");
            }
        }

		/// <summary>
		/// Vérifie l'existence de lettrages hors intervalle.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="listCompteId">Liste des no de comptes à délettrer.</param>
		/// <param name="critereDelettrage">Critčre de délettrage</param>
		/// <param name="dateDebut">Date de début</param>
		/// <param name="dateFin">Date de fin</param>
		/// <returns>True s'il existe au moins 1 mouvement lettré hors période.</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierExistenceLettrHorsInterv(global::System.Guid dossierId, global::System.Collections.Generic.IList<global::System.Guid> listCompteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.CritereDelettrage critereDelettrage, global::System.DateTime dateDebut, global::System.DateTime dateFin)
		{
            // Same hook and retry sequence as RechercherLettrageAuto above.
            this.BeforeCall("VerifierExistenceLettrHorsInterv");
            try
            {
				int retriesCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.VerifierExistenceLettrHorsInterv(dossierId, listCompteId, critereDelettrage, dateDebut, dateFin);
					}
					catch (Exception ex)
					{
						if (!this.OnExceptionCall(ex, retriesCount))
							throw;
						retriesCount += 1;
					}
				}
			}
            finally
            {
                this.AfterCall("VerifierExistenceLettrHorsInterv");
            }
        }

		/// <summary>
		/// Delettre les anomalies.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="listeAnomalies">Liste des anomalies à délettrer.</param>
		/// <returns>Etat de la mise à jour</returns>
        public virtual Lanlavik.Data.BusinessResult DelettrerAnomalies(global::System.Guid dossierId, global::System.Collections.Generic.List<global::System.Guid> listeAnomalies)
		{
            // Same hook and retry sequence as RechercherLettrageAuto above.
            this.BeforeCall("DelettrerAnomalies");
            try
            {
				int retriesCount = 0;
				while (true)
				{
					try
					{
						// listeAnomalies goes through unchecked, so empty or null lists reach the
						// service as they are.
						return base.InnerInterface.DelettrerAnomalies(dossierId, listeAnomalies);
					}
					catch (Exception ex)
					{
						if (!this.OnExceptionCall(ex, retriesCount))
							throw;
						retriesCount += 1;
					}
				}
			}
            finally
            {
                this.AfterCall("DelettrerAnomalies");
            }
        }

		/// <summary>
		/// Enregistre un lettrage manuel.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="lettrageManuel">Lettrage manuel</param>
		/// <param name="tailleNoCompte">Taille du no de compte sélectionné</param>
		/// <returns>False s'il y a des anomalies de lettrage.</returns>
        public virtual Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.DateTime>> EnregistrerLettrageManuel(global::System.Guid dossierId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageManuel lettrageManuel, short tailleNoCompte)
		{
            // Same hook and retry sequence as RechercherLettrageAuto above.
            this.BeforeCall("EnregistrerLettrageManuel");
            try
            {
				int retriesCount = 0;
				while (true)
				{
					try
					{
						// The nullable DateTime result is returned unchanged, including when it
						// holds no date.
						return base.InnerInterface.EnregistrerLettrageManuel(dossierId, lettrageManuel, tailleNoCompte);
					}
					catch (Exception ex)
					{
						if (!this.OnExceptionCall(ex, retriesCount))
							throw;
						retriesCount += 1;
					}
				}
			}
            finally
            {
                this.AfterCall("EnregistrerLettrageManuel");
            }
        }

		/// <summary>
		/// Récupčre le code de lettrage max du compte sélectionné en mode manuel.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="compteId">Identifiant du compte</param>
		/// <returns>Le code de lettrage max du compte sélectionné en mode manuel.</returns>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerDernierCodeLettrageCompte(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid compteId)
		{
            // Same hook and retry sequence as RechercherLettrageAuto above.
            this.BeforeCall("ChargerDernierCodeLettrageCompte");
            try
            {
				int retriesCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerDernierCodeLettrageCompte(dossierId, exerciceId, compteId);
					}
					catch (Exception ex)
					{
						if (!this.OnExceptionCall(ex, retriesCount))
							throw;
						retriesCount += 1;
					}
				}
			}
            finally
            {
                this.AfterCall("ChargerDernierCodeLettrageCompte");
            }
        }

		/// <summary>
		/// Vérifie l'lettrage existence d'anomalies sur lettrage.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="lettrageId">Identifiant du lettrage</param>
		/// <returns>True s'il y a des anomalies</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierExisteAnomaliesSurLettrage(global::System.Guid dossierId, global::System.Guid lettrageId)
		{
            // Same hook and retry sequence as RechercherLettrageAuto above.
            this.BeforeCall("VerifierExisteAnomaliesSurLettrage");
            try
            {
				int retriesCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.VerifierExisteAnomaliesSurLettrage(dossierId, lettrageId);
					}
					catch (Exception ex)
					{
						if (!this.OnExceptionCall(ex, retriesCount))
							throw;
						retriesCount += 1;
					}
				}
			}
            finally
            {
                this.AfterCall("VerifierExisteAnomaliesSurLettrage");
            }
        }

    }
}
