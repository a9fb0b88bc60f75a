using System;
using System.Threading.Tasks;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.CFGIP.General.Contracts
{
	[ServiceProxy]
	[System.CodeDom.Compiler.GeneratedCode("Smart", "19.25.1.0")]
	public class CustomerDataServiceV1Dynamic_ForWCF_Adapter : ServiceProxyBase<ICustomerDataServiceV1Dynamic_ForWCF>, ICustomerDataServiceV1
	{
		 public CustomerDataServiceV1Dynamic_ForWCF_Adapter (string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		 {
		 }
		
		public virtual Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1 GetTiersMainteneurs(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request)
		{
			base.BeforeCall("GetTiersMainteneurs");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTiersMainteneurs(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTiersMainteneurs");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1> GetTiersMainteneursAsync(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request)
		{
			base.BeforeCall("GetTiersMainteneursAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTiersMainteneursAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTiersMainteneursAsync");
			}
		}
		
		public virtual Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1 GetTokenGS1FranceForGC(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request)
		{
			base.BeforeCall("GetTokenGS1FranceForGC");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTokenGS1FranceForGC(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTokenGS1FranceForGC");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1> GetTokenGS1FranceForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request)
		{
			base.BeforeCall("GetTokenGS1FranceForGCAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTokenGS1FranceForGCAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTokenGS1FranceForGCAsync");
			}
		}
		
		public virtual Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1 GetTokenPisteForGC(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request)
		{
			base.BeforeCall("GetTokenPisteForGC");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTokenPisteForGC(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTokenPisteForGC");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1> GetTokenPisteForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request)
		{
			base.BeforeCall("GetTokenPisteForGCAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTokenPisteForGCAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTokenPisteForGCAsync");
			}
		}
		
		public virtual Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1 IsKarnottAuthorizationCodeRequired(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request)
		{
			base.BeforeCall("IsKarnottAuthorizationCodeRequired");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.IsKarnottAuthorizationCodeRequired(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("IsKarnottAuthorizationCodeRequired");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1> IsKarnottAuthorizationCodeRequiredAsync(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request)
		{
			base.BeforeCall("IsKarnottAuthorizationCodeRequiredAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.IsKarnottAuthorizationCodeRequiredAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("IsKarnottAuthorizationCodeRequiredAsync");
			}
		}
		
		public virtual Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1 GetKarnottAccessToken(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request)
		{
			base.BeforeCall("GetKarnottAccessToken");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetKarnottAccessToken(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetKarnottAccessToken");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1> GetKarnottAccessTokenAsync(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request)
		{
			base.BeforeCall("GetKarnottAccessTokenAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetKarnottAccessTokenAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetKarnottAccessTokenAsync");
			}
		}
	}
	[ServiceContract(ConfigurationName="ICustomerDataServiceV1Dynamic_ForWCF")]
	[System.CodeDom.Compiler.GeneratedCode("Smart", "19.25.1.0")]
	public partial interface ICustomerDataServiceV1Dynamic_ForWCF
	{
		
		[OperationContract(Name="GetTiersMainteneurs")]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1 GetTiersMainteneurs(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request);
		
		[OperationContract(Name="GetTiersMainteneurs", AsyncPattern=true)]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1> GetTiersMainteneursAsync(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request);
		
		[OperationContract(Name="GetTokenGS1FranceForGC")]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1 GetTokenGS1FranceForGC(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request);
		
		[OperationContract(Name="GetTokenGS1FranceForGC", AsyncPattern=true)]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1> GetTokenGS1FranceForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request);
		
		[OperationContract(Name="GetTokenPisteForGC")]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1 GetTokenPisteForGC(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request);
		
		[OperationContract(Name="GetTokenPisteForGC", AsyncPattern=true)]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1> GetTokenPisteForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request);
		
		[OperationContract(Name="IsKarnottAuthorizationCodeRequired")]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1 IsKarnottAuthorizationCodeRequired(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request);
		
		[OperationContract(Name="IsKarnottAuthorizationCodeRequired", AsyncPattern=true)]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1> IsKarnottAuthorizationCodeRequiredAsync(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request);
		
		[OperationContract(Name="GetKarnottAccessToken")]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1 GetKarnottAccessToken(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request);
		
		[OperationContract(Name="GetKarnottAccessToken", AsyncPattern=true)]
		[FaultContractAttribute(typeof(Lanlavik.ServiceModel.Runtime.ServiceError), Name="ServiceErrorFault")]
		System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1> GetKarnottAccessTokenAsync(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request);
	}
	
	[System.CodeDom.Compiler.GeneratedCode("Smart", "19.25.1.0")]
	[Lanlavik.ServiceModel.Runtime.Proxies.DataContractProxy]
	public class CustomerDataServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ICustomerDataServiceV1>, ICustomerDataServiceV1Dynamic_ForWCF
	{
		
		public virtual Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1 GetTiersMainteneurs(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request)
		{
			base.BeforeCall("GetTiersMainteneurs");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTiersMainteneurs(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTiersMainteneurs");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursResponseV1> GetTiersMainteneursAsync(Lanlavik.CFGIP.General.Tiers.GetTiersMainteneursRequestV1 request)
		{
			base.BeforeCall("GetTiersMainteneursAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTiersMainteneursAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTiersMainteneursAsync");
			}
		}
		
		public virtual Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1 GetTokenGS1FranceForGC(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request)
		{
			base.BeforeCall("GetTokenGS1FranceForGC");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTokenGS1FranceForGC(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTokenGS1FranceForGC");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCResponseV1> GetTokenGS1FranceForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenGS1FranceForGCRequestV1 request)
		{
			base.BeforeCall("GetTokenGS1FranceForGCAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTokenGS1FranceForGCAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTokenGS1FranceForGCAsync");
			}
		}
		
		public virtual Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1 GetTokenPisteForGC(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request)
		{
			base.BeforeCall("GetTokenPisteForGC");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTokenPisteForGC(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTokenPisteForGC");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCResponseV1> GetTokenPisteForGCAsync(Lanlavik.CFGIP.General.Tiers.GetTokenPisteForGCRequestV1 request)
		{
			base.BeforeCall("GetTokenPisteForGCAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetTokenPisteForGCAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetTokenPisteForGCAsync");
			}
		}
		
		public virtual Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1 IsKarnottAuthorizationCodeRequired(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request)
		{
			base.BeforeCall("IsKarnottAuthorizationCodeRequired");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.IsKarnottAuthorizationCodeRequired(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("IsKarnottAuthorizationCodeRequired");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredResponseV1> IsKarnottAuthorizationCodeRequiredAsync(Lanlavik.CFGIP.General.Tiers.IsKarnottAuthorizationCodeRequiredRequestV1 request)
		{
			base.BeforeCall("IsKarnottAuthorizationCodeRequiredAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.IsKarnottAuthorizationCodeRequiredAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("IsKarnottAuthorizationCodeRequiredAsync");
			}
		}
		
		public virtual Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1 GetKarnottAccessToken(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request)
		{
			base.BeforeCall("GetKarnottAccessToken");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetKarnottAccessToken(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetKarnottAccessToken");
			}
		}
		
		public virtual System.Threading.Tasks.Task<Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenResponseV1> GetKarnottAccessTokenAsync(Lanlavik.CFGIP.General.Tiers.GetKarnottAccessTokenRequestV1 request)
		{
			base.BeforeCall("GetKarnottAccessTokenAsync");
			int currentTry = 0;
			try
			{
				while(true)
				{
					try 
					{
						return base.InnerInterface.GetKarnottAccessTokenAsync(request);
					}
					catch(System.Exception exception)
					{
						if(this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("GetKarnottAccessTokenAsync");
			}
		}
	}
}
