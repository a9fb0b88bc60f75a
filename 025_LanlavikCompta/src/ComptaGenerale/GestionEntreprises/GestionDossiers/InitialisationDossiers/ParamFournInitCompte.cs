namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	using System;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.CFGIP.General.Tiers;

	/// <summary>
	/// Propriétés des différents fournisseurs à initialiser
	///  CompteEntrepriseFournisseur
	/// </summary>
	public class ParamFournInitCompte
	{
		/// <summary>
		/// Identifies the domain and the company for initialising the account.
		/// </summary>
		public int DomaineId { get; set; }

		public Guid EntrepriseId { get; set; }
	}
}
