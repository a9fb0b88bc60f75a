using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
	/// <summary>
	/// Marque une méthode qui remplit un objet métier hors du moteur d'accesseurs, et nomme les accesseurs
	/// (séparés par des virgules) dont elle reprend le travail.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
	public sealed class AccessorEngineExceptionAttribute : Attribute
	{
		/// <summary>
		/// Initialise l'attribut avec la liste des accesseurs concernés.
		/// </summary>
		/// <param name="accesseurs">Noms des accesseurs, séparés par des virgules.</param>
		public AccessorEngineExceptionAttribute(string accesseurs)
		{
			Accesseurs = accesseurs;
		}

		/// <summary>
		/// Obtient la liste des accesseurs, telle qu'elle a été écrite.
		/// </summary>
		public string Accesseurs { get; private set; }
	}
}
