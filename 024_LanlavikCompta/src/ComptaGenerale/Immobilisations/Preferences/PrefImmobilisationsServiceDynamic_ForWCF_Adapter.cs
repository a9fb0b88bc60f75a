namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using ImmobilisationsEnumerations = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations;

    /// <summary>
    /// Décrit le proxy du service
    /// </summary>
    public class PrefImmobilisationsServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPrefImmobilisationsServiceDynamic_ForWCF>, IPrefImmobilisationsService
    {
        /// <summary>Constructor.</summary>
        public PrefImmobilisationsServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Récupère les valeurs et les champs des préférences du service.
        /// </summary>
        /// <param name="contexte">Le contexte à interroger.</param>
        /// <param name="idConcept">Id du concept.</param>
        /// <returns>Aggrégat valeurs et champs des préférences.</returns>
        public virtual BusinessResult<AggregatPreferenceValeur<ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept)
        {
            // Every method here follows one pattern: BeforeCall once, repeated attempts until one
            // succeeds or a retry is refused, then AfterCall once with the same name. BeforeCall
            // sits outside the try, so if BeforeCall itself throws, AfterCall is not invoked for
            // that call.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                // Counts the failed attempts so far. The first failure reaches OnExceptionCall as
                // 0, a second as 1; after three failures the value passed is 2.
                int retryCount = 0;
                // There is no fixed attempt limit here. The loop ends only by returning a result
                // or by rethrowing once OnExceptionCall returns false.
                while (true)
                {
                    try
                    {
                        // The BusinessResult from the inner channel is returned as received,
                        // without inspection.
                        return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (Exception ex)
                    {
                        // All exception types go through OnExceptionCall, which alone decides
                        // between a new attempt and failure.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            // Incremented only after a retry is granted, so the next failure
                            // reports one more than this one.
                            retryCount++;
                            continue;
                        }

                        // Throwing without an operand keeps the stack trace of the last failure
                        // rather than resetting it here.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call after success or after the final rethrow, whatever the number
                // of attempts.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Récupère les valeurs et les champs des préférences du service.
        /// </summary>
        /// <param name="contexte">Le contexte à interroger.</param>
        /// <param name="idConcept">Id du concept.</param>
        /// <param name="idMasque">Identifiant du masque de consultation sélectionné.</param>
        /// <returns>Aggrégat valeurs et champs des préférences.</returns>
        public virtual BusinessResult<AggregatPreferenceValeur<ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept, int? idMasque)
        {
            // Same sequence as the overload without idMasque. A null idMasque is forwarded
            // unchanged.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                // Starts at zero for each call, so retries are never carried over between calls.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                // The name stays identical to the BeforeCall argument so that both hooks bracket
                // the same operation.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Récupère les préférences demandées en comparant les valeurs des différentes branches d'héritage.
        /// </summary>
        /// <param name="idConcept">Id du concept.</param>
        /// <returns>Les préférences demandées avec les valeurs provenant d'un mélange d'héritage.</returns>
        public virtual BusinessResult<ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            // Same BeforeCall, retry and AfterCall sequence, keyed by the method name.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Récupère les préférences demandées en comparant les valeurs des différentes branches d'héritage.
        /// </summary>
        /// <param name="idConcept">Id du concept.</param>
        /// <param name="idMasque">Identifiant du masque de consultation sélectionné.</param>
        /// <returns>Les préférences demandées avec les valeurs provenant d'un mélange d'héritage.</returns>
        public virtual BusinessResult<ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(System.Guid idConcept, int? idMasque)
        {
            // A null idMasque is forwarded unchanged; the hooks use the same name as the other
            // synthesis overloads.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Récupère les préférences demandées en comparant les valeurs des différentes branches d'héritage.
        /// </summary>
        /// <param name="contexte">Le contexte à interroger.</param>
        /// <param name="idConcept">Id du concept.</param>
        /// <returns>Les préférences demandées avec les valeurs provenant d'un mélange d'héritage.</returns>
        public virtual BusinessResult<ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept)
        {
            // Same sequence; contexte is forwarded without a check here.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Récupère les préférences demandées en comparant les valeurs des différentes branches d'héritage.
        /// </summary>
        /// <param name="contexte">Le contexte à interroger.</param>
        /// <param name="idConcept">Id du concept.</param>
        /// <param name="idMasque">Identifiant du masque de consultation sélectionné.</param>
        /// <returns>Les préférences demandées avec les valeurs provenant d'un mélange d'héritage.</returns>
        public virtual BusinessResult<ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept, int? idMasque)
        {
            // Same sequence as the other synthesis overloads, with every argument passed through
            // unchanged.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Enregistre les valeurs des préférences du service.
        /// </summary>
        /// <param name="contexte">Le contexte à interroger.</param>
        /// <param name="idConcept">Id du concept.</param>
        /// <param name="entite">Préférences à enregistrer dans la base.</param>
        /// <returns>
        /// Données de résultat.
        /// </returns>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations entite)
        {
            // A retried save sends the same entite again. If the service had applied a failed
            // attempt, it may receive the save more than once.
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The BusinessResult is returned without inspection, so a failure the
                        // service reports inside the result never triggers a retry. Only thrown
                        // exceptions do.
                        return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Enregistre les valeurs des préférences du service.
        /// </summary>
        /// <param name="contexte">Le contexte à interroger.</param>
        /// <param name="idConcept">Id du concept.</param>
        /// <param name="idMasque">Identifiant du masque de consultation sélectionné.</param>
        /// <param name="entite">Préférences  à enregistrer dans la base.</param>
        /// <returns>Données de résultat.</returns>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, int? idMasque, ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations entite)
        {
            // Same retry rule as the overload without idMasque. The same entite and idMasque are
            // resent on each attempt.
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Retourne la liste des paramétrages communes.
        /// </summary>
        /// <param name="idCategorie">Identifiant de la catégorie de client.</param>
        /// <returns>La liste des paramétrages communes.</returns>
        public virtual BusinessResult<List<PreferenceCompta<ImmobilisationsEnumerations.TypeParametrageImmobilisations>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            // Same BeforeCall, retry and AfterCall sequence. idCategorie is forwarded without a
            // check here.
            this.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                // Runs even when the last attempt rethrows, so the list is never delivered in that
                // case and only the hook completes.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
