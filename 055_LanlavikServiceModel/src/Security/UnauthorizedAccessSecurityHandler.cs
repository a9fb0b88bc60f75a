/*
 * Acts as a link in the access-security chain that decides what happens to a call with no
 * authentication, according to the endpoint security mode. When the mode is deactivated it does
 * nothing, when monitored it writes a verbose trace, and when enforced or any other value it
 * records a security event and throws. Handle never calls the next handler, so no link after this
 * one runs.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.SecurityEvent;
using Lanlavik.Security;

namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Gère le cas où l'accès est non autorisé à l'appel de la méthode du service.
	/// </summary>
	internal class UnauthorizedAccessSecurityHandler : IAccessSecurityHandler
	{
		private readonly IServiceEndpointsSecurityContext _serviceEndpointsSecurityContext;
		private IAccessSecurityHandler _next;

		IAccessSecurityHandler IAccessSecurityHandler.NextHandler
		{
			get { return _next; }
			set { _next = value; }
		}

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="serviceEndpointsSecurityContext"></param>
		public UnauthorizedAccessSecurityHandler(IServiceEndpointsSecurityContext serviceEndpointsSecurityContext)
		{
			_serviceEndpointsSecurityContext = serviceEndpointsSecurityContext;
		}

		/// <summary>
		/// Fait l’action en cas d’accès non autorisé à l’appel de la méthode du service.
		/// </summary>
		public void Handle(MethodInfo methodInfo, Dictionary<string, string> headers)
		{
			// The mode is read on every call rather than stored, so each call follows whatever the
			// context reports at that moment.
			switch (_serviceEndpointsSecurityContext.ServiceEndpointsAuthentication)
			{
				case ServiceEndpointsSecurityActivation.Deactivated:
					break;

				case ServiceEndpointsSecurityActivation.Monitored:
					TraceMisauthenticatedCall(methodInfo);
					break;

				case ServiceEndpointsSecurityActivation.Enforced:
				// Grouping default with Enforced means an unknown mode value rejects the call
				// instead of letting it through.
				default:
					SecurityEventTracker.TrackEvent("Security.Authentication.InformationMissing",
						SecurityEventLevel.Important, null);
					throw new LanlavikAuthenticationException("Une authentification est requise pour se connecter à ce service.");
			}
		}

		/// <summary>
		/// Builds a verbose-level message naming the operation and its declaring type, used only in
		/// Monitored mode.
		/// </summary>
		private static void TraceMisauthenticatedCall(MethodInfo methodInfo)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(@"[Securite des appels] L’opération ");
			sb.Append(methodInfo.Name);
			sb.Append(" de la classe ");
			sb.Append(methodInfo.DeclaringType);
			sb.Append(@" est déclarée authentifiée, mais aucun jeton n’a été trouvé.");

			Trace.WriteLine(sb.ToString(), TraceLevel.Verbose);
		}
	}
}
