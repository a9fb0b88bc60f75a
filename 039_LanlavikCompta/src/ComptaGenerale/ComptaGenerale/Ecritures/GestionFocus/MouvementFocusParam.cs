using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Paramètres de la détermination de la colonne focalisable dans la grille des mouvements
	/// et dans celle du relevé bancaire
	/// </summary>
	public class MouvementFocusParam : FocusParamBase
	{
		/// <summary>
		/// Etat de l'écriture du mouvement
		/// </summary>
		public EtatEcriture etat { get; set; }

		/// <summary>
		/// Mode d'affichage de la saisie
		/// </summary>
		public ModeAffichageSaisieEcriture modeAffichageSaisie { get; set; }

		/// <summary>
		/// Indique si la colonne des montants de TVA est supprimée
		/// </summary>
		public bool EstColonneMontantTVASupprimee { get; set; }

		/// <summary>
		/// Indique si la qualification du relevé bancaire est collaborative
		/// </summary>
		public bool EstQualificationRBCollaboratif { get; set; }

		/// <summary>
		/// Représentation du mouvement courant
		/// </summary>
		public IRepresentationMouvement representationMvt { get; set; }

		/// <summary>
		/// Montant de TVA au débit du mouvement courant
		/// </summary>
		public decimal? montantDebitTVA { get; set; }

		/// <summary>
		/// Règles de la saisie des mouvements
		/// </summary>
		public SaisieEcrituresMvtRulesBase saisieMvtRulesBase { get; set; }

		/// <summary>
		/// Règles d'interface de la saisie des mouvements
		/// </summary>
		public SaisieEcrituresMvtUIRulesBase saisieMvtUIRulesBase { get; set; }
	}
}
