/*
 * Wraps the streaming file operations of the parameterised-import service in two mirror adapters.
 * InterfaceParametrageStreamingServiceV1Dynamic_ForWCF_Adapter implements
 * IInterfaceParametrageStreamingServiceV1 over an inner Dynamic_ForWCF contract, and
 * InterfaceParametrageStreamingServiceV1_Adapter implements the Dynamic_ForWCF contract over an
 * inner IInterfaceParametrageStreamingServiceV1. Each method calls BeforeCall once, retries while
 * OnExceptionCall returns true, and calls AfterCall once in a finally block.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{	
//-------------
//  OPTIONNAL CODE FOR DYNAMIC CALL ( WCF REFACTOR)
//-------------
	public class InterfaceParametrageStreamingServiceV1Dynamic_ForWCF_Adapter : ServiceProxyBase<IInterfaceParametrageStreamingServiceV1Dynamic_ForWCF>, IInterfaceParametrageStreamingServiceV1
	{
		/// <summary>
		/// The arguments go straight to ServiceProxyBase, which supplies InnerInterface and the
		/// call hooks.
		/// </summary>
		public InterfaceParametrageStreamingServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// The parameter object is sent again unchanged on each retry, and the
		/// RetourChargerFichierV1 from the first successful attempt is returned as is.
		/// </summary>
		public virtual RetourChargerFichierV1 ChargerFichierAide(ParamChargerFichierV1 paramChargerFichierAide)
		{
			BeforeCall("ChargerFichierAide");
			try
			{
				int tentative = 0;
				while( true )
				{
					try
					{
						return InnerInterface.ChargerFichierAide(paramChargerFichierAide);
					}
					catch( Exception e )
					{
						// The counter starts at 0 for the first failure. When OnExceptionCall
						// returns false, a bare throw rethrows the exception with its original
						// stack trace.
						if( OnExceptionCall( e, tentative ) )
							tentative++;
						else
							throw;
					}
				}
			}
			finally
			{
				// This runs once per call, after success or after the final rethrow, but never
				// between attempts.
				AfterCall("ChargerFichierAide");				
			}
		}

		public virtual RetourChargerFichierV1 ChargerFichierPreTraitement(ParamChargerFichierV1 paramChargerFichierPreTraitement)
		{
			BeforeCall("ChargerFichierPreTraitement");
			try
			{
				int tentative = 0;
				while( true )
				{
					try
					{
						return InnerInterface.ChargerFichierPreTraitement(paramChargerFichierPreTraitement);
					}
					catch( Exception e )
					{
						if( OnExceptionCall( e, tentative ) )
							tentative++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerFichierPreTraitement");				
			}
		}

		/// <summary>
		/// If an import attempt fails partway and OnExceptionCall allows a retry, the same
		/// ImportFichierECRParamV1 is sent again in full.
		/// </summary>
		public virtual RetourImportFichierECRV1 ImporterFichierECR(ImportFichierECRParamV1 importFichierECRParam)
		{
			BeforeCall("ImporterFichierECR");
			try
			{
				int tentative = 0;
				while( true )
				{
					try
					{
						return InnerInterface.ImporterFichierECR(importFichierECRParam);
					}
					catch( Exception e )
					{
						if( OnExceptionCall( e, tentative ) )
							tentative++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ImporterFichierECR");				
			}
		}


	}

	
    //-----------------
    //  WCF PROXIES (Réservée à l'utilisation WCF)
    //-----------------
    public class InterfaceParametrageStreamingServiceV1_Adapter : StandardServiceStubBase<IInterfaceParametrageStreamingServiceV1>, IInterfaceParametrageStreamingServiceV1Dynamic_ForWCF
    {
        /// <summary>
        /// This is the reverse direction: StandardServiceStubBase provides an inner
        /// IInterfaceParametrageStreamingServiceV1, and these methods expose it as the
        /// Dynamic_ForWCF contract with the same retry wrapper.
        /// </summary>
        public virtual RetourChargerFichierV1 ChargerFichierAide(ParamChargerFichierV1 paramChargerFichierAide)
        {
            BeforeCall("ChargerFichierAide");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerFichierAide(paramChargerFichierAide);
                    }
                    catch (Exception e)
                    {
                        if (OnExceptionCall(e, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerFichierAide");
            }
        }

        public virtual RetourChargerFichierV1 ChargerFichierPreTraitement(ParamChargerFichierV1 paramChargerFichierPreTraitement)
        {
            BeforeCall("ChargerFichierPreTraitement");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerFichierPreTraitement(paramChargerFichierPreTraitement);
                    }
                    catch (Exception e)
                    {
                        if (OnExceptionCall(e, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerFichierPreTraitement");
            }
        }

        public virtual RetourImportFichierECRV1 ImporterFichierECR(ImportFichierECRParamV1 importFichierECRParam)
        {
            BeforeCall("ImporterFichierECR");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The loop ends only when this returns or when OnExceptionCall refuses
                        // another attempt.
                        return InnerInterface.ImporterFichierECR(importFichierECRParam);
                    }
                    catch (Exception e)
                    {
                        if (OnExceptionCall(e, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Paired by name with the BeforeCall at the start of this method.
                AfterCall("ImporterFichierECR");
            }
        }
    }
}
