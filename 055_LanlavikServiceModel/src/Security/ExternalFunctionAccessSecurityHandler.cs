using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Determine si  la méthode appelée est externe aux services de sécurité standards.
	/// </summary>
	/// <remarks>
	/// Un discriminateur de méthode permet par exemple d’interdire les accès à certaines fonctions de service a des utilisateurs ayant 
	/// une connexion valide - possesseur de token mais pas des claims suffisants.
	/// </remarks>
	internal class ExternalFunctionAccessSecurityHandler : IAccessSecurityHandler
	{
		private IAccessSecurityHandler _next;

		private readonly Func<MethodInfo, bool> _checker;

		/// <summary>
		/// Ctor par déclaration de la méthode de discrimination des fonctions externes.
		/// </summary>
		/// <param name="checker">Le discriminateur de fonction externe : true si la methode ne doit pas être contrôlée par les services de sécurité standards, false sinon.</param>
		public ExternalFunctionAccessSecurityHandler(Func<MethodInfo, bool> checker)
		{
			// Rejected here so Handle can call the checker without a null test.
			Requires.NotNull(checker, "checker");

			_checker = checker;
		}

		public IAccessSecurityHandler NextHandler
		{
			get { return _next; }
			set { _next = value; }
		}

		/// <summary>
		/// Fait le traitement de l’accès à l’appel de la méthode du service.
		/// </summary>
		public void Handle(MethodInfo methodInfo, Dictionary<string, string> headers)
		{
			bool handled = false;

			// True means the method is exempt and the rest of the chain is skipped; false passes
			// the call on.
			handled = _checker(methodInfo);

			// Si on n’a pas traité l’appel,
			// on appelle le maillon suivant
			if (!handled && _next != null)
			{
				_next.Handle(methodInfo, headers);
			}
		}
	}
}
