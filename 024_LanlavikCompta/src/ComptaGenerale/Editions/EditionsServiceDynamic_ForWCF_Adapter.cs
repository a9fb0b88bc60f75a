/*
 * Exposes IEditionsService to callers by forwarding its calls to InnerInterface, on a proxy base
 * typed on IEditionsServiceDynamic_ForWCF. BeforeCall and AfterCall bracket each call by method
 * name, and a failed call is retried while OnExceptionCall allows.
 */
using System;
using System.Runtime.CompilerServices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.Editions
{
public class EditionsServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IEditionsServiceDynamic_ForWCF>, IEditionsService, IServiceBase
{
	/// <summary>
	/// Adds no state of its own: the endpoint name, configuration file, context and service
	/// provider all go to the base constructor.
	/// </summary>
	public EditionsServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{
	}
	
	#region IEditionsService Membres
	
	public virtual Lanlavik.Data.BusinessResult  SupprimerTablesTemporaires(System.Guid  dossierId, System.Guid  editionId)
	{
		// BeforeCall runs outside the try, so if it throws, AfterCall is not called for this
		// invocation.
		this.BeforeCall("SupprimerTablesTemporaires");
		int _nbTries = 0;
		Lanlavik.Data.BusinessResult _returnedValue;
		try
		{
			// Loops until the call returns and breaks, or until OnExceptionCall returns false and
			// throw; rethrows with the original stack. The first failure passes 0, and a granted
			// retry makes the next failure pass 1.
			for (;;)
			{
				try { 
					_returnedValue = this.InnerInterface.SupprimerTablesTemporaires(dossierId, editionId);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("SupprimerTablesTemporaires"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// The nullable dossierId is passed through unchanged, null included.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<List<InfoLogTableBranche>>  ChargerListeInfoLogTableBranche(System.Nullable<System.Guid>  dossierId, bool  depuisDomaine)
	{
		this.BeforeCall("ChargerListeInfoLogTableBranche");
		int _nbTries = 0;
		Lanlavik.Data.BusinessResult<List<InfoLogTableBranche>> _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_returnedValue = this.InnerInterface.ChargerListeInfoLogTableBranche(dossierId, depuisDomaine);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("ChargerListeInfoLogTableBranche"); }
		
		return _returnedValue;
	}

	#endregion
}
}
