using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.ServiceModel.Security
{

	/// <summary>
	/// Contrôle le cas des opérations privées.
	/// </summary>
	/// <remarks>
	/// On met en place un header qui représente la clé d’opération. si elle est reconnue alors on s’arrête, sinon on passe au maillon suivant.
	/// </remarks>
	internal class PrivateKeyAccessSecurityHandler : IAccessSecurityHandler
	{
		private readonly string _keyIdentifier;

		private readonly Func<Dictionary<string, string>, bool> _checker;

		private IAccessSecurityHandler _next;

		/// <summary>
		/// Ctor par déclaration de la méthode de discrimination des clés d’accès aux fonctions privées.
		/// </summary>
		/// <param name="keyIdentifier">L’identifiant de la clé d’accès.</param>
		/// <param name="checker">Le discriminateur de clé d’accès privée à partir des entêtes de l’appel</param>
		public PrivateKeyAccessSecurityHandler(string keyIdentifier, Func<Dictionary<string, string>, bool> checker)
		{
			Requires.NotNullOrEmpty(keyIdentifier, "keyIdentifier");
			Requires.NotNull(checker, "checker");

			_keyIdentifier = keyIdentifier;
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
			// AllowMultiple and Inherited are true, so several keys may be declared, including
			// ones from overridden methods.
			var attribute = methodInfo.GetCustomAttributes<PrivateKeyAccessAttribute>();
			foreach (var privateKey in attribute)
			{
				// Ordinal, case-sensitive match; identifiers differing only in case do not match.
				if (privateKey.KeyIdentifier == _keyIdentifier)
				{
					// Overwritten on each matching attribute, so with duplicates only the last
					// check's result counts; a method without a matching key is never checked.
					handled = _checker(headers);
				}
			}

			// Si on n’a pas traité l’appel via la clé privée,
			// on appelle le maillon suivant
			if (!handled && _next != null)
			{
				_next.Handle(methodInfo, headers);
			}
		}
	}
}
