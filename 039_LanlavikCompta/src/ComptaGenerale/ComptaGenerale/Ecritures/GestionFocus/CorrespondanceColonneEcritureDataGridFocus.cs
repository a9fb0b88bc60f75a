using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Classe utilisee pour faire correspondre les noms des colonnes de la datagrid des écritures (propriete bindee)
	/// avec les noms des colonnes pouvant etre focalisees.
	/// </summary>
	public class CorrespondanceColonneEcritureDataGridFocus : CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneEcritureDataGridFocus, SaisieEcriColonneFocalisableEcriture>
	{
		/// <summary>
		/// Fonction pour associer une propriété bindée à une colonne.
		/// </summary>
		/// <param name="proprieteBindee">La propriété bindée</param>
		/// <returns>La colonne focalisable, null si aucune ne correspond</returns>
		protected override SaisieEcriColonneFocalisableEcriture? AssocierProprieteBindeeEnumColonne(string proprieteBindee)
		{
			switch (proprieteBindee)
			{
				case nameof(EcritureUIView.JournalId):
					return SaisieEcriColonneFocalisableEcriture.EcritureJournalCode;
				case nameof(EcritureUIView.JournalLibelle):
					return SaisieEcriColonneFocalisableEcriture.EcritureJournalLibelle;
				case nameof(EcritureUIView.DatePiece):
					return SaisieEcriColonneFocalisableEcriture.EcritureDatePiece;
				case nameof(EcritureUIView.NoPiece):
					return SaisieEcriColonneFocalisableEcriture.EcritureNumeroPiece;
				case nameof(EcritureUIView.NoFacture):
					return SaisieEcriColonneFocalisableEcriture.EcritureNumeroFacture;
				case nameof(EcritureUIView.TypeDocument):
					return SaisieEcriColonneFocalisableEcriture.EcritureTypeDocument;
				case nameof(EcritureUIView.CompteContrepartieId):
					return SaisieEcriColonneFocalisableEcriture.EcritureCptContrepartieId;
				case nameof(EcritureUIView.Libelle):
					return SaisieEcriColonneFocalisableEcriture.EcritureLibellePiece;
				case nameof(EcritureUIView.DateFacture):
					return SaisieEcriColonneFocalisableEcriture.EcritureDateFacture;
				case nameof(EcritureUIView.MontantDebit):
					return SaisieEcriColonneFocalisableEcriture.EcritureMtDebitContrepartie;
				case nameof(EcritureUIView.MontantCredit):
					return SaisieEcriColonneFocalisableEcriture.EcritureMtCreditContrepartie;
				case nameof(EcritureUIView.ModeReglementId):
					return SaisieEcriColonneFocalisableEcriture.EcritureModeReglement;
				case nameof(EcritureUIView.DateEcheance):
					return SaisieEcriColonneFocalisableEcriture.EcritureDateEcheance;
				case nameof(EcritureUIView.DeviseId):
					return SaisieEcriColonneFocalisableEcriture.EcritureDevise;
				case nameof(EcritureUIView.TauxChange):
					return SaisieEcriColonneFocalisableEcriture.EcritureTauxChange;
				default:
					return null;
			}
		}

		/// <summary>
		/// Renvoie le nom de la propriete attachee pour cette classe
		/// </summary>
		protected override string DonnerNomProprieteAttacheeInterne()
		{
			return "EnumColonneEcriture";
		}

		/// <summary>
		/// Méthode statique permettant l'association d'une propriété bindée de la datagrid à l'enum correspondant
		/// </summary>
		/// <param name="proprieteBindee">La propriété bindée</param>
		/// <returns>La colonne focalisable, null si aucune ne correspond</returns>
		public static SaisieEcriColonneFocalisableEcriture? DonnerEnumColonne(string proprieteBindee)
		{
			return DonnerEnumColonneDepuisPropriete(proprieteBindee);
		}
	}
}
