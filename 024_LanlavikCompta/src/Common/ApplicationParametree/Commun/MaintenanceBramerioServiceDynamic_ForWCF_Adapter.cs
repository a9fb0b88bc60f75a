/*
 * Lets callers use the maintenance operations as IMaintenanceBramerioService while each call goes
 * to the same-named operation on InnerInterface, which the base class types as
 * IMaintenanceBramerioServiceDynamic_ForWCF. The class keeps no state of its own: the endpoint
 * name, configuration file, context and service provider all go to ServiceProxyBase. Arguments
 * pass through in the same order and unchanged. The inner BusinessResult is returned as is, so a
 * result reporting failure reaches the caller without being turned into an exception.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Client adapter for IMaintenanceBramerioService. Every method follows the same sequence:
    /// BeforeCall, repeated attempts that end on a result or on a rethrow decided by
    /// OnExceptionCall, then AfterCall in finally.
    /// </summary>
    public class MaintenanceBramerioServiceDynamic_ForWCF_Adapter
        : ServiceProxyBase<IMaintenanceBramerioServiceDynamic_ForWCF>, IMaintenanceBramerioService, IServiceBase
    {
        /// <summary>
        /// All four arguments go to the base constructor unchanged, and nothing is validated here.
        /// </summary>
        public MaintenanceBramerioServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        public virtual BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierDuDossier(System.Nullable<System.Guid> classeMetierId, int domaineId, System.Guid dossierId)
        {
            // Called before the try, so if BeforeCall itself throws, AfterCall is not run for this
            // call.
            BeforeCall("ObtenirListeInstanceClasseMetierDuDossier");
            try
            {
                // __retry starts at 0 and grows by one for each caught exception. The loop ends
                // only through the return or the rethrow below.
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // classeMetierId is nullable and is forwarded as is, null included.
                        return InnerInterface.ObtenirListeInstanceClasseMetierDuDossier(classeMetierId, domaineId, dossierId);
                    }
                    catch (Exception __exception)
                    {
                        // True swallows this exception and repeats the call with the same
                        // arguments. False rethrows it with its original stack trace.
                        if (!OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                // Runs after the final return or rethrow, not once per attempt.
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
                        // The same listeRelationId instance is passed on every attempt; it is
                        // neither copied nor enumerated here.
                        return InnerInterface.ObtenirListeRelationClasseMetierDebug(listeRelationId, perimetreVersionId);
                    }
                    catch (Exception __exception)
                    {
                        if (!OnExceptionCall(__exception, __retry))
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
                        // The BusinessResult<int> from the inner call is returned unchanged. A
                        // retried attempt sends the same deletion request again with identical
                        // domaineId and dossierId.
                        return InnerInterface.SupprimerDossierPermanent(domaineId, dossierId);
                    }
                    catch (Exception __exception)
                    {
                        if (!OnExceptionCall(__exception, __retry))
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
                        // nomClasse is passed through with no null or empty check.
                        return InnerInterface.SupprimerInstanceOrpheline(nomClasse, domaineId, dossierId);
                    }
                    catch (Exception __exception)
                    {
                        if (!OnExceptionCall(__exception, __retry))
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
                        // supprimerLesInstance is forwarded as given, and this adapter gives
                        // neither value any meaning of its own.
                        return InnerInterface.ViderToutesLesTablesDeParametrage(supprimerLesInstance);
                    }
                    catch (Exception __exception)
                    {
                        if (!OnExceptionCall(__exception, __retry))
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
                        // identifiantMenu reaches the inner call unchecked, null or empty
                        // included, and the wrapped Guid is returned untouched.
                        return InnerInterface.ObtenirMenuId(identifiantMenu);
                    }
                    catch (Exception __exception)
                    {
                        if (!OnExceptionCall(__exception, __retry))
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
                        // Takes no arguments, so every retry is an identical call. The list of
                        // tuples is returned without being read.
                        return InnerInterface.ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran();
                    }
                    catch (Exception __exception)
                    {
                        if (!OnExceptionCall(__exception, __retry))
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
                        // ecranId, numeroModification and descriptionXmlEcran travel together in
                        // one call. A failed attempt that is retried resends all three unchanged.
                        return InnerInterface.ModifierDescriptionXmlEcran(ecranId, numeroModification, descriptionXmlEcran);
                    }
                    catch (Exception __exception)
                    {
                        if (!OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierDescriptionXmlEcran");
            }
        }
    }
}
