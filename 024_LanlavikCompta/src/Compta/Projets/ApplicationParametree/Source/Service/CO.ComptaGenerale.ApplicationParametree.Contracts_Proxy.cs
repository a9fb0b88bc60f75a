namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Exposes an IFigerProcessusService, held as InnerInterface, through the
    /// IFigerProcessusServiceDynamic_ForWCF contract. Every operation forwards its arguments
    /// unchanged and in declared order. Each one is wrapped in the same notification and retry
    /// loop, and the comments on FigerProcessusPourMenuId cover the rest.
    /// </summary>
    public class FigerProcessusService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService> , global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IFigerProcessusServiceDynamic_ForWCF
    {
        /// <summary>
        /// BeforeCall and AfterCall each run once per call to this method, however many attempts
        /// the loop makes. Both receive the same literal, equal to the method name, so a rename has
        /// to change both.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult FigerProcessusPourMenuId(string identifiantMenu, bool estEnMigration, global::System.Collections.Generic.IEnumerable<global::System.Guid> listeDonneeARecalculerId, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            // BeforeCall sits outside the try, so if it throws, no attempt is made and AfterCall
            // does not run.
            this.BeforeCall("FigerProcessusPourMenuId");
            // This counts the failures already accepted for a retry. The first failure is reported
            // with 0, the second with 1, and so on. For example, two failures followed by a
            // success make three attempts, with OnExceptionCall seeing 0 and then 1.
            int retryCount = 0;
            try
            {

                // The loop ends only by returning a result or by rethrowing, so OnExceptionCall
                // alone decides how many attempts are made.
                while (true)
                {
                    try
                    {
                        // Because base. binds to the StandardServiceStubBase member, a
                        // redefinition of InnerInterface in a subclass of this adapter is not used
                        // here. Each pass repeats the whole request with the same arguments,
                        // including the same listeDonneeARecalculerId sequence object.
                        return base.InnerInterface.FigerProcessusPourMenuId(identifiantMenu, estEnMigration, listeDonneeARecalculerId, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        // A true result means another attempt. A false result rethrows with a bare
                        // throw, so the caller gets the original exception with its stack trace.
                        // Every exception type comes through here, not only communication
                        // failures.
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                // This runs after a successful return and after the final rethrow alike.
                this.AfterCall("FigerProcessusPourMenuId");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult DefigerProcessusPourMenuId(string identifiantMenu, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("DefigerProcessusPourMenuId");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DefigerProcessusPourMenuId(identifiantMenu, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DefigerProcessusPourMenuId");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult<bool> EstProcessusFige(System.Guid processusId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
         {
            this.BeforeCall("EstProcessusFige");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EstProcessusFige(processusId, contexte);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstProcessusFige");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult<bool> EstProcessusFigeDepuisArbreIdEtendu(global::System.Guid arbreId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
         {
            this.BeforeCall("EstProcessusFigeDepuisArbreIdEtendu");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        // arbreId and processusId are both Guid, so calling this check instead of
                        // EstProcessusFige still compiles but sends the id to a different
                        // operation.
                        return base.InnerInterface.EstProcessusFigeDepuisArbreIdEtendu(arbreId, contexte);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstProcessusFigeDepuisArbreIdEtendu");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult SupprimerProcessusPourMenuId(string identifiantMenu, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("SupprimerProcessusPourMenuId");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerProcessusPourMenuId(identifiantMenu, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerProcessusPourMenuId");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult FigerDonneeParEvenement(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("FigerDonneeParEvenement");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        // The enum value is forwarded as is. An enum can hold any value of its
                        // underlying type, and none is rejected on this side.
                        return base.InnerInterface.FigerDonneeParEvenement(evenementFigeageDonnee, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FigerDonneeParEvenement");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult DefigerDonneeParEvenement(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("DefigerDonneeParEvenement");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DefigerDonneeParEvenement(evenementFigeageDonnee, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DefigerDonneeParEvenement");
            }
        }
    }

    /// <summary>
    /// Works in the opposite direction to FigerProcessusService_Adapter. It implements
    /// IFigerProcessusService on top of a ServiceProxyBase of the _ForWCF contract, so callers of
    /// the common interface reach the endpoint named in the constructor. Operations follow the same
    /// notification and retry rules.
    /// </summary>
    public class FigerProcessusServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IFigerProcessusServiceDynamic_ForWCF> , global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService
    {
        /// <summary>
        /// The endpoint configuration name and the configuration file go to the base unchanged, and
        /// nothing is checked here.
        /// </summary>
        public FigerProcessusServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) 
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {

        }
        public virtual global::Lanlavik.Data.BusinessResult FigerProcessusPourMenuId(string identifiantMenu, bool estEnMigration, global::System.Collections.Generic.IEnumerable<global::System.Guid> listeDonneeARecalculerId, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("FigerProcessusPourMenuId");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        // Unlike FigerProcessusService_Adapter, this goes through
                        // this.InnerInterface, so a redefinition in a subclass of this adapter
                        // would be used.
                        return this.InnerInterface.FigerProcessusPourMenuId(identifiantMenu, estEnMigration, listeDonneeARecalculerId, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FigerProcessusPourMenuId");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult DefigerProcessusPourMenuId(string identifiantMenu, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("DefigerProcessusPourMenuId");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DefigerProcessusPourMenuId(identifiantMenu, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DefigerProcessusPourMenuId");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult<bool> EstProcessusFige(System.Guid processusId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
         {
            this.BeforeCall("EstProcessusFige");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EstProcessusFige(processusId, contexte);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstProcessusFige");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult<bool> EstProcessusFigeDepuisArbreIdEtendu(global::System.Guid arbreId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
         {
            this.BeforeCall("EstProcessusFigeDepuisArbreIdEtendu");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        // The Guid is an arbre id, not a processus id. Both checks share the same
                        // signature shape, so a mix-up still compiles.
                        return this.InnerInterface.EstProcessusFigeDepuisArbreIdEtendu(arbreId, contexte);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstProcessusFigeDepuisArbreIdEtendu");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult SupprimerProcessusPourMenuId(string identifiantMenu, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("SupprimerProcessusPourMenuId");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerProcessusPourMenuId(identifiantMenu, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerProcessusPourMenuId");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult FigerDonneeParEvenement(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("FigerDonneeParEvenement");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.FigerDonneeParEvenement(evenementFigeageDonnee, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FigerDonneeParEvenement");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult DefigerDonneeParEvenement(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("DefigerDonneeParEvenement");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DefigerDonneeParEvenement(evenementFigeageDonnee, contexteTravail);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DefigerDonneeParEvenement");
            }
        }
    }

    /// <summary>
    /// Implements IFigerProcessusService without a typed inner contract. Each operation packs its
    /// arguments into typed parameters and is dispatched by name through the SingleChannelCaller
    /// given to the constructor, with the same notification and retry rules as the adapters.
    /// </summary>
    public class IFigerProcessusService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase , global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService
    {
        public IFigerProcessusService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) 
            : base(caller, serviceProvider, clientContext)
        {

        }
        public virtual global::Lanlavik.Data.BusinessResult FigerProcessusPourMenuId(string identifiantMenu, bool estEnMigration, global::System.Collections.Generic.IEnumerable<global::System.Guid> listeDonneeARecalculerId, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("FigerProcessusPourMenuId");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
// The parameters are built inside the retried try, so each attempt gets fresh wrappers around the
// same argument values. Their order, p0 to p3, must follow the declared parameter order of the
// interface method.
var p0 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantMenu, typeof(string));
var p1 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estEnMigration, typeof(bool));
// The declared type travels with each value because a null argument has no runtime type of its
// own. Here it records IEnumerable<Guid> rather than whatever concrete collection the caller
// passed.
var p2 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeARecalculerId, typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>));
var p3 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexteTravail, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail));
                        // The operation is named by a string against
                        // typeof(IFigerProcessusService), so renaming the interface method without
                        // changing this literal still compiles. The cast is inside the inner try,
                        // so a result of the wrong type raises InvalidCastException, which goes
                        // through OnExceptionCall like any other failure.
                        return (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService), "FigerProcessusPourMenuId", p0, p1, p2, p3);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FigerProcessusPourMenuId");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult DefigerProcessusPourMenuId(string identifiantMenu, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("DefigerProcessusPourMenuId");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
// Only two parameters are sent here, so the count and order must match the two-argument signature
// of DefigerProcessusPourMenuId.
var p0 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantMenu, typeof(string));
var p1 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexteTravail, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail));
                        return (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService), "DefigerProcessusPourMenuId", p0, p1);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DefigerProcessusPourMenuId");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult<bool> EstProcessusFige(System.Guid processusId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
         {
            this.BeforeCall("EstProcessusFige");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
var p0 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(processusId, typeof(System.Guid));
var p1 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur));
                        // Both the name literal and the cast to BusinessResult<bool> must agree
                        // with EstProcessusFige as declared on the interface.
                        return (global::Lanlavik.Data.BusinessResult<bool>)this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService), "EstProcessusFige", p0, p1);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstProcessusFige");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult<bool> EstProcessusFigeDepuisArbreIdEtendu(global::System.Guid arbreId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
         {
            this.BeforeCall("EstProcessusFigeDepuisArbreIdEtendu");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
var p0 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(arbreId, typeof(System.Guid));
var p1 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur));
                        // The literal must name EstProcessusFigeDepuisArbreIdEtendu. Sending the
                        // same two parameters under the EstProcessusFige name would still be well
                        // formed, with p0 read as a processus id.
                        return (global::Lanlavik.Data.BusinessResult<bool>)this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService), "EstProcessusFigeDepuisArbreIdEtendu", p0, p1);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstProcessusFigeDepuisArbreIdEtendu");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult SupprimerProcessusPourMenuId(string identifiantMenu, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("SupprimerProcessusPourMenuId");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
