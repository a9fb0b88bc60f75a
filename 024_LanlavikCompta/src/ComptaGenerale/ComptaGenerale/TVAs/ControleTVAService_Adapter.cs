/*
 * Each operation of the control service is forwarded to the inner implementation held by the base
 * class (InnerInterface), with the arguments passed through unchanged. Every method follows the
 * same pattern. BeforeCall runs first. The inner call is tried in a loop, and OnExceptionCall
 * decides whether a failed attempt is retried. AfterCall runs last in a finally block. The methods
 * share no state beyond what the base class provides, and they need no particular call order.
 */
using Lanlavik.Compta.Common;
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Adapter class for service ControleTVAService (implements the service interface and delegates calls to real implementation)
    /// </summary>
    public class ControleTVAService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IControleTVAService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IControleTVAServiceDynamic_ForWCF
    {
        #region Service members
        /// <summary>
        /// Alimenter et exporter les lignes du controle TVA, En fonction d'une période de controle TVA.
        /// </summary>
        /// <param name="ctrlTVAPeriode">Période de controle </param>
        /// <param name="tailleCompteDossier">Taille du plan comptable</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult AlimenterEtExporterCtrlTVA(CtrlTVAPeriode ctrlTVAPeriode, int tailleCompteDossier)
        {
            // BeforeCall runs outside the try block, so if it throws, AfterCall is never reached
            // for this call.
            BeforeCall("AlimenterEtExporterCtrlTVA");
            // Counts the attempts that have already failed. The first failure passes 0 to
            // OnExceptionCall, the second passes 1, and so on.
            int retryCount = 0;
            // This default is only returned after a successful inner call has set it, because
            // every failing path leaves by rethrowing.
            Lanlavik.Data.BusinessResult returnValue = default(Lanlavik.Data.BusinessResult);
            try
            {
                // The loop has no exit condition. It ends only through break on success or through
                // the rethrow, so OnExceptionCall alone decides how many retries happen.
                for (;;)
                {
                    try
                    {
                        // Each retry repeats the call with the same ctrlTVAPeriode and
                        // tailleCompteDossier.
                        returnValue = InnerInterface.AlimenterEtExporterCtrlTVA(ctrlTVAPeriode, tailleCompteDossier);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Example: the inner call throws twice and then succeeds, and
                        // OnExceptionCall returns true both times. It is called with 0 and then 1,
                        // the third attempt returns, and retryCount ends at 2.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack trace
                        // instead of wrapping it.
                        throw;
                    }
                }
            }
            finally
            {
                // Because it sits in finally, AfterCall runs once per adapter call, on success or
                // after the final exception, however many retries took place.
                AfterCall("AlimenterEtExporterCtrlTVA");
            }
            return returnValue;
        }
        /// <summary>
        /// Permet de charger la liste des périodes de controle TVA en fonction dun dossier.
        /// </summary>
        /// <param name="dossierId">Guid Dossier</param>
        /// <returns>Liste des périodes de Controle</returns>
        public virtual Lanlavik.Data.BusinessResult<List<CtrlTVAPeriode>> ChargerListeCtrlTVAPeriode(Guid dossierId)
        {
            // Same hook order as AlimenterEtExporterCtrlTVA: BeforeCall, the guarded inner call,
            // then AfterCall in finally.
            BeforeCall("ChargerListeCtrlTVAPeriode");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<List<CtrlTVAPeriode>> returnValue = default(Lanlavik.Data.BusinessResult<List<CtrlTVAPeriode>>);
            try
            {
                for (;;)
                {
                    try
                    {
                        // dossierId is not checked here; any value, including Guid.Empty, goes
                        // straight to the inner implementation.
                        returnValue = InnerInterface.ChargerListeCtrlTVAPeriode(dossierId);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // If OnExceptionCall returns false, the exception escapes, and the caller
                        // gets no partial list.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeCtrlTVAPeriode");
            }
            return returnValue;
        }
        /// <summary>
        /// Contrôle TVA  validé.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="declarationId">Id de la déclaration</param>
        /// <param name="tailleCompte">Taille du compte</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<bool> EstControleTVAValide(Guid dossierId, Guid declarationId, int tailleCompte)
        {
            // The operation name given to BeforeCall and AfterCall matches the method name, so the
            // base class hooks can tell the calls apart.
            BeforeCall("EstControleTVAValide");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<bool> returnValue = default(Lanlavik.Data.BusinessResult<bool>);
            try
            {
                for (;;)
                {
                    try
                    {
                        // The result is the inner implementation's BusinessResult<bool> unchanged;
                        // this adapter adds no validation of its own.
                        returnValue = InnerInterface.EstControleTVAValide(dossierId, declarationId, tailleCompte);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // retryCount rises only on this path, so it always equals the number of
                        // failed attempts so far.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstControleTVAValide");
            }
            return returnValue;
        }
        /// <summary>
        /// Charger la liste des contrôles TVA par mouvement
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="declarationId">Gui Déclaration</param>
        /// <param name="tailleCompte">taille des comptes</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<List<MouvementTVAControle>> ChargerListeControleMouvementTVA(Guid dossierId, Guid declarationId, int tailleCompte)
        {
            BeforeCall("ChargerListeControleMouvementTVA");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<List<MouvementTVAControle>> returnValue = default(Lanlavik.Data.BusinessResult<List<MouvementTVAControle>>);
            try
            {
                for (;;)
                {
                    try
                    {
                        // All three arguments are forwarded unchanged on every attempt.
                        returnValue = InnerInterface.ChargerListeControleMouvementTVA(dossierId, declarationId, tailleCompte);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        // Any exception the hook declines to retry reaches the caller as is, after
                        // AfterCall has run.
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeControleMouvementTVA");
            }
            // The list is returned as the inner implementation produced it, without copying or
            // filtering.
            return returnValue;
        }
        #endregion
    }
}
