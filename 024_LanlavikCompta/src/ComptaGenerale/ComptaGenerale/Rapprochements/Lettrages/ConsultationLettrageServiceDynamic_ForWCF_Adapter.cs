/*
 * Three bridges to the ChargerCptLettrSoldes operation, each wrapping the call in the same retry
 * frame. The first adapter exposes IConsultationLettrageService and forwards to an inner
 * IConsultationLettrageServiceDynamic_ForWCF. The second does the reverse, forwarding the _ForWCF
 * shape to an inner IConsultationLettrageService. The proxy instead packs the six arguments and
 * invokes the operation by name through a channel caller. In all three, BeforeCall and AfterCall
 * bracket the whole call, and after each failure OnExceptionCall, given the exception and the
 * attempt count, decides whether the loop tries again.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages {
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;


    public class ConsultationLettrageServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IConsultationLettrageServiceDynamic_ForWCF>, IConsultationLettrageService
    {
        /// <summary>
        /// The four settings go to ServiceProxyBase unchanged and the constructor adds no state, so
        /// the InnerInterface used below comes from the base.
        /// </summary>
        public ConsultationLettrageServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
            return;
        }

        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::System.Guid>> ChargerCptLettrSoldes(global::System.Guid dossierId, string compteDebut, string compteFin, global::System.DateTime dateDebut, global::System.DateTime dateFin, bool estComptesSoldes)
        {
            this.BeforeCall("ChargerCptLettrSoldes");
            // num counts the failures already retried: 0 on the first attempt. It is what
            // OnExceptionCall receives, so its decision can depend on how many retries have
            // happened.
            int num = 0;
            try
            {
                // The loop ends only by returning a result or by rethrowing; nothing here bounds
                // it, so the number of attempts rests wholly with OnExceptionCall.
                while (true)
                {
                    try
                    {
                        return (this.InnerInterface.ChargerCptLettrSoldes(dossierId, compteDebut, compteFin, dateDebut, dateFin, estComptesSoldes));
                    }
                    catch (global::System.Exception e_1)
                    {
                        // Example: the first attempt throws, OnExceptionCall(e, 0) returns true,
                        // num becomes 1 and the call repeats; if that attempt throws and
                        // OnExceptionCall(e, 1) returns false, the exception leaves the method.
                        if (this.OnExceptionCall(e_1, num))
                        {
                            num = (num + 1);
                            continue;
                        }
                        // throw; rethrows the caught exception itself, keeping its original stack
                        // trace rather than wrapping it.
                        throw;
                    }
                }
            }
            finally
            {
                // The finally sits outside the loop, so AfterCall runs once per call, after
                // success or final failure, however many attempts were made.
                this.AfterCall("ChargerCptLettrSoldes");
            }
        }
    }

    /// <summary>
    /// Mirror of the adapter above: it receives calls in the _ForWCF shape and hands them to an
    /// inner IConsultationLettrageService, with the same retry frame.
    /// </summary>
    public class ConsultationLettrageService_Adapter : StandardServiceStubBase<IConsultationLettrageService>, IConsultationLettrageServiceDynamic_ForWCF
    {
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::System.Guid>> ChargerCptLettrSoldes(global::System.Guid dossierId, string compteDebut, string compteFin, global::System.DateTime dateDebut, global::System.DateTime dateFin, bool estComptesSoldes)
        {
            this.BeforeCall("ChargerCptLettrSoldes");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Arguments pass through unchanged; only the interface shape differs
                        // between the caller and the wrapped service.
                        return (base.InnerInterface.ChargerCptLettrSoldes(dossierId, compteDebut, compteFin, dateDebut, dateFin, estComptesSoldes));
                    }
                    catch (global::System.Exception e_1)
                    {
                        if (this.OnExceptionCall(e_1, num))
                        {
                            num = (num + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCptLettrSoldes");
            }
        }
    }

    /// <summary>
    /// Instead of holding an inner object, this proxy sends the call through the
    /// SingleChannelCaller given to the base, naming the interface type and the operation.
    /// </summary>
    public class IConsultationLettrageService_Proxy : SingleChannelProxyBase, IConsultationLettrageService {
        public IConsultationLettrageService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) {
            return;
        }

        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::System.Guid>> ChargerCptLettrSoldes(global::System.Guid dossierId, string compteDebut, string compteFin, global::System.DateTime dateDebut, global::System.DateTime dateFin, bool estComptesSoldes) {
            this.BeforeCall("ChargerCptLettrSoldes");
            int num = 0;
            try {
                while (true) {
                    try {
                        // The array is rebuilt on every attempt. Each entry pairs a value with its
                        // declared type, so a null compteDebut or compteFin still travels as
                        // typeof(string).
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[6];
                        parameters[0] = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
                        parameters[1] = new SingleChannelCallParameter(compteDebut, typeof(string), SingleChannelCallParameterModifier.None);
                        parameters[2] = new SingleChannelCallParameter(compteFin, typeof(string), SingleChannelCallParameterModifier.None);
                        parameters[3] = new SingleChannelCallParameter(dateDebut, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
                        parameters[4] = new SingleChannelCallParameter(dateFin, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
                        parameters[5] = new SingleChannelCallParameter(estComptesSoldes, typeof(bool), SingleChannelCallParameterModifier.None);
                        // The cast is inside the try, so a returned object of another type raises
                        // an InvalidCastException that also goes through OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IConsultationLettrageService), "ChargerCptLettrSoldes", parameters)));
                    }
                    catch (System.Exception ex) {
                        // Same retry decision as in the adapters; with no continue, the if/else
                        // falls through to the next pass of the loop.
                        if (this.OnExceptionCall(ex, num)) {
                            num = (num + 1);
                        } else {
                            throw;
                        }
                    }
                }
            } finally {
                base.AfterCall("ChargerCptLettrSoldes");
            }
        }
    }
}
