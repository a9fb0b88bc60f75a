using System;
using System.Collections.Generic;

namespace Lanlavik.GI.External.GestionInterne.Tiers.GED
{
	/// <summary>
	///   Représente les données à exposer pour un dossier client de la GED.
	/// </summary>
	public class DossierClientGEDV1
	{
		/// <summary>
		///   Obtient ou définit l'identifiant unique du dossier.
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		///   Obtient ou définit un code du dossier.
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé du dossier.
		/// </summary>
		public string LibelleDossier { get; set; }

		/// <summary>
		///   Obtient ou définit les propriétés non autrement précisées.
		/// </summary>
		public Dictionary<string, object> RemotingProprietes { get; set; }

		/// <summary>
		///   Obtient ou définit la liste des utilisateurs ayant des droits
		///   sur le dossier.
		/// </summary>
		public List<UtilisateurDossierClientGEDV1> ListeUtilisateursAyantDroit { get; set; }
	}
}
