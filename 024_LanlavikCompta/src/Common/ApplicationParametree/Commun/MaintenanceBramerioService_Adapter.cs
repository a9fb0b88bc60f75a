/*
 * Works in the opposite direction to the maintenance client adapter. It holds a concrete
 * IMaintenanceBramerioService in InnerInterface, provided by StandardServiceStubBase, and exposes
 * it under the IMaintenanceBramerioServiceDynamic_ForWCF contract. It declares no constructor and
 * no fields, so all setup is left to the base class. Each of the eight methods forwards its
 * arguments with the same names and order and returns the inner result object unchanged.
 * OnExceptionCall receives the attempt index with each failure.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Adapts an IMaintenanceBramerioService in InnerInterface to the
    /// IMaintenanceBramerioServiceDynamic_ForWCF contract, with the same per-method retry pattern
    /// as the client adapter.
    /// </summary>
    public class MaintenanceBramerioService_Adapter
        : StandardServiceStubBase<IMaintenanceBramerioService>, IMaintenanceBramerioServiceDynamic_ForWCF
    {
        public virtual BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierDuDossier(System.Nullable<System.Guid> classeMetierId, int domaineId, System.Guid dossierId)
        {
            // Placed outside the try, so an exception from BeforeCall propagates without AfterCall
            // running.
            BeforeCall("ObtenirListeInstanceClasseMetierDuDossier");
            try
            {
                // Endless by construction; a successful return or a rethrow are the only exits.
                // For example, the first attempt fails and OnExceptionCall(e, 0) returns true, the
                // second attempt fails and OnExceptionCall(e, 1) returns false, so that second
                // exception reaches the caller.
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        return InnerInterface.ObtenirListeInstanceClasseMetierDuDossier(classeMetierId, domaineId, dossierId);
                    }
                    catch (Exception __exception)
                    {
                        // The boolean alone decides: true loops back for another attempt, and
                        // false rethrows through the bare throw, which keeps the original stack
                        // trace.
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                // Paired with BeforeCall by the same operation name, and it runs whether the call
                // returned or threw.
                AfterCall("ObtenirListeInstanceClasseMetierDuDossier");
            }
        }
        public virtual BusinessResult<List<RelationClasseMetierPourUtilisation>> ObtenirListeRelationClasseMetierDebug(System.Collections.Generic.IEnumerable<System.Guid> listeRelationId, System.Guid perimetreVersionId)
        {
            BeforeCall("ObtenirListeRelationClasseMetierDebug");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // Both arguments reach the inner service unchanged on every attempt, and
                        // the listeRelationId instance is shared across attempts.
                        return InnerInterface.ObtenirListeRelationClasseMetierDebug(listeRelationId, perimetreVersionId);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirListeRelationClasseMetierDebug");
            }
        }
        public virtual BusinessResult<int> SupprimerDossierPermanent(int domaineId, System.Guid dossierId)
        {
            BeforeCall("SupprimerDossierPermanent");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // domaineId and dossierId are passed without checks. The int inside the
                        // result is whatever the inner service reports.
                        return InnerInterface.SupprimerDossierPermanent(domaineId, dossierId);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerDossierPermanent");
            }
        }
        public virtual BusinessResult<int> SupprimerInstanceOrpheline(string nomClasse, int domaineId, System.Guid dossierId)
        {
            BeforeCall("SupprimerInstanceOrpheline");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // nomClasse, domaineId and dossierId are forwarded without validation. A
                        // retry repeats the same deletion request.
                        return InnerInterface.SupprimerInstanceOrpheline(nomClasse, domaineId, dossierId);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerInstanceOrpheline");
            }
        }
        public virtual BusinessResult ViderToutesLesTablesDeParametrage(bool supprimerLesInstance)
        {
            BeforeCall("ViderToutesLesTablesDeParametrage");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // The flag goes through untouched, and the non-generic BusinessResult is
                        // returned as received.
                        return InnerInterface.ViderToutesLesTablesDeParametrage(supprimerLesInstance);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ViderToutesLesTablesDeParametrage");
            }
        }
        public virtual BusinessResult<System.Guid> ObtenirMenuId(string identifiantMenu)
        {
            BeforeCall("ObtenirMenuId");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // identifiantMenu is not inspected here, so null or empty values reach the
                        // inner service.
                        return InnerInterface.ObtenirMenuId(identifiantMenu);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirMenuId");
            }
        }
        public virtual BusinessResult<List<Tuple<System.Guid, long, string>>> ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran()
        {
            BeforeCall("ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // No arguments, so each retry is the same request. The tuple list is
                        // returned without being read or copied.
                        return InnerInterface.ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran();
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran");
            }
        }
        public virtual BusinessResult ModifierDescriptionXmlEcran(System.Guid ecranId, long numeroModification, string descriptionXmlEcran)
        {
            BeforeCall("ModifierDescriptionXmlEcran");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // The three values reach the inner service together and unchanged on each
                        // attempt.
                        return InnerInterface.ModifierDescriptionXmlEcran(ecranId, numeroModification, descriptionXmlEcran);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                // Runs exactly once per call, after the last attempt returns or rethrows.
                AfterCall("ModifierDescriptionXmlEcran");
            }
        }
    }
}
