using System;
using Lanlavik.ComponentModel;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Defines an authenticated user provider.
	/// </summary>
	internal class AuthenticatedUserProvider : IAuthenticatedUserProvider
	{
		/// <summary>
		/// Gets the authenticated user id.
		/// </summary>
		public Guid GetAuthenticatedUserId()
		{
			// Both the context and its user are checked, so a context without a signed-in user
			// also yields Guid.Empty.
			if (ClientContext.Current == null || ClientContext.Current.AuthenticatedUser == null) {
				Trace.WriteLine("AuthenticatedUserProvider.GetAuthenticatedUserId : No current AuthenticatedUser", Lanlavik.Diagnostics.TraceLevel.Warning);
				// Guid.Empty marks "no user"; the user-level providers skip saving when they see
				// it.
				return Guid.Empty;
			}

			return ClientContext.Current.AuthenticatedUser.Id;
		}

		/// <summary>
		/// Description of AuthenticatedUserProvider.
		/// </summary>
		public static readonly ObjectDescription<AuthenticatedUserProvider> Description = new ObjectDescription<AuthenticatedUserProvider>(ObjectScope.Context);
	}
}
