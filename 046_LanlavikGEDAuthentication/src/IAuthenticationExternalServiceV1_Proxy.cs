/*
 * Client proxy that forwards three authentication operations (authenticate, change password, reset
 * password) to the InnerInterface supplied by its base class. Each method calls BeforeCall with
 * the operation name before any attempt. It calls AfterCall with the same name in a finally block,
 * so AfterCall runs whether the call returns or throws. On an exception, OnExceptionCall gets the
 * exception and the retry count and decides whether the call is repeated or the exception is
 * rethrown.
 */
using System;
namespace Lanlavik.GED.Authentication
{
	public class IAuthenticationExternalServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IAuthenticationExternalServiceV1>, IAuthenticationExternalServiceV1
	{
		/// <summary>
		/// Passes every argument unchanged to the base and keeps no state of its own.
		/// </summary>
		public IAuthenticationExternalServiceV1_Proxy(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Progiciel.ServiceModel.ExternalContextV1> Authenticate(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, AuthenticationInfo info)
		{
			Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Progiciel.ServiceModel.ExternalContextV1> __result;
			this.BeforeCall("Authenticate");
			try
			{
				// Counts retries already made. If OnExceptionCall returns true for 0 and 1 and
				// then false, the service is called three times and the third exception
				// propagates.
				int __retry = 0;
				while (true)
				{
					try
					{
						__result = this.InnerInterface.Authenticate(context, info);
						break;
					}
					catch (System.Exception __ex)
					{
						if (this.OnExceptionCall(__ex, __retry))
						{
							__retry++;
							continue;
						}
						// Bare throw rethrows the same exception object and keeps its original
						// stack trace.
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("Authenticate");
			}
			// The loop exits only through break after __result is assigned; every other exit is a
			// throw.
			return __result;
		}
		public virtual Lanlavik.Data.SimpleBusinessResultV2 ChangePassword(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, string oldPassword, string newPassword)
		{
			Lanlavik.Data.SimpleBusinessResultV2 __result;
			this.BeforeCall("ChangePassword");
			try
			{
				int __retry = 0;
				while (true)
				{
					try
					{
						__result = this.InnerInterface.ChangePassword(context, oldPassword, newPassword);
						break;
					}
					catch (System.Exception __ex)
					{
						// Same retry loop as Authenticate.
						if (this.OnExceptionCall(__ex, __retry))
						{
							__retry++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChangePassword");
			}
			return __result;
		}
		public virtual Lanlavik.Data.SimpleBusinessResultV2 ResetPassword(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, string userLogin, string newPassword)
		{
			Lanlavik.Data.SimpleBusinessResultV2 __result;
			this.BeforeCall("ResetPassword");
			try
			{
				int __retry = 0;
				while (true)
				{
					try
					{
						__result = this.InnerInterface.ResetPassword(context, userLogin, newPassword);
						break;
					}
					catch (System.Exception __ex)
					{
						if (this.OnExceptionCall(__ex, __retry))
						{
							__retry++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// AfterCall receives the same name as BeforeCall, so the two calls pair up.
				this.AfterCall("ResetPassword");
			}
			return __result;
		}
	}
}
