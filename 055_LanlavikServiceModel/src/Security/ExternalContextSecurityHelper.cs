using System;
using System.Linq;
using System.Reflection;

namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Sécurité des appels des services externes versionnés, qui reçoivent leur contexte en paramètre
	/// (<see cref="ExternalContextBase"/>) au lieu du contexte client implicite.
	/// </summary>
	public static class ExternalContextSecurityHelper
	{
		private static readonly object _lock = new object();
		private static IAccessSecurityHandler _securityHandler;

		/// <summary>
		/// Maillon de sécurité qui traite les appels à contexte externe ; null tant que la sécurité n'est pas configurée.
		/// </summary>
		public static IAccessSecurityHandler SecurityHandler
		{
			get { return _securityHandler; }
		}

		/// <summary>
		/// Configure la sécurité des appels à contexte externe : une opération dont un paramètre est un
		/// <see cref="ExternalContextBase"/> est traitée par ce maillon et sort des contrôles standards, les
		/// autres passent au maillon suivant. Un second appel garde la configuration en place.
		/// </summary>
		public static void ConfigureExternalContextSecurity()
		{
			lock (_lock)
			{
				if (_securityHandler == null)
				{
					_securityHandler = new ExternalFunctionAccessSecurityHandler(EstOperationAContexteExterne);
				}
			}
		}

		/// <summary>
		/// Indique si l'opération reçoit un contexte externe en paramètre.
		/// </summary>
		internal static bool EstOperationAContexteExterne(MethodInfo methodInfo)
		{
			return methodInfo != null
				&& methodInfo.GetParameters().Any(p => typeof(ExternalContextBase).IsAssignableFrom(p.ParameterType));
		}
	}
}
