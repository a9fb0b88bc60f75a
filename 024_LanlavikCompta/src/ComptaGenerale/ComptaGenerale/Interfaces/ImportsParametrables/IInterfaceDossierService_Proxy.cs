/*
 * Client-side proxy that turns each operation of IInterfaceDossierService into a remote call
 * through the single channel managed by SingleChannelProxyBase. Every method follows the same
 * steps. It calls BeforeCall with the operation name, then wraps each argument together with its
 * declared type in a SingleChannelCallParameter. It passes those wrappers, the service type and
 * the operation name to CallMethod, then casts the returned object to the method's result type. A
 * failure goes to OnExceptionCall with the count of failures so far, which decides between another
 * attempt and a rethrow, and AfterCall in a finally block closes every call that got past
 * BeforeCall.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System;
    using System.ServiceModel;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    /// <summary>
    /// Declares no fields of its own; the caller, service provider and client context given to the
    /// constructor go straight to the base class, which holds all channel state. Because it
    /// implements IInterfaceDossierService, it must provide every member of that interface. Each
    /// member is virtual, so a subclass can replace the handling of one operation and inherit the
    /// rest unchanged.
    /// </summary>
    public class IInterfaceDossierService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService
    {
        /// <param name="caller">Gere l'appel vers le service</param>
        public IInterfaceDossierService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Requests the dossier interfaces of one dossier and domain, with the depth of content
        /// chosen by niveauContenuInterfaceDossier. The wrappers go to CallMethod in the same order
        /// as this method's parameters: dossierId, domaineId, niveauContenuInterfaceDossier.
        /// CallMethod receives them only as a sequence, so that order must be kept when editing.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>> ChargerListeInterfaceDossier(System.Guid dossierId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            // Runs once per public call, before the retry loop, so a repeated attempt does not
            // trigger it again. It sits outside the try, so if BeforeCall itself throws, the
            // finally block with AfterCall is never entered.
            BeforeCall("ChargerListeInterfaceDossier");
            try
            {
                // Counts the failures already handled for this call. OnExceptionCall sees 0 on the
                // first failure, 1 on the second, and so on, which is what lets it limit the
                // number of repeats. Being a local, it starts at 0 on every call and is never
                // shared between calls.
                int retryRemaining = 0;
                // Loop with no condition: its only exits are the return after a successful
                // CallMethod and the rethrow when OnExceptionCall declines another attempt. How
                // many times it repeats is decided entirely by OnExceptionCall.
                for (;;)
                {
                    try
                    {
                        // Each argument is boxed together with its declared type and the modifier
                        // None. The wrappers are rebuilt on every pass through the loop, so each
                        // attempt starts from fresh wrapper objects around the same argument
                        // values.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuInterfaceDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuInterfaceDossier, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier), SingleChannelCallParameterModifier.None);
                        
                        // CallMethod returns an object that is cast to this method's declared
                        // result type. If the returned value is of another type, the cast raises
                        // InvalidCastException, and because the cast is inside the try, that
                        // exception goes to OnExceptionCall like any other failure.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ChargerListeInterfaceDossier", dossierIdSingleChannelCallParameter, domaineIdSingleChannelCallParameter, niveauContenuInterfaceDossierSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // Catches every exception type, including any raised while building the
                        // wrappers or by the cast. OnExceptionCall gets the exception and the
                        // current failure count, and a result of true means the attempt is
                        // repeated from the top of the loop.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            // Incremented before continue so the next failure reports one more.
                            // For example, after two failed attempts, the third failure passes 2.
                            retryRemaining = (retryRemaining + 1);
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees where the failure arose and not this line.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Being in finally, this runs once for each call that got past BeforeCall, whether
                // the loop ended with a return or an exception. It uses the same operation name
                // string as BeforeCall above.
                AfterCall("ChargerListeInterfaceDossier");
            }
        }
        
        /// <summary>
        /// Sends a list of InterfaceDossierOrdre entries and gets back only the non-generic
        /// BusinessResult, which carries no data payload. The whole list travels as one parameter,
        /// so a list of any length, empty included, produces exactly one wrapper. The proxy does no
        /// check on its contents.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierOrdreListeInterfaceDossier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierOrdre> listeInterfaceDossier)
        {
            BeforeCall("ModifierOrdreListeInterfaceDossier");
            try
            {
                // Starts at 0 for every call of this method, independently of any earlier call
                // that needed retries.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The explicit typeof keeps the parameter's type known even when the list
                        // is null, since a null reference carries no runtime type of its own.
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeInterfaceDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeInterfaceDossier, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierOrdre>), SingleChannelCallParameterModifier.None);
                        
                        // Cast to the non-generic BusinessResult, matching the return type this
                        // operation declares.
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ModifierOrdreListeInterfaceDossier", listeInterfaceDossierSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // Same retry decision as in every method here: true repeats the attempt
                        // with a counter one higher, false rethrows.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
                        }
                        else
                        {
                            // Rethrows with the original stack trace once OnExceptionCall declines
                            // another attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after the return value is produced or the exception leaves the loop, once
                // per call.
                AfterCall("ModifierOrdreListeInterfaceDossier");
            }
        }
        
        /// <summary>
        /// Sends a single InterfaceDossier as the only argument. Unlike
        /// ModifierSurchargeCorrespondance, which returns an InterfaceDossier, this operation
        /// returns only the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierInterfaceDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier)
        {
            BeforeCall("ModifierInterfaceDossier");
            try
            {
                // Failure counter for this call only, reset to 0 on entry.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // Wraps the interface object by reference with its declared type. The
                        // typeof still identifies the parameter when interfaceDossier is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter interfaceDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceDossier, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier), SingleChannelCallParameterModifier.None);
                        
                        // One wrapper, one argument sent, and the result is cast to
                        // BusinessResult.
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ModifierInterfaceDossier", interfaceDossierSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // A true result sends the same interfaceDossier again on the next pass.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Closes the call opened by BeforeCall with the same operation name.
                AfterCall("ModifierInterfaceDossier");
            }
        }
        
        /// <summary>
        /// Identifies what to delete through a ParamCollaboratif object rather than separate ids.
        /// The same argument type also selects the target in ChargerInterfaceDossierParParamId,
        /// ChargerInterfaceDossierPreference, EstSurchargerTableCorrespondance,
        /// ModifierSurchargeCorrespondanceParParamId and ChargerListeColonneDossier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerInterfaceDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            BeforeCall("SupprimerInterfaceDossier");
            try
            {
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // ParamCollaboratif is passed as one whole object with its type attached.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramCollaboratifSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "SupprimerInterfaceDossier", paramCollaboratifSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall decides whether this delete is attempted again after a
                        // failure.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Always paired with the BeforeCall at the start of this method.
                AfterCall("SupprimerInterfaceDossier");
            }
        }
        
        /// <summary>
        /// Adds an interface to a dossier. It takes three optional values,
        /// interfaceEtalonDossierId, interfaceEtalonId and interfaceEtalonDomaineId, besides the
        /// interface itself, and all four are sent in signature order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterInterfaceDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier, System.Nullable<System.Guid> interfaceEtalonDossierId, System.Nullable<System.Guid> interfaceEtalonId, System.Nullable<int> interfaceEtalonDomaineId)
        {
            BeforeCall("AjouterInterfaceDossier");
            try
            {
                // Failure counter for this call, starting at 0.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The interface object comes first, matching its position in the
                        // signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter interfaceDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceDossier, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier), SingleChannelCallParameterModifier.None);
                        // A null Nullable<Guid> boxes to a null reference, so the typeof argument
                        // is the only place the parameter's type survives. For example,
                        // interfaceEtalonDossierId = null still goes out tagged as Nullable<Guid>.
                        // A non-null value boxes as a plain Guid.
                        Lanlavik.ServiceModel.SingleChannelCallParameter interfaceEtalonDossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceEtalonDossierId, typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.None);
                        // Same boxing rule as the line above: a null interfaceEtalonId becomes a
                        // null reference and keeps its type only through the typeof.
                        Lanlavik.ServiceModel.SingleChannelCallParameter interfaceEtalonIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceEtalonId, typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.None);
                        // Nullable<int> follows the same rule: a value of 5 boxes as an int, and
                        // null boxes as a null reference tagged Nullable<int>.
                        Lanlavik.ServiceModel.SingleChannelCallParameter interfaceEtalonDomaineIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceEtalonDomaineId, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None);
                        
                        // Four wrappers in signature order; the result is cast to the non-generic
                        // BusinessResult.
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "AjouterInterfaceDossier", interfaceDossierSingleChannelCallParameter, interfaceEtalonDossierIdSingleChannelCallParameter, interfaceEtalonIdSingleChannelCallParameter, interfaceEtalonDomaineIdSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // The retry check covers failures from all four wrappers and from the call
                        // itself.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Runs once per call, including calls that end by rethrowing.
                AfterCall("AjouterInterfaceDossier");
            }
        }
        
        /// <summary>
        /// The argument order here differs from ChargerListeInterfaceDossier: interfaceDossierId
        /// comes first and dossierId third. Both are Guid, so swapping them would compile without
        /// any error. The wrappers below follow this method's own order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierParId(System.Guid interfaceDossierId, int domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            BeforeCall("ChargerInterfaceDossierParId");
            try
            {
                // Local failure counter, 0 on entry.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The interface's own identifier is first, as in the signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter interfaceDossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceDossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // domaineId is second here, where ChargerListeInterfaceDossier puts it
                        // between dossierId and the content level.
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // dossierId is third; this is the Guid that could be confused with
                        // interfaceDossierId at 205.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The content-level enum is boxed with its enum type, not as its
                        // underlying integer.
                        Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuInterfaceDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuInterfaceDossier, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier), SingleChannelCallParameterModifier.None);
                        
                        // The cast is to BusinessResult<InterfaceDossier>, one interface and not a
                        // list.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ChargerInterfaceDossierParId", interfaceDossierIdSingleChannelCallParameter, domaineIdSingleChannelCallParameter, dossierIdSingleChannelCallParameter, niveauContenuInterfaceDossierSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // A true result rebuilds all four wrappers and calls again.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Closes this operation with the same name as BeforeCall.
                AfterCall("ChargerInterfaceDossierParId");
            }
        }
        
        /// <summary>
        /// Loads one InterfaceDossier selected through a ParamCollaboratif instead of the separate
        /// ids taken by ChargerInterfaceDossierParId. It returns the same result type as that
        /// method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            BeforeCall("ChargerInterfaceDossierParParamId");
            try
            {
                // Failure counter, reset for this call.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The whole ParamCollaboratif is sent as one argument, typed explicitly.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramCollaboratifSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        // The content level is sent second, after the parameter object.
                        Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuInterfaceDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuInterfaceDossier, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier), SingleChannelCallParameterModifier.None);
                        
                        // The result is cast to BusinessResult<InterfaceDossier>.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ChargerInterfaceDossierParParamId", paramCollaboratifSingleChannelCallParameter, niveauContenuInterfaceDossierSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall decides whether to retry.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Runs on both success and failure.
                AfterCall("ChargerInterfaceDossierParParamId");
            }
        }
        
        /// <summary>
        /// Loads interface lists for several dossier and domain pairs at once. Each Tuple&lt;Guid,
        /// int&gt; carries a dossier id and a domain id, going by the parameter name. The list
        /// travels as a single argument, so a list of three pairs still produces exactly two
        /// wrappers: the list and the content level.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>> ChargerListeInterfaceDossierEtalon(System.Collections.Generic.List<System.Tuple<System.Guid, int>> listeCoupleDossierIdDomaineIdEtalon, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            BeforeCall("ChargerListeInterfaceDossierEtalon");
            try
            {
                // Failure counter, starting at 0.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The generic type List<Tuple<Guid, int>> is given in full so the
                        // parameter keeps its type even when the list is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeCoupleDossierIdDomaineIdEtalonSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCoupleDossierIdDomaineIdEtalon, typeof(System.Collections.Generic.List<System.Tuple<System.Guid, int>>), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuInterfaceDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuInterfaceDossier, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier), SingleChannelCallParameterModifier.None);
                        
                        // Returns one flat List<InterfaceDossier> inside BusinessResult, not one
                        // list per pair.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ChargerListeInterfaceDossierEtalon", listeCoupleDossierIdDomaineIdEtalonSingleChannelCallParameter, niveauContenuInterfaceDossierSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // A retry resends the same list reference.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Closes the call with the matching operation name.
                AfterCall("ChargerListeInterfaceDossierEtalon");
            }
        }
        
        /// <summary>
        /// Same arguments and result type as ChargerInterfaceDossierParParamId, but it names a
        /// different remote operation, ChargerInterfaceDossierPreference. The string at 315 is what
        /// selects it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierPreference(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            BeforeCall("ChargerInterfaceDossierPreference");
            try
            {
                // Failure counter for this call.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The ParamCollaboratif is wrapped whole.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramCollaboratifSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        // The content level is the second argument.
                        Lanlavik.ServiceModel.SingleChannelCallParameter niveauContenuInterfaceDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuInterfaceDossier, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier), SingleChannelCallParameterModifier.None);
                        
                        // The operation string must match the service member name, because it is
                        // the only thing telling CallMethod which operation to run.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ChargerInterfaceDossierPreference", paramCollaboratifSingleChannelCallParameter, niveauContenuInterfaceDossierSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // Retry decision delegated to OnExceptionCall.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Always reached once BeforeCall has returned.
                AfterCall("ChargerInterfaceDossierPreference");
            }
        }
        
        /// <summary>
        /// The parameter is named paramImportsDossiers but typed ParamCollaboratif, like the
        /// parameter objects of the other methods. The result type here is
        /// InterfaceDossierSurcharge, which no other method in this class returns.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierSurcharge> EstSurchargerTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            BeforeCall("EstSurchargerTableCorrespondance");
            try
            {
                // Local failure counter.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The wrapper takes its name from paramImportsDossiers, while its declared
                        // type is still ParamCollaboratif.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramImportsDossiersSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramImportsDossiers, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        
                        // The cast is to BusinessResult<InterfaceDossierSurcharge>; any other
                        // returned type fails the cast inside the try.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierSurcharge>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "EstSurchargerTableCorrespondance", paramImportsDossiersSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // A failure is passed on together with the count of earlier failures.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Ends the call started at 339.
                AfterCall("EstSurchargerTableCorrespondance");
            }
        }
        
        /// <summary>
        /// Sets or clears the override flag of one correspondence table, chosen by
        /// TypeTableCorrespondance, on the interface given by its three identifiers. It returns the
        /// resulting InterfaceDossier. The five arguments are sent in signature order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ModifierSurchargeCorrespondance(System.Guid dossierId, int domaineId, System.Guid interfaceDossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge)
        {
            BeforeCall("ModifierSurchargeCorrespondance");
            try
            {
                // Failure counter, 0 on entry.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // dossierId comes first here, as in ChargerListeInterfaceDossier.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // interfaceDossierId is third; both Guids are positional, so their order
                        // in the wrappers must follow the signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter interfaceDossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceDossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The table type enum is boxed with its own enum type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeTableCorrespondanceSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeTableCorrespondance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance), SingleChannelCallParameterModifier.None);
                        // The bool is boxed and sent whether it is true or false, so false is a
                        // value actually sent and not a missing argument.
                        Lanlavik.ServiceModel.SingleChannelCallParameter estSurchargeSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(estSurcharge, typeof(bool), SingleChannelCallParameterModifier.None);
                        
                        // Five wrappers; the result is cast to BusinessResult<InterfaceDossier>.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ModifierSurchargeCorrespondance", dossierIdSingleChannelCallParameter, domaineIdSingleChannelCallParameter, interfaceDossierIdSingleChannelCallParameter, typeTableCorrespondanceSingleChannelCallParameter, estSurchargeSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall sees the same counter scheme as elsewhere.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Runs once, after success or rethrow.
                AfterCall("ModifierSurchargeCorrespondance");
            }
        }
        
        /// <summary>
        /// Same change as ModifierSurchargeCorrespondance, but the three identifiers are replaced
        /// by a single ParamCollaboratif. The table type and flag stay as separate arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ModifierSurchargeCorrespondanceParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge)
        {
            BeforeCall("ModifierSurchargeCorrespondanceParParamId");
            try
            {
                // Failure counter for this call.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The parameter object stands in for dossierId, domaineId and
                        // interfaceDossierId.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramCollaboratifSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeTableCorrespondanceSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeTableCorrespondance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance), SingleChannelCallParameterModifier.None);
                        // true and false are both sent as boxed bool values.
                        Lanlavik.ServiceModel.SingleChannelCallParameter estSurchargeSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(estSurcharge, typeof(bool), SingleChannelCallParameterModifier.None);
                        
                        // Three wrappers in signature order; the result is cast to
                        // BusinessResult<InterfaceDossier>.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ModifierSurchargeCorrespondanceParParamId", paramCollaboratifSingleChannelCallParameter, typeTableCorrespondanceSingleChannelCallParameter, estSurchargeSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // Retry or rethrow, as decided by OnExceptionCall.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Closes the call.
                AfterCall("ModifierSurchargeCorrespondanceParParamId");
            }
        }
        
        /// <summary>
        /// Loads column descriptions for the dossier selected by ParamCollaboratif, filtered by a
        /// TypeInterface value. It returns a list of InterfaceDossierColonne.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierColonne>> ChargerListeColonneDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface)
        {
            BeforeCall("ChargerListeColonneDossier");
            try
            {
                // Failure counter, 0 on entry.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramCollaboratifSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif), SingleChannelCallParameterModifier.None);
                        // TypeInterface is a different enum from NiveauContenuInterfaceDossier,
                        // and its declared type is passed explicitly.
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeInterfaceSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeInterface, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface), SingleChannelCallParameterModifier.None);
                        
                        // The result is cast to BusinessResult<List<InterfaceDossierColonne>>.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierColonne>>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ChargerListeColonneDossier", paramCollaboratifSingleChannelCallParameter, typeInterfaceSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // Failures are handed to OnExceptionCall with the running count.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Runs once for this call.
                AfterCall("ChargerListeColonneDossier");
            }
        }
        
        /// <summary>
        /// Takes only a domain id, with no dossier id, and returns a list of InterfaceDossier under
        /// the operation name ChargerListeInterfaceDossierDuplication.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>> ChargerListeInterfaceDossierDuplication(int domaineId)
        {
            BeforeCall("ChargerListeInterfaceDossierDuplication");
            try
            {
                // Failure counter for this call.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The single int argument is boxed with typeof(int).
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        
                        // One wrapper; the result is cast to a list of InterfaceDossier.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ChargerListeInterfaceDossierDuplication", domaineIdSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // Retry decision as elsewhere.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Closes the call.
                AfterCall("ChargerListeInterfaceDossierDuplication");
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns a list of strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeCodeDevise()
        {
            BeforeCall("ChargerListeCodeDevise");
            try
            {
                // Failure counter, 0 on entry.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // With no arguments, CallMethod receives only the service type and the
                        // operation name, and no wrappers are built, so a retry simply calls
                        // again.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ChargerListeCodeDevise")));
                    }
                    catch (System.Exception exception)
                    {
                        // The same retry rule applies even to this call without arguments.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Closes the call opened at 516.
                AfterCall("ChargerListeCodeDevise");
            }
        }
        
        /// <summary>
        /// Sends a whole InterfaceDossier and gets back a list of TypeCol for it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.TypeCol>> ChargerListeTypeColonneInterface(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier)
        {
            BeforeCall("ChargerListeTypeColonneInterface");
            try
            {
                // Failure counter.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The interface object is wrapped whole with its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter interfaceDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceDossier, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier), SingleChannelCallParameterModifier.None);
                        
                        // The result is cast to BusinessResult<List<TypeCol>>.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.TypeCol>>)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "ChargerListeTypeColonneInterface", interfaceDossierSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall decides whether to repeat.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Runs once per call.
                AfterCall("ChargerListeTypeColonneInterface");
            }
        }
        
        /// <summary>
        /// Copies interfaces from one dossier and domain to another. The four arguments alternate
        /// int and Guid as source domain, source dossier, target domain, target dossier. For
        /// example, the call (1, A, 2, B) sends the wrappers in exactly that order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DupliquerInterfaceDossierVersAutreDossier(int domaineIdSource, System.Guid dossierIdSource, int domaineIdCible, System.Guid dossierIdCible)
        {
            BeforeCall("DupliquerInterfaceDossierVersAutreDossier");
            try
            {
                // Failure counter, 0 on entry.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // The source domain comes first.
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSourceSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdSource, typeof(int), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSourceSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierIdSource, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Source and target of the same type sit two places apart, so swapping
                        // wrappers of the same type would copy in the wrong direction without any
                        // compile error.
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdCibleSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdCible, typeof(int), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdCibleSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierIdCible, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        
                        // The result is only the non-generic BusinessResult; no copied data comes
                        // back.
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "DupliquerInterfaceDossierVersAutreDossier", domaineIdSourceSingleChannelCallParameter, dossierIdSourceSingleChannelCallParameter, domaineIdCibleSingleChannelCallParameter, dossierIdCibleSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // A retry resends all four identifiers unchanged.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Ends the call.
                AfterCall("DupliquerInterfaceDossierVersAutreDossier");
            }
        }
        
        /// <summary>
        /// Flags one dossier interface as modified. The order here is domaineId, dossierId,
        /// interfaceDossierId, which differs from both ChargerInterfaceDossierParId and
        /// ModifierSurchargeCorrespondance, so each call site must follow this signature.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MarquerInterfaceDossierEstModifiee(int domaineId, System.Guid dossierId, System.Guid interfaceDossierId)
        {
            BeforeCall("MarquerInterfaceDossierEstModifiee");
            try
            {
                // Failure counter for this call.
                int retryRemaining = 0;
                for (;;)
                {
                    try
                    {
                        // domaineId comes first in this operation.
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // interfaceDossierId comes last, after dossierId; both are Guid.
                        Lanlavik.ServiceModel.SingleChannelCallParameter interfaceDossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceDossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        
                        // Three wrappers; the result is cast to the non-generic BusinessResult.
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceDossierService), "MarquerInterfaceDossierEstModifiee", domaineIdSingleChannelCallParameter, dossierIdSingleChannelCallParameter, interfaceDossierIdSingleChannelCallParameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall gets the exception and the count of earlier failures.
                        if ((OnExceptionCall(exception, retryRemaining) == true))
                        {
                            retryRemaining = (retryRemaining + 1);
                            continue;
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
                // Runs once, closing the last operation of the proxy.
                AfterCall("MarquerInterfaceDossierEstModifiee");
            }
        }
    }
}
