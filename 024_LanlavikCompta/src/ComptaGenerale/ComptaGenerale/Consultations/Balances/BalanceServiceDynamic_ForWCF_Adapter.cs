/*
 * Presents the balance operations under IBalanceService and hands each one, with its arguments
 * unchanged, to the InnerInterface that ServiceProxyBase<IBalanceServiceDynamic_ForWCF> provides.
 * The constructor only passes the endpoint configuration name, the wcf.config version, the client
 * context and the service provider on to that base class. Every method runs the same sequence:
 * BeforeCall with the operation name, one or more attempts at the inner call, then AfterCall with
 * the same name from a finally block. When an attempt throws, OnExceptionCall receives the
 * exception and the number of retries granted so far, and its boolean answer chooses between
 * another attempt and rethrowing.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Callers program against IBalanceService, while the forwarded calls target the contract type
    /// given as the generic argument; BalanceService_Adapter in this namespace does the opposite
    /// mapping, from that contract back to IBalanceService.
    /// </summary>
    public class BalanceServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IBalanceServiceDynamic_ForWCF>, IBalanceService
    {

        /// <summary>
        /// Constructeur ProxyAdapter pour le service [IBalanceServiceDynamic_ForWCF]
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint sélectionné</param>
        /// <param name="wcfFileConfig">Version du wcf.config utilisé</param>
        public BalanceServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) 
        {
        }

        /// <summary>
        /// Implémentation de la méthode interface dynamique [BalanceServiceDynamic::SauverCumulBalance]
        /// </summary>
        /// <param name="listeBalance">Paramètre d'entrée [listeBalance]</param>
        /// <returns>Type de retour [{Lanlavik.Data.BusinessResult}]</returns>
        public virtual Lanlavik.Data.BusinessResult SauverCumulBalance(System.Collections.Generic.List<Balance> listeBalance)
        {
            // BeforeCall sits outside the try, so if it throws, no attempt is made and the finally
            // holding AfterCall is never entered.
            this.BeforeCall("SauverCumulBalance");

            try
            {
                // Counts retries already granted rather than attempts: the first failure is
                // reported with 0, and the next failure reports 1 only if OnExceptionCall approved
                // a retry.
                Int32 _callCounter = 0;

                // The loop has no exit test of its own; it ends only by returning the inner result
                // or by rethrowing, so any limit on retries comes from OnExceptionCall.
                do
                {
                    try
                    {
                        // listeBalance is forwarded as received, with no null or empty check at
                        // this layer.
                        return this.InnerInterface.SauverCumulBalance(listeBalance);
                    }
                    catch (System.Exception exception)
                    {
                        // The bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the inner failure itself rather than one raised
                        // here.
                        if (OnExceptionCall(exception, _callCounter))
                            _callCounter++;
                        else
                            throw;
                    }
                } while (true);
            }
            finally
            {
                // Runs once per public call after the final attempt, whether it returned or threw;
                // retries in between repeat neither BeforeCall nor AfterCall.
                this.AfterCall("SauverCumulBalance");
            }
        }

        /// <summary>
        /// Implémentation de la méthode interface dynamique [BalanceServiceDynamic::CalculSoldeCptBalance]
        /// </summary>
        /// <param name="paramCalculCpt">Paramètre d'entrée [paramCalculCpt]</param>
        /// <param name="listeIntervalleDeCpt">Paramètre d'entrée [listeIntervalleDeCpt]</param>
        /// <returns>Type de retour [{Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ResultatCalculCptBalance>>}]</returns>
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
                        // On a retry the same paramCalculCpt and listeIntervalleDeCpt references
                        // are sent again, so anything the failed attempt changed inside those
                        // objects is seen by the next attempt.
                        return this.InnerInterface.CalculSoldeCptBalance(paramCalculCpt, listeIntervalleDeCpt);
                    }
                    catch (System.Exception exception)
                    {
                        // Trace: the first attempt throws, OnExceptionCall(exception, 0) returns
                        // true and the counter becomes 1; the second attempt throws,
                        // OnExceptionCall(exception, 1) returns false, so that second exception
                        // propagates and the first one is discarded.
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
        /// Implémentation de la méthode interface dynamique [BalanceServiceDynamic::ChargerParamVisuelBalance]
        /// </summary>
        /// <param name="dossierId">Paramètre d'entrée [dossierId]</param>
        /// <param name="typeDossier">Paramètre d'entrée [typeDossier]</param>
        /// <returns>Type de retour [{Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSousTotalBalance>>}]</returns>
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
                        // dossierId is a Guid value and cannot be null, while typeDossier is a
                        // string forwarded without a null or format check.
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
                // Because this call is in finally, an exception thrown by AfterCall itself
                // replaces any exception being rethrown from the loop.
                this.AfterCall("ChargerParamVisuelBalance");
            }
        }

        /// <summary>
        /// Implémentation de la méthode interface dynamique [BalanceServiceDynamic::ExporterBalance]
        /// </summary>
        /// <param name="filtre">Paramètre d'entrée [filtre]</param>
        /// <returns>Type de retour [{Lanlavik.Data.BusinessResult<ExportBalance>}]</returns>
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
                        // Only thrown exceptions lead to OnExceptionCall; a
                        // BusinessResult<ExportBalance> that reports a problem without throwing is
                        // returned at once and never retried.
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
        /// Implémentation de la méthode interface dynamique [BalanceServiceDynamic::ClotureChargerBalancePourANouveaux]
        /// </summary>
        /// <param name="dossierId">Paramètre d'entrée [dossierId]</param>
        /// <param name="periodeExoId">Paramètre d'entrée [periodeExoId]</param>
        /// <param name="intervalleCompte">Paramètre d'entrée [intervalleCompte]</param>
        /// <param name="tailleCompteDossier">Paramètre d'entrée [tailleCompteDossier]</param>
        /// <returns>Type de retour [{Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Balance>>}]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Balance>> ClotureChargerBalancePourANouveaux(System.Guid dossierId, System.Guid periodeExoId, IntervalleCompte intervalleCompte, int tailleCompteDossier)
        {
            // The operation name is a string literal, so renaming this method changes nothing that
            // BeforeCall and AfterCall receive.
            this.BeforeCall("ClotureChargerBalancePourANouveaux");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // All four arguments pass straight through in signature order;
                        // tailleCompteDossier gets no range check here, so zero or negative values
                        // reach the inner call.
                        return this.InnerInterface.ClotureChargerBalancePourANouveaux(dossierId, periodeExoId, intervalleCompte, tailleCompteDossier);
                    }
                    catch (System.Exception exception)
                    {
                        // Every failure, the last one included, passes through OnExceptionCall
                        // before any rethrow, so that method sees each exception this loop
                        // catches.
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
        /// Implémentation de la méthode interface dynamique [BalanceServiceDynamic::SupprimerBalanceSituation]
        /// </summary>
        /// <param name="dossierId">Paramètre d'entrée [dossierId]</param>
        /// <param name="periodeId">Paramètre d'entrée [periodeId]</param>
        /// <returns>Type de retour [{Lanlavik.Data.BusinessResult}]</returns>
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
                        // A retry repeats the whole inner call with the same dossierId and
                        // periodeId, so any effect a failed attempt already had before throwing is
                        // not undone here.
                        return this.InnerInterface.SupprimerBalanceSituation(dossierId, periodeId);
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

        /// <summary>
        /// Implémentation de la méthode interface dynamique [BalanceServiceDynamic::RecalculerBalanceMensuelle]
        /// </summary>
        /// <param name="dossierId">Paramètre d'entrée [dossierId]</param>
        /// <param name="exerciceId">Paramètre d'entrée [exerciceId]</param>
        /// <returns>Type de retour [{Lanlavik.Data.BusinessResult}]</returns>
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
                        // exerciceId is a Guid? and may be null; it is forwarded unchanged,
                        // leaving the handling of a missing value to the inner implementation.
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
        /// Implémentation de la méthode interface dynamique [BalanceServiceDynamic::RecalculerBalanceSituation]
        /// </summary>
        /// <param name="domaineId">Paramètre d'entrée [domaineId]</param>
        /// <param name="dossierId">Paramètre d'entrée [dossierId]</param>
        /// <param name="periodeSituationId">Paramètre d'entrée [periodeSituationId]</param>
        /// <returns>Type de retour [{Lanlavik.Data.BusinessResult}]</returns>
        public virtual Lanlavik.Data.BusinessResult RecalculerBalanceSituation(int domaineId, System.Guid dossierId, System.Guid periodeSituationId)
        {
            this.BeforeCall("RecalculerBalanceSituation");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // The argument order domaineId, dossierId, periodeSituationId must match
                        // the inner signature; dossierId and periodeSituationId share the Guid
                        // type, so swapping them would still compile.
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
                // AfterCall receives the same literal as BeforeCall above, which keeps the two
                // hooks paired for this operation.
                this.AfterCall("RecalculerBalanceSituation");
            }
        }

        /// <summary>
        /// Implémentation de la méthode interface dynamique [BalanceServiceDynamic::RecalculerBalances]
        /// </summary>
        /// <param name="dossierId">Paramètre d'entrée [dossierId]</param>
        /// <returns>Type de retour [{Lanlavik.Data.BusinessResult}]</returns>
        public virtual Lanlavik.Data.BusinessResult RecalculerBalances(System.Guid dossierId)
        {
            // BeforeCall and AfterCall receive identical literals in each method, so adding an
            // operation means keeping both strings in step.
            this.BeforeCall("RecalculerBalances");

            try
            {
                Int32 _callCounter = 0;

                do
                {
                    try
                    {
                        // this.InnerInterface is evaluated inside the try, so an exception raised
                        // while obtaining the inner object is also offered to OnExceptionCall and
                        // can be retried.
                        return this.InnerInterface.RecalculerBalances(dossierId);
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
                this.AfterCall("RecalculerBalances");
            }
        }
    }

}
