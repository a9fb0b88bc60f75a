using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Classe utilisee pour faire correspondre les noms des colonnes de la datagrid des mouvements (propriete bindee)
	/// avec les noms des colonnes pouvant etre focalisees.
	/// </summary>
	public class CorrespondanceColonneMouvementDataGridFocus : CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneMouvementDataGridFocus, SaisieEcriColonneFocalisableMouvement>
	{
		/// <summary>
		/// Fonction pour associer une propriété bindée à une colonne.
		/// </summary>
		/// <param name="proprieteBindee">La propriété bindée</param>
		/// <returns>La colonne focalisable, null si aucune ne correspond</returns>
		protected override SaisieEcriColonneFocalisableMouvement? AssocierProprieteBindeeEnumColonne(string proprieteBindee)
		{
			switch (proprieteBindee)
			{
				case nameof(MouvementUIView.Jour):
					return SaisieEcriColonneFocalisableMouvement.MouvementJour;
				case nameof(MouvementUIView.ClasseEcriture):
					return SaisieEcriColonneFocalisableMouvement.MouvementClasse;
				case nameof(MouvementUIView.CompteId):
				case nameof(MouvementUIView.CompteNumero):
					return SaisieEcriColonneFocalisableMouvement.MouvementCompteNumero;
				case nameof(MouvementUIView.CompteLibelle):
					return SaisieEcriColonneFocalisableMouvement.MouvementCompteLibelle;
				case "ListeAffectationAnalytique[0].ListeAffectations":
				case "CodeActivite":
					return SaisieEcriColonneFocalisableMouvement.MouvementActivite;
				case nameof(MouvementUIView.NoPiece):
					return SaisieEcriColonneFocalisableMouvement.MouvementNumeroPiece;
				case nameof(MouvementUIView.Libelle):
					return SaisieEcriColonneFocalisableMouvement.MouvementLibelle;
				case nameof(MouvementUIView.QualifiantMouvement):
					return SaisieEcriColonneFocalisableMouvement.MouvementQualifiant;
				case nameof(MouvementUIView.Date1):
					return SaisieEcriColonneFocalisableMouvement.MouvementDate1;
				case nameof(MouvementUIView.Date2):
					return SaisieEcriColonneFocalisableMouvement.MouvementDate2;
				case nameof(MouvementUIView.Quantite1):
					return SaisieEcriColonneFocalisableMouvement.MouvementQte1;
				case nameof(MouvementUIView.Quantite2):
					return SaisieEcriColonneFocalisableMouvement.MouvementQte2;
				case nameof(MouvementUIView.Numero):
					return SaisieEcriColonneFocalisableMouvement.MouvementNumero;
				case nameof(MouvementUIView.TVAId):
					return SaisieEcriColonneFocalisableMouvement.MouvementCodeTVA;
				case nameof(MouvementUIView.TauxTVA):
					return SaisieEcriColonneFocalisableMouvement.MouvementTauxTVA;
				case nameof(MouvementUIView.MontantDebit):
					return SaisieEcriColonneFocalisableMouvement.MouvementDebit;
				case nameof(MouvementUIView.MontantTVADebit):
					return SaisieEcriColonneFocalisableMouvement.MouvementTVADebit;
				case nameof(MouvementUIView.MontantCredit):
					return SaisieEcriColonneFocalisableMouvement.MouvementCredit;
				case nameof(MouvementUIView.MontantTVACredit):
					return SaisieEcriColonneFocalisableMouvement.MouvementTVACredit;
				case nameof(MouvementUIView.EstEcheanceRenseignee):
					return SaisieEcriColonneFocalisableMouvement.MouvementEcheance;
				default:
					return null;
			}
		}

		/// <summary>
		/// Renvoie le nom de la propriete attachee pour cette classe
		/// </summary>
		protected override string DonnerNomProprieteAttacheeInterne()
		{
			return "EnumColonneMouvement";
		}

		/// <summary>
		/// Méthode statique permettant l'association d'une propriété bindée de la datagrid à l'enum correspondant
		/// </summary>
		/// <param name="proprieteBindee">La propriété bindée</param>
		/// <returns>La colonne focalisable, null si aucune ne correspond</returns>
		public static SaisieEcriColonneFocalisableMouvement? DonnerEnumColonne(string proprieteBindee)
		{
			return DonnerEnumColonneDepuisPropriete(proprieteBindee);
		}
	}
}
