namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("InterfacesGen", "15.0.0.0")]
	[System.SerializableAttribute()]
	public class WebTransfertPrefServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefService
	{
		public WebTransfertPrefServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefWebTransf>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefWebTransf>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, System.Nullable<System.Int32> idMasque)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefWebTransf> ChargerSynthesePreferenceValeur(System.String idConcept)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefWebTransf> ChargerSynthesePreferenceValeur(System.String idConcept, System.Nullable<System.Int32> idMasque)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefWebTransf> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefWebTransf> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, System.Nullable<System.Int32> idMasque)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		
		public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefWebTransf entite)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("EnregistrerPreferenceValeur");
			}
		}
		
		public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, System.Nullable<System.Int32> idMasque, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefWebTransf entite)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("EnregistrerPreferenceValeur");
			}
		}
		
		public virtual global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(System.String idConcept, System.Nullable<System.Int32> idMasque)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("ObtenirContexte");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.ObtenirContexte(idConcept, idMasque);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("ObtenirContexte");
			}
		}
		
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.PrefWebTranfert>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerListePreferenceCompta");
			try
			{
				int i = 0;
				while (true)
				{
					try
					{
						return ((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerListePreferenceCompta(idCategorie);
					}
					catch (global::System.Exception exc)
					{
						if (((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).OnExceptionCall(exc, i))
						{
							i = (i + 1);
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
				((global::Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.IWebTransfertPrefServiceDynamic_ForWCF>)(this)).AfterCall("ChargerListePreferenceCompta");
			}
		}
	}
}
