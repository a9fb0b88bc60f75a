using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    /// <summary>
    /// Représente le proxy d'accès au service des préférences applicatives du module de lettrage
    /// </summary>
    public class LettragePrefServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ILettragePrefServiceDynamic_ForWCF>, ILettragePrefService
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="wcfFileConfig"></param>
        /// <param name="context"></param>
        /// <param name="serviceProvider"></param>
        public LettragePrefServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base (endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region ILettragePrefService Members
        
        #region IPreferenceValeurService<CO_PrefLettrage> Members

        /// <summary>
        /// Charge la synthèse de préférence
        /// </summary>
        /// <param name="idConcept">Identifiant du concept préférence</param>
        /// <returns>Retourne un résultat comportant un objet contenant toutes les données de la synthèse de préférence si le chargement est réussi</returns>
        public virtual BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run. Once
            // BeforeCall returns, AfterCall runs exactly once, whether the call succeeds or fails.
            BeforeCall("ChargerSynthesePreferenceValeur");

            try
            {
                // Counts the failed attempts of this one public call. It is declared inside the
                // method, so it starts at zero on every call and is never shared between calls.
                int _retry = 0;

                // The loop ends only by returning a result or by rethrowing. Nothing here limits
                // the number of attempts, so stopping depends on OnExceptionCall eventually
                // returning false.
                while (true)
                {
                    try
                    {
                        // Only a thrown exception leads to a retry. A BusinessResult that reports
                        // a failure is returned normally and is not retried.
                        return InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall receives the number of earlier retries. For example, if
                        // it returns true after the first two failures and the third attempt
                        // succeeds, it sees 0 and then 1. A bare throw rethrows the current
                        // exception with its original stack trace.
                        if (OnExceptionCall(ex, _retry)) _retry++; else throw;
                    }
                }
            }
            finally
            {
                // This is in finally, so it runs once per public call and not once per attempt,
                // even after several retries or a final rethrow.
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Charge la synthèse de préférence
        /// </summary>
        /// <param name="contexte">Contexte de préférences</param>
        /// <param name="idConcept">Identifiant du concept préférence</param>
        /// <param name="idMasque"> </param>
        /// <returns>Retourne un résultat comportant un objet contenant toutes les données de la synthèse de préférence si le chargement est réussi</returns>
        public virtual BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            // All four ChargerSynthesePreferenceValeur overloads pass the same name to BeforeCall
            // and AfterCall, so the hooks cannot tell them apart.
            BeforeCall("ChargerSynthesePreferenceValeur");

            try
            {
                int _retry = 0;

                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, _retry)) _retry++; else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Charge la synthèse de préférence
        /// </summary>
        /// <param name="contexte">Contexte de préférences</param>
        /// <param name="idConcept">Identifiant du concept préférence</param>
        /// <returns>Retourne un résultat comportant un objet contenant toutes les données de la synthèse de préférence si le chargement est réussi</returns>
        public virtual BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");

            try
            {
                int _retry = 0;

                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, _retry)) _retry++; else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Charge la synthèse de préférence
        /// </summary>
        /// <param name="idConcept">Identifiant du concept préférence</param>
        /// <param name="idMasque"> </param>
        /// <returns>Retourne un résultat comportant un objet contenant toutes les données de la synthèse de préférence si le chargement est réussi</returns>
        public virtual BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");

            try
            {
                int _retry = 0;

                while (true)
                {
                    try
                    {
                        // idMasque is forwarded as given, null included. This layer does not pick
                        // a default.
                        return InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, _retry)) _retry++; else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Enregistre une valeur de préférence
        /// </summary>
        /// <param name="idConcept">Identifiant du concept préférence</param>
        /// <param name="entite">Entité</param>
        /// <returns>Retourne un résultat comportant un statut indiquant si l'enregistrement a réussi</returns>
        public virtual BusinessResult EnregistrerPreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, CO_PrefLettrage entite)
        {
            // Save follows the same hook and retry pattern as the loads. A retry is decided only
            // by OnExceptionCall, which gets the exception and the retry count but not the entity
            // being saved.
            BeforeCall("EnregistrerPreferenceValeur");

            try
            {
                int _retry = 0;

                while (true)
                {
                    try
                    {
                        // Every attempt sends the same contexte, idConcept and entite instances.
                        // Nothing is rebuilt or reloaded between tries.
                        return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, _retry)) _retry++; else throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Enregistre une valeur de préférence
        /// </summary>
        /// <param name="idConcept">Identifiant du concept préférence</param>
        /// <param name="idMasque"> </param>
        /// <param name="entite">Entité</param>
        /// <returns>Retourne un résultat comportant un statut indiquant si l'enregistrement a réussi</returns>
        public virtual BusinessResult EnregistrerPreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, int? idMasque, CO_PrefLettrage entite)
        {
            BeforeCall("EnregistrerPreferenceValeur");

            try
            {
                int _retry = 0;

                while (true)
                {
                    try
                    {
                        // idMasque is passed through as given here too, null included, together
                        // with the same entite on every retry.
                        return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, _retry)) _retry++; else throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Charge un aggrégat d'entités de préférence regroupant la valeur, la syntèse, les droits d'accès et de modification de la préférence
        /// </summary>
        /// <param name="contexte">Contexte de préférences</param>
        /// <param name="idConcept">Identifiant du concept préférence</param>
        /// <returns>Retourne un résultat comportant l'aggrégat</returns>
        public virtual BusinessResult<Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> ChargerAggregatPreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept)
        {
            // The aggregate overloads pass the shared name ChargerAggregatPreferenceValeur to the
            // hooks, whether or not idMasque is supplied.
            BeforeCall("ChargerAggregatPreferenceValeur");

            try
            {
                int _retry = 0;

                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, _retry)) _retry++; else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Charge un aggrégat d'entités de préférence regroupant la valeur, la syntèse, les droits d'accès et de modification de la préférence
        /// </summary>
        /// <param name="contexte">Contexte de préférences</param>
        /// <param name="idConcept">Identifiant du concept préférence</param>
        /// <param name="idMasque"> </param>
        /// <returns>Retourne un résultat comportant l'aggrégat</returns>
        public virtual BusinessResult<Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> ChargerAggregatPreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            BeforeCall("ChargerAggregatPreferenceValeur");

            try
            {
                int _retry = 0;

                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, _retry)) _retry++; else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        #endregion

        #region IPreferenceComptaService<TypePrefLettrage> Members

        /// <summary>
        /// Charge la liste des préférences comptables lié à la catégorie
        /// </summary>
        /// <param name="idCategorie">Id de la catégorie</param>
        /// <returns>Retourne un résultat comportant la liste de préférence si le chargement est réussi</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Compta.ComptaGenerale.Preferences.PreferenceCompta<Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.TypePrefLettrage>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            // This is the only member built on TypePrefLettrage rather than CO_PrefLettrage. It
            // keeps the same BeforeCall, retry and AfterCall order as the others.
            BeforeCall("ChargerListePreferenceCompta");

            try
            {
                int _retry = 0;

                while (true)
                {
                    try
                    {
                        // The list comes back inside the BusinessResult exactly as the inner
                        // interface returns it. This method adds no filtering or sorting of its
                        // own.
                        return InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, _retry)) _retry++; else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListePreferenceCompta");
            }
        }

        #endregion

        #endregion
    }
}