var p0 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantMenu, typeof(string));
var p1 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexteTravail, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail));
                        // This operation is retried like the others, and each attempt sends the
                        // same identifiantMenu and context again.
                        return (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService), "SupprimerProcessusPourMenuId", p0, p1);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerProcessusPourMenuId");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult FigerDonneeParEvenement(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("FigerDonneeParEvenement");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
// The value is wrapped with its enum type, not with the enum's underlying integer type.
var p0 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(evenementFigeageDonnee, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee));
var p1 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexteTravail, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail));
                        return (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService), "FigerDonneeParEvenement", p0, p1);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FigerDonneeParEvenement");
            }
        }
        public virtual global::Lanlavik.Data.BusinessResult DefigerDonneeParEvenement(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail)
         {
            this.BeforeCall("DefigerDonneeParEvenement");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
var p0 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(evenementFigeageDonnee, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee));
var p1 =   new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexteTravail, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail));
                        return (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IFigerProcessusService), "DefigerDonneeParEvenement", p0, p1);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DefigerDonneeParEvenement");
            }
        }
    }
}

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Has the same client-side shape as FigerProcessusServiceDynamic_ForWCF_Adapter, here for
    /// IParametreAffichageService. Callers receive BusinessResult wrappers rather than bare
    /// preferences, and every call goes through the same notification and retry loop.
    /// </summary>
    public class ParametreAffichageServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametreAffichageServiceDynamic_ForWCF> , global::Lanlavik.Compta.Common.ApplicationParametree.Commun.IParametreAffichageService
    {
        public ParametreAffichageServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) 
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {

        }
        /// <summary>
        /// utilisateurId is forwarded as given, and no null or empty check happens on this side.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<PreferenceAffichageArbre> ObtenirPreferenceAffichage(string utilisateurId)
         {
            this.BeforeCall("ObtenirPreferenceAffichage");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirPreferenceAffichage(utilisateurId);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirPreferenceAffichage");
            }
        }
        /// <summary>
        /// The list comes back inside the BusinessResult. Whatever the service returns for a user
        /// without entries is passed through unchanged.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<AffichageArbre>> ObtenirListeAffichageArbre(string utilisateurId)
         {
            this.BeforeCall("ObtenirListeAffichageArbre");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirListeAffichageArbre(utilisateurId);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeAffichageArbre");
            }
        }
        /// <summary>
        /// The three lists share one type, so swapping two of them still compiles but changes which
        /// list the service receives in each position. They are forwarded in added, modified,
        /// deleted order. A retry sends all three lists again in full.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeAffichageArbre(global::System.Collections.Generic.List<AffichageArbre> listeAffichageArbreAjoute, global::System.Collections.Generic.List<AffichageArbre> listeAffichageArbreModifie, global::System.Collections.Generic.List<AffichageArbre> listeAffichageArbreSupprime)
         {
            this.BeforeCall("EnregistrerListeAffichageArbre");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerListeAffichageArbre(listeAffichageArbreAjoute, listeAffichageArbreModifie, listeAffichageArbreSupprime);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeAffichageArbre");
            }
        }
        /// <summary>
        /// The same positional rule applies to the three PreferenceAffichageArbre arguments. They
        /// are forwarded in added, modified, deleted order, with nothing combining or checking them
        /// here.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceAffichage(PreferenceAffichageArbre preferenceAffichageAjoute, PreferenceAffichageArbre preferenceAffichageModifie, PreferenceAffichageArbre preferenceAffichageArbreSupprime)
         {
            this.BeforeCall("EnregistrerPreferenceAffichage");
            int retryCount = 0;
            try
            {

                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerPreferenceAffichage(preferenceAffichageAjoute, preferenceAffichageModifie, preferenceAffichageArbreSupprime);
                    }

                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount)) retryCount++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceAffichage");
            }
        }
    }
}
