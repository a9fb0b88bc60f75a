/*
 * Wraps an IDomainsProvider and writes the name of each forwarded call to StartupTraceHelper
 * before delegating. The wrapped instance's return value and out BusinessResult pass through
 * unchanged. A few members skip the wrapped provider entirely. They answer from command-line debug
 * overrides, from ServiceApplicationConfigurationHelper, or from a service lookup. Creating the
 * decorator through its parameterized constructor turns the static IsActive flag on, and Dispose
 * turns it off. Because the flag is static, one instance's Dispose also affects every other
 * instance.
 */
using System;
using System.Collections.Generic;
using ComponentModel = Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Startup.Diagnostics;
using Lanlavik.ServiceModel;
using PD = Lanlavik.Progiciel.Domain;
using Lanlavik.Security.Cryptography;

namespace Lanlavik.Progiciel.Startup
{
	public class TracingDomainsProviderDecorator : IDomainsProvider, ComponentModel.IDecorator<IDomainsProvider>, IDisposable
	{
		/// <summary>
		/// Holds the wrapped provider, which is only assigned through SetDecoratedInstance. Every
		/// forwarded member dereferences it, so it must not be null.
		/// </summary>
		protected IDomainsProvider TracedDomainsProvider { get; set; }

		/// <summary>
		/// Wraps a fresh DomainsProvider and leaves IsActive unchanged.
		/// </summary>
		public TracingDomainsProviderDecorator()
		{
			this.SetDecoratedInstance( new DomainsProvider() );
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one turns on the shared trace flag.
		/// </summary>
		public TracingDomainsProviderDecorator(DomainsProvider tracedDomainsProvider)
		{
			this.SetDecoratedInstance( tracedDomainsProvider );
			StartupTraceHelper.IsActive = true;
		}

		public void CreateDomain(DomainDescription domainInfo, User firstUser, out BusinessResult br)
		{
			// GetCurrentMethod().Name returns only the bare method name. Overloads such as the two
			// Authenticate or the two ChangePassword methods therefore produce identical trace
			// lines.
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.TracedDomainsProvider.CreateDomain(domainInfo, firstUser, out br);
		}

		public IEnumerable<DomainContextInformation> GetApplicationDomainsList(string clientId, ApplicationDescription applicationInfo, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			return this.TracedDomainsProvider.GetApplicationDomainsList(clientId, applicationInfo, out br);
		}

		public bool DomainExists(int domainId, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			return this.TracedDomainsProvider.DomainExists(domainId, out br);
		}

		public User Authenticate(AuthenticationInfo authenticationInfo, bool checkedAccess, out bool isApplicationDomainInitialized, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			return this.TracedDomainsProvider.Authenticate(authenticationInfo, checkedAccess, out isApplicationDomainInitialized, out br);
		}

		/// <summary>
		/// This overload returns its BusinessResult wrapped with the AuthenticationResult instead
		/// of through an out parameter.
		/// </summary>
		public BusinessResult<AuthenticationResult> Authenticate(AuthenticationInfo authenticationInfo, bool checkedAccess)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			return this.TracedDomainsProvider.Authenticate(authenticationInfo, checkedAccess);
		}

		public void SendNewPassword(int domainId, string userLogin, string userMail, string friendlyApplicationName, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.TracedDomainsProvider.SendNewPassword(domainId, userLogin, userMail, friendlyApplicationName, out br);
		}

		public void SendNewPasswordWithoutFeedback(int domainId, string userLogin, string userMail, string friendlyApplicationName)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.TracedDomainsProvider.SendNewPasswordWithoutFeedback(domainId, userLogin, userMail, friendlyApplicationName);
		}

        public void ChangePassword(Guid userId, string oldPassword, string newPassword, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.TracedDomainsProvider.ChangePassword(userId, oldPassword, newPassword, out br);
		}

        public BusinessResult ChangeExpiredPassword(string oldPassword, string newPassword, string accessToken)
        {
            StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
            return this.TracedDomainsProvider.ChangeExpiredPassword(oldPassword, newPassword, accessToken);
        }

        public void ChangePassword(int domainId, string userLogin, string newPassword, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.TracedDomainsProvider.ChangePassword(domainId, userLogin, newPassword, out br);
		}

		/// <summary>
		/// Forwards to the wrapped provider's ChangePassword(int, string, string) overload, while
		/// the trace line records ChangePasswordSAV.
		/// </summary>
		public void ChangePasswordSAV(int domainId, string userLogin, string newPassword, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.TracedDomainsProvider.ChangePassword(domainId, userLogin, newPassword, out br);
		}

		public bool IsUserRoot(int domainId, string userLogin, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			return this.TracedDomainsProvider.IsUserRoot(domainId, userLogin, out br);
		}

		public IEnumerable<User> GetRootUsersInDomain(DomainDescription domain, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			return this.TracedDomainsProvider.GetRootUsersInDomain(domain, out br);
		}

