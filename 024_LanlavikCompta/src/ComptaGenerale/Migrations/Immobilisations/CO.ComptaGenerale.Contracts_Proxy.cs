/*
 * Wraps calls to three services: a streaming service for migrating assets, a streaming service for
 * migrating documents, and a preferences service. Every operation method follows the same path: it
 * calls BeforeCall with the operation name, makes one or more attempts at the real call, and calls
 * AfterCall in a finally block. Each exception is handed to OnExceptionCall together with the
 * current attempt count, and its answer decides between retrying and rethrowing. The *_Proxy
 * classes route every call through the inherited CallMethod, naming the interface type and the
 * operation and wrapping each argument with its declared type and a direction modifier. The two
 * adapter pairs forward calls to InnerInterface, one exposing the plain interface over its _ForWCF
 * counterpart and the other the reverse, so the two interface shapes can be bridged in either
 * direction.
 */
namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations
{
    /// <summary>
    /// Implements IMigrationImmobilisationStreamingService by sending each operation through the
    /// SingleChannelProxyBase channel instead of calling an object directly. It declares no fields,
    /// so all state lives in the base class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW", "1.0.0.0")]
    public class IMigrationImmobilisationStreamingService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.IMigrationImmobilisationStreamingService
    {
        /// <summary>
        /// Only passes the caller, service provider and client context to the base class; all
        /// channel behaviour used below comes from there.
        /// </summary>
        public IMigrationImmobilisationStreamingService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends one StreamParameters argument and returns the reply as ResponseBase, retrying as
        /// long as OnExceptionCall allows.
        /// </summary>
        public virtual global::Lanlavik.ServiceModel.Streaming.ResponseBase Migrer(global::Lanlavik.ServiceModel.Streaming.StreamParameters streamParameters)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call. It runs once per call, not once per attempt.
            BeforeCall("Migrer");
            try
            {
                // Number of failed attempts already retried: 0 during the first attempt, 1 during
                // the second, and so on. This is the only information about earlier failures that
                // OnExceptionCall receives.
                int retryCount = 0;
                // The condition is always true, so the loop ends only through the return after a
                // successful call or the throw when OnExceptionCall refuses a retry; the number of
                // attempts is decided entirely by OnExceptionCall.
                do
                {
                    try
                    {
                        // None marks streamParameters as input only; unlike the Out wrappers in
                        // the preferences proxy, nothing is read back from this wrapper after the
                        // call.
                        const global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier modifierstreamParameters = global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None;

                        // The interface type and the literal operation name together identify the
                        // target. The literal is not tied to the method by the compiler, so
                        // renaming the interface member leaves it unchanged. The wrapper carries
                        // the declared type next to the value, so the type stays known even when
                        // streamParameters is null.
                        object result = this.CallMethod(
                            typeof (global::Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.IMigrationImmobilisationStreamingService),
                            "Migrer",
                            new global::Lanlavik.ServiceModel.SingleChannelCallParameter(streamParameters, typeof(global::Lanlavik.ServiceModel.Streaming.StreamParameters), modifierstreamParameters));

                        // CallMethod returns object. The cast is inside the try, so a reply of the
                        // wrong type raises InvalidCastException, which OnExceptionCall also
                        // judges; a null reply passes the cast and is returned as null.
                        return (global::Lanlavik.ServiceModel.Streaming.ResponseBase)result;
                    }
                    catch (global::System.Exception ex)
                    {
                        // True means retry: the counter goes up and continue jumps to the
                        // always-true condition, so the whole attempt runs again, including a
                        // freshly built parameter wrapper.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        // throw; rethrows the caught exception with its original stack trace
                        // instead of wrapping it in a new one.
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                // Runs once, after the final outcome: a return, a rethrow, or an exception raised
                // by OnExceptionCall itself.
                AfterCall("Migrer");
            }
        }

        /// <summary>
        /// Same pattern as Migrer, except that the argument type comes from the GEF namespace and
        /// the reply is cast to StreamResponse rather than ResponseBase.
        /// </summary>
        public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeDocumentsMigres(global::Lanlavik.Compta.ComptaGenerale.Migrations.GEF.ParametresChargementListeDocumentsMigres parametres)
        {
            BeforeCall("ChargerListeDocumentsMigres");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        const global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier modifierparametres = global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None;

                        // This operation name and the two literals given to BeforeCall and
                        // AfterCall are separate strings; changing one does not change the others.
                        object result = this.CallMethod(
                            typeof (global::Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.IMigrationImmobilisationStreamingService),
                            "ChargerListeDocumentsMigres",
                            new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(global::Lanlavik.Compta.ComptaGenerale.Migrations.GEF.ParametresChargementListeDocumentsMigres), modifierparametres));

                        // A null reply is returned as null; any other type that is not a
                        // StreamResponse fails the cast inside the try.
                        return (global::Lanlavik.ServiceModel.Streaming.StreamResponse)result;
                    }
                    catch (global::System.Exception ex)
                    {
                        // retryCount is a local, so it starts again at 0 on each call to this
                        // method; failures from earlier calls are not counted.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                // Paired with the BeforeCall above under the same operation name.
                AfterCall("ChargerListeDocumentsMigres");
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Exposes IMigrationDocumentStreamingService on top of a ServiceProxyBase typed to the _ForWCF
    /// interface, forwarding each call to InnerInterface with the same argument and result.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW", "1.0.0.0")]
    public class MigrationDocumentStreamingServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.IMigrationDocumentStreamingServiceDynamic_ForWCF>, global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.IMigrationDocumentStreamingService
    {
        /// <summary>
        /// The endpoint configuration name and the configuration file path go straight to the base
        /// class; this class does not read them.
        /// </summary>
        public MigrationDocumentStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Forwards ChargerListeDocumentEnLigne to the _ForWCF interface, wrapped in the same
        /// BeforeCall, retry and AfterCall steps as the channel proxies.
        /// </summary>
        public virtual global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.DocumentARecupererStreaming ChargerListeDocumentEnLigne(global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.ChargerListeDocumentEnLigneStreamParameter parametre)
        {
            BeforeCall("ChargerListeDocumentEnLigne");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        // No parameter wrappers or casts are needed here, because InnerInterface
                        // already has the matching signature and return type.
                        global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.DocumentARecupererStreaming result = InnerInterface.ChargerListeDocumentEnLigne(parametre);
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        // An exception from InnerInterface is judged in the same way as in the
                        // channel proxies; on a retry the same parametre object is forwarded
                        // again.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                // Runs once per call after the final outcome, however many forwards were
                // attempted.
                AfterCall("ChargerListeDocumentEnLigne");
            }
        }
    }

    /// <summary>
    /// Mirror of the adapter above: it implements the _ForWCF interface by forwarding to an inner
    /// IMigrationDocumentStreamingService that StandardServiceStubBase holds. It declares no
    /// constructor, so it is built through its default constructor.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW", "1.0.0.0")]
    public class MigrationDocumentStreamingService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.IMigrationDocumentStreamingService>, global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.IMigrationDocumentStreamingServiceDynamic_ForWCF
    {
        /// <summary>
        /// Exposes ChargerListeDocumentEnLigne in the _ForWCF shape with the same retry steps.
        /// </summary>
        public virtual global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.DocumentARecupererStreaming ChargerListeDocumentEnLigne(global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.ChargerListeDocumentEnLigneStreamParameter parametre)
        {
            BeforeCall("ChargerListeDocumentEnLigne");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        // Forwarding is the same as in the other adapter; only the direction
                        // between the two interfaces is reversed.
                        global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.DocumentARecupererStreaming result = InnerInterface.ChargerListeDocumentEnLigne(parametre);
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        // Whether a failed forward is repeated depends only on OnExceptionCall and
                        // the current count.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerListeDocumentEnLigne");
            }
        }
    }

    /// <summary>
    /// Channel-based implementation of IMigrationDocumentStreamingService, built like the
    /// asset-migration proxy.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW", "1.0.0.0")]
    public class IMigrationDocumentStreamingService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.IMigrationDocumentStreamingService
    {
        /// <summary>
        /// Passes its arguments unchanged to SingleChannelProxyBase.
        /// </summary>
        public IMigrationDocumentStreamingService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext)
        {
        }

        public virtual global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.DocumentARecupererStreaming ChargerListeDocumentEnLigne(global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.ChargerListeDocumentEnLigneStreamParameter parametre)
        {
            BeforeCall("ChargerListeDocumentEnLigne");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        // None: parametre is only sent, and no value is read back from its
                        // wrapper.
                        const global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier modifierparametre = global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None;

                        // The interface type given here is the plain
                        // IMigrationDocumentStreamingService, not the _ForWCF variant.
                        object result = this.CallMethod(
                            typeof (global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.IMigrationDocumentStreamingService),
                            "ChargerListeDocumentEnLigne",
                            new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.ChargerListeDocumentEnLigneStreamParameter), modifierparametre));

                        // The cast sits inside the try, so a reply of the wrong type is handled
                        // like any other failed attempt.
                        return (global::Lanlavik.Compta.ComptaGenerale.Migrations.PFD.DocumentARecupererStreaming)result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerListeDocumentEnLigne");
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Client-side adapter for IPreferenceService over the _ForWCF interface. Its five methods
    /// forward their arguments and out parameters unchanged to InnerInterface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW", "1.0.0.0")]
    public class PreferenceServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceServiceDynamic_ForWCF>, global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceService
    {
        /// <summary>
        /// Configuration name, file path, context and service provider are handed to the base class
        /// without being read here.
        /// </summary>
        public PreferenceServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// businessResult is passed straight through as an out argument, so InnerInterface assigns
        /// the caller's variable. On a retry it is assigned again, and after a successful return it
        /// holds the value from the last attempt.
        /// </summary>
        public virtual global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCategorie> ChargerListePreferenceCategorieEtRubrique(out global::Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("ChargerListePreferenceCategorieEtRubrique");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        // If InnerInterface throws, the catch below judges the exception and the
                        // out value is not relied on by this method.
                        global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCategorie> result = InnerInterface.ChargerListePreferenceCategorieEtRubrique(out businessResult);
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerListePreferenceCategorieEtRubrique");
            }
        }
        /// <summary>
        /// idRubrique is a Guid value, so each retry forwards exactly the same identifier;
        /// businessResult is handled as in the previous method.
        /// </summary>
        public virtual global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceJoker> ChargerListeJokerPourUneRubrique(global::System.Guid idRubrique, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("ChargerListeJokerPourUneRubrique");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceJoker> result = InnerInterface.ChargerListeJokerPourUneRubrique(idRubrique, out businessResult);
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerListeJokerPourUneRubrique");
            }
        }
        /// <summary>
        /// This operation returns its BusinessResult&lt;T&gt; as the return value instead of an out
        /// parameter; both Guids are forwarded in declared order, dossierId first.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceInfosDroits> ChargerInfosDroits(global::System.Guid dossierId, global::System.Guid utilisateurId)
        {
            BeforeCall("ChargerInfosDroits");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceInfosDroits> result = InnerInterface.ChargerInfosDroits(dossierId, utilisateurId);
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerInfosDroits");
            }
        }
        /// <summary>
        /// Takes no arguments, so a retry repeats an identical forward.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> ObtenirParametrageNotificationMail()
        {
            BeforeCall("ObtenirParametrageNotificationMail");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> result = InnerInterface.ObtenirParametrageNotificationMail();
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ObtenirParametrageNotificationMail");
            }
        }
        /// <summary>
        /// Same shape as ObtenirParametrageNotificationMail, with ParametrageInternet as the result
        /// type.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> ObtenirParametrageInternet()
        {
            BeforeCall("ObtenirParametrageInternet");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> result = InnerInterface.ObtenirParametrageInternet();
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ObtenirParametrageInternet");
            }
        }
    }

    /// <summary>
    /// Reverse adapter for preferences: it implements IPreferenceServiceDynamic_ForWCF by
    /// forwarding to the inner IPreferenceService held by StandardServiceStubBase, and declares no
    /// constructor of its own.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW", "1.0.0.0")]
    public class PreferenceService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceService>, global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceServiceDynamic_ForWCF
    {
        /// <summary>
        /// Out parameter forwarded by reference; the value left in the caller's variable is
        /// whatever the last call to InnerInterface assigned.
        /// </summary>
        public virtual global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCategorie> ChargerListePreferenceCategorieEtRubrique(out global::Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("ChargerListePreferenceCategorieEtRubrique");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCategorie> result = InnerInterface.ChargerListePreferenceCategorieEtRubrique(out businessResult);
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerListePreferenceCategorieEtRubrique");
            }
        }
        /// <summary>
        /// Forwards the rubric identifier and the out result in declared order.
        /// </summary>
        public virtual global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceJoker> ChargerListeJokerPourUneRubrique(global::System.Guid idRubrique, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("ChargerListeJokerPourUneRubrique");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceJoker> result = InnerInterface.ChargerListeJokerPourUneRubrique(idRubrique, out businessResult);
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerListeJokerPourUneRubrique");
            }
        }
        /// <summary>
        /// Both Guids are forwarded unchanged; the result is returned without inspection.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceInfosDroits> ChargerInfosDroits(global::System.Guid dossierId, global::System.Guid utilisateurId)
        {
            BeforeCall("ChargerInfosDroits");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceInfosDroits> result = InnerInterface.ChargerInfosDroits(dossierId, utilisateurId);
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerInfosDroits");
            }
        }
        /// <summary>
        /// A parameterless forward, retried under the control of OnExceptionCall.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> ObtenirParametrageNotificationMail()
        {
            BeforeCall("ObtenirParametrageNotificationMail");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> result = InnerInterface.ObtenirParametrageNotificationMail();
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ObtenirParametrageNotificationMail");
            }
        }
        /// <summary>
        /// A parameterless forward with the same retry and AfterCall steps.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> ObtenirParametrageInternet()
        {
            BeforeCall("ObtenirParametrageInternet");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> result = InnerInterface.ObtenirParametrageInternet();
                        return result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                // Closes the pairing started by BeforeCall for this operation name.
                AfterCall("ObtenirParametrageInternet");
            }
        }
    }

    /// <summary>
    /// Channel-based IPreferenceService. Unlike the adapters, it has to carry out parameters across
    /// CallMethod itself, by passing a wrapper marked Out and reading its Value back afterwards.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("IW", "1.0.0.0")]
    public class IPreferenceService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceService
    {
        /// <summary>
        /// Only forwards its arguments to SingleChannelProxyBase.
        /// </summary>
        public IPreferenceService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// The only argument is the out businessResult, so the argument list holds just its
        /// wrapper.
        /// </summary>
        public virtual global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCategorie> ChargerListePreferenceCategorieEtRubrique(out global::Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("ChargerListePreferenceCategorieEtRubrique");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        // An out parameter cannot be read before it is assigned, and it is read
                        // just below to seed the wrapper, so it is set to null first. Doing this
                        // inside the loop also resets it at the start of each retry.
                        businessResult = null;

                        // Out marks this wrapper as the one whose Value is read back after the
                        // call, matching the interface method's out parameter.
                        const global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier modifierbusinessResult = global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out;

                        // Kept in a local instead of being built inline in the call, because its
                        // Value has to be read after CallMethod returns.
                        var parbusinessResult = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), modifierbusinessResult);

                        // An explicit array is passed here, unlike the single-wrapper proxies
                        // above, which pass the wrapper directly.
                        object result = this.CallMethod(
                            typeof (global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceService),
                            "ChargerListePreferenceCategorieEtRubrique",
                            new [] {parbusinessResult});

                        // The cast is inside the try, so a Value of another type is handled like a
                        // failed call. A null Value gives a null businessResult.
                        businessResult = (global::Lanlavik.Data.BusinessResult)parbusinessResult.Value;

                        // businessResult is already assigned at this point, so if this cast fails,
                        // the next attempt resets it to null at the top of the loop.
                        return (global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCategorie>)result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerListePreferenceCategorieEtRubrique");
            }
        }
        /// <summary>
        /// Carries one input Guid and one out result across the channel.
        /// </summary>
        public virtual global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceJoker> ChargerListeJokerPourUneRubrique(global::System.Guid idRubrique, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("ChargerListeJokerPourUneRubrique");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        // Reset so that the out variable can be read to build its wrapper and
                        // holds no value from a failed attempt.
                        businessResult = null;

                        // The input Guid is sent as None; only the businessResult wrapper below is
                        // Out.
                        const global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier modifieridRubrique = global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None;
                        const global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier modifierbusinessResult = global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out;

                        // The wrappers are built in the order the interface declares its
                        // parameters: idRubrique first, then businessResult.
                        var paridRubrique = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idRubrique, typeof(global::System.Guid), modifieridRubrique);
                        var parbusinessResult = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), modifierbusinessResult);

                        // The array keeps that same order.
                        object result = this.CallMethod(
                            typeof (global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceService),
                            "ChargerListeJokerPourUneRubrique",
                            new [] {paridRubrique, parbusinessResult});

                        // The value from the Out wrapper is copied to the caller's out parameter
                        // before the list is returned.
                        businessResult = (global::Lanlavik.Data.BusinessResult)parbusinessResult.Value;

                        return (global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceJoker>)result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerListeJokerPourUneRubrique");
            }
        }
        /// <summary>
        /// No out parameter here, so nothing is read back; the BusinessResult&lt;T&gt; arrives as
        /// the return value.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceInfosDroits> ChargerInfosDroits(global::System.Guid dossierId, global::System.Guid utilisateurId)
        {
            BeforeCall("ChargerInfosDroits");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        const global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier modifierdossierId = global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None;
                        const global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier modifierutilisateurId = global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None;

                        // The two input wrappers are passed as separate arguments, dossierId
                        // before utilisateurId, following the declared parameter order.
                        object result = this.CallMethod(
                            typeof (global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceService),
                            "ChargerInfosDroits",
                            new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), modifierdossierId), new global::Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(global::System.Guid), modifierutilisateurId));

                        // A reply that is not a BusinessResult<PreferenceInfosDroits> fails this
                        // cast and goes through OnExceptionCall.
                        return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceInfosDroits>)result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ChargerInfosDroits");
            }
        }
        /// <summary>
        /// A call with no parameters, retried and bracketed like the others.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> ObtenirParametrageNotificationMail()
        {
            BeforeCall("ObtenirParametrageNotificationMail");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        // An empty wrapper array tells CallMethod that the operation takes no
                        // arguments.
                        object result = this.CallMethod(
                            typeof (global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceService),
                            "ObtenirParametrageNotificationMail",
                            new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {});

                        return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail>)result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                AfterCall("ObtenirParametrageNotificationMail");
            }
        }
        /// <summary>
        /// Same parameterless pattern as ObtenirParametrageNotificationMail.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> ObtenirParametrageInternet()
        {
            BeforeCall("ObtenirParametrageInternet");
            try
            {
                int retryCount = 0;
                do
                {
                    try
                    {
                        // Again an empty wrapper array; only the operation name and the result
                        // type differ from the previous method.
                        object result = this.CallMethod(
                            typeof (global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceService),
                            "ObtenirParametrageInternet",
                            new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {});

                        return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet>)result;
                    }
                    catch (global::System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
                while (true);
            }
            finally
            {
                // Runs exactly once per call, after success or after the final rethrow.
                AfterCall("ObtenirParametrageInternet");
            }
        }
    }
}
