/*
 * Implements IVirementCompteServiceDynamic_ForWCF by forwarding each of the four account-transfer
 * calls to the IVirementCompteService held by StandardServiceStubBase. It is the reverse of the
 * proxy-side adapter, which implements IVirementCompteService over a _ForWCF instance. Every
 * method brackets its forward with BeforeCall and AfterCall and retries while OnExceptionCall
 * allows it.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using System.ServiceModel;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Classe VirementCompteService_Adapter
    /// </summary>
    public class VirementCompteService_Adapter : StandardServiceStubBase<IVirementCompteService>, IVirementCompteServiceDynamic_ForWCF
    {
        #region IVirementCompteService Members

        /// <summary>
        /// The arguments and the result pass through unchanged; only the wrapper around the call is
        /// added here.
        /// </summary>
        public virtual BusinessResult<Boolean> ControlerExisteVentilationStocksAppros ( System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvement )
        {
            BeforeCall("ControlerExisteVentilationStocksAppros");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ControlerExisteVentilationStocksAppros ( dossierId,  listeMouvement );
                    }
                    catch (Exception ex)
                    {            
                        // OnExceptionCall gets the exception and the number of retries already
                        // made, so it can refuse after a given count; when it returns false the
                        // original exception is rethrown.
                        if (OnExceptionCall(ex, retry))
                            retry++;
                        else
                            throw;
                    }    	                     
                }
            }
            finally
            {
                AfterCall("ControlerExisteVentilationStocksAppros");
            }

        }

        public virtual BusinessResult<Int32> VerifierEtVirerMouvements ( ParamVirement paramVirement )
        {
            BeforeCall("VerifierEtVirerMouvements");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.VerifierEtVirerMouvements ( paramVirement );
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
                AfterCall("VerifierEtVirerMouvements");
            }

        }

        public virtual BusinessResult<Int32> VerifVrmtMvtsParOD ( System.Guid dossierId, VirmtMvtSurCptOD virementOD, Mouvement mvtAVirer, System.Collections.Generic.Dictionary<System.Guid, Journal> dicoJournal, Ecriture ecriture )
        {
            BeforeCall("VerifVrmtMvtsParOD");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.VerifVrmtMvtsParOD ( dossierId,  virementOD,  mvtAVirer,  dicoJournal,  ecriture );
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
                AfterCall("VerifVrmtMvtsParOD");
            }

        }

        public virtual BusinessResult<System.Collections.Generic.List<EcritureLegerePourVrmt>> ChargerListeEcritureLegereParCpt ( System.Guid dossierId, System.Guid periodeId, System.Guid compteId, Boolean estExtraCptable, out Boolean estClasseEcriUnique )
        {
            BeforeCall("ChargerListeEcritureLegereParCpt");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The out flag is written by the inner call on the attempt that returns,
                        // so a failed attempt followed by a successful one leaves the successful
                        // one's value.
                        return base.InnerInterface.ChargerListeEcritureLegereParCpt ( dossierId,  periodeId,  compteId,  estExtraCptable, out estClasseEcriUnique );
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
                // Runs once per invocation, after the return or the rethrow, whatever the number
                // of attempts.
                AfterCall("ChargerListeEcritureLegereParCpt");
            }

        }

        #endregion

    }
}
