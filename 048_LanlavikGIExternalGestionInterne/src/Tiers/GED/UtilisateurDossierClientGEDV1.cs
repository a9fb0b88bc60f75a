using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers.GED
{
	/// <summary>
	///   Représente les données d'un utilisateur ayant des droits sur un
	///   dossier client.
	/// </summary>
	public class UtilisateurDossierClientGEDV1
	{
		/// <summary>
		///   Obtient ou définit l'identifiant unique de l'utilisateur.
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		///   Obtient ou définit le code de l'utilisateur.
		/// </summary>
		public string Code { get; set; }
	}
}
