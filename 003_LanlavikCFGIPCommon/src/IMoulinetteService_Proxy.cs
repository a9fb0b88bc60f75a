/*
 * Client-side stub that turns each IMoulinetteService operation into a CallMethod call on the
 * single-channel proxy base. It names the operation by string and wraps every argument in a
 * SingleChannelCallParameter with its declared type and a None or Out modifier. Every method
 * follows the same sequence: BeforeCall, then a retry loop around the remote call, then AfterCall
 * from a finally block. On failure, OnExceptionCall receives the count of earlier failed tries,
 * and its answer alone decides whether the loop repeats or the exception propagates. Out results
 * are read back from the parameter object after CallMethod returns; direct results come from
 * CallMethod's return value.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik;


namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Implements IMoulinetteService so it can stand wherever that interface is expected, while the
	/// remote dispatch and the call hooks live in SingleChannelProxyBase.
	/// </summary>
	public class IMoulinetteService_Proxy : SingleChannelProxyBase, Lanlavik.CFGIP.Common.IMoulinetteService
	{
		#region constructors (for separate serviceprovider mode)
		
		/// <summary>
		/// Caller, service provider and client context are handed to the base constructor
		/// unchanged; nothing is checked or stored here.
		/// </summary>
		public IMoulinetteService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}


		#endregion
		
		#region service methods

		/// <summary>
		/// ExecuteMoulinetteSansPostTraitement([String](nomBaseLogique), [Application](application), [Version](version), [Boolean](desactiveContraintes), out [BusinessResult](businessResult), [Boolean](chaineDeConnexionDejaExistante))
		/// </summary>
		public virtual void ExecuteMoulinetteSansPostTraitement(string nomBaseLogique, Application application, System.Version version, bool desactiveContraintes, out Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante) 
		{
			// Runs once per public call and sits outside the try, so if it throws, neither the
			// remote call nor AfterCall happens.
			BeforeCall("ExecuteMoulinetteSansPostTraitement");

			try
			{
				// Counts failed attempts, and the first failure is reported as 0. Example: fail,
				// fail, succeed gives OnExceptionCall(ex, 0) and OnExceptionCall(ex, 1), both
				// true, then the third attempt returns with tries at 2.
				int tries = 0;
				// The loop has no bound of its own; it ends only by a successful return or by
				// OnExceptionCall returning false.
				while (true) 
				{
					try 
					{
						// An out argument must be definitely assigned before it can be read into
						// the parameter object below, so it gets its default first on every
						// attempt.
						businessResult = default(Lanlavik.Data.BusinessResult);
							var nomBaseLogiqueParam = new SingleChannelCallParameter(nomBaseLogique, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							var applicationParam = new SingleChannelCallParameter(application, typeof(Application), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							var versionParam = new SingleChannelCallParameter(version, typeof(System.Version), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							var desactiveContraintesParam = new SingleChannelCallParameter(desactiveContraintes, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							// Marked Out, and the value passed in is only the default; the real
							// result is read from Value once CallMethod has returned.
							var businessResultParam = new SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
							var chaineDeConnexionDejaExistanteParam = new SingleChannelCallParameter(chaineDeConnexionDejaExistante, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							// Arguments go in the interface's declared order. The operation name
							// is a plain string that the compiler does not check against
							// IMoulinetteService, so it must be kept in step by hand.
							CallMethod(typeof(IMoulinetteService), "ExecuteMoulinetteSansPostTraitement", nomBaseLogiqueParam, applicationParam, versionParam, desactiveContraintesParam, businessResultParam, chaineDeConnexionDejaExistanteParam);
							// Reached only when CallMethod did not throw, so a failed attempt
							// never overwrites the out argument with a partial value.
							businessResult = (Lanlavik.Data.BusinessResult)businessResultParam.Value;
							return;	
						}
					catch (System.Exception callException) 
					{
						// Receives the exception and the number of earlier failed tries; true
						// means run the whole attempt again, rebuilding every parameter.
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
						} 
						else 
						{
							// A bare throw rethrows the original exception with its stack trace
							// intact.
							throw;
						}
					}
				}
			}
			finally
			{
				// In finally, so it runs exactly once per public call: after success, after the
				// last failure, and whatever number of retries came before.
				AfterCall("ExecuteMoulinetteSansPostTraitement");
			}		
		}
		/// <summary>
		/// ExecuteMoulinette([String](nomBaseLogique), [Application](application), [Version](version), [Boolean](desactiveContraintes), out [BusinessResult](businessResult), [Boolean](chaineDeConnexionDejaExistante))
		/// </summary>
		public virtual void ExecuteMoulinette(string nomBaseLogique, Application application, System.Version version, bool desactiveContraintes, out Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante) 
		{
			// Same parameter list and call pattern as ExecuteMoulinetteSansPostTraitement; only
			// the operation name sent to CallMethod differs.
			BeforeCall("ExecuteMoulinette");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// Reset for the same definite-assignment reason as above, before the out
						// argument is wrapped.
						businessResult = default(Lanlavik.Data.BusinessResult);
							var nomBaseLogiqueParam = new SingleChannelCallParameter(nomBaseLogique, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							var applicationParam = new SingleChannelCallParameter(application, typeof(Application), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							var versionParam = new SingleChannelCallParameter(version, typeof(System.Version), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							var desactiveContraintesParam = new SingleChannelCallParameter(desactiveContraintes, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							var businessResultParam = new SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
							var chaineDeConnexionDejaExistanteParam = new SingleChannelCallParameter(chaineDeConnexionDejaExistante, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							CallMethod(typeof(IMoulinetteService), "ExecuteMoulinette", nomBaseLogiqueParam, applicationParam, versionParam, desactiveContraintesParam, businessResultParam, chaineDeConnexionDejaExistanteParam);
							businessResult = (Lanlavik.Data.BusinessResult)businessResultParam.Value;
							return;	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("ExecuteMoulinette");
			}		
		}
		/// <summary>
		/// UpgradeBaseSQLFixedGrowth([String](nomBaseLogique), out [BusinessResult](businessResult))
		/// </summary>
		public virtual void UpgradeBaseSQLFixedGrowth(string nomBaseLogique, out Lanlavik.Data.BusinessResult businessResult) 
		{
			// Two-parameter form: one string sent as None, and one BusinessResult returned through
			// an Out parameter.
			BeforeCall("UpgradeBaseSQLFixedGrowth");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						businessResult = default(Lanlavik.Data.BusinessResult);
							var nomBaseLogiqueParam = new SingleChannelCallParameter(nomBaseLogique, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							var businessResultParam = new SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
							CallMethod(typeof(IMoulinetteService), "UpgradeBaseSQLFixedGrowth", nomBaseLogiqueParam, businessResultParam);
							businessResult = (Lanlavik.Data.BusinessResult)businessResultParam.Value;
							return;	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("UpgradeBaseSQLFixedGrowth");
			}		
		}
		/// <summary>
		/// UpgradeBaseIWMaster(out [BusinessResult](businessResult))
		/// </summary>
		public virtual void UpgradeBaseIWMaster(out Lanlavik.Data.BusinessResult businessResult) 
		{
			// Takes no inputs; the only parameter sent is the Out holder for the result.
			BeforeCall("UpgradeBaseIWMaster");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						businessResult = default(Lanlavik.Data.BusinessResult);
							var businessResultParam = new SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
							CallMethod(typeof(IMoulinetteService), "UpgradeBaseIWMaster", businessResultParam);
							businessResult = (Lanlavik.Data.BusinessResult)businessResultParam.Value;
							return;	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("UpgradeBaseIWMaster");
			}		
		}
		/// <summary>
		/// MoulinerVALDICO([String](nomRessource))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult MoulinerVALDICO(string nomRessource) 
		{
			BeforeCall("MoulinerVALDICO");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
							var nomRessourceParam = new SingleChannelCallParameter(nomRessource, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
							// The result comes back as CallMethod's return value and is cast, so
							// no Out parameter is involved.
							var returnedValue = (Lanlavik.Data.BusinessResult)CallMethod(typeof(IMoulinetteService), "MoulinerVALDICO", nomRessourceParam);
							return returnedValue;	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("MoulinerVALDICO");
			}		
		}
		/// <summary>
		/// MettreAJourResx()
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult MettreAJourResx() 
		{
			BeforeCall("MettreAJourResx");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
							// Called with only the interface type and operation name, since the
							// method takes no arguments.
							var returnedValue = (Lanlavik.Data.BusinessResult)CallMethod(typeof(IMoulinetteService), "MettreAJourResx");
							return returnedValue;	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("MettreAJourResx");
			}		
		}
		#endregion

	}
}
