namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

    /// <summary>
    /// Le 'stub' exposé à distance, et qui utilise le 'inner' (stub non distant).
    /// </summary>
    public class ElreNexActivationDossierService_Adapter :
            StandardServiceStubBase<IElreNexActivationDossierService>,
            IElreNexActivationDossierServiceDynamic_ForWCF
    {
        /// <summary>
        /// Importer l'état d'activation des dossiers à mettre à jour
        /// </summary>
        /// <param name="listeDossierAActiver">Liste des dossiers à activer</param>
        /// <param name="listeDossierADesactiver">Liste des dossiers à désactiver</param>
        /// <param name="login">Login de l'utilisateur en cours</param>
        /// <param name="nom">Nom de l'utilisateur en cours</param>
        public virtual BusinessResult<ElreNexEtatDossiersRetour> ImporterEtatDossiers(List<System.Guid> listeDossierAActiver, List<System.Guid> listeDossierADesactiver, string login, string nom)
        {
            string methodName = "ImporterEtatDossiers";
            // Hook of the stub side; it runs before the inner service is reached and is outside
            // the try, so a failure here skips AfterCall.
            this.BeforeCall(methodName);
            try
            {
                // Attempts against the inner service are counted here, independently of any
                // retries made by the calling proxy.
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // InnerInterface is the non-remote stub; any exception it throws is
                        // offered to OnExceptionCall.
                        return this.InnerInterface.ImporterEtatDossiers(listeDossierAActiver, listeDossierADesactiver, login, nom);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                        }
                        else
                        {
                            // Rethrown as is, so the exception reaches the remote caller only
                            // after OnExceptionCall refuses a retry.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Balances BeforeCall once per incoming request, however many attempts were made.
                this.AfterCall(methodName);
            }
        }

        /// <summary>
        /// Mettre à jour l'état d'activation des dossiers
        /// </summary>
        /// <param name="listeDossierAActiver">Liste des dossiers à activer</param>
        /// <param name="listeDossierADesactiver">Liste des dossiers à désactiver</param>
        /// <param name="login">Login de l'utilisateur en cours</param>
        /// <param name="nom">Nom de l'utilisateur en cours</param>
        /// <param name="reportErreurAuthentificationEnSortie">renvoyer l'erreur d'authentification si l'utilisateur n'est pas authentifié</param>
        /// <returns>Résultat de la mise à jour de l'état des dossiers</returns>
        public virtual BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossiers(List<System.Guid> listeDossierAActiver, List<System.Guid> listeDossierADesactiver, string login, string nom, bool reportErreurAuthentificationEnSortie)
        {
            string methodName = "MettreAJourEtatDossiers";
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // A retry repeats the whole update with the same arguments.
                        return this.InnerInterface.MettreAJourEtatDossiers(listeDossierAActiver, listeDossierADesactiver, login, nom, reportErreurAuthentificationEnSortie);
                    }
                    catch (System.Exception ex)
                    {
                        // tryCount is 0 on the first failure.
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(methodName);
            }
        }
    }
}
