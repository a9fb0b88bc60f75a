/*
 * Exposes domain, database-management and data-source resolution operations through three kinds of
 * wrapper, and every operation uses the same retry loop. The *_Proxy classes wrap each argument in
 * a SingleChannelCallParameter and dispatch by interface type and operation name through the
 * inherited CallMethod. They then cast the object it returns. The *Dynamic_ForWCF_Adapter classes
 * implement a service interface by forwarding to an inner *Dynamic_ForWCF interface, and the
 * *_Adapter classes forward in the opposite direction. In each operation BeforeCall runs once,
 * OnExceptionCall decides after every failure whether to try again, and AfterCall runs once in a
 * finally block however the call ends.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common {


	/// <summary>
	/// Implements IDataSourceResolverService by dispatching each call by name through CallMethod.
	/// The caller, service provider and client context go straight to SingleChannelProxyBase, which
	/// also supplies BeforeCall, OnExceptionCall and AfterCall.
	/// </summary>
	public class IDataSourceResolverService_Proxy
		: Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.Common.IDataSourceResolverService
	{
        #region CONSTRUCTORS
        public IDataSourceResolverService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		#endregion // CONSTRUCTORS


	#region OPERATIONS

	/// <summary>
	/// Returns the remote boolean and hands back the resolved name through dataSource. The name is
	/// read from the Out parameter object once CallMethod has returned.
	/// </summary>
	public virtual bool FindDataSource(string baseName, out string dataSource)
	{
		// BeforeCall sits outside the try, so if it throws, the finally is never entered and
		// AfterCall is not called for this operation.
		this.BeforeCall("FindDataSource");
		// Counts retries already made. The first failure is reported with 0. If the call fails
		// twice and then succeeds, OnExceptionCall sees 0 and then 1, and the third attempt
		// returns.
		int _retryCount = 0;

		try
		{
			// The loop has no bound of its own. It ends only on a return, or when OnExceptionCall
			// returns false and the exception is rethrown.
			while(true)
			{
				try
				{
                
					// C# requires the out parameter to be assigned before a normal return.
					// Resetting it at the top of each attempt also means a retry starts from null,
					// not from a value set by an earlier attempt.
					dataSource = null;
				    
					// STEP 1 : prepare parameters
				    SingleChannelCallParameter p_basename = new SingleChannelCallParameter(baseName, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The Out modifier marks this slot as filled by the call. It starts with the
					// null just assigned, and its Value is read back after CallMethod.
					SingleChannelCallParameter p_dataSource = new SingleChannelCallParameter(dataSource, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
	
					// STEP 2 : call method. 
					object innerReturnValue = CallMethod(typeof(Lanlavik.CFGIP.Common.IDataSourceResolverService), "FindDataSource", p_basename, p_dataSource);
					// Reading Value before the bool cast means dataSource is already set even if
					// the cast that follows throws. A null Value passes through the string cast as
					// null.
					dataSource = (string)p_dataSource.Value;
					// CallMethod yields object, so the result is unboxed here. The cast is inside
					// the try, so a failed cast also goes to OnExceptionCall and may start another
					// attempt.
					return (bool)innerReturnValue;
				}
				catch (Exception ex)
				{
					// The handler receives the exception and the number of retries made so far.
					// True starts a new attempt with the count raised by one. False reaches
					// throw;, which rethrows ex with its original stack trace.
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			// Runs once per public call, whether it succeeded, rethrew or retried any number of
			// times. It uses the same operation name that was given to BeforeCall.
			this.AfterCall("FindDataSource");
		}
	}
	/// <summary>
	/// Same flow as FindDataSource, with a single input parameter and no value read back. The
	/// boolean result is unboxed from CallMethod's object.
	/// </summary>
	public virtual bool FindAndDefineDataSource(string baseName)
	{
		this.BeforeCall("FindAndDefineDataSource");
		int _retryCount = 0;

		try
		{
			while(true)
			{
				try
				{
                
				    
					// STEP 1 : prepare parameters
				    SingleChannelCallParameter p_basename = new SingleChannelCallParameter(baseName, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	
					// STEP 2 : call method. 
					object innerReturnValue = CallMethod(typeof(Lanlavik.CFGIP.Common.IDataSourceResolverService), "FindAndDefineDataSource", p_basename);

					return (bool)innerReturnValue;
				}
				catch (Exception ex)
				{
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			this.AfterCall("FindAndDefineDataSource");
		}
	}
	/// <summary>
	/// With no arguments, CallMethod receives only the interface type and the operation name. The
	/// bool is unboxed from its result.
	/// </summary>
	public virtual bool IsMultiInstanceSQLServer()
	{
		this.BeforeCall("IsMultiInstanceSQLServer");
		int _retryCount = 0;

		try
		{
			while(true)
			{
				try
				{
                
				    
					// STEP 1 : prepare parameters
				    
					// STEP 2 : call method. 
					object innerReturnValue = CallMethod(typeof(Lanlavik.CFGIP.Common.IDataSourceResolverService), "IsMultiInstanceSQLServer");

					return (bool)innerReturnValue;
				}
				catch (Exception ex)
				{
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			this.AfterCall("IsMultiInstanceSQLServer");
		}
	}
	#endregion // OPERATIONS
}

	/// <summary>
	/// Implements IDomaineService on top of an IDomaineServiceDynamic_ForWCF reached through the
	/// inherited InnerInterface. Arguments and results keep their own types, so nothing is wrapped
	/// or cast.
	/// </summary>
	public class DomaineServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDomaineServiceDynamic_ForWCF>, IDomaineService
	{
		/// <summary>
		/// endpointConfigurationName and wcfFileConfig go unchanged to ServiceProxyBase, together
		/// with the client context and service provider.
		/// </summary>
		public DomaineServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		#region OPERATIONS

		/// <summary>
		/// Returns the BusinessResult&lt;bool&gt; from the inner interface as it is, after the
		/// shared retry handling.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> EstDomaineInitialise()
		{
			this.BeforeCall("EstDomaineInitialise");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<bool> innerReturnValue = this.InnerInterface.EstDomaineInitialise();

						// A return inside the inner try still passes through the outer finally, so
						// AfterCall fires after the value has been produced.
						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EstDomaineInitialise");
			}
		}
		/// <summary>
		/// estMigration is forwarded unchanged. Every retry repeats the whole inner call with the
		/// same flag.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult InitialiserDomaine(bool estMigration)
		{
			this.BeforeCall("InitialiserDomaine");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult innerReturnValue = this.InnerInterface.InitialiserDomaine(estMigration);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("InitialiserDomaine");
			}
		}
		/// <summary>
		/// Forwards cheminBaseParadox and returns the inner BusinessResult&lt;InfosDomaine&gt;
		/// unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.InfosDomaine> DonnerInformationsDomaine(String cheminBaseParadox)
		{
			this.BeforeCall("DonnerInformationsDomaine");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.InfosDomaine> innerReturnValue = this.InnerInterface.DonnerInformationsDomaine(cheminBaseParadox);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerInformationsDomaine");
			}
		}
		/// <summary>
		/// The same list instance is passed on every attempt. This code makes no copy of it and
		/// does not check it for null.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dictionary<string, string>> DonnerCustomLabelDomaine(List<ObtenirDescriptionBaseParameters> infosDomaines)
		{
			this.BeforeCall("DonnerCustomLabelDomaine");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<Dictionary<string, string>> innerReturnValue = this.InnerInterface.DonnerCustomLabelDomaine(infosDomaines);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerCustomLabelDomaine");
			}
		}
		/// <summary>
		/// Passes domaineId and dataBase in that order and returns the inner
		/// BusinessResult&lt;bool&gt; as received.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> EstLicenceDomaineCompatible(Int32 domaineId, String dataBase)
		{
			this.BeforeCall("EstLicenceDomaineCompatible");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<bool> innerReturnValue = this.InnerInterface.EstLicenceDomaineCompatible(domaineId, dataBase);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EstLicenceDomaineCompatible");
			}
		}
		/// <summary>
		/// Void operation. After a successful inner call, break leaves the while loop and control
		/// falls into the finally, so AfterCall still runs once.
		/// </summary>
		public virtual void AjouterTableExport(String nomLicence)
		{
			this.BeforeCall("AjouterTableExport");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							this.InnerInterface.AjouterTableExport(nomLicence);
						break;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("AjouterTableExport");
			}
		}
		#endregion // OPERATIONS

	}

	/// <summary>
	/// Works in the opposite direction to DomaineServiceDynamic_ForWCF_Adapter. It implements
	/// IDomaineServiceDynamic_ForWCF by forwarding to the IDomaineService that
	/// StandardServiceStubBase exposes as InnerInterface. It declares no constructor, so C# gives
	/// it a public parameterless one.
	/// </summary>
	public class DomaineService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDomaineService>, IDomaineServiceDynamic_ForWCF
	{

		#region OPERATIONS

		/// <summary>
		/// Returns the inner BusinessResult&lt;bool&gt; unchanged, wrapped in the same BeforeCall,
		/// retry and AfterCall sequence.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> EstDomaineInitialise()
		{
			this.BeforeCall("EstDomaineInitialise");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<bool> innerReturnValue = this.InnerInterface.EstDomaineInitialise();

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EstDomaineInitialise");
			}
		}
		/// <summary>
		/// Forwards estMigration and returns the non-generic BusinessResult from the inner service.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult InitialiserDomaine(bool estMigration)
		{
			this.BeforeCall("InitialiserDomaine");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult innerReturnValue = this.InnerInterface.InitialiserDomaine(estMigration);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("InitialiserDomaine");
			}
		}
		/// <summary>
		/// Forwards cheminBaseParadox unchanged. The inner BusinessResult&lt;InfosDomaine&gt; is
		/// returned without inspection.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.InfosDomaine> DonnerInformationsDomaine(String cheminBaseParadox)
		{
			this.BeforeCall("DonnerInformationsDomaine");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.InfosDomaine> innerReturnValue = this.InnerInterface.DonnerInformationsDomaine(cheminBaseParadox);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerInformationsDomaine");
			}
		}
		/// <summary>
		/// The list reference goes to the inner service as given, and the same reference is reused
		/// on any retry.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dictionary<string, string>> DonnerCustomLabelDomaine(List<ObtenirDescriptionBaseParameters> infosDomaines)
		{
			this.BeforeCall("DonnerCustomLabelDomaine");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<Dictionary<string, string>> innerReturnValue = this.InnerInterface.DonnerCustomLabelDomaine(infosDomaines);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerCustomLabelDomaine");
			}
		}
		/// <summary>
		/// Keeps the parameter order domaineId, dataBase when forwarding. The result is returned as
		/// received.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> EstLicenceDomaineCompatible(Int32 domaineId, String dataBase)
		{
			this.BeforeCall("EstLicenceDomaineCompatible");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<bool> innerReturnValue = this.InnerInterface.EstLicenceDomaineCompatible(domaineId, dataBase);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EstLicenceDomaineCompatible");
			}
		}
		/// <summary>
		/// Void operation. On success, break exits the loop, and the finally still calls AfterCall.
		/// </summary>
		public virtual void AjouterTableExport(String nomLicence)
		{
			this.BeforeCall("AjouterTableExport");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							this.InnerInterface.AjouterTableExport(nomLicence);
						break;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("AjouterTableExport");
			}
		}
		#endregion // OPERATIONS

	}

	/// <summary>
	/// Implements IDomaineService by dispatching by name, in the same way as the resolver proxy.
	/// Each operation wraps its arguments, calls CallMethod with typeof(IDomaineService) and the
	/// operation name, and casts the object it returns to the interface's result type.
	/// </summary>
	public class IDomaineService_Proxy
		: Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.Common.IDomaineService
	{
        #region CONSTRUCTORS
        public IDomaineService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		#endregion // CONSTRUCTORS


	#region OPERATIONS

	/// <summary>
	/// With no arguments, only the type and the name reach CallMethod. If the returned object is
	/// not a BusinessResult&lt;bool&gt;, the cast throws InvalidCastException inside the try, and
	/// the exception goes to OnExceptionCall.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<bool> EstDomaineInitialise()
	{
		this.BeforeCall("EstDomaineInitialise");
		int _retryCount = 0;

		try
		{
			while(true)
			{
				try
				{
                
				    
					// STEP 1 : prepare parameters
				    
					// STEP 2 : call method. 
					object innerReturnValue = CallMethod(typeof(Lanlavik.CFGIP.Common.IDomaineService), "EstDomaineInitialise");

					return (Lanlavik.Data.BusinessResult<bool>)innerReturnValue;
				}
				catch (Exception ex)
				{
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			this.AfterCall("EstDomaineInitialise");
		}
	}
	/// <summary>
	/// The bool is boxed into a parameter object with modifier None rather than Out, so nothing is
	/// read back from it. The result is cast to the non-generic BusinessResult.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult InitialiserDomaine(bool estMigration)
	{
		this.BeforeCall("InitialiserDomaine");
		int _retryCount = 0;

		try
		{
			while(true)
			{
				try
				{
                
				    
					// STEP 1 : prepare parameters
				    SingleChannelCallParameter p_estMigration = new SingleChannelCallParameter(estMigration, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	
					// STEP 2 : call method. 
					object innerReturnValue = CallMethod(typeof(Lanlavik.CFGIP.Common.IDomaineService), "InitialiserDomaine", p_estMigration);

					return (Lanlavik.Data.BusinessResult)innerReturnValue;
				}
				catch (Exception ex)
				{
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			this.AfterCall("InitialiserDomaine");
		}
	}
	/// <summary>
	/// Wraps cheminBaseParadox with its declared type string and casts the result to
	/// BusinessResult&lt;InfosDomaine&gt;.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.InfosDomaine> DonnerInformationsDomaine(string cheminBaseParadox)
	{
		this.BeforeCall("DonnerInformationsDomaine");
		int _retryCount = 0;

		try
		{
			while(true)
			{
				try
				{
                
				    
					// STEP 1 : prepare parameters
				    SingleChannelCallParameter p_cheminBaseParadox = new SingleChannelCallParameter(cheminBaseParadox, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	
					// STEP 2 : call method. 
					object innerReturnValue = CallMethod(typeof(Lanlavik.CFGIP.Common.IDomaineService), "DonnerInformationsDomaine", p_cheminBaseParadox);

					return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.InfosDomaine>)innerReturnValue;
				}
				catch (Exception ex)
				{
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			this.AfterCall("DonnerInformationsDomaine");
		}
	}
	/// <summary>
	/// The parameter type is given explicitly as
	/// typeof(List&lt;ObtenirDescriptionBaseParameters&gt;), so a null list still carries its
	/// declared type to CallMethod.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<Dictionary<string, string>> DonnerCustomLabelDomaine(List<ObtenirDescriptionBaseParameters> infosDomaines)
	{
		this.BeforeCall("DonnerCustomLabelDomaine");
		int _retryCount = 0;

		try
		{
			while(true)
			{
				try
				{
                
				    
					// STEP 1 : prepare parameters
				    SingleChannelCallParameter p_infosDomaines = new SingleChannelCallParameter(infosDomaines, typeof(List<ObtenirDescriptionBaseParameters>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	
					// STEP 2 : call method. 
					object innerReturnValue = CallMethod(typeof(Lanlavik.CFGIP.Common.IDomaineService), "DonnerCustomLabelDomaine", p_infosDomaines);

					return (Lanlavik.Data.BusinessResult<Dictionary<string, string>>)innerReturnValue;
				}
				catch (Exception ex)
				{
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			this.AfterCall("DonnerCustomLabelDomaine");
		}
	}
	/// <summary>
	/// The two parameter objects go to CallMethod in the same order as this method's own
	/// parameters, domaineId first and then dataBase.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<bool> EstLicenceDomaineCompatible(int domaineId, string dataBase)
	{
		this.BeforeCall("EstLicenceDomaineCompatible");
		int _retryCount = 0;

		try
		{
			while(true)
			{
				try
				{
                
				    
					// STEP 1 : prepare parameters
				    SingleChannelCallParameter p_domaineId = new SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
				    // The local p_databaseAlias wraps the dataBase argument with its declared type
				    // string.
				    SingleChannelCallParameter p_databaseAlias = new SingleChannelCallParameter(dataBase, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	
					// STEP 2 : call method. 
					object innerReturnValue = CallMethod(typeof(Lanlavik.CFGIP.Common.IDomaineService), "EstLicenceDomaineCompatible", p_domaineId, p_databaseAlias);

					return (Lanlavik.Data.BusinessResult<bool>)innerReturnValue;
				}
				catch (Exception ex)
				{
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			this.AfterCall("EstLicenceDomaineCompatible");
		}
	}
	/// <summary>
	/// Void operation. The object CallMethod returns is discarded, and return leaves through the
	/// finally, which calls AfterCall.
	/// </summary>
	public virtual void AjouterTableExport(string nomLicence)
	{
		this.BeforeCall("AjouterTableExport");
		int _retryCount = 0;

		try
		{
			while(true)
			{
				try
				{
                
				    
					// STEP 1 : prepare parameters
				    SingleChannelCallParameter p_nomLicence = new SingleChannelCallParameter(nomLicence, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
	
					// STEP 2 : call method. 
					CallMethod(typeof(Lanlavik.CFGIP.Common.IDomaineService), "AjouterTableExport", p_nomLicence);

					return;
				}
				catch (Exception ex)
				{
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			this.AfterCall("AjouterTableExport");
		}
	}
	#endregion // OPERATIONS
}

	/// <summary>
	/// Implements IDomaineOneWayService by forwarding its single operation to an
	/// IDomaineOneWayServiceDynamic_ForWCF through InnerInterface. Like the other ServiceProxyBase
	/// adapters, it is built from an endpoint configuration name and a configuration file.
	/// </summary>
	public class DomaineOneWayServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDomaineOneWayServiceDynamic_ForWCF>, IDomaineOneWayService
	{
		public DomaineOneWayServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		#region OPERATIONS

		/// <summary>
		/// Takes no arguments and returns nothing. Success breaks out of the loop, and each failure
		/// goes to OnExceptionCall with the current retry count.
		/// </summary>
		public virtual void InitialiserDomaine()
		{
			this.BeforeCall("InitialiserDomaine");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							this.InnerInterface.InitialiserDomaine();
						break;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("InitialiserDomaine");
			}
		}
		#endregion // OPERATIONS

	}

	/// <summary>
	/// Forwards in the opposite direction: it implements IDomaineOneWayServiceDynamic_ForWCF over
	/// an IDomaineOneWayService inner interface and declares no constructor.
	/// </summary>
	public class DomaineOneWayService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDomaineOneWayService>, IDomaineOneWayServiceDynamic_ForWCF
	{

		#region OPERATIONS

		/// <summary>
		/// Calls the inner InitialiserDomaine and, on success, breaks out of the loop. Any retry
		/// calls it again from scratch.
		/// </summary>
		public virtual void InitialiserDomaine()
		{
			this.BeforeCall("InitialiserDomaine");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							this.InnerInterface.InitialiserDomaine();
						break;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("InitialiserDomaine");
			}
		}
		#endregion // OPERATIONS

	}

	/// <summary>
	/// Dispatches IDomaineOneWayService by name, passing typeof(IDomaineOneWayService) as the
	/// interface type to CallMethod.
	/// </summary>
	public class IDomaineOneWayService_Proxy
		: Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.Common.IDomaineOneWayService
	{
        #region CONSTRUCTORS
        public IDomaineOneWayService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		#endregion // CONSTRUCTORS


	#region OPERATIONS

	/// <summary>
	/// Only the type and the operation name reach CallMethod, and nothing is read from its result.
	/// </summary>
	public virtual void InitialiserDomaine()
	{
		this.BeforeCall("InitialiserDomaine");
		int _retryCount = 0;

		try
		{
			while(true)
			{
				try
				{
                
				    
					// STEP 1 : prepare parameters
				    
					// STEP 2 : call method. 
					CallMethod(typeof(Lanlavik.CFGIP.Common.IDomaineOneWayService), "InitialiserDomaine");

					return;
				}
				catch (Exception ex)
				{
					if(this.OnExceptionCall(ex, _retryCount))
					{
						_retryCount++;
						continue;
					}
					else
						throw;
				}
			}
		}
		finally
		{
			this.AfterCall("InitialiserDomaine");
		}
	}
	#endregion // OPERATIONS
}

	/// <summary>
	/// Implements IGestionBase over an IGestionBaseDynamic_ForWCF inner interface, with the same
	/// constructor arguments and retry loop as the other ServiceProxyBase adapters.
	/// </summary>
	public class GestionBaseDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IGestionBaseDynamic_ForWCF>, IGestionBase
	{
		public GestionBaseDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		#region OPERATIONS

		/// <summary>
		/// Returns the inner string unchanged, including null, after BeforeCall and any retries.
		/// </summary>
		public virtual String TestConnection()
		{
			this.BeforeCall("TestConnection");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							String innerReturnValue = this.InnerInterface.TestConnection();

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("TestConnection");
			}
		}
		/// <summary>
		/// Forwards libelleBase and then nomLogiqueBaseCourante in that order. The
		/// BusinessResult&lt;String&gt; comes back untouched.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<String> VerifieEtGenereLibelleBase(String libelleBase, String nomLogiqueBaseCourante)
		{
			this.BeforeCall("VerifieEtGenereLibelleBase");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<String> innerReturnValue = this.InnerInterface.VerifieEtGenereLibelleBase(libelleBase, nomLogiqueBaseCourante);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifieEtGenereLibelleBase");
			}
		}
		/// <summary>
		/// Has no arguments and returns the inner non-generic BusinessResult as received.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ClearAllCacheConnectionStrings()
		{
			this.BeforeCall("ClearAllCacheConnectionStrings");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult innerReturnValue = this.InnerInterface.ClearAllCacheConnectionStrings();

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ClearAllCacheConnectionStrings");
			}
		}
		#endregion // OPERATIONS

	}

	/// <summary>
	/// Forwards in the opposite direction for IGestionBase: it implements
	/// IGestionBaseDynamic_ForWCF by calling the IGestionBase that StandardServiceStubBase exposes
	/// as InnerInterface. It declares no constructor.
	/// </summary>
	public class GestionBase_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IGestionBase>, IGestionBaseDynamic_ForWCF
	{

		#region OPERATIONS

		/// <summary>
		/// Returns the inner string unchanged. A failure is offered to OnExceptionCall before it is
		/// rethrown.
		/// </summary>
		public virtual String TestConnection()
		{
			this.BeforeCall("TestConnection");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							String innerReturnValue = this.InnerInterface.TestConnection();

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("TestConnection");
			}
		}
		/// <summary>
		/// Passes both strings through in their declared order and returns the inner result
		/// unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<String> VerifieEtGenereLibelleBase(String libelleBase, String nomLogiqueBaseCourante)
		{
			this.BeforeCall("VerifieEtGenereLibelleBase");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult<String> innerReturnValue = this.InnerInterface.VerifieEtGenereLibelleBase(libelleBase, nomLogiqueBaseCourante);

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifieEtGenereLibelleBase");
			}
		}
		/// <summary>
		/// Returns the inner BusinessResult. AfterCall runs in the finally once the value is
		/// produced or the last exception is rethrown.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ClearAllCacheConnectionStrings()
		{
			this.BeforeCall("ClearAllCacheConnectionStrings");
			int _retryCount = 0;

			try
			{
				while(true)
				{
					try
					{
						// Call WCF service with parameters.
							Lanlavik.Data.BusinessResult innerReturnValue = this.InnerInterface.ClearAllCacheConnectionStrings();

						return innerReturnValue;
					}
					catch (Exception ex)
					{
						if(this.OnExceptionCall(ex, _retryCount))
						{
							_retryCount++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ClearAllCacheConnectionStrings");
			}
		}
		#endregion // OPERATIONS

	}
}
