/*
 * Client-side and service-side wrappers for two bank statement services, where each public method
 * forwards one operation and wraps it in the same retry pattern. The ...Dynamic_ForWCF_Adapter
 * classes expose the plain service interface and pass each call to base.InnerInterface, which is
 * typed as the matching ..._ForWCF interface. The ..._Service_Adapter classes go the other way:
 * they expose the ..._ForWCF interface and pass each call to the plain service interface.
 * IReleveBancaireTamponStreamingTransfPSService_Proxy has no typed inner interface; it packs each
 * argument with its declared type into a SingleChannelCallParameter and hands them to CallMethod,
 * along with the interface type and the operation name. Every method calls BeforeCall once,
 * retries while OnExceptionCall returns true for the caught exception and the running failure
 * count, rethrows otherwise, and calls AfterCall from a finally block.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.ServiceModel.Channels;


using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel.Description;

using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
	#region ReleveBancaireTamponStreamingTransfPSServiceDynamic_ForWCF_Adapter

	/// <summary>
	/// Lets callers use the plain IReleveBancaireTamponStreamingTransfPSService contract while
	/// every operation goes unchanged to the ..._ForWCF interface held by ServiceProxyBase. The two
	/// interfaces must keep matching signatures, or the forwarding calls below stop compiling.
	/// </summary>
	public class ReleveBancaireTamponStreamingTransfPSServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IReleveBancaireTamponStreamingTransfPSServiceDynamic_ForWCF>, IReleveBancaireTamponStreamingTransfPSService, Lanlavik.ServiceModel.IServiceBase
	{
		#region constructeurs

		/// <summary>
		/// All four arguments go straight to ServiceProxyBase and the class keeps no state of its
		/// own, so only the base class reads the endpoint name and the configuration file path.
		/// </summary>
		public ReleveBancaireTamponStreamingTransfPSServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
            
		}

		#endregion
		/// <summary>
		/// Passes the five arguments to the inner interface in the same order and returns its
		/// BusinessResult as received, with no check on its content.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, System.String deviseParDefaut, System.Guid compteId, System.Boolean inclureDossierCopie)
		{
			// Runs once per public call, before the first attempt, so retries in the loop below do
			// not repeat it. Its string must match the one given to AfterCall in the finally
			// block.
			this.BeforeCall("TransfererReleveBancaireTamponParCompteBancaire");

// Counts the failed attempts of this call only. Because it is a local, each new call starts again
// at 0, and no retry decision carries over from an earlier call.
int exceptionCount = 0;
        

			try
			{
				// The loop has no exit condition of its own. It ends only when the inner call
				// returns, or when OnExceptionCall declines a retry and the exception is rethrown.
				while(true)
				{
					try
					{
						return base.InnerInterface.TransfererReleveBancaireTamponParCompteBancaire(compteBancaire, dossierId, deviseParDefaut, compteId, inclureDossierCopie);
					}
					catch (System.Exception ex)
					{
						
						// Worked case: the first attempt throws, so OnExceptionCall(ex, 0) is
						// asked. If it returns true, exceptionCount becomes 1 and the inner
						// interface is called again. If that attempt also throws and
						// OnExceptionCall(ex, 1) returns false, the second exception leaves the
						// method.
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							// The count is raised only after a retry is accepted, so the value
							// OnExceptionCall receives equals the number of earlier failures
							// within this call.
							++exceptionCount;
							 
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace, which throw ex would reset.
							throw;
						}
					}
				}

			}
			finally
			{
			// Sits in finally, so it runs once per public call, whether a result is returned or
			// the last exception escapes, and never once per attempt.
			this.AfterCall("TransfererReleveBancaireTamponParCompteBancaire");
			}
		}

		/// <summary>
		/// Same wrapper as the method above, forwarding cptReleveBancaire, dossierId and
		/// deviseParDefaut in that order.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParIdentifiant(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire cptReleveBancaire, System.Guid dossierId, System.String deviseParDefaut)
		{
			this.BeforeCall("TransfererReleveBancaireTamponParIdentifiant");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						// Every retry resends the same argument references; nothing is reset or
						// rebuilt between attempts in this class.
						return base.InnerInterface.TransfererReleveBancaireTamponParIdentifiant(cptReleveBancaire, dossierId, deviseParDefaut);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("TransfererReleveBancaireTamponParIdentifiant");
			}
		}

		/// <summary>
		/// Sends the whole dictionary in one call: each CompteBancaire key carries its own list of
		/// ReleveBancaire. The result is the non-generic BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterDicoCompteReleveBancaireTampon(System.Collections.Generic.Dictionary<Lanlavik.CFGIP.General.Tiers.CompteBancaire, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> dicoCompteReleveBancaireTampon)
		{
			this.BeforeCall("AjouterDicoCompteReleveBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						// The dictionary is passed as received. A null or empty dictionary is not
						// checked here and reaches the inner interface as it is.
						return base.InnerInterface.AjouterDicoCompteReleveBancaireTampon(dicoCompteReleveBancaireTampon);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("AjouterDicoCompteReleveBancaireTampon");
			}
		}

		/// <summary>
		/// Forwards a single CompteBancaire and returns a BusinessResult typed on CompteBancaire,
		/// using the same retry wrapper.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ChargerCompteBancaireTampon(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire)
		{
			this.BeforeCall("ChargerCompteBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.ChargerCompteBancaireTampon(compteBancaire);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("ChargerCompteBancaireTampon");
			}
		}
		
	}

	#endregion
	#region ReleveBancaireTamponStreamingTransfPSService_Adapter

	/// <summary>
	/// Works in the opposite direction to the adapter above. It implements the ..._ForWCF interface
	/// and passes each call to InnerInterface from StandardServiceStubBase, which is typed as the
	/// plain IReleveBancaireTamponStreamingTransfPSService.
	/// </summary>
	public class ReleveBancaireTamponStreamingTransfPSService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IReleveBancaireTamponStreamingTransfPSService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IReleveBancaireTamponStreamingTransfPSServiceDynamic_ForWCF
	{
		#region Appel des mthodes Web Services Client

		/// <summary>
		/// Its body matches the method of the same name in the ForWCF adapter; only the direction
		/// of the call differs. A change to the retry pattern should therefore be made in both
		/// classes to keep their behavior alike.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, System.String deviseParDefaut, System.Guid compteId, System.Boolean inclureDossierCopie)
		{
			// Here BeforeCall, OnExceptionCall and AfterCall come from StandardServiceStubBase
			// rather than ServiceProxyBase, so their effect on this side depends on that base
			// class.
			this.BeforeCall("TransfererReleveBancaireTamponParCompteBancaire");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.TransfererReleveBancaireTamponParCompteBancaire(compteBancaire, dossierId, deviseParDefaut, compteId, inclureDossierCopie);
					}
					catch (System.Exception ex)
					{
						
						// As on the other side, OnExceptionCall decides each retry: true loops
						// back to the same call with a higher count, false lets the rethrow below
						// end the method.
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("TransfererReleveBancaireTamponParCompteBancaire");
			}
		}

		/// <summary>
		/// Forwards the CptReleveBancaire reference, dossierId and deviseParDefaut in the order of
		/// the interface signature.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParIdentifiant(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire cptReleveBancaire, System.Guid dossierId, System.String deviseParDefaut)
		{
			this.BeforeCall("TransfererReleveBancaireTamponParIdentifiant");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.TransfererReleveBancaireTamponParIdentifiant(cptReleveBancaire, dossierId, deviseParDefaut);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("TransfererReleveBancaireTamponParIdentifiant");
			}
		}

		/// <summary>
		/// Forwards the dictionary of CompteBancaire to ReleveBancaire lists unchanged. Null or
		/// empty input is not checked here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterDicoCompteReleveBancaireTampon(System.Collections.Generic.Dictionary<Lanlavik.CFGIP.General.Tiers.CompteBancaire, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> dicoCompteReleveBancaireTampon)
		{
			this.BeforeCall("AjouterDicoCompteReleveBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.AjouterDicoCompteReleveBancaireTampon(dicoCompteReleveBancaireTampon);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("AjouterDicoCompteReleveBancaireTampon");
			}
		}

		/// <summary>
		/// Forwards one CompteBancaire and returns whatever typed result the inner interface gives
		/// back.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ChargerCompteBancaireTampon(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire)
		{
			this.BeforeCall("ChargerCompteBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.ChargerCompteBancaireTampon(compteBancaire);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			// Runs once whether the call returned or threw, so any work BeforeCall began for this
			// name is matched here.
			this.AfterCall("ChargerCompteBancaireTampon");
			}
		}
		#endregion
	}

	#endregion
	#region IReleveBancaireTamponStreamingTransfPSService_Proxy

	/// <summary>
	/// Implements the streaming service interface without a typed inner channel. Each method
	/// describes its call as data (interface type, operation name and parameter wrappers), hands it
	/// to CallMethod from SingleChannelProxyBase, and casts the result back to its own return type.
	/// </summary>
	public class IReleveBancaireTamponStreamingTransfPSService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IReleveBancaireTamponStreamingTransfPSService, Lanlavik.ServiceModel.IServiceBase
	{
		#region Constructeur

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="IReleveBancaireTamponStreamingTransfPSService_Proxy"/>.
		/// </summary>
		/// <param name="caller">Le n?ud permettant de gre l'appel de web service</param>
		/// <param name="serviceProvider">Un MetaServiceProvider permettant d'acder aux proprits de l'appelant</param> 
		/// <param name="clientContext">Un contexte client personnalis contenant les informations ncessaires ??l'appel du service.</param> 
		public IReleveBancaireTamponStreamingTransfPSService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext): base(caller, serviceProvider, clientContext)
		{
            
		}
		#endregion

		#region Implementation de l'interface IReleveBancaireTamponStreamingTransfPSService_Proxy
		/// <summary>
		/// Builds one SingleChannelCallParameter per argument, numbered 1 to 5 in signature order,
		/// and places them in the array in that same order.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, System.String deviseParDefaut, System.Guid compteId, System.Boolean inclureDossierCopie)
		{
			this.BeforeCall("TransfererReleveBancaireTamponParCompteBancaire");

// Local to this call, so the count passed to OnExceptionCall starts at 0 again for every new call.
int exceptionCount = 0;
			

			try
			{
				// The parameter wrappers are created inside this loop, so each retry builds fresh
				// wrappers around the same argument values.
				while(true)
				{
					try
					{
					    // Each wrapper pairs the value with its declared type. A null
					    // compteBancaire or deviseParDefaut therefore still travels with a type,
					    // which GetType on the value could not supply.
					    SingleChannelCallParameter _CallParameter1 = new SingleChannelCallParameter( compteBancaire, typeof(Lanlavik.CFGIP.General.Tiers.CompteBancaire), SingleChannelCallParameterModifier.None);
					    SingleChannelCallParameter _CallParameter2 = new SingleChannelCallParameter( dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					    SingleChannelCallParameter _CallParameter3 = new SingleChannelCallParameter( deviseParDefaut, typeof(System.String), SingleChannelCallParameterModifier.None);
					    SingleChannelCallParameter _CallParameter4 = new SingleChannelCallParameter( compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					    // All five parameters use SingleChannelCallParameterModifier.None; the
					    // signature has no ref or out parameters.
					    SingleChannelCallParameter _CallParameter5 = new SingleChannelCallParameter( inclureDossierCopie, typeof(System.Boolean), SingleChannelCallParameterModifier.None);

						// The interface comes from typeof but the operation is named by a string
						// literal, so renaming the interface method is not caught by the compiler
						// here. The cast sits inside the try, so an InvalidCastException from a
						// result of another type also goes through OnExceptionCall.
						return(Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IReleveBancaireTamponStreamingTransfPSService), "TransfererReleveBancaireTamponParCompteBancaire", new SingleChannelCallParameter[]{_CallParameter1,_CallParameter2,_CallParameter3,_CallParameter4,_CallParameter5});
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							
						}
						else
						{
							// Once OnExceptionCall returns false, the exception is rethrown
							// unchanged and the finally block below still calls AfterCall.
							throw;
						}
					}
				}

			}
			finally
			{
				this.AfterCall("TransfererReleveBancaireTamponParCompteBancaire");
			}
		}

		/// <summary>
		/// Three wrappers in signature order: cptReleveBancaire declared as CptReleveBancaire, then
		/// dossierId as Guid and deviseParDefaut as String.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParIdentifiant(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire cptReleveBancaire, System.Guid dossierId, System.String deviseParDefaut)
		{
			this.BeforeCall("TransfererReleveBancaireTamponParIdentifiant");

int exceptionCount = 0;
			

			try
			{
				while(true)
				{
					try
					{
					    SingleChannelCallParameter _CallParameter1 = new SingleChannelCallParameter( cptReleveBancaire, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire), SingleChannelCallParameterModifier.None);
					    SingleChannelCallParameter _CallParameter2 = new SingleChannelCallParameter( dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					    SingleChannelCallParameter _CallParameter3 = new SingleChannelCallParameter( deviseParDefaut, typeof(System.String), SingleChannelCallParameterModifier.None);

						// Cast to a BusinessResult of a ReleveBancaire list, the same return type
						// as TransfererReleveBancaireTamponParCompteBancaire. The string names
						// this operation and must follow any rename.
						return(Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IReleveBancaireTamponStreamingTransfPSService), "TransfererReleveBancaireTamponParIdentifiant", new SingleChannelCallParameter[]{_CallParameter1,_CallParameter2,_CallParameter3});
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							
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
				this.AfterCall("TransfererReleveBancaireTamponParIdentifiant");
			}
		}

		/// <summary>
		/// Sends a single wrapper whose declared type is the full closed generic Dictionary type
		/// given by typeof, not the runtime type of the argument.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterDicoCompteReleveBancaireTampon(System.Collections.Generic.Dictionary<Lanlavik.CFGIP.General.Tiers.CompteBancaire, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> dicoCompteReleveBancaireTampon)
		{
			this.BeforeCall("AjouterDicoCompteReleveBancaireTampon");

int exceptionCount = 0;
			

			try
			{
				while(true)
				{
					try
					{
					    SingleChannelCallParameter _CallParameter1 = new SingleChannelCallParameter( dicoCompteReleveBancaireTampon, typeof(System.Collections.Generic.Dictionary<Lanlavik.CFGIP.General.Tiers.CompteBancaire, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>>), SingleChannelCallParameterModifier.None);

						// Cast to the non-generic BusinessResult, matching the interface return
						// type of AjouterDicoCompteReleveBancaireTampon.
						return(Lanlavik.Data.BusinessResult)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IReleveBancaireTamponStreamingTransfPSService), "AjouterDicoCompteReleveBancaireTampon", new SingleChannelCallParameter[]{_CallParameter1});
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							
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
				this.AfterCall("AjouterDicoCompteReleveBancaireTampon");
			}
		}

		/// <summary>
		/// Wraps the single CompteBancaire argument and casts the result to a BusinessResult typed
		/// on CompteBancaire.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ChargerCompteBancaireTampon(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire)
		{
			this.BeforeCall("ChargerCompteBancaireTampon");

int exceptionCount = 0;
			

			try
			{
				while(true)
				{
					try
					{
					    SingleChannelCallParameter _CallParameter1 = new SingleChannelCallParameter( compteBancaire, typeof(Lanlavik.CFGIP.General.Tiers.CompteBancaire), SingleChannelCallParameterModifier.None);

						// The string literal and the cast must both follow the interface member,
						// since neither is checked against it at compile time.
						return(Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IReleveBancaireTamponStreamingTransfPSService), "ChargerCompteBancaireTampon", new SingleChannelCallParameter[]{_CallParameter1});
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							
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
				this.AfterCall("ChargerCompteBancaireTampon");
			}
		}
		#endregion
	}

	#endregion

    

	#region ReleveBancaireTamponTransfPSServiceDynamic_ForWCF_Adapter

	/// <summary>
	/// Same pattern as the streaming ForWCF adapter, but for IReleveBancaireTamponTransfPSService,
	/// whose four operations all return the non-generic BusinessResult.
	/// </summary>
	public class ReleveBancaireTamponTransfPSServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IReleveBancaireTamponTransfPSServiceDynamic_ForWCF>, IReleveBancaireTamponTransfPSService, Lanlavik.ServiceModel.IServiceBase
	{
		#region constructeurs

		/// <summary>
		/// Passes its four arguments straight to ServiceProxyBase and adds no state.
		/// </summary>
		public ReleveBancaireTamponTransfPSServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
            
		}

		#endregion
		/// <summary>
		/// Forwards the list of Guid values unchanged. An empty or null list reaches the inner
		/// interface without any check here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeReleveBancaireId)
		{
			this.BeforeCall("SupprimerListeReleveBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						// The retry loop resends the same list reference on each attempt.
						return base.InnerInterface.SupprimerListeReleveBancaireTampon(listeReleveBancaireId);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("SupprimerListeReleveBancaireTampon");
			}
		}

		/// <summary>
		/// Same wrapper as the method above, for a list of operation identifiers rather than
		/// statement identifiers.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeOperationReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeOperationReleveBancaireId)
		{
			this.BeforeCall("SupprimerListeOperationReleveBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.SupprimerListeOperationReleveBancaireTampon(listeOperationReleveBancaireId);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("SupprimerListeOperationReleveBancaireTampon");
			}
		}

		/// <summary>
		/// Forwards compteBancaire, dossierId and the MotifRejetOperationTampon value etat as
		/// given, with no range check on the enum here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat)
		{
			this.BeforeCall("ModifierMotifRejetReleveBancaireParCompteBancaire");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.ModifierMotifRejetReleveBancaireParCompteBancaire(compteBancaire, dossierId, etat);
					}
					catch (System.Exception ex)
					{
						
						// The failure count is passed to OnExceptionCall before it is raised, so
						// the first failure of this call is reported as 0.
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("ModifierMotifRejetReleveBancaireParCompteBancaire");
			}
		}

		/// <summary>
		/// Takes the OperationReleveBancaire objects themselves instead of their identifiers,
		/// together with the etat value to apply.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireTampon(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.OperationReleveBancaire> listeOperationReleveBancaire, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat)
		{
			this.BeforeCall("ModifierMotifRejetReleveBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.ModifierMotifRejetReleveBancaireTampon(listeOperationReleveBancaire, etat);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			// Called once from finally, whether the update call returned or its last exception
			// escaped.
			this.AfterCall("ModifierMotifRejetReleveBancaireTampon");
			}
		}
		
	}

	#endregion
	#region ReleveBancaireTamponTransfPSService_Adapter

	/// <summary>
	/// The reverse adapter for the non-streaming contract: it implements the ..._ForWCF interface
	/// and forwards each of the four calls to the plain IReleveBancaireTamponTransfPSService held
	/// by StandardServiceStubBase.
	/// </summary>
	public class ReleveBancaireTamponTransfPSService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IReleveBancaireTamponTransfPSService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IReleveBancaireTamponTransfPSServiceDynamic_ForWCF
	{
		#region Appel des mthodes Web Services Client

		/// <summary>
		/// Forwards the identifier list unchanged and returns the inner BusinessResult as received.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeReleveBancaireId)
		{
			this.BeforeCall("SupprimerListeReleveBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.SupprimerListeReleveBancaireTampon(listeReleveBancaireId);
					}
					catch (System.Exception ex)
					{
						
						// True from OnExceptionCall repeats the same call with the same list;
						// false ends the method through the rethrow below.
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("SupprimerListeReleveBancaireTampon");
			}
		}

		/// <summary>
		/// Same shape as the method above, for the list of operation identifiers.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeOperationReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeOperationReleveBancaireId)
		{
			this.BeforeCall("SupprimerListeOperationReleveBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.SupprimerListeOperationReleveBancaireTampon(listeOperationReleveBancaireId);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("SupprimerListeOperationReleveBancaireTampon");
			}
		}

		/// <summary>
		/// Forwards compteBancaire, dossierId and etat in signature order, with the same retry
		/// wrapper.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat)
		{
			this.BeforeCall("ModifierMotifRejetReleveBancaireParCompteBancaire");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						return base.InnerInterface.ModifierMotifRejetReleveBancaireParCompteBancaire(compteBancaire, dossierId, etat);
					}
					catch (System.Exception ex)
					{
						
						// With no retry limit in this method, the loop runs again for as long as
						// OnExceptionCall keeps returning true.
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			this.AfterCall("ModifierMotifRejetReleveBancaireParCompteBancaire");
			}
		}

		/// <summary>
		/// Forwards the OperationReleveBancaire list and the etat value. Neither is checked here
		/// before the inner call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireTampon(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.OperationReleveBancaire> listeOperationReleveBancaire, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat)
		{
			this.BeforeCall("ModifierMotifRejetReleveBancaireTampon");

int exceptionCount = 0;
        

			try
			{
				while(true)
				{
					try
					{
						// Arguments are reused unchanged on each retry; nothing is rebuilt between
						// attempts.
						return base.InnerInterface.ModifierMotifRejetReleveBancaireTampon(listeOperationReleveBancaire, etat);
					}
					catch (System.Exception ex)
					{
						
						if (this.OnExceptionCall(ex, exceptionCount))
						{
							++exceptionCount;
							 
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
			// Pairs with the BeforeCall above under the same name and runs once, after success or
			// after the final rethrow.
			this.AfterCall("ModifierMotifRejetReleveBancaireTampon");
			}
		}
		#endregion
	}

	#endregion
    
}
