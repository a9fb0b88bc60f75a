/*
 * Maps a bound column path of the bank-statement entry grid to a
 * SaisieReleveBancaireColonneFocalisableEcri value, so a grid column can be identified by its
 * focusable column. The constructor fills static dotted paths built from view property names.
 * DonnerEnumColonne first looks in a cache keyed by provenance and path, then falls back to the
 * provenance-aware matcher, and caches only the values it finds. When provenance is Aucune the
 * paths are written from the écriture row; with any other provenance they are bare mouvement
 * property names. The static path fields are set only when an instance is constructed, so the
 * dotted-path matches need an instance to exist first.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using System.Collections.Generic;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Classe utilisee pour faire correspondre les noms des colonnes des datagrid (propriete bindee) avec les noms
	/// des colonnes pouvant etre focalisees.
	/// </summary>
	public class CorrespondanceColonneReleveBancaireDataGridFocus : CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneReleveBancaireDataGridFocus, SaisieReleveBancaireColonneFocalisableEcri>
	{
		#region Nommage des proprietes

		/// <summary>
		/// Dotted paths from the écriture row to a column's value, compared only in the Aucune
		/// branch. They are static but assigned by the instance constructor, so they stay null
		/// until an instance exists. While they are null, string.Equals against them returns false
		/// and their branches never match.
		/// </summary>
		private static string NomProprieteLibelleCategorieId;
		private static string NomProprieteDateValeur;
		private static string NomProprieteTypeOperationReleveBancaireCode;
		private static string NomProprieteEstVentile;
		private static string NomProprieteCodeTVA;
		private static string NomProprieteTauxTVA;
		/// <summary>
		/// The two amount paths (HT and TVA) use the longer prefix that ends with the
		/// InfosReleveBancaire name again. The other mouvement paths use only the first-mouvement
		/// prefix.
		/// </summary>
		private static string NomProprieteMontantHT;
		private static string NomProprieteMontantTVA;
		private static string NomProprieteCompteId;
		private static string NomProprieteLibelleMvt;
		private static string NomProprieteNumeroMvt;
		private static string NomProprieteQuantite1;
		private static string NomProprieteQuantite2;
		private static string NomProprieteDate1;
		private static string NomProprieteDate2;

		#endregion

		#region variables

		// instance utilisee dans le cas ou l'on souhaite accuder "directement" aux methodes de cette classe
		private static CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneReleveBancaireDataGridFocus, SaisieReleveBancaireColonneFocalisableEcri> _instanceDediee = null;

		/// <summary>
		/// dictionaire local cache des proprietes bindees vers les enum colonnes
		/// Ce dico sera specifique a chaque classe
		/// </summary>
		private Dictionary<string, SaisieReleveBancaireColonneFocalisableEcri?> _dicoDedieeProprieteBindeeVersEnumCol = null;

		#endregion

		#region constructeur

		/// <summary>
		/// constructeur
		/// </summary>
		public CorrespondanceColonneReleveBancaireDataGridFocus()
			: base()
		{
			// Each construction reassigns the static paths. The values come only from property
			// names, so building a second instance leaves them unchanged.
			InitialiserNomPropriete();
		}

		private static void InitialiserNomPropriete()
		{
			// One builder is reused for every path, and each block ends with Clear so the next
			// path starts empty. Dropping a Clear would prefix the next path with the previous
			// one.
			StringBuilder nom = new StringBuilder();
			nom.Append(EcritureUIView.InfosReleveBancaireProperty.Name);
			nom.Append(".");
			nom.Append(EcriUiInfosReleveBancaireView.PremierMouvementProperty.Name);
			nom.Append(".");
			// With X as the InfosReleveBancaire name and Y as the PremierMouvement name, pref
			// reads "X.Y.", the prefix from the écriture to its first mouvement.
			string pref = nom.ToString();

			nom.Clear();
			nom.Append(pref);
			nom.Append(EcritureUIView.InfosReleveBancaireProperty.Name);
			nom.Append(".");
			// This is pref followed by the X name again, for example "X.Y.X.". It is used only for
			// the MvtUiInfosReleveBancaireView amounts further down.
			string prefIdxMvtAAR_InfoReleve = nom.ToString();
			nom.Clear();

			nom.Append(EcritureUIView.InfosReleveBancaireProperty.Name);
			nom.Append(".");
			nom.Append(EcriUiInfosReleveBancaireView.DateValeurProperty.Name);
			// The écriture-level statement fields (date valeur, category, operation type,
			// ventilation) sit directly under X, for example "X.D" where D is the DateValeur name.
			NomProprieteDateValeur = nom.ToString();
			nom.Clear();

			nom.Append(EcritureUIView.InfosReleveBancaireProperty.Name);
			nom.Append(".");
			nom.Append(EcriUiInfosReleveBancaireView.LibelleCategorieIdProperty.Name);
			NomProprieteLibelleCategorieId = nom.ToString();
			nom.Clear();

			nom.Append(EcritureUIView.InfosReleveBancaireProperty.Name);
			nom.Append(".");
			nom.Append(EcriUiInfosReleveBancaireView.TypeOperationBancaireCodeProperty.Name);
			NomProprieteTypeOperationReleveBancaireCode = nom.ToString();
			nom.Clear();

			nom.Append(EcritureUIView.InfosReleveBancaireProperty.Name);
			nom.Append(".");
			nom.Append(EcriUiInfosReleveBancaireView.EstVentileeProperty.Name);
			NomProprieteEstVentile = nom.ToString();
			nom.Clear();

			nom.Append(pref);
			// From here the mouvement fields use pref. With T as the TVAId name the path is
			// "X.Y.T".
			nom.Append(MouvementUIView.TVAIdProperty.Name);
			NomProprieteCodeTVA = nom.ToString();
			nom.Clear();

			nom.Append(pref);
			nom.Append(MouvementUIView.TauxTVAProperty.Name);
			NomProprieteTauxTVA = nom.ToString();
			nom.Clear();

			nom.Append(prefIdxMvtAAR_InfoReleve);
			// With M as the MontantTVA name this gives "X.Y.X.M".
			nom.Append(MvtUiInfosReleveBancaireView.MontantTVAProperty.Name);
			NomProprieteMontantTVA = nom.ToString();
			nom.Clear();

			nom.Append(prefIdxMvtAAR_InfoReleve);
			nom.Append(MvtUiInfosReleveBancaireView.MontantHTProperty.Name);
			NomProprieteMontantHT = nom.ToString();
			nom.Clear();

			nom.Append(pref);
			nom.Append(MouvementUIView.CompteIdProperty.Name);
			NomProprieteCompteId = nom.ToString();
			nom.Clear();

			nom.Append(pref);
			nom.Append(MouvementUIView.LibelleProperty.Name);
			NomProprieteLibelleMvt = nom.ToString();
			nom.Clear();

			nom.Append(pref);
			nom.Append(MouvementUIView.NumeroProperty.Name);
			NomProprieteNumeroMvt = nom.ToString();
			nom.Clear();

			nom.Append(pref);
			nom.Append(MouvementUIView.Quantite1Property.Name);
			NomProprieteQuantite1 = nom.ToString();
			nom.Clear();
			
			nom.Append(pref);
			nom.Append(MouvementUIView.Quantite2Property.Name);
			NomProprieteQuantite2 = nom.ToString();
			nom.Clear();
			
			nom.Append(pref);
			nom.Append(MouvementUIView.Date1Property.Name);
			NomProprieteDate1 = nom.ToString();
			nom.Clear();
			
			nom.Append(pref);
			nom.Append(MouvementUIView.Date2Property.Name);
			NomProprieteDate2 = nom.ToString();
			nom.Clear();
		}

		#endregion
		
		/// <summary>
		/// Fonction pour associer une propriété bindée à une colonne.
		/// </summary>
		/// <param name="proprieteBindee"></param>
		/// <returns></returns>
		protected override SaisieReleveBancaireColonneFocalisableEcri? AssocierProprieteBindeeEnumColonne(string proprieteBindee)
		{
			// This overload has no provenance argument and always returns null. Column mapping is
			// done by the static overload below, which DonnerEnumColonne calls.
			return null;
		}

		/// <summary>
		/// Provenance chooses the path form: Aucune means écriture-relative paths, and any other
		/// value means bare mouvement property names. The method returns null for empty input or
		/// when no branch matches.
		/// </summary>
		protected static SaisieReleveBancaireColonneFocalisableEcri? AssocierProprieteBindeeEnumColonne(string proprieteBindee, TypeGrilleProvenanceFocus provenance)
		{
			SaisieReleveBancaireColonneFocalisableEcri? enumCol = null;
			// When IsNullOrEmpty reports true, matching is skipped and enumCol stays null.
			if (!Lanlavik.StringHelper.IsNullOrEmpty(proprieteBindee))
			{
				// Branches are tested in order and the first equal string wins.
				// string.Equals(string) compares ordinally, so case and exact spelling matter.
				if (provenance== TypeGrilleProvenanceFocus.Aucune)
				{
					#region Code propre à toutes les focalisation relevés
					// --- caracteristique de l'ecriture
					if (proprieteBindee.Equals(EcriUiInfosReleveBancaireView.EtatProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureValiditeOperation;
					}
					else if (proprieteBindee.Equals(EcriUiInfosReleveBancaireView.LibelleCategorieIdProperty.Name))
					{
						// Both the bare LibelleCategorieId name and the dotted
						// NomProprieteLibelleCategorieId further down give EcritureCategorie, so
						// either binding form reaches the same column.
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureCategorie;
					}
					else if (proprieteBindee.Equals("Qualification"))
					{
						// This is matched by a literal rather than a property name, so renaming
						// the bound property makes this column resolve to null.
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureQualification;
					}
					else if (proprieteBindee.Equals(EcritureUIView.DatePieceProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureDatePiece;
					}
					else if (proprieteBindee.Equals(NomProprieteDateValeur))
					{
						// This and the other comparisons against the static dotted paths only
						// match once InitialiserNomPropriete has run.
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureDateValeur;
					}
					else if (proprieteBindee.Equals(NomProprieteTypeOperationReleveBancaireCode))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureTypeOperationBancaireCode;
					}
					else if (proprieteBindee.Equals(EcritureUIView.NoPieceProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroPiece;
					}
					else if (proprieteBindee.Equals(EcritureUIView.LibelleProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureLibellePiece;
					}
					else if (proprieteBindee.Equals(EcritureUIView.DateFactureProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureDateFacture;
					}
					else if (proprieteBindee.Equals(EcritureUIView.MontantDebitProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureMtDebitContrepartie;
					}
					else if (proprieteBindee.Equals(EcritureUIView.MontantCreditProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureMtCreditContrepartie;
					}
					// --- caracteristique du premier mouvement associe a l'ecriture
					// -- caracteristiques de l'affacation analytique du premier mouvement
					else if (proprieteBindee.Equals(NomProprieteEstVentile))
					{
						// This is the first branch that uses a path built in
						// InitialiserNomPropriete for a field under the first mouvement or its
						// statement info.
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureEstVentilee;
					}
					else if (proprieteBindee.Equals(NomProprieteCodeTVA))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureCodeTva;
					}
					else if (proprieteBindee.Equals(NomProprieteLibelleCategorieId))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureCategorie;
					}
					else if (proprieteBindee.Equals(NomProprieteTauxTVA))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureTauxTva;
					}
					else if (proprieteBindee.Equals(NomProprieteMontantTVA))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureMontantTva;
					}
					else if (proprieteBindee.Equals(NomProprieteMontantHT))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureMontantHt;
					}
					else if (proprieteBindee.Equals(NomProprieteCompteId))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroCompte;
					}
					else if (proprieteBindee.Equals(NomProprieteNumeroMvt))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroMouvement;
					}
					else if (proprieteBindee.Equals(NomProprieteLibelleMvt))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureLibelleMouvement;
					}
					else if (proprieteBindee.Equals(NomProprieteQuantite1))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureQuantite1;
					}
					else if (proprieteBindee.Equals(NomProprieteQuantite2))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureQuantite2;
					}
					else if (proprieteBindee.Equals(NomProprieteDate1))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureDate1;
					}
					else if (proprieteBindee.Equals(NomProprieteDate2))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureDate2;
					}
					// --- caracteristique de l'analytique du premier mouvement associe a l'ecriture
					else if (proprieteBindee.Equals("InfosReleveBancaire.PremierMouvement.ListeAffectationAnalytique[0].ListeAffectations")
						|| proprieteBindee.Equals("CodeActivite"))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureActivite;
					}
					#endregion
				}
				else
				{
					// With any non-Aucune provenance, bare mouvement property names are compared.
					// Écriture-only columns such as the piece date or category have no match here
					// and return null.
					if (proprieteBindee.Equals(MouvementUIView.CompteIdProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroCompte;
					}
					else if (proprieteBindee.Equals(MouvementUIView.LibelleProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureLibelleMouvement;
					}
					else if (proprieteBindee.Equals(MouvementUIView.NumeroProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroMouvement;
					}
					else if (proprieteBindee.Equals(MouvementUIView.TVAIdProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureCodeTva;
					}
					else if (proprieteBindee.Equals(MouvementUIView.TauxTVAProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureTauxTva;
					}
					else if (proprieteBindee.Equals(MouvementUIView.Date1Property.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureDate1;
					}
					else if (proprieteBindee.Equals(MouvementUIView.Date2Property.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureDate2;
					}
					else if (proprieteBindee.Equals(MouvementUIView.Quantite1Property.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureQuantite1;
					}
					else if (proprieteBindee.Equals(MouvementUIView.Quantite2Property.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureQuantite2;
					}
					else if (proprieteBindee.Equals(MvtUiInfosReleveBancaireView.MontantTVAProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureMontantTva;
					}
					else if (proprieteBindee.Equals(MvtUiInfosReleveBancaireView.MontantHTProperty.Name))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureMontantHt;
					}
					else if (proprieteBindee.Equals("ListeAffectationAnalytique[0].ListeAffectations")
						|| proprieteBindee.Equals("CodeActivite"))
					{
						enumCol = SaisieReleveBancaireColonneFocalisableEcri.EcritureActivite;
					}
				}
			}

			// enumCol is still null here when no branch matched.
			return enumCol;
		}

		#region overrides

		/// <summary>
		/// Renvoie le nom de la propriete attachee pour cette classe
		/// </summary>
		/// <returns></returns>
		protected override string DonnerNomProprieteAttacheeInterne()
		{
			// The class returns this fixed literal to its base class as its attached property
			// name. Anything that refers to the property by this name must change with it.
			return "EnumColonneReleveBancaire";
		}

		#endregion

		#region propriétés statiques et constantes

		/// <summary>
		/// Instance a utiliser quand on souhaite par la suite appeler des méthodes statiques de cette classe
		/// La première propriété appelée sera utilisée et mise à jour. Les suivantes recycleront ce pointeur.
		/// </summary>
		protected static CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneReleveBancaireDataGridFocus, SaisieReleveBancaireColonneFocalisableEcri> InstanceDediee
		{
			get
			{
				// The instance is created on the first read. Creation runs the constructor and
				// therefore also fills the static path names.
				if (_instanceDediee == null)
				{
					_instanceDediee = new CorrespondanceColonneReleveBancaireDataGridFocus();
				}
				return _instanceDediee;
			}
		}

		/// <summary>
		/// Dictionnaire dédié pour les colonnes de détails de grille
		/// </summary>
		protected Dictionary<string, SaisieReleveBancaireColonneFocalisableEcri?> DicoDedieeProprieteBindeeVersEnumCol
		{
			get
			{
				// The dictionary is created empty on first read. Nothing in this class adds to it;
				// DonnerEnumColonne caches in the base Instance dictionary instead.
				if (_dicoDedieeProprieteBindeeVersEnumCol == null)
				{
					_dicoDedieeProprieteBindeeVersEnumCol = new Dictionary<string, SaisieReleveBancaireColonneFocalisableEcri?>();
				}
				return _dicoDedieeProprieteBindeeVersEnumCol;
			}
		}
		#endregion

		#region méthodes statiques

		#region DonnerEnumColonne :

		/// <summary>
		/// Méthode statique permettant l'association d'une >propriété< d'une datagrid à l'enum correspondant,
		/// depuis n'importe où dans le code             
		/// </summary>
		public static SaisieReleveBancaireColonneFocalisableEcri? DonnerEnumColonne(string proprieteBindee, TypeGrilleProvenanceFocus provenance)
		{
			// Lookup is cache first, then compute. For example, path "X.Y.T" with Aucune misses on
			// the first call, the matcher returns EcritureCodeTva, and that value is added. A
			// later call with the same pair is a hit when the two keys compare equal.
			SaisieReleveBancaireColonneFocalisableEcri? enumCol = null;
			if ( !Lanlavik.StringHelper.IsNullOrEmpty(proprieteBindee ) )
			{
				// The key holds the provenance as well as the path because the same string can
				// give different results per provenance. For example, the bare TVAId name matches
				// outside Aucune but not under it.
				Lanlavik.Data.EntityKey eKey = new Lanlavik.Data.EntityKey(typeof(CleDictionnaireFocus));
				eKey.AddValue("Provenance", provenance);
				eKey.AddValue("Propriete", proprieteBindee);
                // On a miss, TryGetValue sets enumCol to default, which is null, so HasValue
                // separates a hit from a miss.
                CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneReleveBancaireDataGridFocus, SaisieReleveBancaireColonneFocalisableEcri>.Instance.DicoProprieteBindeeVersEnumCol.TryGetValue(eKey, out enumCol);
				// Si pas trouvé, nous calculons l'enum en fonction de la propriété
				if (!enumCol.HasValue)
				{
					enumCol = AssocierProprieteBindeeEnumColonne(proprieteBindee, provenance);
					// La valeur calculée est mise en cache si elle n'est pas null
					if (enumCol.HasValue)
					{
                        CorrespondanceColonneDataGridFocusBase<CorrespondanceColonneReleveBancaireDataGridFocus, SaisieReleveBancaireColonneFocalisableEcri>.Instance.DicoProprieteBindeeVersEnumCol.Add(eKey,enumCol);
					}
				}
			}

			return enumCol;
		}
		
		#endregion

		/// <summary>
		/// Donne la colonne focalisable d'une colonne de la grille du relevé bancaire, depuis sa propriété bindée
		/// (chemin depuis la ligne d'écriture) ; toute colonne de la grille doit en avoir une.
		/// </summary>
		/// <param name="colonne">La colonne de la grille</param>
		/// <returns>La colonne focalisable</returns>
		public static SaisieReleveBancaireColonneFocalisableEcri GetEnumColonne(Microsoft.Windows.Controls.DataGridColumn colonne)
		{
			// This always uses provenance Aucune, so the column's binding path must be written
			// from the écriture row. If the path maps to nothing, .Value on the null result throws
			// InvalidOperationException.
			return DonnerEnumColonne(Lanlavik.Windows.Controls.DataGridColumnHelper.GetBindingPath(colonne), TypeGrilleProvenanceFocus.Aucune).Value;
		}

		#endregion

	}
}
