namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

    /// <summary>
    /// Le proxy utilisé pour appeler un service de type <b>WCF</b>.
    /// </summary>
    public class ElreNexActivationDossierServiceDynamic_ForWCF_Adapter :
            ServiceProxyBase<IElreNexActivationDossierServiceDynamic_ForWCF>, IElreNexActivationDossierService
    {
        /// <summary>
        /// Construit un proxy de type <b>WCF</b>.
        /// </summary>
        /// <param name="endpointConfigurationName">Le nom de la configuration de l'<i>endPoint</i>.</param>
        /// <param name="wcfFileConfig">Le fichier de configuration de l'appel à un service <b>WCF</b>.</param>
        /// <param name="context">Le contexte courant.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        public ElreNexActivationDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Importer l'état d'activation des dossiers à mettre à jour
        /// </summary>
        /// <param name="listeDossierAActiver">Liste des dossiers à activer</param>
        /// <param name="listeDossierADesactiver">Liste des dossiers à désactiver</param>
        /// <param name="login">Login de l'utilisateur en cours</param>
        /// <param name="nom">Nom de l'utilisateur en cours</param>
        public virtual BusinessResult<ElreNexEtatDossiersRetour> ImporterEtatDossiers(List<System.Guid> listeDossierAActiver, List<System.Guid> listeDossierADesactiver, string login, string nom)
        {
            // Same text as the method name; BeforeCall and AfterCall both receive it.
            string methodName = "ImporterEtatDossiers";
            // Called before the try, so an exception here skips AfterCall and no attempt is made.
            this.BeforeCall(methodName);
            try
            {
                // Number of failures already retried: OnExceptionCall gets 0 for the first
                // failure, 1 for the second.
                int tryCount = 0;
                // Left only by a return or a rethrow; OnExceptionCall alone decides how many
                // attempts are made.
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ImporterEtatDossiers(listeDossierAActiver, listeDossierADesactiver, login, nom);
                    }
                    catch (System.Exception ex)
                    {
                        // True means try again with the counter raised; false rethrows the
                        // exception unchanged.
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace for the caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, after the last attempt, whether it succeeded or threw.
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
                        // Every attempt resends the same lists and flag; if a failed attempt had
                        // already been applied remotely, a retry applies it again.
                        return this.InnerInterface.MettreAJourEtatDossiers(listeDossierAActiver, listeDossierADesactiver, login, nom, reportErreurAuthentificationEnSortie);
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule as ImporterEtatDossiers: the counter passed is the
                        // number of earlier failures.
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
