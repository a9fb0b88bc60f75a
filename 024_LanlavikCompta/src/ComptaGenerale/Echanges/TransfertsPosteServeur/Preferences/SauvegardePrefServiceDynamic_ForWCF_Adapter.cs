namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    #region Using Directives

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    #endregion

    /// <summary>Adapter pour le service <see cref="ISauvegardePrefService"/></summary>
    public class SauvegardePrefServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ISauvegardePrefServiceDynamic_ForWCF>, ISauvegardePrefService
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="SauvegardePrefServiceDynamic_ForWCF_Adapter" /> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Nom du endpoint</param>
        /// <param name="wcfFileConfig">Nom du fichier de configuration WCF</param>
        /// <param name="context">Contexte utilisé</param>
        /// <param name="serviceProvider">Service provider utilisé</param>
        public SauvegardePrefServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        ///   Méthode permettant d'aller rechercher la valeur d'une préférence
        /// </summary>
        /// <param name="contexte">Contexte de la préférence.</param>
        /// <param name="idConcept">Identifiant de concept de la préférence à rechercher.</param>
        /// <returns>Un résultat de la préférence représentant les informations de celle-ci.</returns>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefSvg>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept)
        {
            // BeforeCall is called once before the first attempt, not once per retry, and it is
            // paired with the AfterCall below under the same name.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // This counts retries, not attempts. After two failed tries and then a success it
            // holds 2.
            int retryCounter = 0;
            BusinessResult<AggregatPreferenceValeur<CO_PrefSvg>> result;

            try
            {
                // The loop exits only through the break on success or through the throw when the
                // policy refuses another try.
                while (true)
                {
                    try
                    {
                        // Every retry sends the same argument objects again through
                        // InnerInterface.
                        result = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (Exception exception)
                    {
                        // OnExceptionCall receives the number of retries already made, so the
                        // first failure is reported with 0. A true answer means try again and
                        // false means give up. The loop has no limit of its own, so this answer
                        // alone decides how many attempts are made.
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            // The counter is incremented only when another attempt will follow, so
                            // the next call to OnExceptionCall sees one more than before.
                            retryCounter++;
                        }
                        else
                        {
                            // A bare throw rethrows the original exception with its stack trace
                            // intact, so callers see the remote failure rather than one raised
                            // here.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This runs exactly once per call, after a success or after the final exception,
                // however many attempts were made. It is not reached if BeforeCall itself throws,
                // because that call sits outside the try.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }

            // This line is only reached through the break, so result always holds the value from
            // the attempt that succeeded.
            return result;
        }

        /// <summary>
        ///   Méthode permettant d'aller rechercher la valeur d'une préférence pour un masque donné
        /// </summary>
        /// <param name="contexte">Contexte de la préférence.</param>
        /// <param name="idConcept">Identifiant de concept de la préférence à rechercher.</param>
        /// <param name="idMasque">Identifiant du masque.</param>
        /// <returns>Un résultat de la préférence représentant les informations de celle-ci.</returns>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefSvg>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque)
        {
            // Both overloads report the same name to BeforeCall and AfterCall, so those hooks
            // cannot tell them apart.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int retryCounter = 0;
            BusinessResult<AggregatPreferenceValeur<CO_PrefSvg>> result;

            try
            {
                while (true)
                {
                    try
                    {
                        // idMasque is forwarded as given, including null, without any check here.
                        result = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            retryCounter++;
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }

            return result;
        }

        /// <summary>
        ///   Charger la synthese d'une préférence
        /// </summary>
        /// <param name="idConcept">Identifiant du concept</param>
        /// <returns>Retourne la synthese de la préférence</returns>
        public virtual BusinessResult<CO_PrefSvg> ChargerSynthesePreferenceValeur(string idConcept)
        {
            // The three overloads of ChargerSynthesePreferenceValeur share this name with the two
            // below, so timing or logging keyed on it merges all of them.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCounter = 0;
            BusinessResult<CO_PrefSvg> result;

            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            retryCounter++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }

            return result;
        }

        /// <summary>
        ///   Charger la synthese d'une préférence
        /// </summary>
        /// <param name="idConcept">Identifiant du concept</param>
        /// <param name="idMasque">Identifiant du masque.</param>
        /// <returns>Retourne la synthese de la préférence</returns>
        public virtual BusinessResult<CO_PrefSvg> ChargerSynthesePreferenceValeur(string idConcept, int? idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCounter = 0;
            BusinessResult<CO_PrefSvg> result;

            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            retryCounter++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }

            return result;
        }

        /// <summary>
        ///   Charger la synthese d'une préférence
        /// </summary>
        /// <param name="contexte">Contexte de la préférence.</param>
        /// <param name="idConcept">Identifiant du concept</param>
        /// <returns>Retourne la synthese de la préférence</returns>
        public virtual BusinessResult<CO_PrefSvg> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCounter = 0;
            BusinessResult<CO_PrefSvg> result;

            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            retryCounter++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }

            return result;
        }

        /// <summary>
        ///   Charger la synthese d'une préférence
        /// </summary>
        /// <param name="contexte">Contexte de la préférence.</param>
        /// <param name="idConcept">Identifiant du concept</param>
        /// <param name="idMasque">Identifiant du masque.</param>
        /// <returns>Retourne la synthese de la préférence</returns>
        public virtual BusinessResult<CO_PrefSvg> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCounter = 0;
            BusinessResult<CO_PrefSvg> result;

            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            retryCounter++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }

            return result;
        }

        /// <summary>
        ///   Enregistre une préférence de valeur
        /// </summary>
        /// <param name="contexte">Contexte de la préférence.</param>
        /// <param name="idConcept">Identifiant du concept</param>
        /// <param name="entite">Entité à persister dans la base</param>
        /// <returns>Retourne un résultat décrivant la réussite de l'opération d'enregistrement de la préférence</returns>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, CO_PrefSvg entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryCounter = 0;
            BusinessResult result;

            try
            {
                while (true)
                {
                    try
                    {
                        // A save is resent just like a read when the policy allows it. If the
                        // service had already applied a failed attempt, the same entity is sent
                        // again.
                        result = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            retryCounter++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }

            return result;
        }

        /// <summary>
        ///   Enregistre une préférence de valeur
        /// </summary>
        /// <param name="contexte">Contexte de la préférence.</param>
        /// <param name="idConcept">Identifiant du concept</param>
        /// <param name="idMasque">Identifiant du masque.</param>
        /// <param name="entite">Entité à persister dans la base</param>
        /// <returns>Retourne un résultat décrivant la réussite de l'opération d'enregistrement de la préférence</returns>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque, CO_PrefSvg entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryCounter = 0;
            BusinessResult result;

            try
            {
                while (true)
                {
                    try
                    {
                        // As with the overload above, a retried save sends the same entity again.
                        result = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            retryCounter++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }

            return result;
        }

       /// <summary>
        ///   Méthode permettant d obtenir le context associé au utilisé
        /// </summary>
        /// <param name="idConcept">Identifiant du concept</param>
        /// <param name="idMasque">Identifiant du masque.</param>
        /// <returns>retourne le context associé au utilisé</returns>
        public virtual ContextePreference ObtenirContexte(string idConcept, int? idMasque)
        {
            this.BeforeCall("ObtenirContexte");
            int retryCounter = 0;
            ContextePreference result;

            try
            {
                while (true)
                {
                    try
                    {
                        // This method returns the context itself rather than a BusinessResult, so
                        // a failure here reaches the caller only as an exception once retries
                        // stop.
                        result = this.InnerInterface.ObtenirContexte(idConcept, idMasque);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            retryCounter++;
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
                this.AfterCall("ObtenirContexte");
            }

            return result;
        }

        /// <summary>
        ///   Méthode permettant d'aller rechercher la liste des Preferences par rapport a une categorie
        /// </summary>
        /// <param name="idCategorie">Identifiant de la categorie</param>
        /// <returns>retourne la liste des Preferences par rapport a une categorie</returns>
        public virtual BusinessResult<List<PreferenceCompta<PrefSauvegarde>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int retryCounter = 0;
            BusinessResult<List<PreferenceCompta<PrefSauvegarde>>> result;

            try
            {
                while (true)
                {
                    try
                    {
                        // The category identifier is passed through unchanged on every attempt,
                        // and the list comes back inside the BusinessResult returned by the
                        // service.
                        result = this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCounter))
                        {
                            retryCounter++;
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
                // This runs on success and on the final rethrow alike, matching the single
                // BeforeCall above.
                this.AfterCall("ChargerListePreferenceCompta");
            }

            return result;
        }
    }
}
