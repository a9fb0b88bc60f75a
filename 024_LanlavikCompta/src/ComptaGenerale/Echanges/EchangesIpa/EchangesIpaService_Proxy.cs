/*
 * Wraps the three IPA exchange operations, ExporterIpa, ImporterIpa and CopierEtImporterIPA, in
 * the same three layers and the same hook-and-retry pattern. One layer is an adapter implementing
 * IEchangesIpaService over a dynamic WCF contract channel. Another is a stub exposing that
 * contract over an IEchangesIpaService instance. The last is a proxy dispatching through
 * CallMethod by interface type and method name. Export and import take the same
 * ContexteEchangeBasique generic with its two provider arguments swapped. CopierEtImporterIPA
 * takes one IPADataTransfert and returns an IPADataTransfertResponse rather than a BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa
{
	using System;
	using System.ServiceModel;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using Lanlavik.Data;
	using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

	/// <summary>
	/// Adaptateur de IEchangesIpaService_Proxy pour l'interface dynamique du service
	/// </summary>
	public class EchangesIpaServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEchangesIpaServiceDynamic_ForWCF>, IEchangesIpaService
	{
	/// <summary>
	/// Constructeur.
	/// </summary>
	/// <param name="endpointConfigurationName">Nom du endpoint.</param>
	/// <param name="wcfFileConfig">Optionnel : chemin du fichier de configuration WCF.</param>
	/// <param name="context">Contexte d'appel.</param>
	/// <param name="serviceProvider">Fournisseur de service permettant d'accéder aux proxies d'autres services.</param>
	public EchangesIpaServiceDynamic_ForWCF_Adapter(
			string endpointConfigurationName,
			string wcfFileConfig,
			ClientContextBase context,
			ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#region IEchangesIpaService

		/// <summary>
		/// The context's provider arguments run SQL then file. ImporterIpa takes them file then
		/// SQL, so the two contexts are distinct types and neither can be passed to the other
		/// method.
		/// </summary>
		public virtual BusinessResult<ParametreRetourEchangeBasique> ExporterIpa(ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeIpa> contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("ExporterIpa");
			try
			{
				// The loop has no exit besides a return or a rethrow. The retry count therefore
				// depends only on what OnExceptionCall returns for each attempt number (0, 1, 2
				// and so on).
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						var retVal = this.InnerInterface.ExporterIpa(contexte, identifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						// Once OnExceptionCall returns false, the exception of that last attempt
						// is rethrown as is. Exceptions from earlier attempts are not kept.
						throw;
					}
				}
			}
			finally
			{
				// AfterCall is paired with the single BeforeCall above. With three failed
				// attempts, for example, BeforeCall and AfterCall still run once each.
				this.AfterCall("ExporterIpa");
			}
		}

		/// <summary>
		/// Same retry shape as ExporterIpa, but the context's first provider argument is the file
		/// one and the second the SQL one.
		/// </summary>
		public virtual BusinessResult<ParametreRetourEchangeBasique> ImporterIpa(ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa> contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("ImporterIpa");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						var retVal = this.InnerInterface.ImporterIpa(contexte, identifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ImporterIpa");
			}
		}

		/// <summary>
		/// Takes a single argument with no identifiantTraitement, yet uses the same hooks and retry
		/// loop as the other two operations.
		/// </summary>
		public virtual IPADataTransfertResponse CopierEtImporterIPA(IPADataTransfert iPADataTransfert)
		{
			this.BeforeCall("CopierEtImporterIPA");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						var retVal = this.InnerInterface.CopierEtImporterIPA(iPADataTransfert);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("CopierEtImporterIPA");
			}
		}
		#endregion
	}
	/// <summary>
	/// Adaptateur de Service WCF contractuel.
	/// </summary>
	public class EchangesIpaService_Adapter : StandardServiceStubBase<IEchangesIpaService>, IEchangesIpaServiceDynamic_ForWCF
	{
		#region IEchangesIpaService

		public virtual BusinessResult<ParametreRetourEchangeBasique> ExporterIpa(ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeIpa> contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("ExporterIpa");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						// In this stub, InnerInterface is typed by IEchangesIpaService, so the
						// retries surround the call into that object, not a remote channel.
						var retVal = this.InnerInterface.ExporterIpa(contexte, identifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ExporterIpa");
			}
		}

		public virtual BusinessResult<ParametreRetourEchangeBasique> ImporterIpa(ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa> contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("ImporterIpa");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						var retVal = this.InnerInterface.ImporterIpa(contexte, identifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ImporterIpa");
			}
		}

		public virtual IPADataTransfertResponse CopierEtImporterIPA(IPADataTransfert iPADataTransfert)
		{
			this.BeforeCall("CopierEtImporterIPA");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						var retVal = this.InnerInterface.CopierEtImporterIPA(iPADataTransfert);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("CopierEtImporterIPA");
			}
		}
		#endregion
	}
	/// <summary>
	/// Proxy de IEchangesIpaService_Proxy pour appeler le service WCF, sans passer par la couche serviceManager.
	/// </summary>
	public class IEchangesIpaService_Proxy : SingleChannelProxyBase, IEchangesIpaService
	{
		/// <summary>
		/// Forwards the caller, service provider and client context to SingleChannelProxyBase and
		/// adds no state.
		/// </summary>
		public IEchangesIpaService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

		#region IEchangesIpaService

		public virtual BusinessResult<ParametreRetourEchangeBasique> ExporterIpa(ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeIpa> contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("ExporterIpa");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						// The descriptor spells out the full generic type with the same argument
						// order as the method signature, SQL provider then file provider. A
						// different order would describe a different type.
						var inContexte = new SingleChannelCallParameter(contexte, typeof(ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeIpa>), SingleChannelCallParameterModifier.In);
						var inIdentifiantTraitement = new SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), SingleChannelCallParameterModifier.In);
						// The method is named by a string rather than checked by the compiler. The
						// cast to BusinessResult<ParametreRetourEchangeBasique> happens inside the
						// try, so a mismatched result reaches OnExceptionCall as an
						// InvalidCastException.
						var retVal = (BusinessResult<ParametreRetourEchangeBasique>)this.CallMethod(typeof(IEchangesIpaService), "ExporterIpa", inContexte, inIdentifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ExporterIpa");
			}
		}

		public virtual BusinessResult<ParametreRetourEchangeBasique> ImporterIpa(ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa> contexte, System.Guid identifiantTraitement)
		{
			this.BeforeCall("ImporterIpa");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						// This descriptor follows ImporterIpa's file-then-SQL argument order,
						// unlike the one in ExporterIpa.
						var inContexte = new SingleChannelCallParameter(contexte, typeof(ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa>), SingleChannelCallParameterModifier.In);
						var inIdentifiantTraitement = new SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), SingleChannelCallParameterModifier.In);
						var retVal = (BusinessResult<ParametreRetourEchangeBasique>)this.CallMethod(typeof(IEchangesIpaService), "ImporterIpa", inContexte, inIdentifiantTraitement);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ImporterIpa");
			}
		}

		public virtual IPADataTransfertResponse CopierEtImporterIPA(IPADataTransfert iPADataTransfert)
		{
			this.BeforeCall("CopierEtImporterIPA");
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						// Only one descriptor is built, matching the single parameter, and it is
						// recreated on every attempt like the others.
						var inIPADataTransfert = new SingleChannelCallParameter(iPADataTransfert, typeof(IPADataTransfert), SingleChannelCallParameterModifier.In);
						// Casts to IPADataTransfertResponse; a null result passes through the cast
						// and is returned unchanged.
						var retVal = (IPADataTransfertResponse)this.CallMethod(typeof(IEchangesIpaService), "CopierEtImporterIPA", inIPADataTransfert);
						return retVal;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("CopierEtImporterIPA");
			}
		}
		#endregion
	}
}
