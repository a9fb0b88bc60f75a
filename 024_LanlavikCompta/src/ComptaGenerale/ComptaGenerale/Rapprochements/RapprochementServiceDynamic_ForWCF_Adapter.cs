#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements
{
    /// <summary>
    /// The class adds no fields. The inner interface and the client context are both held by
    /// ServiceProxyBase. Every method is virtual, so a subclass can replace one operation without
    /// copying the others.
    /// </summary>
    public class RapprochementServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRapprochementServiceDynamic_ForWCF>, IRapprochementService, IServiceBase
    {
        /// <summary>
        /// The endpoint configuration name, configuration file, client context and service provider
        /// go straight to the base constructor. Nothing is checked here, so how a null or empty
        /// value is handled depends only on the base.
        /// </summary>
        public RapprochementServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context,ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }

        /// <summary>
        /// The inner BusinessResult is returned as it is, including a null DateTime inside it.
        /// Nothing is unwrapped or checked at this layer.
        /// </summary>
        public virtual BusinessResult<System.Nullable<System.DateTime>> EstMouvementLieARapprochementTva(System.Guid idMouvement, System.Guid idDossier)
        {
            // BeforeCall runs once per public call, before the first attempt and outside the loop.
            // Retries therefore do not call it again.
            this.BeforeCall("EstMouvementLieARapprochementTva");
            try
            {
                // This counts failed attempts. The first exception is reported with 0, the second
                // with 1, and so on.
                System.Int32 tryCount = 0;
                // The loop ends only by returning the inner result or by rethrowing. The number of
                // retries therefore depends entirely on when OnExceptionCall returns false.
                while (true)
                {
                    try
                    {
                        // A successful return leaves both the loop and the outer try, which runs
                        // the finally block.
                        return this.InnerInterface.EstMouvementLieARapprochementTva(idMouvement, idDossier);
                    }
                    catch (System.Exception ex)
                    {
                        // If OnExceptionCall throws, its exception leaves the method instead of
                        // ex, and AfterCall still runs.
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows ex with its original stack trace, which throw
                            // ex would replace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // AfterCall runs on success, on rethrow and on any other exit. Each BeforeCall is
                // therefore paired with exactly one AfterCall under the same name.
                this.AfterCall("EstMouvementLieARapprochementTva");
            }
        }

        /// <summary>
        /// Every attempt sends the same two Guids, so a retry repeats the whole request rather than
        /// resuming it.
        /// </summary>
        public virtual BusinessResult SupprimerRapprochementsTVA(System.Guid dossierId, System.Guid declarationTVAId)
        {
            // The names given to BeforeCall and AfterCall are string literals. Renaming the method
            // leaves them unchanged unless they are edited too.
            this.BeforeCall("SupprimerRapprochementsTVA");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerRapprochementsTVA(dossierId, declarationTVAId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("SupprimerRapprochementsTVA");
            }
        }

        /// <summary>
        /// The same list instance is passed on every attempt. It is neither copied nor checked for
        /// null or emptiness here.
        /// </summary>
        public virtual BusinessResult SupprimerRapprochementTVA(System.Guid idDossier, System.Collections.Generic.List<System.Guid> listeMouvementId)
        {
            this.BeforeCall("SupprimerRapprochementTVA");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerRapprochementTVA(idDossier, listeMouvementId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            // The counter is increased before continue, so the next failure is
                            // reported with the next number. For example, after two failures
                            // OnExceptionCall sees 0 and then 1.
                            tryCount++;
                            continue;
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
                this.AfterCall("SupprimerRapprochementTVA");
            }
        }

        /// <summary>
        /// The whole list of Rapprochement objects is forwarded in one call. A retry resends the
        /// full list, not only the items that might not have been handled.
        /// </summary>
        public virtual BusinessResult ModifierSoldeCalculeRapprochement(System.Collections.Generic.List<Pointages.Rapprochement> listeRapprochement)
        {
            this.BeforeCall("ModifierSoldeCalculeRapprochement");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ModifierSoldeCalculeRapprochement(listeRapprochement);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("ModifierSoldeCalculeRapprochement");
            }
        }

        /// <summary>
        /// The IntervalDate is forwarded untouched. Its bounds are not validated at this layer.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<Pointages.Rapprochement>> ChargerListePointageParDateConsultation(System.Guid dossierId, System.Guid compteId, Common.IntervalDate intervalleDateConsultation)
        {
            this.BeforeCall("ChargerListePointageParDateConsultation");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListePointageParDateConsultation(dossierId, compteId, intervalleDateConsultation);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("ChargerListePointageParDateConsultation");
            }
        }

        /// <summary>
        /// The inner list result comes back unchanged. Whether it is empty or null is up to the
        /// inner service.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<Pointages.Rapprochement>> ChargerListePointage(System.Guid dossierId, System.Guid compteId)
        {
            this.BeforeCall("ChargerListePointage");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListePointage(dossierId, compteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("ChargerListePointage");
            }
        }

        /// <summary>
        /// The movement id list is forwarded as given. Duplicates are not removed here.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdMouvementPointe(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvementId)
        {
            this.BeforeCall("ChargerListeIdMouvementPointe");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeIdMouvementPointe(dossierId, listeMouvementId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("ChargerListeIdMouvementPointe");
            }
        }

        /// <summary>
        /// compteId stays nullable all the way through, so a missing account reaches the inner
        /// interface as null. The other three arguments are non-nullable values.
        /// </summary>
        public virtual BusinessResult SupprimerPointage(System.Guid dossierId, System.Nullable<System.Guid> compteId, System.Guid rapprochementId, System.DateTime dateRapprochement)
        {
            this.BeforeCall("SupprimerPointage");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerPointage(dossierId, compteId, rapprochementId, dateRapprochement);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("SupprimerPointage");
            }
        }

        /// <summary>
        /// The single Rapprochement reference is handed over directly. The same object is reused if
        /// the call is retried.
        /// </summary>
        public virtual BusinessResult ModifierPointage(Pointages.Rapprochement rapprochement)
        {
            this.BeforeCall("ModifierPointage");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ModifierPointage(rapprochement);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("ModifierPointage");
            }
        }

        /// <summary>
        /// Both compteId and datePointage may be null and are forwarded as they are.
        /// </summary>
        public virtual BusinessResult ModifierPointageTva(System.Guid dossierId, System.Guid mouvementId, System.Nullable<System.Guid> compteId, System.Nullable<System.DateTime> datePointage)
        {
            this.BeforeCall("ModifierPointageTva");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ModifierPointageTva(dossierId, mouvementId, compteId, datePointage);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("ModifierPointageTva");
            }
        }

        /// <summary>
        /// A BusinessResult&lt;bool&gt; is returned from the inner call. The Rapprochement and both
        /// id lists are sent together on every attempt.
        /// </summary>
        public virtual BusinessResult<bool> EnregistrerPointage(Pointages.Rapprochement rapprochement, System.Collections.Generic.List<System.Guid> listeNouveauMvtPointeId, System.Collections.Generic.List<System.Guid> listeMvtASupprimerId)
        {
            this.BeforeCall("EnregistrerPointage");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerPointage(rapprochement, listeNouveauMvtPointeId, listeMvtASupprimerId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("EnregistrerPointage");
            }
        }

        /// <summary>
        /// This follows the same shape as the others, with its own literal name passed to both
        /// hooks.
        /// </summary>
        public virtual BusinessResult EnregistrerPointageEntete(Pointages.Rapprochement rapprochement)
        {
            this.BeforeCall("EnregistrerPointageEntete");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerPointageEntete(rapprochement);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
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
                this.AfterCall("EnregistrerPointageEntete");
            }
        }
    }
}
#pragma warning restore 1591
