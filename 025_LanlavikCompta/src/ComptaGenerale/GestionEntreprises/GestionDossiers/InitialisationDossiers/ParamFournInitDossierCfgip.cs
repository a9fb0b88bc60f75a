/*
 * Parameter bag for initialising a dossier. Apart from EntrepriseId, its members repeat those of
 * the same names in ParametreInitialisationDossierAMinima, so a caller can copy those values
 * across one by one.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	using Lanlavik.CFGIP.Common;
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	using Lanlavik.CFGIP.General.Tiers;
	using System;

	/// <summary>
	/// Propriétés des différents fournisseurs à initialiser
	///  DossierCfgipFournisseur
	/// </summary>
	public class ParamFournInitDossierCfgip
	{
		public Guid EntrepriseId { get; set; }
		public string CodeEntreprise { get; set; }
		public EntrepriseSiren EntrepriseSiren { get; set; }
		public string CategorieRevenu { get; set; }
		public string Pays { get; set; }
		public Application Application { get; set; }
		public TypeDossier TypeDossier { get; set; }
	}
}
