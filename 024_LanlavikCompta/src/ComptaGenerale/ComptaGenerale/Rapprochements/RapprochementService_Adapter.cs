#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements
{
    /// <summary>
    /// The class keeps no state of its own. Everything it uses, including InnerInterface, belongs
    /// to StandardServiceStubBase.
    /// </summary>
    public class RapprochementService_Adapter : StandardServiceStubBase<IRapprochementService>, IRapprochementServiceDynamic_ForWCF
    {
        /// <summary>
        /// The constructor sets nothing up itself, so any inner interface has to come from the base
        /// class.
        /// </summary>
        public RapprochementService_Adapter() { }

        /// <summary>
        /// The inner result, including a null DateTime, goes back to the caller without any change.
        /// </summary>
        public virtual BusinessResult<System.Nullable<System.DateTime>> EstMouvementLieARapprochementTva(System.Guid idMouvement, System.Guid idDossier)
        {
            // A base.X call binds to StandardServiceStubBase's own member. If a subclass of this
            // adapter overrides BeforeCall or AfterCall, that override is not reached from these
            // methods.
            base.BeforeCall("EstMouvementLieARapprochementTva");
            try
            {
                // The counter is local to this call. Separate calls each start again from 0, so no
                // count is shared between them.
                System.Int32 tryCount = 0;
                // The loop exits only through the return or the rethrow. A run of failures can end
                // only when OnExceptionCall declines.
                while (true)
                {
                    try
                    {
                        // The arguments are forwarded in the same order in which they were
                        // received.
                        return base.InnerInterface.EstMouvementLieARapprochementTva(idMouvement, idDossier);
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall is called through this, so a subclass override of it is
                        // honoured. This differs from the base-bound hooks.
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                            continue;
                        }
                        else
                        {
                            // The rethrow keeps the original exception type and stack trace for
                            // the caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // AfterCall runs whether the call returned or threw, with the same literal name
                // given to BeforeCall.
                base.AfterCall("EstMouvementLieARapprochementTva");
            }
        }

        /// <summary>
        /// Both Guids are sent again unchanged on each retry.
        /// </summary>
        public virtual BusinessResult SupprimerRapprochementsTVA(System.Guid dossierId, System.Guid declarationTVAId)
        {
            // The hook is called once, outside the retry loop, however many attempts follow.
            base.BeforeCall("SupprimerRapprochementsTVA");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerRapprochementsTVA(dossierId, declarationTVAId);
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
                base.AfterCall("SupprimerRapprochementsTVA");
            }
        }

        /// <summary>
        /// The list reference passes through uncopied and unchecked, so a null or empty list
        /// reaches the inner service as it is.
        /// </summary>
        public virtual BusinessResult SupprimerRapprochementTVA(System.Guid idDossier, System.Collections.Generic.List<System.Guid> listeMouvementId)
        {
            base.BeforeCall("SupprimerRapprochementTVA");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerRapprochementTVA(idDossier, listeMouvementId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            // The counter goes up only on the retry path. Failures 1, 2 and 3 are
                            // therefore reported as 0, 1 and 2.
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
                base.AfterCall("SupprimerRapprochementTVA");
            }
        }

        /// <summary>
        /// The entire list is sent in a single call, and the whole of it is sent again if the call
        /// is retried.
        /// </summary>
        public virtual BusinessResult ModifierSoldeCalculeRapprochement(System.Collections.Generic.List<Pointages.Rapprochement> listeRapprochement)
        {
            base.BeforeCall("ModifierSoldeCalculeRapprochement");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ModifierSoldeCalculeRapprochement(listeRapprochement);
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
                base.AfterCall("ModifierSoldeCalculeRapprochement");
            }
        }

        /// <summary>
        /// The IntervalDate goes through with no range check at this layer.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<Pointages.Rapprochement>> ChargerListePointageParDateConsultation(System.Guid dossierId, System.Guid compteId, Common.IntervalDate intervalleDateConsultation)
        {
            base.BeforeCall("ChargerListePointageParDateConsultation");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListePointageParDateConsultation(dossierId, compteId, intervalleDateConsultation);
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
                base.AfterCall("ChargerListePointageParDateConsultation");
            }
        }

        /// <summary>
        /// Whatever list the inner service returns, empty or null, is handed back as it is.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<Pointages.Rapprochement>> ChargerListePointage(System.Guid dossierId, System.Guid compteId)
        {
            base.BeforeCall("ChargerListePointage");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListePointage(dossierId, compteId);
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
                base.AfterCall("ChargerListePointage");
            }
        }

        /// <summary>
        /// The id list is forwarded without removing duplicates or checking for null.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdMouvementPointe(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvementId)
        {
            base.BeforeCall("ChargerListeIdMouvementPointe");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeIdMouvementPointe(dossierId, listeMouvementId);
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
                base.AfterCall("ChargerListeIdMouvementPointe");
            }
        }

        /// <summary>
        /// The nullable compteId is passed through still nullable. The other values are
        /// non-nullable.
        /// </summary>
        public virtual BusinessResult SupprimerPointage(System.Guid dossierId, System.Nullable<System.Guid> compteId, System.Guid rapprochementId, System.DateTime dateRapprochement)
        {
            base.BeforeCall("SupprimerPointage");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerPointage(dossierId, compteId, rapprochementId, dateRapprochement);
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
                base.AfterCall("SupprimerPointage");
            }
        }

        /// <summary>
        /// The same Rapprochement reference is passed to every attempt.
        /// </summary>
        public virtual BusinessResult ModifierPointage(Pointages.Rapprochement rapprochement)
        {
            base.BeforeCall("ModifierPointage");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ModifierPointage(rapprochement);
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
                base.AfterCall("ModifierPointage");
            }
        }

        /// <summary>
        /// Both nullable arguments are forwarded without substituting defaults.
        /// </summary>
        public virtual BusinessResult ModifierPointageTva(System.Guid dossierId, System.Guid mouvementId, System.Nullable<System.Guid> compteId, System.Nullable<System.DateTime> datePointage)
        {
            base.BeforeCall("ModifierPointageTva");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ModifierPointageTva(dossierId, mouvementId, compteId, datePointage);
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
                base.AfterCall("ModifierPointageTva");
            }
        }

        /// <summary>
        /// The bool result from the inner call is returned unchanged. Both lists go with the
        /// Rapprochement on every attempt.
        /// </summary>
        public virtual BusinessResult<bool> EnregistrerPointage(Pointages.Rapprochement rapprochement, System.Collections.Generic.List<System.Guid> listeNouveauMvtPointeId, System.Collections.Generic.List<System.Guid> listeMvtASupprimerId)
        {
            base.BeforeCall("EnregistrerPointage");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerPointage(rapprochement, listeNouveauMvtPointeId, listeMvtASupprimerId);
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
                base.AfterCall("EnregistrerPointage");
            }
        }

        /// <summary>
        /// This is the last operation and has the same shape as the others.
        /// </summary>
        public virtual BusinessResult EnregistrerPointageEntete(Pointages.Rapprochement rapprochement)
        {
            base.BeforeCall("EnregistrerPointageEntete");
            try
            {
                System.Int32 tryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerPointageEntete(rapprochement);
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
                // The finally block pairs this AfterCall with the BeforeCall above, even when an
                // exception is rethrown.
                base.AfterCall("EnregistrerPointageEntete");
            }
        }
    }
}
#pragma warning restore 1591
