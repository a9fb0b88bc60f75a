using System.Collections.Generic;
using System.Reflection;

using Lanlavik.Security;

namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Gère le cas où la sécurité des appels de services (que ce soit les accept list ou les bearer) est désactivée.
	/// </summary>
	internal class DeactivationStateAccessSecurityHandler : IAccessSecurityHandler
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
		public DeactivationStateAccessSecurityHandler(IServiceEndpointsSecurityContext serviceEndpointsSecurityContext)
		{
			_serviceEndpointsSecurityContext = serviceEndpointsSecurityContext;
		}

		/// <summary>
		/// Ne fait rien si la sécurité des appels de services est désactivée.
		/// </summary>
		/// <remarks>
		/// <para>Sinon on continue le flow normal.</para>
		/// </remarks>
		public void Handle(MethodInfo methodInfo, Dictionary<string, string> headers)
		{
			// Short-circuits the whole chain, so this handler must be first for deactivation to
			// skip every later check.
			if (_serviceEndpointsSecurityContext.ServiceEndpointsAuthentication ==
				ServiceEndpointsSecurityActivation.Deactivated)
			{
				return; // Desactivation : no-op : no security check done 
			}

			// No null check on _next: a chain where this is the last link throws
			// NullReferenceException unless security is deactivated.
			_next.Handle(methodInfo, headers);
		}
	}
}
