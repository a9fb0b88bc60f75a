/*
 * Connects two service interfaces, IDeclarationDAS2Service and INatureDAS2Service, to three ways
 * of calling them. For each interface, one adapter implements the plain service on top of an inner
 * IDeclarationDAS2ServiceDynamic_ForWCF or INatureDAS2ServiceDynamic_ForWCF. A second adapter does
 * the reverse. A proxy implements the plain service by wrapping each argument in a
 * SingleChannelCallParameter and calling CallMethod with the interface type and the method name.
 * Every method in every class has the same shape: BeforeCall with the operation name, a loop that
 * repeats the inner call while OnExceptionCall returns true, then AfterCall in a finally block.
 * None of the classes declares fields; the inner target, channel and retry decision come from the
 * base classes.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    /// <summary>
    /// Implements IDeclarationDAS2Service by forwarding each call to InnerInterface, which is typed
    /// by the base as IDeclarationDAS2ServiceDynamic_ForWCF, so both interfaces must keep matching
    /// signatures for this class to compile.
    /// </summary>
    public class DeclarationDAS2ServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDeclarationDAS2ServiceDynamic_ForWCF>, IDeclarationDAS2Service
    {
        
        /// <summary>
        /// Hands all four arguments to ServiceProxyBase unchanged; building the inner endpoint from
        /// the configuration name and file is left to the base.
        /// </summary>
        public DeclarationDAS2ServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Shows the pattern that every method below repeats: one BeforeCall, one or more attempts,
        /// then one AfterCall. For example, the first attempt throws and OnExceptionCall(ex, 0)
        /// returns true, so retryCount becomes 1. The second attempt throws and OnExceptionCall(ex,
        /// 1) returns false, so the exception is rethrown. AfterCall still runs exactly once.
        /// </summary>
        public virtual BusinessResult<DeclarationDAS2> ChargerDeclarationDAS2(System.Guid dossierId, int anneeDeclarationDAS2)
        {
            // Sits outside the try block, so if BeforeCall itself throws, neither the inner call
            // nor AfterCall runs.
            this.BeforeCall("ChargerDeclarationDAS2");
            // Counts the attempts that failed and were retried; OnExceptionCall sees 0 for the
            // first failure, 1 for the second, and so on.
            int retryCount = 0;
            try
            {
                // Has no condition of its own: it ends only through the return below or through
                // the rethrow, so the number of attempts depends entirely on OnExceptionCall.
                for (
                ; ; 
                )
                {
                    try
                    {
                        // Returns the inner BusinessResult as is; a result that reports a business
                        // failure without throwing is never retried here.
                        return this.InnerInterface.ChargerDeclarationDAS2(dossierId, anneeDeclarationDAS2);
                    }
                    catch (System.Exception ex)
                    {
                        // Passes the caught exception and the count of earlier retries; true means
                        // try again, false means give up.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // Uses a bare throw so the caller receives the original exception with
                            // its stack trace, not a wrapped one.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after a successful return, after a rethrow, and only once per call however
                // many attempts were made, always with the same name as BeforeCall.
                this.AfterCall("ChargerDeclarationDAS2");
            }
        }
        
        /// <summary>
        /// Follows the same retry pattern as ChargerDeclarationDAS2, with the dossier identifier as
        /// its only argument.
        /// </summary>
        public virtual BusinessResult<List<DeclarationDAS2>> ChargerListeDeclarationDAS2(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeDeclarationDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeDeclarationDAS2(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ChargerListeDeclarationDAS2");
            }
        }
        
        /// <summary>
        /// Forwards the three arguments unchanged on every attempt, so the DateTime keeps whatever
        /// Kind the caller gave it.
        /// </summary>
        public virtual BusinessResult ModifierDateModificationDeclarationDAS2(System.Guid dossierId, int anneeDeclarationDAS2, System.DateTime dateModificationDAS2)
        {
            this.BeforeCall("ModifierDateModificationDeclarationDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ModifierDateModificationDeclarationDAS2(dossierId, anneeDeclarationDAS2, dateModificationDAS2);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ModifierDateModificationDeclarationDAS2");
            }
        }
        
        /// <summary>
        /// Same shape as ModifierDateModificationDeclarationDAS2, with the transfer date as the
        /// third argument.
        /// </summary>
        public virtual BusinessResult ModifierDateTransfertDeclarationDAS2(System.Guid dossierId, int anneeDeclarationDAS2, System.DateTime dateTransfertDAS2)
        {
            this.BeforeCall("ModifierDateTransfertDeclarationDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ModifierDateTransfertDeclarationDAS2(dossierId, anneeDeclarationDAS2, dateTransfertDAS2);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ModifierDateTransfertDeclarationDAS2");
            }
        }
        
        /// <summary>
        /// Passes the same declarationDAS2 reference on every attempt, so any change the inner call
        /// makes to that object before failing is still present on the retry.
        /// </summary>
        public virtual BusinessResult AjouterDeclarationDAS2(DeclarationDAS2 declarationDAS2)
        {
            this.BeforeCall("AjouterDeclarationDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.AjouterDeclarationDAS2(declarationDAS2);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("AjouterDeclarationDAS2");
            }
        }
    }
    
    /// <summary>
    /// Works in the reverse direction of the first adapter: it implements
    /// IDeclarationDAS2ServiceDynamic_ForWCF by forwarding to an inner IDeclarationDAS2Service. It
    /// declares no constructor, so it is created through the parameterless one, and how
    /// InnerInterface gets its value is decided by StandardServiceStubBase.
    /// </summary>
    public class DeclarationDAS2Service_Adapter : StandardServiceStubBase<IDeclarationDAS2Service>, IDeclarationDAS2ServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Uses the same BeforeCall, retry loop and AfterCall pattern as the first adapter, now
        /// around a call to the plain service.
        /// </summary>
        public virtual BusinessResult<DeclarationDAS2> ChargerDeclarationDAS2(System.Guid dossierId, int anneeDeclarationDAS2)
        {
            // Uses the same operation name as the matching method of the other adapter, so both
            // directions report under one name.
            this.BeforeCall("ChargerDeclarationDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ChargerDeclarationDAS2(dossierId, anneeDeclarationDAS2);
                    }
                    catch (System.Exception ex)
                    {
                        // The retry decision here comes from StandardServiceStubBase, not from
                        // ServiceProxyBase, so the two adapters can retry differently for the same
                        // exception.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ChargerDeclarationDAS2");
            }
        }
        
        /// <summary>
        /// Loads the list for one dossier through the inner service, with the same retry handling.
        /// </summary>
        public virtual BusinessResult<List<DeclarationDAS2>> ChargerListeDeclarationDAS2(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeDeclarationDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeDeclarationDAS2(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ChargerListeDeclarationDAS2");
            }
        }
        
        /// <summary>
        /// Forwards the modification date with the dossier and year unchanged on each attempt.
        /// </summary>
        public virtual BusinessResult ModifierDateModificationDeclarationDAS2(System.Guid dossierId, int anneeDeclarationDAS2, System.DateTime dateModificationDAS2)
        {
            this.BeforeCall("ModifierDateModificationDeclarationDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ModifierDateModificationDeclarationDAS2(dossierId, anneeDeclarationDAS2, dateModificationDAS2);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ModifierDateModificationDeclarationDAS2");
            }
        }
        
        /// <summary>
        /// Forwards the transfer date with the dossier and year unchanged on each attempt.
        /// </summary>
        public virtual BusinessResult ModifierDateTransfertDeclarationDAS2(System.Guid dossierId, int anneeDeclarationDAS2, System.DateTime dateTransfertDAS2)
        {
            this.BeforeCall("ModifierDateTransfertDeclarationDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ModifierDateTransfertDeclarationDAS2(dossierId, anneeDeclarationDAS2, dateTransfertDAS2);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ModifierDateTransfertDeclarationDAS2");
            }
        }
        
        /// <summary>
        /// Passes the same declarationDAS2 instance on each attempt, exactly as the first adapter
        /// does.
        /// </summary>
        public virtual BusinessResult AjouterDeclarationDAS2(DeclarationDAS2 declarationDAS2)
        {
            this.BeforeCall("AjouterDeclarationDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.AjouterDeclarationDAS2(declarationDAS2);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("AjouterDeclarationDAS2");
            }
        }
    }
    
    /// <summary>
    /// Implements IDeclarationDAS2Service without a typed inner target. Each method packs its
    /// arguments into SingleChannelCallParameter objects and calls CallMethod, identifying the
    /// operation only by the interface type and a method-name string, then casts the untyped result
    /// back.
    /// </summary>
    public class IDeclarationDAS2Service_Proxy : SingleChannelProxyBase, IDeclarationDAS2Service
    {
        
        /// <summary>
        /// Hands the caller, service provider and client context to SingleChannelProxyBase, which
        /// owns the channel used by CallMethod.
        /// </summary>
        public IDeclarationDAS2Service_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        public virtual BusinessResult<DeclarationDAS2> ChargerDeclarationDAS2(System.Guid dossierId, int anneeDeclarationDAS2)
        {
            // Shares the operation name string with the CallMethod call below; if the interface
            // method is renamed, both strings must change together.
            this.BeforeCall("ChargerDeclarationDAS2");
            int retryCount = 0;
            // Declared outside the loop but assigned inside each attempt, so every retry builds
            // fresh parameter objects from the original arguments.
            SingleChannelCallParameter paramdossierId;
            SingleChannelCallParameter paramanneeDeclarationDAS2;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        // Records the value together with its declared type, typeof(Guid), rather
                        // than relying on the runtime type of the boxed value; every parameter in
                        // this file uses SingleChannelCallParameterModifier.None.
                        paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        paramanneeDeclarationDAS2 = new SingleChannelCallParameter(anneeDeclarationDAS2, typeof(int), SingleChannelCallParameterModifier.None);
                        // The interface type and the name string are all that tell CallMethod
                        // which operation to run, and arguments are passed in signature order. The
                        // cast sits inside the try, so a result of the wrong type raises an
                        // InvalidCastException that also goes through OnExceptionCall.
                        return ((BusinessResult<DeclarationDAS2>)(this.CallMethod(typeof(IDeclarationDAS2Service), "ChargerDeclarationDAS2", paramdossierId, paramanneeDeclarationDAS2)));
                    }
                    catch (System.Exception ex)
                    {
                        // Applies the same retry decision as the adapters, but the caught
                        // exception may come from CallMethod, from parameter construction or from
                        // the cast.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ChargerDeclarationDAS2");
            }
        }

        /// <summary>
        /// Wraps the single dossier identifier and expects a BusinessResult holding a List of
        /// DeclarationDAS2.
        /// </summary>
        public virtual BusinessResult<List<DeclarationDAS2>> ChargerListeDeclarationDAS2(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeDeclarationDAS2");
            int retryCount = 0;
            SingleChannelCallParameter paramdossierId;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        // Rebuilt on every attempt, like the parameters of the other proxy
                        // methods.
                        paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<DeclarationDAS2>>)(this.CallMethod(typeof(IDeclarationDAS2Service), "ChargerListeDeclarationDAS2", paramdossierId)));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ChargerListeDeclarationDAS2");
            }
        }

        /// <summary>
        /// Sends three parameters in the order of the interface signature: dossier, year, then
        /// modification date.
        /// </summary>
        public virtual BusinessResult ModifierDateModificationDeclarationDAS2(System.Guid dossierId, int anneeDeclarationDAS2, System.DateTime dateModificationDAS2)
        {
            this.BeforeCall("ModifierDateModificationDeclarationDAS2");
            int retryCount = 0;
            SingleChannelCallParameter paramdossierId;
            SingleChannelCallParameter paramanneeDeclarationDAS2;
            SingleChannelCallParameter paramdateModificationDAS2;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        paramanneeDeclarationDAS2 = new SingleChannelCallParameter(anneeDeclarationDAS2, typeof(int), SingleChannelCallParameterModifier.None);
                        // Declared as typeof(DateTime), so the value is described as a DateTime
                        // whatever object form it takes inside the parameter.
                        paramdateModificationDAS2 = new SingleChannelCallParameter(dateModificationDAS2, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        // Casts to the non-generic BusinessResult, because this operation returns
                        // no payload.
                        return ((BusinessResult)(this.CallMethod(typeof(IDeclarationDAS2Service), "ModifierDateModificationDeclarationDAS2", paramdossierId, paramanneeDeclarationDAS2, paramdateModificationDAS2)));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ModifierDateModificationDeclarationDAS2");
            }
        }

        /// <summary>
        /// Mirrors ModifierDateModificationDeclarationDAS2, with only the name string and the third
        /// argument changed.
        /// </summary>
        public virtual BusinessResult ModifierDateTransfertDeclarationDAS2(System.Guid dossierId, int anneeDeclarationDAS2, System.DateTime dateTransfertDAS2)
        {
            this.BeforeCall("ModifierDateTransfertDeclarationDAS2");
            int retryCount = 0;
            SingleChannelCallParameter paramdossierId;
            SingleChannelCallParameter paramanneeDeclarationDAS2;
            SingleChannelCallParameter paramdateTransfertDAS2;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        paramanneeDeclarationDAS2 = new SingleChannelCallParameter(anneeDeclarationDAS2, typeof(int), SingleChannelCallParameterModifier.None);
                        paramdateTransfertDAS2 = new SingleChannelCallParameter(dateTransfertDAS2, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        // The name string must match the interface member exactly, since a wrong
                        // name here is not caught when compiling.
                        return ((BusinessResult)(this.CallMethod(typeof(IDeclarationDAS2Service), "ModifierDateTransfertDeclarationDAS2", paramdossierId, paramanneeDeclarationDAS2, paramdateTransfertDAS2)));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ModifierDateTransfertDeclarationDAS2");
            }
        }

        /// <summary>
        /// Sends the whole declaration object as one parameter declared as DeclarationDAS2.
        /// </summary>
        public virtual BusinessResult AjouterDeclarationDAS2(DeclarationDAS2 declarationDAS2)
        {
            this.BeforeCall("AjouterDeclarationDAS2");
            int retryCount = 0;
            SingleChannelCallParameter paramdeclarationDAS2;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        // Uses the declared type DeclarationDAS2 even when the runtime object is a
                        // subclass or null.
                        paramdeclarationDAS2 = new SingleChannelCallParameter(declarationDAS2, typeof(DeclarationDAS2), SingleChannelCallParameterModifier.None);
                        // Returns the non-generic BusinessResult after the same cast-inside-try
                        // handling as the other proxy methods.
                        return ((BusinessResult)(this.CallMethod(typeof(IDeclarationDAS2Service), "AjouterDeclarationDAS2", paramdeclarationDAS2)));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("AjouterDeclarationDAS2");
            }
        }
    }
    
    /// <summary>
    /// Implements INatureDAS2Service on top of an inner INatureDAS2ServiceDynamic_ForWCF, exactly
    /// like the declaration adapter above, but with one operation that takes no arguments.
    /// </summary>
    public class NatureDAS2ServiceDynamic_ForWCF_Adapter : ServiceProxyBase<INatureDAS2ServiceDynamic_ForWCF>, INatureDAS2Service
    {
        
        /// <summary>
        /// Hands all configuration to ServiceProxyBase; the class itself keeps nothing.
        /// </summary>
        public NatureDAS2ServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        // Appel au service ChargerListeNatureDAS2.
        public virtual BusinessResult<List<NatureDAS2>> ChargerListeNatureDAS2()
        {
            // Opens the same single BeforeCall and AfterCall pair around possibly several
            // attempts.
            this.BeforeCall("ChargerListeNatureDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        // With no arguments, every retry sends an identical request.
                        return this.InnerInterface.ChargerListeNatureDAS2();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ChargerListeNatureDAS2");
            }
        }
    }
    
    /// <summary>
    /// Implements INatureDAS2ServiceDynamic_ForWCF by forwarding to an inner INatureDAS2Service,
    /// with no constructor of its own.
    /// </summary>
    public class NatureDAS2Service_Adapter : StandardServiceStubBase<INatureDAS2Service>, INatureDAS2ServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Same retry pattern as the other adapter methods, around the plain service's list call.
        /// </summary>
        public virtual BusinessResult<List<NatureDAS2>> ChargerListeNatureDAS2()
        {
            this.BeforeCall("ChargerListeNatureDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeNatureDAS2();
                    }
                    catch (System.Exception ex)
                    {
                        // Leaves the decision on retrying to
                        // StandardServiceStubBase.OnExceptionCall, using the count of earlier
                        // retries.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("ChargerListeNatureDAS2");
            }
        }
    }
    
    /// <summary>
    /// Implements INatureDAS2Service through SingleChannelProxyBase, dispatching by interface type
    /// and method name like IDeclarationDAS2Service_Proxy.
    /// </summary>
    public class INatureDAS2Service_Proxy : SingleChannelProxyBase, INatureDAS2Service
    {
        
        /// <summary>
        /// Passes the channel caller and contexts to the base unchanged.
        /// </summary>
        public INatureDAS2Service_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Has no arguments to wrap, so no SingleChannelCallParameter locals are declared.
        /// </summary>
        public virtual BusinessResult<List<NatureDAS2>> ChargerListeNatureDAS2()
        {
            this.BeforeCall("ChargerListeNatureDAS2");
            int retryCount = 0;
            try
            {
                for (
                ; ; 
                )
                {
                    try
                    {
                        // Calls CallMethod with only the interface type and name, then casts
                        // inside the try, so a wrong result type is handled like any other failed
                        // attempt.
                        return ((BusinessResult<List<NatureDAS2>>)(this.CallMethod(typeof(INatureDAS2Service), "ChargerListeNatureDAS2")));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                // Runs once per call after the final attempt, whether it returned or rethrew.
                this.AfterCall("ChargerListeNatureDAS2");
            }
        }
    }
}
