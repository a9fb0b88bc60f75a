using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.ServiceModel.Security
{
	/// <summary>
	/// Représente le maillon du Chain of Responsibility de l’analyse d’accès à l’opération du service.
	/// </summary>
	/// <remarks>
	/// <para>La pattern Chain Of Responsability (Chaine de Responsabilité) :</para>
	/// <para>http://fr.wikipedia.org/wiki/Chaine_de_responsabilit%C3%A9_%28patron_de_conception%29</para>
	/// <para>Besoins: Faire une chaîne de responsabilité avec un code génériquement écrit et un mécanisme de chaînage interne
	/// basé sur la reflexivité !</para>
	/// </remarks>
	public interface IAccessSecurityHandler
	{
		/// <summary>
		/// Lancement le traitement si pertinent suivant le contexte de sécurité.
		/// </summary>
		/// <remarks>
		/// Ceci fait, on appelle le maillon suivant...
		/// </remarks>
		void Handle(MethodInfo methodInfo, Dictionary<string, string> headers);

		/// <summary>
		/// Obtient ou défini le maillon suivant dans la chaine.
		/// </summary>
		IAccessSecurityHandler NextHandler { get; set; }
	}
}
