using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
	/// <summary>
	///défini les onglets (nœuds) proposés pour saisir la fiche des caractéisitiques du dossier.
	/// </summary>
	[EnumDescription("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.")]
	public enum TypeNoeudArbreFicheEntreprise
	{
		/// <summary>
		/// Identification
		/// </summary>
		[EnumValueDescription("NoeudIdentification")]
		Identification,

		/// <summary>
		/// Immatriculation
		/// </summary>
		[EnumValueDescription("NoeudImmatriculation")]
		Immatriculation,

		/// <summary>
		/// Comptabilité
		/// </summary>
		[EnumValueDescription("NoeudComptabilite")]
		Comptabilite,

		/// <summary>
		/// Fiscalité
		/// </summary>
		[EnumValueDescription("NoeudFiscalite")]
		Fiscalite,

		/// <summary>
		/// Tva
		/// </summary>
		[EnumValueDescription("NoeudTva")]
		Tva,

		/// <summary>
		/// Coordonnées bancaires
		/// </summary>
		[EnumValueDescription("NoeudCoordonneesBancaires")]
		CoordonneesBancaires,

		/// <summary>
		/// Associés
		/// </summary>
		[EnumValueDescription("NoeudAssocies")]
		Associes,

		/// <summary>
		/// Partenaires
		/// </summary>
		[EnumValueDescription("NoeudPartenaires")]
		Partenaires,

		/// <summary>
		/// Images
		/// </summary>
		[EnumValueDescription("NoeudImages")]
		Images,

		/// <summary>
		/// Etablissement
		/// </summary>
		[EnumValueDescription("NoeudEtablissement")]
		Etablissement,

		/// <summary>
		/// FilialesEtParticipations
		/// </summary>
		[EnumValueDescription("NoeudFilialesEtParticipations")]
		FilialesEtParticipations,

		/// <summary>
		/// Juridique
		/// </summary>
		[EnumValueDescription("NoeudJuridique")]
		Juridique,

		/// <summary>
		/// Facture électronique
		/// </summary>
		[EnumValueDescription("NoeudFactureElectronique")]
		FactureElectronique,

		/// <summary>
		/// Noeud des RIB / IBAN : même valeur que CoordonneesBancaires.
		/// </summary>
		RibIban = CoordonneesBancaires,

		/// <summary>
		/// Noeud des associés : même valeur que Associes.
		/// </summary>
		Associe = Associes,

		/// <summary>
		/// Noeud des associés ou de l'individu selon le type d'entreprise : même valeur que Associes.
		/// </summary>
		AssocieIndividu = Associes,

		/// <summary>
		/// Noeud des établissements : même valeur que Etablissement.
		/// </summary>
		TypeNoeudArbM = Etablissement,

		/// <summary>
		/// Noeud de l'entreprise : même valeur que Identification.
		/// </summary>
		ENTE = Identification
	}
}
