/*
 * Exposes the journal-transfer operations of IVirementJournalService through two classes.
 * VirementJournalServiceDynamic_ForWCF_Adapter forwards each call unchanged to the
 * IVirementJournalServiceDynamic_ForWCF instance held by ServiceProxyBase.
 * IVirementJournalService_Proxy sends the same calls through CallMethod as typed
 * SingleChannelCallParameter values and casts the returned object. In both classes BeforeCall runs
 * once, failed calls are repeated while OnExceptionCall returns true for the exception and the
 * retry count, and AfterCall runs once in a finally block.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux
{
    /// <summary>
    /// Class VirementJournalServiceDynamic_ForWCF_Adapter
    /// </summary>
    public class VirementJournalServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IVirementJournalServiceDynamic_ForWCF>, IVirementJournalService
    {
        #region IVirementJournalService Members

        /// <summary>
        /// The constructor only hands the endpoint name, configuration file, context and service
        /// provider to ServiceProxyBase.
        /// </summary>
        public VirementJournalServiceDynamic_ForWCF_Adapter ( string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            :  base ( endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// The class id and the sequence of writing ids are forwarded as they are, and the
        /// BusinessResult&lt;Boolean&gt; of the inner call is returned unchanged.
        /// </summary>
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
                        // The IEnumerable is handed on as the same reference, not copied into a
                        // list.
                        return  base.InnerInterface.ExisteAutreClasseEcritureSurMvt ( ClasseEcriId,  listeEcritureId );
                    }
                    catch (Exception ex)
                    {            
                        // Example: with OnExceptionCall returning true once, a first failure
                        // raises retry to 1 and the call is made again; a second failure then
                        // calls OnExceptionCall(ex, 1), and a false answer rethrows that second
                        // exception.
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

        /// <summary>
        /// Forwards the dossier id, the list of light writings and the target journal id in this
        /// order and returns the inner count result.
        /// </summary>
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
                        return  base.InnerInterface.VirerEcritures ( idDossier,  ecrituresAVirer,  nouveauJnl );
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
                AfterCall("VirerEcritures");
            }

        }

		#endregion
	}

	/// <summary>
	/// IVirementJournalService_Proxy
	/// </summary>
	public class IVirementJournalService_Proxy : SingleChannelProxyBase, IVirementJournalService
	{
		/// <summary>
		/// The caller and the client context are kept by SingleChannelProxyBase; this class adds no
		/// state.
		/// </summary>
		public IVirementJournalService_Proxy ( Lanlavik.ServiceModel.SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base (caller, serviceProvider, clientContext) 
		{
		}

        #region IVirementJournalService Members

        /// <summary>
        /// Indique si les écritures on des mvt dont les lignes ont des écritures de classe qui n'a pas de jnl à virer semblable
        /// </summary>
        /// <param name="ClasseEcriId"></param>
        /// <param name="listeEcritureId"></param>
        /// <returns></returns>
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
                        // The int and the sequence are sent with their declared types, Int32 and
                        // IEnumerable<Guid>, so a null sequence still carries a type. The method
                        // is named by a string that the compiler does not check against the
                        // interface.
                        return (BusinessResult<Boolean>)(base.CallMethod( typeof ( IVirementJournalService ), "ExisteAutreClasseEcritureSurMvt",
                                                                          new SingleChannelCallParameter(ClasseEcriId, typeof(Int32), SingleChannelCallParameterModifier.None),
                                                                          new SingleChannelCallParameter(listeEcritureId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), SingleChannelCallParameterModifier.None)));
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

        /// <summary>
        /// Virement les écritures selon les journaux paramétrés
        /// </summary>
        /// <param name="idDossier"></param>
        /// <param name="ecrituresAVirer"></param>
        /// <param name="nouveauJnl"></param>
        /// <returns></returns>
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
                        // The three values are packed in the order of the signature, and the
                        // returned object is cast to BusinessResult<Int32>; a wrong result type
                        // throws inside the try and is handled by OnExceptionCall.
                        return (BusinessResult<Int32>)(base.CallMethod( typeof ( IVirementJournalService ), "VirerEcritures",
                                                                        new SingleChannelCallParameter(idDossier, typeof(System.Guid), SingleChannelCallParameterModifier.None),
                                                                        new SingleChannelCallParameter(ecrituresAVirer, typeof(System.Collections.Generic.List<EcritureLegerePourVrmt>), SingleChannelCallParameterModifier.None),
                                                                        new SingleChannelCallParameter(nouveauJnl, typeof(System.Guid), SingleChannelCallParameterModifier.None)));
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
                // Runs once, after the successful return or after OnExceptionCall has declined and
                // the exception is rethrown.
                AfterCall("VirerEcritures");
            }

        }
        #endregion
		}
}
