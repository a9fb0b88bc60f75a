/*
 * Implements IDossierEntrepriseService by forwarding each of its five operations to InnerInterface
 * of ServiceProxyBase<IDossierEntrepriseServiceDynamic_ForWCF>. Every method follows the same
 * order: BeforeCall with the operation name, attempts inside an open-ended loop that
 * OnExceptionCall may restart, and AfterCall in a finally block. Results, including the out
 * BusinessResult of EnregistrerDossierEntp, are passed back exactly as the inner call gives them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;
 


	public class DossierEntrepriseServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDossierEntrepriseServiceDynamic_ForWCF>, IDossierEntrepriseService, IServiceBase
	{
		#region Constructeurs

		//; Public :

		public DossierEntrepriseServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }


		#endregion

		#region Methodes

		// Public Instance :

		public virtual DossierEntreprise EnregistrerDossierEntp(DossierEntreprise dossierEntp, out BusinessResult businessResult)
		{
			this.BeforeCall("EnregistrerDossierEntp");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						// The out parameter is passed straight through, so the inner call assigns
						// it. After a retry, the value the caller gets on a normal return comes
						// from the attempt that succeeded.
						return this.InnerInterface.EnregistrerDossierEntp(dossierEntp, out businessResult);
					}
					catch (Exception error)
					{
						// A true answer restarts the attempt, sending the same dossierEntp again;
						// false rethrows the original exception unchanged.
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerDossierEntp");
			}
		}

		public virtual BusinessResult<Nullable<Guid>> ObtenirAccountingFileId(Guid dossierId)
		{
			this.BeforeCall("ObtenirAccountingFileId");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						// The wrapped Nullable<Guid> lets the result carry no identifier, so
						// callers must be ready for a null Guid.
						return this.InnerInterface.ObtenirAccountingFileId(dossierId);
					}
					catch (Exception error)
					{
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirAccountingFileId");
			}
		}

		public virtual BusinessResult<Nullable<Guid>> ObtenirDossierId(Guid accountingFileId)
		{
			this.BeforeCall("ObtenirDossierId");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						return this.InnerInterface.ObtenirDossierId(accountingFileId);
					}
					catch (Exception error)
					{
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirDossierId");
			}
		}

		public virtual BusinessResult AjouterAccountingFileId(Guid dossierId, Guid accountingId)
		{
			this.BeforeCall("AjouterAccountingFileId");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						// A retry sends the same dossierId and accountingId pair again, so the
						// inner operation can be reached more than once for one call.
						return this.InnerInterface.AjouterAccountingFileId(dossierId, accountingId);
					}
					catch (Exception error)
					{
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("AjouterAccountingFileId");
			}
		}

		public virtual BusinessResult<String> ObtenirRepCpta(Guid dossierId)
		{
			this.BeforeCall("ObtenirRepCpta");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						return this.InnerInterface.ObtenirRepCpta(dossierId);
					}
					catch (Exception error)
					{
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirRepCpta");
			}
		}

		#endregion Methodes
	}
}
