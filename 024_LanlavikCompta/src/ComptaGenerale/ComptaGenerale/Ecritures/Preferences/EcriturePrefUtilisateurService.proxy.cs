#pragma warning disable 1591 // Commentaires XML

using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    #region Client Proxies

    /// <summary>
    /// Client-side adapter. It exposes IEcriturePrefUtilisateurService to callers and forwards each
    /// call to the IEcriturePrefUtilisateurServiceDynamic_ForWCF contract held by the base proxy.
    /// Every method follows the same pattern: BeforeCall, a retry loop governed by OnExceptionCall,
    /// then AfterCall. The debugger attribute makes the debugger step over these members.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public class EcriturePrefUtilisateurServiceDynamic_ForWCF_Adapter
        : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.IEcriturePrefUtilisateurServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.IEcriturePrefUtilisateurService
    {

        /// <summary>
        /// All four arguments go unchanged to the base proxy. The endpoint configuration name and
        /// wcfFileConfig together select the WCF client configuration used to reach the service.
        /// </summary>
        public EcriturePrefUtilisateurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            :
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {

        }

        /// <summary>
        /// Charge la liste des masques d'ecritures accessibles par l'utilisateur
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>> ChargerListeMasqueEcriAccessibles(System.Guid dossierId, System.Guid utilisateurId)
        {
            // BeforeCall runs once per logical call, not once per attempt. It sits outside the
            // try, so if it throws, AfterCall is not called.
            base.BeforeCall("ChargerListeMasqueEcriAccessibles");
            // i counts the attempts that have already failed. The first failure reaches
            // OnExceptionCall with 0, the second with 1, and so on.
            int i = 0;
            try
            {

                // The loop has no bound of its own; only OnExceptionCall ends it on failure. For
                // example, if it returns true for i = 0 and i = 1 and false for i = 2, the service
                // is called three times and the third exception is rethrown.
                while (true)
    {
        try
        {
                        // A successful attempt returns at once, leaving both the loop and the try.
                        // The finally still runs, so AfterCall follows a success as well.
                        return base.InnerInterface.ChargerListeMasqueEcriAccessibles(dossierId, utilisateurId);
                    }
                    catch (System.Exception ex)
        {
                        // Every exception type reaches the policy, including faults reported by
                        // the service as well as communication errors. The policy alone decides
                        // which of them are worth another attempt.
                        if (OnExceptionCall(ex, i))
            {
                            // Each retry sends the same dossierId and utilisateurId again; nothing
                            // is rebuilt between attempts.
                            ++i;
            }
            else
            {
                            // A bare throw keeps the original stack trace. The caller therefore
                            // sees the exception from the last attempt, not a wrapper.
                            throw;
            }
        }
        }
        }
            finally
        {
                // This runs exactly once per call, whether the call succeeded or the loop gave up
                // by rethrowing. The name must match the one given to BeforeCall.
                base.AfterCall("ChargerListeMasqueEcriAccessibles");
        }

    }

        /// <summary>
        /// Retourne l'aggrégat des préférences valeur en fonction du contexte spécifié
        /// </summary>        
        /// <param name="contexte">Informations contexte utile au filtre</param>
        /// <param name="idConcept">Id du concept à charger</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // Both ChargerAggregatPreferenceValeur overloads report the same operation name.
            // BeforeCall and AfterCall therefore cannot tell them apart.
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // This overload calls the two-argument remote operation rather than the
                        // idMasque overload with null. The two are therefore separate operations
                        // on the service.
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerAggregatPreferenceValeur");
        }

    }

        /// <summary>
        /// Retourne l'aggrégat des préférences valeur en fonction du contexte spécifié
        /// </summary>        
        /// <param name="contexte">Informations contexte utile au filtre</param>
        /// <param name="idConcept">Id du concept à charger</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<System.Int32> idMasque)
        {
            // idMasque may be null; it is passed through as is, with no default substituted here.
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerAggregatPreferenceValeur");
        }

    }

        /// <summary>
        /// Charge une synthese pour un concept donné
        /// </summary>
        /// <param name="idConcept">Id du concept pour lequel on souhaite les preferences</param>
        /// <returns>La synthese des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            // The four ChargerSynthesePreferenceValeur overloads share one operation name, which
            // is the name BeforeCall and AfterCall see.
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // The call carries only idConcept, with no contexte and no idMasque; any
                        // further filtering is left to the service.
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerSynthesePreferenceValeur");
        }

    }

        /// <summary>
        /// Charge une synthese pour un concept donné
        /// </summary>
        /// <param name="idConcept">Id du concept pour lequel on souhaite les preferences</param>
        /// <param name="idMasque">Id du masque concerné par les préférences</param>
        /// <returns>La synthese des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<System.Int32> idMasque)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // A null idMasque is forwarded unchanged to the two-argument remote
                        // overload.
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerSynthesePreferenceValeur");
        }

    }

        /// <summary>
        /// Charge une synthese pour un concept donné
        /// </summary>
        /// <param name="contexte">Informations contexte utile au filtre</param>
        /// <param name="idConcept">Id du concept pour lequel on souhaite les preferences</param>
        /// <returns>La synthese des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // contexte is sent with every attempt. It is the same instance each time,
                        // so anything that changes it between attempts is visible to the retry.
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerSynthesePreferenceValeur");
        }

    }

        /// <summary>
        /// Charge une synthese pour un concept donné
        /// </summary>
        /// <param name="contexte">Informations contexte utile au filtre</param>
        /// <param name="idConcept">Id du concept pour lequel on souhaite les preferences</param>
        /// <param name="idMasque">Id du masque concerné par les préférences</param>
        /// <returns>La synthese des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<System.Int32> idMasque)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // This is the only synthesis overload that carries all three of contexte,
                        // idConcept and idMasque.
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerSynthesePreferenceValeur");
        }

    }

        /// <summary>
        /// Enregistre les préférences sur les valeurs
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences</param>
        /// <param name="idConcept">Identifiant du concept dont on veut enregistrer la préférence</param>
        /// <param name="entite">Entité préférence à enregistrer</param>
        /// <returns>Le résultat de l'enregistrement</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefEcritureUtilisateur entite)
        {
            // Both EnregistrerPreferenceValeur overloads report the same operation name.
            base.BeforeCall("EnregistrerPreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // A failed save is sent again with the same contexte, idConcept and entite
                        // whenever OnExceptionCall returns true. If an attempt fails after the
                        // service has applied it, the same entite arrives a second time.
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
            }
            else
            {
                            // Rethrowing leaves no BusinessResult for the caller; a save that
                            // fails for good surfaces only as this exception.
                            throw;
            }
        }
        }
        }
            finally
        {
                base.AfterCall("EnregistrerPreferenceValeur");
        }

    }

        /// <summary>
        /// Enregistre les préférences sur les valeurs
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences</param>
        /// <param name="idConcept">Identifiant du concept dont on veut enregistrer la préférence</param>
        /// <param name="idMasque">Id du masque concerné par les préférences</param>
        /// <param name="entite">Entité préférence à enregistrer</param>
        /// <returns>Le résultat de l'enregistrement</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<System.Int32> idMasque, CO_PrefEcritureUtilisateur entite)
        {
            base.BeforeCall("EnregistrerPreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // idMasque comes before entite here, matching the order of the remote
                        // overload. Swapping them would not compile, since the types differ.
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("EnregistrerPreferenceValeur");
        }

    }

        /// <summary>
        /// Charge la liste des preferences pour une famille de preference
        /// </summary>
        /// <param name="idCategorie">Id de la famille de preference</param>
        /// <returns>La liste des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SaisieEcrituresPrefUtilisateur>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            // The returned list is typed on SaisieEcrituresPrefUtilisateur; idCategorie alone
            // selects the family on the service side.
            base.BeforeCall("ChargerListePreferenceCompta");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        return base.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerListePreferenceCompta");
        }

    }
    }

    #endregion
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    #region Service Stub Classes


    /// <summary>
    /// Service-side stub. It implements the IEcriturePrefUtilisateurServiceDynamic_ForWCF contract
    /// that the host exposes, and forwards each call to the IEcriturePrefUtilisateurService held by
    /// the base stub. It mirrors the client adapter method for method, so a call may be retried
    /// once on the client and again here.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public class EcriturePrefUtilisateurService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.IEcriturePrefUtilisateurService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.IEcriturePrefUtilisateurServiceDynamic_ForWCF
    {

        /// <summary>
        /// Charge la liste des masques d'ecritures accessibles par l'utilisateur
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>> ChargerListeMasqueEcriAccessibles(System.Guid dossierId, System.Guid utilisateurId)
        {
            // The same BeforeCall, retry and AfterCall pattern as the client adapter, running on
            // the service side around the implementation.
            base.BeforeCall("ChargerListeMasqueEcriAccessibles");
            // This counter is separate from the client's. One client attempt can therefore lead to
            // several implementation attempts here.
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // InnerInterface is the service implementation, not a channel, so a retry
                        // here repeats the work inside this process.
                        return base.InnerInterface.ChargerListeMasqueEcriAccessibles(dossierId, utilisateurId);
                    }
                    catch (System.Exception ex)
        {
                        // The policy sees exceptions raised by the implementation itself. Its
                        // decision applies before WCF turns any exception into a fault for the
                        // client.
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
            }
            else
            {
                            // Rethrown exceptions leave this stub and are handled by the WCF host.
                            throw;
            }
        }
        }
        }
            finally
        {
                // Runs once per incoming request, after success or after the final rethrow.
                base.AfterCall("ChargerListeMasqueEcriAccessibles");
        }
       
            
    }

        /// <summary>
        /// Retourne l'aggrégat des préférences valeur en fonction du contexte spécifié
        /// </summary>        
        /// <param name="contexte">Informations contexte utile au filtre</param>
        /// <param name="idConcept">Id du concept à charger</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerAggregatPreferenceValeur");
        }
       
            
    }

        /// <summary>
        /// Retourne l'aggrégat des préférences valeur en fonction du contexte spécifié
        /// </summary>        
        /// <param name="contexte">Informations contexte utile au filtre</param>
        /// <param name="idConcept">Id du concept à charger</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<System.Int32> idMasque)
        {
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // idMasque reaches the implementation exactly as it arrived from the
                        // client, null included.
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerAggregatPreferenceValeur");
        }
       
            
    }

        /// <summary>
        /// Charge une synthese pour un concept donné
        /// </summary>
        /// <param name="idConcept">Id du concept pour lequel on souhaite les preferences</param>
        /// <returns>La synthese des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // This overload has no contexte, so the implementation receives only
                        // idConcept.
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerSynthesePreferenceValeur");
        }
       
            
    }

        /// <summary>
        /// Charge une synthese pour un concept donné
        /// </summary>
        /// <param name="idConcept">Id du concept pour lequel on souhaite les preferences</param>
        /// <param name="idMasque">Id du masque concerné par les préférences</param>
        /// <returns>La synthese des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<System.Int32> idMasque)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerSynthesePreferenceValeur");
        }
       
            
    }

        /// <summary>
        /// Charge une synthese pour un concept donné
        /// </summary>
        /// <param name="contexte">Informations contexte utile au filtre</param>
        /// <param name="idConcept">Id du concept pour lequel on souhaite les preferences</param>
        /// <returns>La synthese des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerSynthesePreferenceValeur");
        }
       
            
    }

        /// <summary>
        /// Charge une synthese pour un concept donné
        /// </summary>
        /// <param name="contexte">Informations contexte utile au filtre</param>
        /// <param name="idConcept">Id du concept pour lequel on souhaite les preferences</param>
        /// <param name="idMasque">Id du masque concerné par les préférences</param>
        /// <returns>La synthese des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<System.Int32> idMasque)
        {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // This is the only synthesis overload on this side that passes all three
                        // arguments.
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerSynthesePreferenceValeur");
        }
       
            
    }

        /// <summary>
        /// Enregistre les préférences sur les valeurs
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences</param>
        /// <param name="idConcept">Identifiant du concept dont on veut enregistrer la préférence</param>
        /// <param name="entite">Entité préférence à enregistrer</param>
        /// <returns>Le résultat de l'enregistrement</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefEcritureUtilisateur entite)
        {
            base.BeforeCall("EnregistrerPreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // If the policy allows it, a failed save is run again inside the service
                        // with the same entite instance. Any change the failed attempt made to
                        // entite is carried into the retry.
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("EnregistrerPreferenceValeur");
        }
       
            
    }

        /// <summary>
        /// Enregistre les préférences sur les valeurs
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences</param>
        /// <param name="idConcept">Identifiant du concept dont on veut enregistrer la préférence</param>
        /// <param name="idMasque">Id du masque concerné par les préférences</param>
        /// <param name="entite">Entité préférence à enregistrer</param>
        /// <returns>Le résultat de l'enregistrement</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<System.Int32> idMasque, CO_PrefEcritureUtilisateur entite)
        {
            base.BeforeCall("EnregistrerPreferenceValeur");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // With client and service retries stacked, the same entite can be saved
                        // several times for one user action.
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("EnregistrerPreferenceValeur");
        }
       
            
    }

        /// <summary>
        /// Charge la liste des preferences pour une famille de preference
        /// </summary>
        /// <param name="idCategorie">Id de la famille de preference</param>
        /// <returns>La liste des preferences</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SaisieEcrituresPrefUtilisateur>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            base.BeforeCall("ChargerListePreferenceCompta");
            int i = 0;
            try
            {

                while (true)
    {
        try
        {
                        // As on the client side, idCategorie is the only input; the result's shape
                        // is fixed by the SaisieEcrituresPrefUtilisateur type.
                        return base.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception ex)
        {
                        if (OnExceptionCall(ex, i))
            {
                            ++i;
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
                base.AfterCall("ChargerListePreferenceCompta");
        }
       
            
    }
    }

    #endregion
}

#pragma warning restore 1591
