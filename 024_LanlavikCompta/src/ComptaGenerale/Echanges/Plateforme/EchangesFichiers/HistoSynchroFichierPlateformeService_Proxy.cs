/*
 * Bridges IHistoSynchroFichierPlateformeService and its _ForWCF contract in both directions. The
 * first adapter exposes the plain interface on top of a ServiceProxyBase of the _ForWCF contract.
 * The second exposes the _ForWCF contract on top of a StandardServiceStubBase of the plain
 * interface. Every method passes its Fichier unchanged to InnerInterface between a BeforeCall and
 * an AfterCall that carry the method name, and it repeats a failed call while OnExceptionCall
 * returns true.
 */
#region Utilisation

using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
	/// <summary>
	/// Client-side half. The constructor passes the endpoint configuration name, the WCF config
	/// file, the client context and the service provider straight to ServiceProxyBase, and the
	/// methods use the inherited InnerInterface typed as the _ForWCF contract.
	/// </summary>
	public class HistoSynchroFichierPlateformeServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IHistoSynchroFichierPlateformeServiceDynamic_ForWCF>, IHistoSynchroFichierPlateformeService, IServiceBase
	{

		#region Constructeurs - Destructeur

		public HistoSynchroFichierPlateformeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{

		}

		#endregion

		#region Méthodes Publiques

		public virtual BusinessResult EnregistrerFichierRecu(Fichier fichier)
		{
			BeforeCall("EnregistrerFichierRecu");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerFichierRecu(fichier);
					}
					catch (Exception callFailed)
					{
						// retryCount is 0 at the first failure. If OnExceptionCall(e, 0) returns
						// true, the call runs again, and a second failure is passed with 1. A
						// false return rethrows the caught exception with its stack through
						// throw;. This code sets no limit of its own, so OnExceptionCall alone
						// decides how many attempts happen.
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Because it sits in finally, AfterCall runs once per method call, after either
				// the success or the final rethrow, and not once per attempt.
				AfterCall("EnregistrerFichierRecu");
			}
		}

		public virtual BusinessResult<bool> ExisteFichierRecu(Fichier fichier)
		{
			BeforeCall("ExisteFichierRecu");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ExisteFichierRecu(fichier);
					}
					catch (Exception callFailed)
					{
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ExisteFichierRecu");
			}
		}

		#endregion

	}

	/// <summary>
	/// Service-side half. It takes calls that arrive on the _ForWCF contract and hands them to the
	/// IHistoSynchroFichierPlateformeService held as InnerInterface, using the same hook-and-retry
	/// pattern.
	/// </summary>
	public class HistoSynchroFichierPlateformeService_Adapter : StandardServiceStubBase<IHistoSynchroFichierPlateformeService>, IHistoSynchroFichierPlateformeServiceDynamic_ForWCF
	{

		#region Méthodes Publiques

		public virtual BusinessResult EnregistrerFichierRecu(Fichier fichier)
		{
			BeforeCall("EnregistrerFichierRecu");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerFichierRecu(fichier);
					}
					catch (Exception callFailed)
					{
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerFichierRecu");
			}
		}

		public virtual BusinessResult<bool> ExisteFichierRecu(Fichier fichier)
		{
			BeforeCall("ExisteFichierRecu");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ExisteFichierRecu(fichier);
					}
					catch (Exception callFailed)
					{
						if (OnExceptionCall(callFailed, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ExisteFichierRecu");
			}
		}

		#endregion

	}
}
