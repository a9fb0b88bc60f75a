/*
 * Implements IVirementJournalServiceDynamic_ForWCF by forwarding both journal-transfer calls to
 * the IVirementJournalService held by StandardServiceStubBase. Each call runs between a single
 * BeforeCall and a single AfterCall, and is repeated while OnExceptionCall returns true.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using System.ServiceModel;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux
{
    /// <summary>
    /// Classe VirementJournalService_Adapter
    /// </summary>
    public class VirementJournalService_Adapter : StandardServiceStubBase<IVirementJournalService>, IVirementJournalServiceDynamic_ForWCF
    {
        #region IVirementJournalService Members

        public virtual BusinessResult<Boolean> ExisteAutreClasseEcritureSurMvt ( Int32 ClasseEcriId, System.Collections.Generic.IEnumerable<System.Guid> listeEcritureId )
        {
            BeforeCall("ExisteAutreClasseEcritureSurMvt");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Arguments and result pass through untouched; the sequence of ids is
                        // handed on as the same reference.
                        return base.InnerInterface.ExisteAutreClasseEcritureSurMvt ( ClasseEcriId,  listeEcritureId );
                    }
                    catch (Exception ex)
                    {            
                        if (OnExceptionCall(ex, retry))
                            retry++;
                        else
                            throw;
                    }    	                     
                }
            }
            finally
            {
                AfterCall("ExisteAutreClasseEcritureSurMvt");
            }

        }

        public virtual BusinessResult<Int32> VirerEcritures ( System.Guid idDossier, System.Collections.Generic.List<EcritureLegerePourVrmt> ecrituresAVirer, System.Guid nouveauJnl )
        {
            BeforeCall("VirerEcritures");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The list of writings and the target journal id reach the inner service
                        // as received, and its count result is returned unchanged.
                        return base.InnerInterface.VirerEcritures ( idDossier,  ecrituresAVirer,  nouveauJnl );
                    }
                    catch (Exception ex)
                    {            
                        // A true answer repeats the whole inner call with the same arguments, so
                        // anything the inner call did before failing is not undone here.
                        if (OnExceptionCall(ex, retry))
                            retry++;
                        else
                            throw;
                    }    	                     
                }
            }
            finally
            {
                AfterCall("VirerEcritures");
            }

        }

        #endregion

    }
}
