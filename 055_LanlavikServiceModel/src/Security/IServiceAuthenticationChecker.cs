using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Interface d’un contrôleur d’authentification de service.
	/// </summary>
	/// <remarks>
	/// Cet interface doit être implémentée par tout sous système de gestion d’authentification.<br/>
	/// Le paramétrage de l’implémentation à utiliser se fait dans la configuration de l’application.
	/// </remarks>
	public interface IServiceAuthenticationChecker
	{
		/// <summary>
		/// Entry point that runs the access chain for one operation call with its request headers.
		/// </summary>
		void CheckAuthorization(MethodInfo methodInfo, Dictionary<string, string> headers);

		/// <summary>
		/// Ajoute un maillon à la chaine de sécurité d’accès aux services.
		/// </summary>
		/// <param name="securityHandler">Le maillon à ajouter.</param>
		void Add(IAccessSecurityHandler securityHandler);
	}
}