		public void InitializeUserDirectory(out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.TracedDomainsProvider.InitializeUserDirectory(out br);
		}

		public bool HasUserEmailAddress(int domainId, string userLogin, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			return this.TracedDomainsProvider.HasUserEmailAddress(domainId, userLogin, out br);
		}

		public void SetDecoratedInstance(IDomainsProvider decoratedObject)
		{
			this.TracedDomainsProvider = decoratedObject;
		}
        
		/// <summary>
		/// Arrête la tracer et libère les ressources utilisées
		/// </summary>
		public virtual void Dispose()
		{
			// No finalizer is declared, so this is the only caller of Dispose(bool), always
			// passing true.
			Dispose(true);
		}
        
		/// <summary>
		/// Arrête la tracer et libère les ressources utilisées
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// The flag is cleared regardless of the disposing argument. The wrapped provider is
			// not disposed here.
			StartupTraceHelper.IsActive = false;
		}

		public StartupGeneralConfiguration GetStartupGeneralConfiguration(ApplicationDescription applicationInfo, out BusinessResult br)
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			return this.TracedDomainsProvider.GetStartupGeneralConfiguration(applicationInfo, out br);
		}

		public void InvalidateDomainsCache()
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			TracedDomainsProvider.InvalidateDomainsCache();
		}

		public void ClearDomainsCache()
		{
			StartupTraceHelper.WriteLine(this, System.Reflection.MethodBase.GetCurrentMethod().Name);
			TracedDomainsProvider.ClearDomainsCache();
		}

		/// <summary>
		/// This property is read straight from the wrapped provider without writing a trace line.
		/// </summary>
		public AuthenticationSpecificCases AuthenticationSpecificCases
		{
			get { return TracedDomainsProvider.AuthenticationSpecificCases; }
		}

        /// <summary>
        /// This call is forwarded without a trace line.
        /// </summary>
        public ServerConfiguration GetServerConfiguration()
        {
            return TracedDomainsProvider.GetServerConfiguration();
        }

		#region Non-decorated methods
		/// <summary>
		/// Once a server configuration has been stored, for example via KeepServerConfiguration,
		/// the helper's HostingType wins. Otherwise the wrapped provider supplies the value.
		/// </summary>
		public HostingType HostingType 
		{ 
			get 
			{
				if (null != ServiceApplicationConfigurationHelper.ServerConfiguration)
				{
					return ServiceApplicationConfigurationHelper.HostingType;
				}
				else
				{
					return TracedDomainsProvider.HostingType;
				}
			} 
		}

		/// <summary>
		/// A debug IsHosted value on the command line overrides everything. Otherwise
		/// RemoteDedicatedApp maps to false, LocalHostedApp and RemoteHostedApp map to true, and
		/// any other hosting type throws.
		/// </summary>
		public bool IsHostedApp()
		{
			if (CommandLineParameters.Default.Debug.Startup.IsHosted.HasValue)
			{
				return CommandLineParameters.Default.Debug.Startup.IsHosted.Value;
			}

			switch (this.HostingType)
			{
				case HostingType.RemoteDedicatedApp:
					return false;

				case HostingType.LocalHostedApp:
				case HostingType.RemoteHostedApp:
					return true;

				default:
					throw new Exception("Invalid Deployment Configuration - Check HostingType in service Parameters.Setup.config");
			}
		}

		/// <summary>
		/// Storing the configuration in the static helper also switches HostingType to read from
		/// that helper from then on.
		/// </summary>
		public void KeepServerConfiguration(ServerConfiguration serverConfiguration)
		{
			ServiceApplicationConfigurationHelper.ServerConfiguration = serverConfiguration;
		}

		/// <summary>
		/// Every read calls the application initialization service again. The out BusinessResult
		/// stays local to the getter.
		/// </summary>
		public IEnumerable<string> SqlServerInstanceConnectionStrings
		{
			get { 
				BusinessResult br;
				return ServiceProviderHelper<PD.IApplicationInitializationService>.Instance.GetSqlServerInstances(out br);
			}
		}

		/// <summary>
		/// A debug override on the command line wins. Otherwise each call refreshes the service
		/// configuration before reading HasServerInternetConnection.
		/// </summary>
		public bool IsPasswordSendingEnabled()
		{
			if (CommandLineParameters.Default.Debug.Startup.IsPasswordSendingEnabled.HasValue)
			{
				return CommandLineParameters.Default.Debug.Startup.IsPasswordSendingEnabled.Value;
			}

			ServiceApplicationConfigurationHelper.RefreshConfiguration();

			return ServiceApplicationConfigurationHelper.HasServerInternetConnection;
		}


		#endregion

		/// <summary>
		/// Registers the decorator with application scope.
		/// </summary>
		public static ComponentModel.ObjectDescription<TracingDomainsProviderDecorator> Description = new
			ComponentModel.ObjectDescription<TracingDomainsProviderDecorator>(ComponentModel.ObjectScope.Application);
	}
}
