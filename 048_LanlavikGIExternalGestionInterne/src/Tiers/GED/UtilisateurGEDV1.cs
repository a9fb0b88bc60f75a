using System;
using System.Collections.Generic;

namespace Lanlavik.GI.External.GestionInterne.Tiers.GED
{
	/// <summary>
	///   Objet UtilisateurGEDV1.
	/// </summary>
	public class UtilisateurGEDV1
	{
		/// <summary>
		///   Obtient ou définit l'identifiant unique de l'utilisateur.
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		///   Obtient ou définit le code de l'utilisateur.
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		///   Obtient ou définit l'adresse électronique de l'utilisateur.
		/// </summary>
		public string Email { get; set; }

		/// <summary>
		///   Obtient ou définit le mot de passe de l'utilisateur.
		/// </summary>
		public string MotDePasse { get; set; }

		/// <summary>
		///   Obtient ou définit le nom de l'utilisateur.
		/// </summary>
		public string Nom { get; set; }

		/// <summary>
		///   Obtient ou définit le prénom de l'utilisateur.
		/// </summary>
		public string Prenom { get; set; }

		/// <summary>
		///   Obtient ou définit le type du mot de passe de l'utilisateur.
		/// </summary>
		public TypeMotDePasseGEDV1 TypeMotDePasse { get; set; }

		/// <summary>
		/// Obtient ou définit la liste des codes des catégories auxquelles 
		/// l'utilisateur appartient.
		/// </summary>
		public List<string> ListeCodesCategories { get; set; }
	}
}
