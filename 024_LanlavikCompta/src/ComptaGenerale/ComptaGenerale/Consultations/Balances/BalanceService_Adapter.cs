/*
 * Presents the IBalanceServiceDynamic_ForWCF contract and hands each operation, arguments
 * unchanged, to InnerInterface from StandardServiceStubBase<IBalanceService>, mirroring
 * BalanceServiceDynamic_ForWCF_Adapter in the other direction. Each method brackets the work with
 * BeforeCall and AfterCall using the operation name and repeats the inner call while
 * OnExceptionCall approves a retry for the caught exception and the current retry count. No
 * constructor is declared, so construction relies on a parameterless constructor of the base
 * class.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// The generic argument names the type receiving the forwarded calls, and the implemented
    /// interface is the WCF contract, so every member of that contract needs a method here.
    /// </summary>
    public class BalanceService_Adapter : StandardServiceStubBase<IBalanceService>, IBalanceServiceDynamic_ForWCF
    {
        /// <summary>
        /// Returns the BusinessResult from InnerInterface directly; this class neither inspects nor
        /// wraps it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SauverCumulBalance(System.Collections.Generic.List<Balance> listeBalance)
        {
            this.BeforeCall("SauverCumulBalance");

            try
            {
                // Local to each call, so the retry count starts again at 0 for every invocation
                // and never carries over between calls.
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // The inner result is returned from inside the loop, which is how a
                        // successful attempt leaves it.
                        return this.InnerInterface.SauverCumulBalance(listeBalance);
                    }
                    catch (System.Exception exception)
                    {
                        // The catch covers System.Exception, so every exception type from the
                        // inner call is offered to OnExceptionCall with the count so far.
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                // Runs on success and on final failure alike, after all retries for this call are
                // done.
                this.AfterCall("SauverCumulBalance");
            }
        }

        /// <summary>
        /// listeIntervalleDeCpt holds IntervalleDeCompte from ApplicationParametree.Commun, while
        /// ClotureChargerBalancePourANouveaux below takes IntervalleCompte from
        /// ParametresGeneraux.Intervalles; the two type names differ and both namespaces are
        /// imported.
        /// </summary>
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
                        return this.InnerInterface.CalculSoldeCptBalance(paramCalculCpt, listeIntervalleDeCpt);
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

        /// <summary>
        /// A null typeDossier is passed on as null; no argument in this class is validated before
        /// forwarding.
        /// </summary>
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
                        return this.InnerInterface.ChargerParamVisuelBalance(dossierId, typeDossier);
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

        /// <summary>
        /// filtre is forwarded as the only argument, and the same reference is reused by every
        /// retry.
        /// </summary>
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
                        return this.InnerInterface.ExporterBalance(filtre);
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

        /// <summary>
        /// Spelling out Int32 and the full IntervalleCompte namespace yields the same types as the
        /// contract member declared with System.Int32, so this method still implements it.
        /// </summary>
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
                        return this.InnerInterface.ClotureChargerBalancePourANouveaux(dossierId, periodeExoId, intervalleCompte, tailleCompteDossier);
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

        /// <summary>
        /// dossierId and periodeId are both Guids, so only their position keeps them apart when
        /// forwarding.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerBalanceSituation(System.Guid dossierId, System.Guid periodeId)
        {
            this.BeforeCall("SupprimerBalanceSituation");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        return this.InnerInterface.SupprimerBalanceSituation(dossierId, periodeId);
                    }
                    catch (System.Exception exception)
                    {
                        // If OnExceptionCall returns true after a delete attempt failed part way,
                        // the same dossierId and periodeId are sent again.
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

        /// <summary>
        /// The Guid? reaches InnerInterface unchanged, so a null exerciceId stays null rather than
        /// being replaced by a value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecalculerBalanceMensuelle(System.Guid dossierId, System.Guid? exerciceId)
        {
            this.BeforeCall("RecalculerBalanceMensuelle");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        return this.InnerInterface.RecalculerBalanceMensuelle(dossierId, exerciceId);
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

        /// <summary>
        /// Declared with Int32 where the contract uses System.Int32; both name the same type.
        /// </summary>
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
                        return this.InnerInterface.RecalculerBalanceSituation(domaineId, dossierId, periodeSituationId);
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

        /// <summary>
        /// Same bracket as the other methods: a throwing BeforeCall skips both the attempts and
        /// AfterCall, since it runs before the try.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecalculerBalances(System.Guid dossierId)
        {
            this.BeforeCall("RecalculerBalances");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        return this.InnerInterface.RecalculerBalances(dossierId);
                    }
                    catch (System.Exception exception)
                    {
                        // Rethrowing with a bare throw keeps the exception from InnerInterface
                        // intact for whoever invoked this stub.
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                this.AfterCall("RecalculerBalances");
            }
        }
    }
}
