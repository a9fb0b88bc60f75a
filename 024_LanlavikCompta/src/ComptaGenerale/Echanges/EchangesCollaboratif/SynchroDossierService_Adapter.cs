/*
 * Works in the opposite direction to SynchroDossierServiceDynamic_ForWCF_Adapter. It implements
 * ISynchroDossierServiceDynamic_ForWCF and forwards each call to an inner ISynchroDossierService
 * held by StandardServiceStubBase. The forwarded call is wrapped in the same BeforeCall, retry
 * loop and AfterCall sequence.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// No constructor is declared, and the inner service reached through InnerInterface comes from
    /// the base class.
    /// </summary>
    public class SynchroDossierService_Adapter : StandardServiceStubBase<ISynchroDossierService>, ISynchroDossierServiceDynamic_ForWCF
    {
        public virtual BusinessResult SupprimerEntrepriseSurCollaboratif(Guid dossierId, Guid identifiantEchange, string codeDossier, bool estEtalon, Guid rapportId, string codeCollaborateur)
        {
            BeforeCall("SupprimerEntrepriseSurCollaboratif");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The caller's arguments reach the inner service unchanged and in order;
                        // if it throws, OnExceptionCall decides whether to forward again.
                        result = base.InnerInterface.SupprimerEntrepriseSurCollaboratif(dossierId, identifiantEchange, codeDossier, estEtalon, rapportId, codeCollaborateur);
                    }
                    catch (Exception exception)
                    {
                        if (OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                // Runs once per call, after success or after the final rethrow.
                AfterCall("SupprimerEntrepriseSurCollaboratif");
            }
            return result;
        }
    }
}
