/*
 * Client proxy for IHistoSynchroFichierPlateformeService that works through a SingleChannelCaller
 * instead of a typed channel. Each method packs its argument into a SingleChannelCallParameter,
 * names the target operation by string, and casts the object that CallMethod returns to the
 * interface's result type. The wrapping with BeforeCall, a retry loop and AfterCall matches the
 * adapters, so OnExceptionCall alone decides whether a failed call is sent again.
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
	public class IHistoSynchroFichierPlateformeService_Proxy : SingleChannelProxyBase, IHistoSynchroFichierPlateformeService, IServiceBase
	{
		#region Constructeurs - Destructeur

		public IHistoSynchroFichierPlateformeService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{

		}

		#endregion

		#region Méthodes publiques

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
						// The parameter is built inside the loop, so each attempt sends a newly
						// built parameter object, with Fichier given explicitly as its declared
						// type.
						SingleChannelCallParameter fichierParameter = new SingleChannelCallParameter(fichier, typeof(Fichier), SingleChannelCallParameterModifier.None);

						// The string names the operation on IHistoSynchroFichierPlateformeService.
						// If the returned object is not a BusinessResult, the cast throws
						// InvalidCastException inside the try, and that exception goes through the
						// same OnExceptionCall retry decision.
						return (BusinessResult)CallMethod(typeof(IHistoSynchroFichierPlateformeService), "EnregistrerFichierRecu", new SingleChannelCallParameter[] { fichierParameter });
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
						SingleChannelCallParameter fichierParameter = new SingleChannelCallParameter(fichier, typeof(Fichier), SingleChannelCallParameterModifier.None);

						// Works like the call above, except the cast is to BusinessResult<bool>,
						// so a result of any other type also enters the retry catch.
						return (BusinessResult<bool>)CallMethod(typeof(IHistoSynchroFichierPlateformeService), "ExisteFichierRecu", new SingleChannelCallParameter[] { fichierParameter });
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
