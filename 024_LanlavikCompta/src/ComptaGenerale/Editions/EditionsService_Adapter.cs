/*
 * Implements IEditionsServiceDynamic_ForWCF on a stub base typed on IEditionsService and forwards
 * each call to InnerInterface with the same arguments. Each call is wrapped in BeforeCall and
 * AfterCall with its method name, and it is retried while OnExceptionCall returns true.
 */
using System;
using System.Runtime.CompilerServices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.Editions
{
public class EditionsService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IEditionsService>, IEditionsServiceDynamic_ForWCF
{
	#region IEditionsServiceDynamic_ForWCF Membres
	
	public virtual Lanlavik.Data.BusinessResult  SupprimerTablesTemporaires(System.Guid  dossierId, System.Guid  editionId)
	{
		this.BeforeCall("SupprimerTablesTemporaires");
		int _nbTries = 0;
		Lanlavik.Data.BusinessResult _returnedValue;
		try
		{
			// _returnedValue is only assigned just before break, and break is the only normal way
			// out of the loop, so the return after finally compiles.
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

	public virtual Lanlavik.Data.BusinessResult<List<InfoLogTableBranche>>  ChargerListeInfoLogTableBranche(System.Nullable<System.Guid>  dossierId, bool  depuisDomaine)
	{
		// AfterCall sits in finally, so it runs after a success and after a rethrown failure
		// alike.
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
