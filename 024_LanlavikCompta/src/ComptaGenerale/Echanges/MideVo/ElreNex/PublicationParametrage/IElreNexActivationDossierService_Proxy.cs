namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

    /// <summary>
    /// Le proxy utilisé pour appeler un service.
    /// </summary>
    public class IElreNexActivationDossierService_Proxy :
            SingleChannelProxyBase, IElreNexActivationDossierService
    {
        /// <summary>
        /// Construit un proxy.
        /// </summary>
        /// <param name="caller">Le caller sur le canal.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        /// <param name="clientContext">Le contexte client courant.</param>
        public IElreNexActivationDossierService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
                : base(caller, serviceProvider, clientContext)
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
            string methodName = "ImporterEtatDossiers";
            // Called once, before the first attempt; not repeated on retries.
            this.BeforeCall(methodName);
            try
            {
                // Starts at 0, so the first failure is reported as attempt 0.
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Parameters are rebuilt on each attempt from the same arguments. The
                        // declared type is given apart from the value, so a null list still
                        // carries its type.
                        SingleChannelCallParameter param = new SingleChannelCallParameter(listeDossierAActiver, typeof(List<System.Guid>));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(listeDossierADesactiver, typeof(List<System.Guid>));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(login, typeof(string));
                        SingleChannelCallParameter param4 = new SingleChannelCallParameter(nom, typeof(string));
                        // The operation is named by a string and the parameters by position: this
                        // literal must match the interface member, and the array order must match
                        // its signature (activate list, deactivate list, login, nom). The cast is
                        // inside the try, so a non-null result of another type raises
                        // InvalidCastException, which also goes to OnExceptionCall.
                        return (BusinessResult<ElreNexEtatDossiersRetour>)this.CallMethod(typeof(IElreNexActivationDossierService), "ImporterEtatDossiers", new SingleChannelCallParameter[]
                        {
                            param,
                            param2,
                            param3,
                            param4
                        });
                    }
                    catch (System.Exception ex)
                    {
                        // A true result retries the whole attempt, parameter building included.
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
                // Runs once per call, even when every attempt failed.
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
                        SingleChannelCallParameter param = new SingleChannelCallParameter(listeDossierAActiver, typeof(List<System.Guid>));
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(listeDossierADesactiver, typeof(List<System.Guid>));
                        SingleChannelCallParameter param3 = new SingleChannelCallParameter(login, typeof(string));
                        SingleChannelCallParameter param4 = new SingleChannelCallParameter(nom, typeof(string));
                        // Must stay fifth, matching the position of
                        // reportErreurAuthentificationEnSortie in the signature.
                        SingleChannelCallParameter param5 = new SingleChannelCallParameter(reportErreurAuthentificationEnSortie, typeof(bool));
                        // Renaming MettreAJourEtatDossiers on the interface is not caught by the
                        // compiler here, since the name is a string.
                        return (BusinessResult<ElreNexEtatDossiersRetour>)this.CallMethod(typeof(IElreNexActivationDossierService), "MettreAJourEtatDossiers", new SingleChannelCallParameter[]
                        {
                            param,
                            param2,
                            param3,
                            param4,
                            param5
                        });
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same update; if an earlier attempt had been applied,
                        // it is applied again.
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
