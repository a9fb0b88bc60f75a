/*
 * Client proxy for IParametresServiceV1 that sends each of its ten operations through a
 * SingleChannelCaller. Every method follows the same path. It calls BeforeCall with the operation
 * name, then loops: each argument is wrapped in a SingleChannelCallParameter, CallMethod is given
 * the interface type and that name, and the returned object is cast to the method's result type.
 * An exception from an attempt goes to OnExceptionCall with a per-call failure count; true means
 * try again, false rethrows. AfterCall with the same name runs in a finally block however the call
 * ends.
 */
namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// The class which implements proxy code of the service V1
    /// </summary>
    public class IParametresServiceV1_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1
    {
        /// <summary>
        /// Caller, service provider and client context go straight to SingleChannelProxyBase. The
        /// proxy declares no fields, so all call state lives in the base.
        /// </summary>
        public IParametresServiceV1_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext):base(caller, serviceProvider, clientContext)
        {
        }
    
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.ParametresClassificationsV1> LireParametresClassifications(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
        {
            // Called before the try, so a failure in BeforeCall skips AfterCall. Once it returns,
            // the finally makes sure the matching AfterCall runs.
            this.BeforeCall("LireParametresClassifications");
            try
            {
                // Starts at 0 for each invocation and is a local, so failure counts are never
                // carried between calls or between operations.
                int errorCount = 0;
                // The loop has no exit condition of its own. It ends only through the return on
                // success or the rethrow, so the number of attempts is decided by OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // Recreated on each attempt. The declared type is given by typeof, so it
                        // is ExternalContextV1 even if context is null or an instance of a derived
                        // type.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // CallMethod is told the operation by a string literal rather than by the
                        // C# method, so renaming this method needs the literal changed too.
                        // Because the cast sits inside the try, an unexpected result type raises
                        // an InvalidCastException that is handled like any other failed attempt.
                        return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.ParametresClassificationsV1>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "LireParametresClassifications", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        // Example: two failures followed by a success give OnExceptionCall(ex, 0)
                        // and OnExceptionCall(ex, 1), both answered true. The third attempt's
                        // result is then returned, with errorCount at 2.
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
                        }
                        else
                        {
                            // A bare throw keeps the original exception and its stack trace rather
                            // than wrapping it.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after the return value has been computed, or while the rethrown exception
                // is leaving. It runs once per call, never once per attempt.
                this.AfterCall("LireParametresClassifications");
            }
        }
        
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV1> LireParametresNotifications(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
        {
            // Sends the same single context argument as LireParametresClassifications. Only the
            // name string and the expected result type differ.
            this.BeforeCall("LireParametresNotifications");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // A result of any type other than
                        // SimpleBusinessResultV2<ParametresNotificationV1> fails this cast and is
                        // treated like any other exception from the attempt.
                        return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV1>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "LireParametresNotifications", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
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
                this.AfterCall("LireParametresNotifications");
            }
        }
        
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2> LireParametresNotificationsV2(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
        {
            // Shares its argument with LireParametresNotifications. The V2 suffix in the name
            // string is what selects the other operation, and the result is cast to the
            // ParametresNotificationV2 variant.
            this.BeforeCall("LireParametresNotificationsV2");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // BeforeCall, CallMethod and AfterCall all receive the same literal, so a
                        // change to the operation name must be made in all three places.
                        return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "LireParametresNotificationsV2", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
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
                this.AfterCall("LireParametresNotificationsV2");
            }
        }
        
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<global::System.Collections.Generic.IEnumerable<global::Lanlavik.GI.External.GestionInterne.Parametres.GroupeV1>> LireListeGroupes(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte)
        {
            // The parameter here is named contexte rather than context. Only its value and
            // declared type are sent, so the name has no effect on the call.
            this.BeforeCall("LireListeGroupes");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // The cast is to a result wrapping IEnumerable<GroupeV1>. Nothing here
                        // enumerates the sequence, so it reaches the caller exactly as CallMethod
                        // produced it.
                        return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<Lanlavik.GI.External.GestionInterne.Parametres.GroupeV1>>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "LireListeGroupes", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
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
                this.AfterCall("LireListeGroupes");
            }
        }
        
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<global::System.Collections.Generic.IEnumerable<global::Lanlavik.GI.External.GestionInterne.Parametres.SecteurV1>> LireListeSecteurs(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte)
        {
            // Same shape as LireListeGroupes, with SecteurV1 items in the returned sequence.
            this.BeforeCall("LireListeSecteurs");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<Lanlavik.GI.External.GestionInterne.Parametres.SecteurV1>>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "LireListeSecteurs", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            // The counter rises only when a retry is granted. On the rethrow path
                            // its value is simply dropped with the method.
                            errorCount++;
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
                this.AfterCall("LireListeSecteurs");
            }
        }
        
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<bool> DoitMoulinerGI(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, global::System.Version giVersion)
        {
            // The only read in this proxy with two arguments, the external context and a
            // System.Version. The answer is a bool wrapped in the result.
            this.BeforeCall("DoitMoulinerGI");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Parameters reach CallMethod in signature order, context first and
                        // version second, so swapping inParam0 and inParam1 would send them in the
                        // wrong positions. The declared type stays System.Version even when
                        // giVersion is null.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(giVersion, typeof(global::System.Version), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        return (Lanlavik.Data.SimpleBusinessResultV2<bool>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "DoitMoulinerGI", inParam0, inParam1);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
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
                this.AfterCall("DoitMoulinerGI");
            }
        }
        
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.PreferencesGeneralesV1> LirePreferencesGenerales(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte)
        {
            // A single-argument read returning PreferencesGeneralesV1. The hooks and the retry
            // loop behave as in LireParametresClassifications.
            this.BeforeCall("LirePreferencesGenerales");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.PreferencesGeneralesV1>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "LirePreferencesGenerales", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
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
                this.AfterCall("LirePreferencesGenerales");
            }
        }
        
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<string> LireServeurIntegration(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte)
        {
            // Returns a string wrapped in the result; the cast is to
            // SimpleBusinessResultV2<string>.
            this.BeforeCall("LireServeurIntegration");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        return (Lanlavik.Data.SimpleBusinessResultV2<string>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "LireServeurIntegration", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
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
                this.AfterCall("LireServeurIntegration");
            }
        }
        
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1> LirePreferencesSynchronisationBase(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte)
        {
            // Reads a PreferencesV1, the same type that EnregistrerPreferencesSynchronisationBase
            // sends back, so both directions share one shape.
            this.BeforeCall("LirePreferencesSynchronisationBase");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "LirePreferencesSynchronisationBase", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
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
                this.AfterCall("LirePreferencesSynchronisationBase");
            }
        }
        
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2 EnregistrerPreferencesSynchronisationBase(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, global::Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1 preferencesV1)
        {
            // The only operation here that sends a data object besides the context. It returns the
            // SimpleBusinessResultV2 type that has no type argument.
            this.BeforeCall("EnregistrerPreferencesSynchronisationBase");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Declared as PreferencesV1. A retry rebuilds both parameters around the
                        // same contexte and preferencesV1 references, so the same preferences are
                        // sent again.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(preferencesV1, typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        return (Lanlavik.Data.SimpleBusinessResultV2)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1), "EnregistrerPreferencesSynchronisationBase", inParam0, inParam1);
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            // Each granted retry repeats the whole Enregistrer request with
                            // identical arguments.
                            errorCount++;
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
                // Closes the pair opened by BeforeCall with the same name, after success or after
                // the rethrow.
                this.AfterCall("EnregistrerPreferencesSynchronisationBase");
            }
        }
    }
}
