/*
 * Builds the credentials for a silent startup from the command-line authentication parameters, so
 * no user prompt is needed. When no login is given it records an error violation and returns null.
 * Otherwise it copies the client id, domain, login, password and tokens into a new
 * ClientAuthenticationInfo. An encrypted password is decrypted and takes priority over a plain
 * one. The dataset label is written back through the ref parameter on every path, including the
 * failing one.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Security.Cryptography;
using D = Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds.StartupRef;

namespace Lanlavik.Progiciel.Startup.CommandLineInputProviders
{ 
	public class CommandLineAuthenticationInputProvider : SilentAuthenticationInputProviderBase
	{
		#region Constructeur
		public CommandLineAuthenticationInputProvider() : base()
		{
		}
		#endregion

		#region Méthodes protégées
		protected override ClientAuthenticationInfo TryGetAuthenticationInfo(IEnumerable<DomainContextInformation> currentApplicationDomainsList, AuthenticationInfo defaultAuthenticationInfo, ref string domainDataSetLabel, out BusinessResult br)
		{
			br = new BusinessResult();

			string clientId = null;

			// Falls back to an empty string so the caller never receives a null label. This runs
			// before the login check, so the label is set even when the method returns null.
			domainDataSetLabel = CommandLineParameters.Default.Authentication.DatasetLabel ?? string.Empty;

			// Only a null login fails here; an empty login string passes and is copied as is.
			if (CommandLineParameters.Default.Authentication.Login == null)
			{
				br.Violations.Add(D.AuthenticationIniSectionNotFound, BusinessViolationLevel.Error);
				return null;
			}

			// An empty ClientId is treated like an absent one, so both leave clientId null.
			if (!String.IsNullOrEmpty(CommandLineParameters.Default.Authentication.ClientId))
			{
				clientId = CommandLineParameters.Default.Authentication.ClientId;
			}

			ClientAuthenticationInfo clientAuthenticationInfo = new ClientAuthenticationInfo()
			{
                ClientId		= clientId,
                DomainId		= CommandLineParameters.Default.Authentication.DomainId.GetValueOrDefault(-1),
                DomainName		= CommandLineParameters.Default.Authentication.DomainName,
				UserLogin		= CommandLineParameters.Default.Authentication.Login,
			};

			// If both password parameters are empty, UserPass takes whatever Password holds, which
			// may be null or empty.
			if (!string.IsNullOrEmpty(CommandLineParameters.Default.Authentication.EncryptedPassword))
			{
				clientAuthenticationInfo.UserPass = SymetricCryptography.DecryptString(CommandLineParameters.Default.Authentication.EncryptedPassword);
			}
			else
			{
				clientAuthenticationInfo.UserPass = CommandLineParameters.Default.Authentication.Password;
			}

			if (!string.IsNullOrEmpty(CommandLineParameters.Default.Authentication.AccessToken))
			{
				clientAuthenticationInfo.AccessToken = CommandLineParameters.Default.Authentication.AccessToken;
			}

			// Only a refresh token switches UseRefreshToken on; an access token alone leaves it
			// unchanged.
			if (!string.IsNullOrEmpty(CommandLineParameters.Default.Authentication.RefreshToken))
			{
				clientAuthenticationInfo.RefreshToken = CommandLineParameters.Default.Authentication.RefreshToken;
				clientAuthenticationInfo.UseRefreshToken = true;
			}

			return clientAuthenticationInfo;
		}
		#endregion

        public static ObjectDescription<CommandLineAuthenticationInputProvider> Description = new
            ObjectDescription<CommandLineAuthenticationInputProvider>(ObjectScope.Application);
    }
}
