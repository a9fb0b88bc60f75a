namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Warper de la couche de services - tiers-server effectuant le nommage des paramčtres
    /// </summary>
    public class LettrageServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ILettrageServiceDynamic_ForWCF>, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ILettrageService, global::Lanlavik.ServiceModel.IServiceBase
    {

        /// <summary>
        /// Constructeur.
        /// </summary>        
        /// <param name="endpointConfigurationName">Nom du endpoint de service Wcf</param>
        /// <param name="wcfFileConfig">Chemin d'accčs au fichier de configuration</param>
        /// <param name="context">Contexte de connexion</param>
        /// <param name="serviceProvider">ServiceProvider</param>
        public LettrageServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
        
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
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique.RetourLettrageAuto> RechercherLettrageAuto(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.MethodeLettrage methode, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.CritereLettrage critereLettrage, System.DateTime dateDebut, System.DateTime dateFin, bool estMvtOrigineGCGI, string codeCollaborateur, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique.InfosContexteLettrageAuto infosContexteLettrageAuto, bool rechercherSansLettrer, short tailleNoCompte)
        {
            // BeforeCall sits outside the try, so if it throws, the finally is never entered and
            // AfterCall is not run for this call. Both hooks receive the same operation name.
            this.BeforeCall("RechercherLettrageAuto");
            int retriesCount;
            global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique.RetourLettrageAuto> result;
            try
            {
                // retriesCount counts the failures already allowed a retry. It is 0 when the first
                // failure reaches OnExceptionCall and 1 on the second. If the handler allows two
                // retries, the service is called at most three times.
                retriesCount = 0;
                // The loop has no bound of its own. It ends only on a successful call or when
                // OnExceptionCall returns false, and no delay is added between attempts here.
                while (true)
                {
                    try
                    {
                        // Every attempt resends the same argument values. Nothing here rebuilds
                        // critereLettrage or infosContexteLettrageAuto between attempts.
                        result = InnerInterface.RechercherLettrageAuto(dossierId, exerciceId, compteId, methode, critereLettrage, dateDebut, dateFin, estMvtOrigineGCGI, codeCollaborateur, infosContexteLettrageAuto, rechercherSansLettrer, tailleNoCompte);
                        // break is the only way out of the loop with result assigned. The other
                        // way out is the rethrow, which is why result can be returned after the
                        // finally without a default value.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // OnExceptionCall decides whether to retry, given the count of earlier
                        // retries. When it declines, the bare throw rethrows the original
                        // exception with its stack trace intact.
                        if (!OnExceptionCall(ex, retriesCount))
                            throw;
                        // Incremented only after the handler agreed to retry, so the next failure
                        // is reported with the new count.
                        ++retriesCount;
                    }
                }
            }
            finally
            {
                // Runs once per call, after either the successful attempt or the final rethrow,
                // never once per attempt.
                this.AfterCall("RechercherLettrageAuto");
            }
            // Reached only after AfterCall has run, so the after hook always completes before the
            // caller receives the result.
            return result;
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
        public virtual global::Lanlavik.Data.BusinessResult<bool> EnregistrerLettrage(System.Guid exerciceId, System.Guid compteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Lettrage lettrage, bool estGestionEcritureODEcart, string numero, short tailleNoCompte)
        {
            // Same hook and retry sequence as RechercherLettrageAuto; the comments there apply
            // here.
            this.BeforeCall("EnregistrerLettrage");
            int retriesCount;
            global::Lanlavik.Data.BusinessResult<bool> result;
            try
            {
                retriesCount = 0;
                while (true)
                {
                    try
                    {
                        // A retry resends the same lettrage and numero, whatever the server did
                        // before the failure surfaced on this side.
                        result = InnerInterface.EnregistrerLettrage(exerciceId, compteId, lettrage, estGestionEcritureODEcart, numero, tailleNoCompte);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, retriesCount))
                            throw;
                        ++retriesCount;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerLettrage");
            }
            return result;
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
        public virtual global::Lanlavik.Data.BusinessResult DelettrerEnMasseParComptes(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IList<System.Guid> listCompteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.CritereDelettrage critereDelettrage, System.DateTime dateDebut, System.DateTime dateFin, bool delettrerMvtsHorsIntervalle)
        {
            // Same hook and retry sequence as RechercherLettrageAuto.
            this.BeforeCall("DelettrerEnMasseParComptes");
            int retriesCount;
            global::Lanlavik.Data.BusinessResult result;
            try
            {
                retriesCount = 0;
                while (true)
                {
                    try
                    {
                        // Each attempt covers the whole listCompteId again. Nothing here records
                        // which accounts an earlier failed attempt reached, and the list is passed
                        // on without being copied.
                        result = InnerInterface.DelettrerEnMasseParComptes(dossierId, exerciceId, listCompteId, critereDelettrage, dateDebut, dateFin, delettrerMvtsHorsIntervalle);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, retriesCount))
                            throw;
                        ++retriesCount;
                    }
                }
            }
            finally
            {
                this.AfterCall("DelettrerEnMasseParComptes");
            }
            return result;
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
        public virtual global::Lanlavik.Data.BusinessResult<bool> VerifierExistenceLettrHorsInterv(System.Guid dossierId, System.Collections.Generic.IList<System.Guid> listCompteId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.CritereDelettrage critereDelettrage, System.DateTime dateDebut, System.DateTime dateFin)
        {
            // Same hook and retry sequence as RechercherLettrageAuto. This is a read, but it is
            // retried under the same handler as the writes.
            this.BeforeCall("VerifierExistenceLettrHorsInterv");
            int retriesCount;
            global::Lanlavik.Data.BusinessResult<bool> result;
            try
            {
                retriesCount = 0;
                while (true)
                {
                    try
                    {
                        result = InnerInterface.VerifierExistenceLettrHorsInterv(dossierId, listCompteId, critereDelettrage, dateDebut, dateFin);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, retriesCount))
                            throw;
                        ++retriesCount;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierExistenceLettrHorsInterv");
            }
            return result;
        }

        /// <summary>
        /// Delettre les anomalies.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeAnomalies">Liste des anomalies à délettrer.</param>
        /// <returns>Etat de la mise à jour</returns>
        public virtual global::Lanlavik.Data.BusinessResult DelettrerAnomalies(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeAnomalies)
        {
            // Same hook and retry sequence as RechercherLettrageAuto.
            this.BeforeCall("DelettrerAnomalies");
            int retriesCount;
            global::Lanlavik.Data.BusinessResult result;
            try
            {
                retriesCount = 0;
                while (true)
                {
                    try
                    {
                        // listeAnomalies is forwarded as received; an empty or null list is not
                        // checked here and goes to the service as is.
                        result = InnerInterface.DelettrerAnomalies(dossierId, listeAnomalies);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, retriesCount))
                            throw;
                        ++retriesCount;
                    }
                }
            }
            finally
            {
                this.AfterCall("DelettrerAnomalies");
            }
            return result;
        }

        /// <summary>
        /// Enregistre un lettrage manuel.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="lettrageManuel">Lettrage manuel</param>
        /// <param name="tailleNoCompte">Taille du no de compte sélectionné</param>
        /// <returns>False s'il y a des anomalies de lettrage.</returns>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Nullable<System.DateTime>> EnregistrerLettrageManuel(System.Guid dossierId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageManuel lettrageManuel, short tailleNoCompte)
        {
            // Same hook and retry sequence as RechercherLettrageAuto.
            this.BeforeCall("EnregistrerLettrageManuel");
            int retriesCount;
            global::Lanlavik.Data.BusinessResult<global::System.Nullable<System.DateTime>> result;
            try
            {
                retriesCount = 0;
                while (true)
                {
                    try
                    {
                        // The payload is a nullable DateTime, so a result holding no date is a
                        // normal answer and is returned unchanged.
                        result = InnerInterface.EnregistrerLettrageManuel(dossierId, lettrageManuel, tailleNoCompte);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, retriesCount))
                            throw;
                        ++retriesCount;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerLettrageManuel");
            }
            return result;
        }

        /// <summary>
        /// Récupčre le code de lettrage max du compte sélectionné en mode manuel.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Le code de lettrage max du compte sélectionné en mode manuel.</returns>
        public virtual global::Lanlavik.Data.BusinessResult<string> ChargerDernierCodeLettrageCompte(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId)
        {
            // Same hook and retry sequence as RechercherLettrageAuto.
            this.BeforeCall("ChargerDernierCodeLettrageCompte");
            int retriesCount;
            global::Lanlavik.Data.BusinessResult<string> result;
            try
            {
                retriesCount = 0;
                while (true)
                {
                    try
                    {
                        // The returned code string is passed through untouched; no trimming or
                        // padding to tailleNoCompte happens on this side.
                        result = InnerInterface.ChargerDernierCodeLettrageCompte(dossierId, exerciceId, compteId);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, retriesCount))
                            throw;
                        ++retriesCount;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerDernierCodeLettrageCompte");
            }
            return result;
        }

        /// <summary>
        /// Vérifie l'lettrage existence d'anomalies sur lettrage.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="lettrageId">Identifiant du lettrage</param>
        /// <returns>True s'il y a des anomalies</returns>
        public virtual global::Lanlavik.Data.BusinessResult<bool> VerifierExisteAnomaliesSurLettrage(System.Guid dossierId, System.Guid lettrageId)
        {
            // Same hook and retry sequence as RechercherLettrageAuto.
            this.BeforeCall("VerifierExisteAnomaliesSurLettrage");
            int retriesCount;
            global::Lanlavik.Data.BusinessResult<bool> result;
            try
            {
                retriesCount = 0;
                while (true)
                {
                    try
                    {
                        result = InnerInterface.VerifierExisteAnomaliesSurLettrage(dossierId, lettrageId);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, retriesCount))
                            throw;
                        ++retriesCount;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierExisteAnomaliesSurLettrage");
            }
            return result;
        }

  
    }
}
