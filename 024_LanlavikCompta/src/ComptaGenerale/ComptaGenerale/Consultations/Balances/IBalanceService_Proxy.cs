/*
 * Implements IBalanceService by dispatching each operation through SingleChannelProxyBase instead
 * of a typed inner object: every method wraps its arguments in SingleChannelCallParameter objects
 * and passes them, with typeof(IBalanceService) and the operation name as a string, to CallMethod.
 * The untyped object CallMethod returns is cast back to the method's declared BusinessResult type.
 * Around that dispatch each method keeps the BeforeCall, retry loop driven by OnExceptionCall, and
 * AfterCall sequence used by the adapters. The constructor only forwards the single-channel
 * caller, service provider and client context to the base class.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Unlike the adapters, this class uses no InnerInterface; the target member is chosen only by
    /// the type and name passed to CallMethod.
    /// </summary>
    public class IBalanceService_Proxy : SingleChannelProxyBase, IBalanceService
    {
        /// <summary>
        /// Nothing is stored here; the three dependencies go straight to SingleChannelProxyBase in
        /// the same order.
        /// </summary>
        public IBalanceService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
                : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.BusinessResult SauverCumulBalance(System.Collections.Generic.List<Balance> listeBalance)
        {
            this.BeforeCall("SauverCumulBalance");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // Each argument is boxed to object and paired with its declared type, so
                        // CallMethod still gets the static type when the value is null; the
                        // trailing 0 is passed unchanged for every parameter in this class.
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeBalance_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)listeBalance, typeof(System.Collections.Generic.List<Balance>), 0);
                        
                        // The operation is identified by typeof(IBalanceService) and a string
                        // literal, so renaming the interface member does not update this call. If
                        // CallMethod returns an object of another type, the cast throws
                        // InvalidCastException inside the try, and that exception goes to
                        // OnExceptionCall like any call failure.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IBalanceService), "SauverCumulBalance", listeBalance_parameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // Because the wrappers are built inside this try, an exception while
                        // creating them is offered to OnExceptionCall as well, and each retry
                        // builds new wrappers around the same argument references.
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                // Paired with BeforeCall by the same name, and reached once per call whatever the
                // number of attempts.
                this.AfterCall("SauverCumulBalance");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ResultatCalculCptBalance>> CalculSoldeCptBalance(ParamCalculCptBalance paramCalculCpt, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte> listeIntervalleDeCpt)
        {
            this.BeforeCall("CalculSoldeCptBalance");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // The wrappers carry a value, a type and a number but no parameter name,
                        // so their order in the CallMethod call below is the only link between a
                        // value and its position in the signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramCalculCpt_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)paramCalculCpt, typeof(ParamCalculCptBalance), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeIntervalleDeCpt_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)listeIntervalleDeCpt, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte>), 0);
                        
                        // Passes paramCalculCpt then listeIntervalleDeCpt, matching the declared
                        // parameter order of CalculSoldeCptBalance.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ResultatCalculCptBalance>>)(this.CallMethod(typeof(IBalanceService), "CalculSoldeCptBalance", paramCalculCpt_parameter, listeIntervalleDeCpt_parameter)));
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                this.AfterCall("CalculSoldeCptBalance");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSousTotalBalance>> ChargerParamVisuelBalance(System.Guid dossierId, string typeDossier)
        {
            this.BeforeCall("ChargerParamVisuelBalance");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // dossierId is a Guid value type, so this cast boxes a copy and can never
                        // produce a null object.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), 0);
                        // typeDossier is already a reference; a null string becomes a null value
                        // with typeof(System.String) still recorded beside it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeDossier_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)typeDossier, typeof(System.String), 0);
                        
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSousTotalBalance>>)(this.CallMethod(typeof(IBalanceService), "ChargerParamVisuelBalance", dossierId_parameter, typeDossier_parameter)));
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                this.AfterCall("ChargerParamVisuelBalance");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<ExportBalance> ExporterBalance(ExportBalanceFiltre filtre)
        {
            this.BeforeCall("ExporterBalance");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // filtre is wrapped as it is, with no null check before wrapping.
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtre_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)filtre, typeof(ExportBalanceFiltre), 0);
                        
                        // The result is cast to BusinessResult<ExportBalance>; any non-null object
                        // of another type would fail this cast and enter the retry path.
                        return ((Lanlavik.Data.BusinessResult<ExportBalance>)(this.CallMethod(typeof(IBalanceService), "ExporterBalance", filtre_parameter)));
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                this.AfterCall("ExporterBalance");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Balance>> ClotureChargerBalancePourANouveaux(System.Guid dossierId, System.Guid periodeExoId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte intervalleCompte, Int32 tailleCompteDossier)
        {
            this.BeforeCall("ClotureChargerBalancePourANouveaux");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // dossierId and periodeExoId are both recorded as System.Guid, so only
                        // their position distinguishes them in the call below.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter periodeExoId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)periodeExoId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter intervalleCompte_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)intervalleCompte, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte), 0);
                        // tailleCompteDossier is boxed as Int32 with no range check; zero or
                        // negative values are wrapped like any other.
                        Lanlavik.ServiceModel.SingleChannelCallParameter tailleCompteDossier_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)tailleCompteDossier, typeof(System.Int32), 0);
                        
                        // Four wrappers are passed in signature order: dossierId, periodeExoId,
                        // intervalleCompte, tailleCompteDossier.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Balance>>)(this.CallMethod(typeof(IBalanceService), "ClotureChargerBalancePourANouveaux", dossierId_parameter, periodeExoId_parameter, intervalleCompte_parameter, tailleCompteDossier_parameter)));
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                this.AfterCall("ClotureChargerBalancePourANouveaux");
            }
        }

        public virtual Lanlavik.Data.BusinessResult SupprimerBalanceSituation(System.Guid dossierId, System.Guid periodeId)
        {
            // BeforeCall runs before any wrapper exists, so it receives the operation name but
            // none of the arguments.
            this.BeforeCall("SupprimerBalanceSituation");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter periodeId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)periodeId, typeof(System.Guid), 0);
                        
                        // A successful return leaves both the loop and the method; the finally
                        // then calls AfterCall with SupprimerBalanceSituation.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IBalanceService), "SupprimerBalanceSituation", dossierId_parameter, periodeId_parameter)));
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                this.AfterCall("SupprimerBalanceSituation");
            }
        }

        public virtual Lanlavik.Data.BusinessResult RecalculerBalanceMensuelle(System.Guid dossierId, Nullable<System.Guid> exerciceId)
        {
            this.BeforeCall("RecalculerBalanceMensuelle");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), 0);
                        // Boxing a Guid? without a value yields a null reference, so
                        // typeof(Nullable<System.Guid>) is then the only type information sent;
                        // with a value, the box holds a plain Guid rather than a Nullable.
                        Lanlavik.ServiceModel.SingleChannelCallParameter exerciceId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)exerciceId, typeof(Nullable<System.Guid>), 0);
                        
                        // The cast to BusinessResult applies whether exerciceId was null or not;
                        // the null case shows only in the wrapped value.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IBalanceService), "RecalculerBalanceMensuelle", dossierId_parameter, exerciceId_parameter)));
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                this.AfterCall("RecalculerBalanceMensuelle");
            }
        }

        public virtual Lanlavik.Data.BusinessResult RecalculerBalanceSituation(Int32 domaineId, System.Guid dossierId, System.Guid periodeSituationId)
        {
            this.BeforeCall("RecalculerBalanceSituation");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // domaineId is boxed as System.Int32, and the two Guid wrappers that
                        // follow differ only by position.
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)domaineId, typeof(System.Int32), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter periodeSituationId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)periodeSituationId, typeof(System.Guid), 0);
                        
                        // Three wrappers go out in the order domaineId, dossierId,
                        // periodeSituationId, which is the declared order.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IBalanceService), "RecalculerBalanceSituation", domaineId_parameter, dossierId_parameter, periodeSituationId_parameter)));
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                this.AfterCall("RecalculerBalanceSituation");
            }
        }

        public virtual Lanlavik.Data.BusinessResult RecalculerBalances(System.Guid dossierId)
        {
            this.BeforeCall("RecalculerBalances");

            try
            {
                // The retry count lives on the stack of this call, so concurrent calls on the same
                // proxy keep separate counts.
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // The single wrapper is still built per attempt, inside the retrying try.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter((System.Object)dossierId, typeof(System.Guid), 0);
                        
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IBalanceService), "RecalculerBalances", dossierId_parameter)));
                    }
                    catch (System.Exception exception)
                    {
                        // A false answer rethrows the latest exception; earlier ones caught during
                        // this call are not kept.
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                // Executed even when the cast or CallMethod fails for good, after the rethrow has
                // begun.
                this.AfterCall("RecalculerBalances");
            }
        }
    }
}
