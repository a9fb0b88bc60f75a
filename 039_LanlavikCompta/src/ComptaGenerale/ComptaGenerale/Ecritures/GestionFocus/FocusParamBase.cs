using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Paramètres communs de la détermination de la colonne focalisable dans les grilles de saisie
	/// </summary>
	public abstract class FocusParamBase
	{
		/// <summary>
		/// Indique si le focus doit aller vers la colonne précédente
		/// </summary>
		public bool SensInverse { get; set; }

		/// <summary>
		/// Taille d'un numéro de compte
		/// </summary>
		public short TailleNoCompte { get; set; }

		/// <summary>
		/// Type de la saisie en cours
		/// </summary>
		public TypeSaisieEcriture TypeSaisieEcriture { get; set; }

		/// <summary>
		/// Représentation de l'écriture courante
		/// </summary>
		public IRepresentationEcriture RepresentationEcriture { get; set; }

		/// <summary>
		/// Règles de la saisie des écritures
		/// </summary>
		public SaisieEcrituresRulesBase SaisieEcriRulesBase { get; set; }

		/// <summary>
		/// Règles d'interface de la saisie des écritures
		/// </summary>
		public SaisieEcrituresUIRulesBase SaisieEcriUIRulesBase { get; set; }

		/// <summary>
		/// Fournisseur de données des écritures
		/// </summary>
		public FournisseurDonneesEcriture FournisseurDonneesEcriture { get; set; }
	}
}
