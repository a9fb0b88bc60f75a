/*
 * Exposes the account-transfer operations of IVirementCompteService to callers through two classes
 * that make the same four calls by different routes. VirementCompteServiceDynamic_ForWCF_Adapter
 * forwards each call unchanged to the IVirementCompteServiceDynamic_ForWCF instance held by its
 * ServiceProxyBase. IVirementCompteService_Proxy instead packs each argument into a
 * SingleChannelCallParameter and hands it to CallMethod by interface type and method name. Both
 * wrap every call the same way. BeforeCall runs once, then the call is repeated for as long as
 * OnExceptionCall accepts the exception. AfterCall runs once in a finally block, whether the call
 * returns or the exception is rethrown.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Class VirementCompteServiceDynamic_ForWCF_Adapter
    /// </summary>
    public class VirementCompteServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IVirementCompteServiceDynamic_ForWCF>, IVirementCompteService
    {
        #region IVirementCompteService Members

        /// <summary>
        /// All arguments go straight to ServiceProxyBase and the constructor has no setup of its
        /// own, so the endpoint and context handling are decided entirely by the base class.
        /// </summary>
        public VirementCompteServiceDynamic_ForWCF_Adapter ( string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            :  base ( endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Returns the inner result as is, with no conversion, and the same arguments reach
        /// InnerInterface in the same order; the retry wrapper here is repeated in every method of
        /// both classes in this file.
        /// </summary>
        public virtual BusinessResult<Boolean> ControlerExisteVentilationStocksAppros ( System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvement )
        {
            // Called before the loop, so it runs once per invocation however many attempts follow;
            // the matching AfterCall is in the finally block below.
            BeforeCall("ControlerExisteVentilationStocksAppros");
            // Counts the failed attempts that were allowed to retry; the first failure is reported
            // to OnExceptionCall with 0.
            int retry = 0;
            try
            {
                // The loop has no exit condition of its own and ends only by returning a result or
                // by rethrowing.
                while (true)
                {
                    try
                    {
                        return  base.InnerInterface.ControlerExisteVentilationStocksAppros ( dossierId,  listeMouvement );
                    }
                    catch (Exception ex)
                    {            
                        // Example: the call fails twice, OnExceptionCall(ex, 0) and
                        // OnExceptionCall(ex, 1) both return true, retry becomes 2, and the third
                        // attempt's result is returned; on a false answer the bare throw rethrows
                        // ex with its original stack trace.
                        if (OnExceptionCall(ex, retry))
                            retry++;
                        else
                            throw;
                    }    	                     
                }
            }
            finally
            {
                // Runs exactly once, after the result is produced or after the exception leaves
                // the loop, and never between retries.
                AfterCall("ControlerExisteVentilationStocksAppros");
            }

        }

        /// <summary>
        /// Same wrapper around a call that takes a single ParamVirement; the object reference is
        /// handed on as received.
        /// </summary>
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
                        return  base.InnerInterface.VerifierEtVirerMouvements ( paramVirement );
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

        /// <summary>
        /// The five arguments are passed through in the order the interface declares them; the
        /// dictionary and objects go to the inner call as the caller gave them.
        /// </summary>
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
                        return  base.InnerInterface.VerifVrmtMvtsParOD ( dossierId,  virementOD,  mvtAVirer,  dicoJournal,  ecriture );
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

        /// <summary>
        /// The out argument is passed straight to the inner call, so its value comes from the last
        /// attempt that returned.
        /// </summary>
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
                        return  base.InnerInterface.ChargerListeEcritureLegereParCpt ( dossierId,  periodeId,  compteId,  estExtraCptable, out estClasseEcriUnique );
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
                AfterCall("ChargerListeEcritureLegereParCpt");
            }

        }

		#endregion
	}

	/// <summary>
	/// IVirementCompteService_Proxy
	/// </summary>
	public class IVirementCompteService_Proxy : SingleChannelProxyBase, IVirementCompteService
	{
		/// <summary>
		/// The SingleChannelCaller and the context are only handed to SingleChannelProxyBase; the
		/// methods below reach them through CallMethod.
		/// </summary>
		public IVirementCompteService_Proxy ( Lanlavik.ServiceModel.SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base (caller, serviceProvider, clientContext) 
		{
		}

        #region IVirementCompteService Members

        /// <summary>
        /// Contrôler si le dossier à des Ventilations sur stocks d'appros
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeMouvement"></param>
        /// <returns></returns>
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
                        // The target is named by the interface type and a string, so the compiler
                        // does not check the literal against the member name. Each parameter
                        // carries its declared type, so a null list still travels with the type
                        // List<Guid>. The object returned is cast to BusinessResult<Boolean>; an
                        // object of another type makes the cast throw InvalidCastException inside
                        // the try, where OnExceptionCall handles it like any other failure.
                        return (BusinessResult<Boolean>)(base.CallMethod( typeof ( IVirementCompteService ), "ControlerExisteVentilationStocksAppros",
                                                                          new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
                                                                          new SingleChannelCallParameter(listeMouvement, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None)));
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
                        // The single parameter is declared as ParamVirement whatever its runtime
                        // type, and the result is cast to BusinessResult<Int32> in the same way as
                        // above.
                        return (BusinessResult<Int32>)(base.CallMethod( typeof ( IVirementCompteService ), "VerifierEtVirerMouvements",
                                                                        new SingleChannelCallParameter(paramVirement, typeof(ParamVirement), SingleChannelCallParameterModifier.None)));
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
                        // The parameters are listed in the order of the method's own signature,
                        // each with its declared type rather than the runtime type of the value.
                        return (BusinessResult<Int32>)(base.CallMethod( typeof ( IVirementCompteService ), "VerifVrmtMvtsParOD",
                                                                        new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
                                                                        new SingleChannelCallParameter(virementOD, typeof(VirmtMvtSurCptOD), SingleChannelCallParameterModifier.None),
                                                                        new SingleChannelCallParameter(mvtAVirer, typeof(Mouvement), SingleChannelCallParameterModifier.None),
                                                                        new SingleChannelCallParameter(dicoJournal, typeof(System.Collections.Generic.Dictionary<System.Guid, Journal>), SingleChannelCallParameterModifier.None),
                                                                        new SingleChannelCallParameter(ecriture, typeof(Ecriture), SingleChannelCallParameterModifier.None)));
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
						// An out parameter has to be definitely assigned before it can be read,
						// and the next lines read it to build the Out parameter, so it is first
						// set to false.
						estClasseEcriUnique = new Boolean();
                        SingleChannelCallParameter paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramPeriodeId = new SingleChannelCallParameter(periodeId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramCompteId = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter paramEstExtraCptable = new SingleChannelCallParameter(estExtraCptable, typeof(Boolean), SingleChannelCallParameterModifier.None);
                        // The Out modifier marks this slot as one whose value comes back from the
                        // call; the value given here is only the false set above.
                        SingleChannelCallParameter paramEstClasseEcriUnique = new SingleChannelCallParameter(estClasseEcriUnique, typeof(Boolean), SingleChannelCallParameterModifier.Out);
                        object resultat = base.CallMethod( typeof ( IVirementCompteService ), "ChargerListeEcritureLegereParCpt",
                                                           paramDossierId, paramPeriodeId, paramCompteId, paramEstExtraCptable, paramEstClasseEcriUnique);
						// The returned value is read back from the parameter object after the
						// call; if Value is null, unboxing to Boolean throws inside the try and
						// goes through OnExceptionCall.
						estClasseEcriUnique = (Boolean)paramEstClasseEcriUnique.Value;
                        // The out value is assigned before the list result is cast and returned,
                        // so a successful return always sets both.
                        return (BusinessResult<System.Collections.Generic.List<EcritureLegerePourVrmt>>)resultat;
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
                // As in the other methods, this runs once for the whole invocation, including when
                // the out value was never filled because every attempt failed.
                AfterCall("ChargerListeEcritureLegereParCpt");
            }

        }
        #endregion
		}
}
