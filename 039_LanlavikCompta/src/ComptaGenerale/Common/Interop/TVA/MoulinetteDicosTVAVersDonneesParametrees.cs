/*
 * Migrates VAT values stored in dictionary variables into declaration and instalment records and
 * into parameterised business-class data. Mouliner loads the dossier's declarations. If there are
 * any, it reads the CSV mapping files from the Gen folder once. Then, for each recent declaration,
 * it sets up a working context and runs TraiterDeclaration. That step updates the declaration's
 * own flags and bank accounts, writes its mapped values, and then creates, saves and fills its
 * instalments. Expressions containing (ANDECLAR) are resolved to a year subdivision and, for
 * closed declarations, an index read from the TVREC dictionary; without an index those expressions
 * are dropped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.TVA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.Common;

using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.TVA
{
	/// <summary>
	/// Transforme les valeurs des dictionnaires de déclaration de TVA en objets DeclarationTVA, AcompteTVA et valeurs paramétrées
	/// </summary>
	public class MoulinetteDicosTVAVersDonneesParametrees : IFournisseurUtilisateur
	{
		#region Constantes

		/// <summary>
		/// Mapping files are looked up in the Gen folder under the program path. The declaration
		/// and instalment files start with a header line that is skipped. The calculated-data file
		/// has one expression per line and no header.
		/// </summary>
		private const string CST_NomFichierCorrespondancesDeclarations = "Mouli13CorDTVADecl.csv";
		private const string CST_NomFichierCorrespondancesAcomptes = "Mouli13CorDTVAAcpte.csv";
		private const string CST_NomFichierCorrespondancesDonneesCalculees = "Mouli13CorDTVACalc.csv";

		/// <summary>
		/// Token replaced by the year subdivision: TVREC(ANDECLAR).ACPTE1 becomes
		/// TVREC(A&lt;year&gt;).ACPTE1 followed by [&lt;index&gt;] when an index is known.
		/// </summary>
		private const string CST_SubdivisionARemplacer = "(ANDECLAR)";

		/// <summary>
		/// Field separator inside each CSV line, and separator between several dictionary
		/// expressions inside one field: the field X+Y yields the two expressions X and Y.
		/// </summary>
		private const char CST_SeparateurChamp = ';';
		private const char CST_SeparateurExpression = '+';

		#endregion

		#region Variables privées

		/// <summary>
		/// Filled by ChargerListeCorrespondances before any declaration is processed. The two lists
		/// hold one entry per CSV data line. The dictionary maps each calculated-data expression to
		/// its definition id and stays null if the context or the lookup fails.
		/// </summary>
		private List<CorrespondanceDicosDonneeParametreePourDeclarationTVA> _correspondancesDeclaration;
		private List<CorrespondanceDicosDonneeParametreePourAcompteTVA> _correspondancesAcomptes;
		private Dictionary<string, Guid> _correspondancesDonneesCalculees;
		private FournisseurValDicoManager _managerValeursDicos;
		private ObjectContext _objetContext;
		/// <summary>
		/// Instalments created during this instance's lifetime, used to skip a new instalment whose
		/// date matches one already created for an earlier declaration of the same run.
		/// </summary>
		private List<AcompteTVA> _acomptesTVAAnterieurs;

		#endregion

		#region Propriétés publiques

		/// <summary>
		/// Created on first use over the shared object context and handed to every ValDicoRules
		/// read, so all dictionary reads of one instance go through the same manager.
		/// </summary>
		public FournisseurValDicoManager ManagerValeursDicos
		{
			get
			{
				if (_managerValeursDicos == null)
				{
					_managerValeursDicos = new FournisseurValDicoManager(ObjetContext, this);
				}
				return _managerValeursDicos;
			}
		}

		#endregion

		#region Propriétés privées

		/// <summary>
		/// Lazily created context that receives this instance as its user provider; the exercise,
		/// account and current-dossier providers are all obtained from it.
		/// </summary>
		private ObjectContext ObjetContext
		{
			get
			{
				if (_objetContext == null)
				{
					_objetContext = new ObjectContext(this);
				}
				return _objetContext;
			}
		}

		#endregion

		#region Méthodes privées

		/// <summary>
		/// Loads the three mapping files, then initialises a dossier-level context so the
		/// calculated-data expressions can be resolved to definition ids. A failure in either of
		/// these two calls is not reported and only leaves that dictionary unset.
		/// </summary>
		private void ChargerListeCorrespondances(Guid dossierId, UtiliserValeursBase utiliserDonneesParametrees)
		{
			_correspondancesDeclaration = ChargerListeCorrespondances<CorrespondanceDicosDonneeParametreePourDeclarationTVA>(CST_NomFichierCorrespondancesDeclarations, InitialiserCorrespondanceLignePourDeclaration);
			_correspondancesAcomptes = ChargerListeCorrespondances<CorrespondanceDicosDonneeParametreePourAcompteTVA>(CST_NomFichierCorrespondancesAcomptes, InitialiserCorrespondanceLignePourAcompte);

			var donneesCalculeesId = ChargerListeCorrespondanceSimpleString(CST_NomFichierCorrespondancesDonneesCalculees);
			var resultInitContexte = utiliserDonneesParametrees.InitialiserContexte(new ContexteTravail
			{
				DossierId = dossierId,
				DossierDomaineId = ClientContext.Current.DomainId
			});
			if (resultInitContexte.IsSuccess)
			{
				var resultListeDonneesId = utiliserDonneesParametrees.ObtenirListeDonneeDefinitionIdParExpression(donneesCalculeesId);
				if (resultListeDonneesId.IsSuccess)
				{
					_correspondancesDonneesCalculees = resultListeDonneesId.Value;
				}
			}
		}

		/// <summary>
		/// Returns every line of the file as it is, blank lines included, or an empty list when the
		/// file does not exist.
		/// </summary>
		private static List<string> ChargerListeCorrespondanceSimpleString(string nomFichier)
		{
			var resultat = new List<string>();
			string cheminCompletFichierCorrespondancesDeclarations = DeterminerNomFichierDansGen(nomFichier);
			if (File.Exists(cheminCompletFichierCorrespondancesDeclarations))
			{
				StreamReader streamReaderFichierCorrespondances = new StreamReader(cheminCompletFichierCorrespondancesDeclarations);
				string ligneLue;
				while ((ligneLue = streamReaderFichierCorrespondances.ReadLine()) != null)
				{
					resultat.Add(ligneLue);
				}
				streamReaderFichierCorrespondances.Close();
			}
			return resultat;
		}

		/// <summary>
		/// The flag turns true only after the first line is read, so the header line is skipped.
		/// Each later line is split on ';' and turned into a mapping by the given initialiser. A
		/// missing file yields an empty list, which later means no mapped data is written.
		/// </summary>
		private static List<T> ChargerListeCorrespondances<T>(string nomFichier, Func<string[], T> initialiseurMethod) where T : CorrespondanceDicosDonneeParametreeBase
		{
			var premiereLigne = false;
			var resultat = new List<T>();
			string cheminCompletFichierCorrespondancesDeclarations = DeterminerNomFichierDansGen(nomFichier);
			if (File.Exists(cheminCompletFichierCorrespondancesDeclarations))
			{
				StreamReader streamReaderFichierCorrespondances = new StreamReader(cheminCompletFichierCorrespondancesDeclarations);
				string ligneLue;
				while ((ligneLue = streamReaderFichierCorrespondances.ReadLine()) != null)
				{
					if (premiereLigne)
					{
						var tableauLigne = ligneLue.Split(CST_SeparateurChamp);
						var correspondanceLue = initialiseurMethod(tableauLigne);
						resultat.Add(correspondanceLue);
					}
					premiereLigne = true;
				}
				streamReaderFichierCorrespondances.Close();
			}
			return resultat;
		}

		/// <summary>
		/// Expects at least eight fields: a label; then six expression lists for CA12A, CA12A
		/// closed, CA12, CA12 closed, CA3 and CA3 closed; and last the parameterised-data
		/// expression used as key. A shorter line throws an index exception.
		/// </summary>
		private CorrespondanceDicosDonneeParametreePourDeclarationTVA InitialiserCorrespondanceLignePourDeclaration(string[] tableauLigne)
		{
			CorrespondanceDicosDonneeParametreePourDeclarationTVA correspondanceTrouvee = new CorrespondanceDicosDonneeParametreePourDeclarationTVA();
			correspondanceTrouvee.Libelle = tableauLigne[0].ToString();
			correspondanceTrouvee.DicosCA12A = InitialiserListeExpressionsVariables(tableauLigne[1]);
			correspondanceTrouvee.DicosCA12AClos = InitialiserListeExpressionsVariables(tableauLigne[2]);
			correspondanceTrouvee.DicosCA12 = InitialiserListeExpressionsVariables(tableauLigne[3]);
			correspondanceTrouvee.DicosCA12Clos = InitialiserListeExpressionsVariables(tableauLigne[4]);
			correspondanceTrouvee.DicosCA3 = InitialiserListeExpressionsVariables(tableauLigne[5]);
			correspondanceTrouvee.DicosCA3Clos = InitialiserListeExpressionsVariables(tableauLigne[6]);
			correspondanceTrouvee.ExpressionDonneeParametree = tableauLigne[7].ToString();
			return correspondanceTrouvee;
		}

		/// <summary>
		/// Expects at least fourteen fields: a label, the four agricultural instalment columns,
		/// their four closed variants, the two BIC columns, their two closed variants, and in field
		/// 13 the parameterised-data expression.
		/// </summary>
		private CorrespondanceDicosDonneeParametreePourAcompteTVA InitialiserCorrespondanceLignePourAcompte(string[] tableauLigne)
		{
			CorrespondanceDicosDonneeParametreePourAcompteTVA correspondanceTrouvee = new CorrespondanceDicosDonneeParametreePourAcompteTVA();
			correspondanceTrouvee.Libelle = tableauLigne[0].ToString();
			correspondanceTrouvee.Acompte1BA = InitialiserListeExpressionsVariables(tableauLigne[1]);
			correspondanceTrouvee.Acompte2BA = InitialiserListeExpressionsVariables(tableauLigne[2]);
			correspondanceTrouvee.Acompte3BA = InitialiserListeExpressionsVariables(tableauLigne[3]);
			correspondanceTrouvee.Acompte4BA = InitialiserListeExpressionsVariables(tableauLigne[4]);
			correspondanceTrouvee.Acompte1BAClos = InitialiserListeExpressionsVariables(tableauLigne[5]);
			correspondanceTrouvee.Acompte2BAClos = InitialiserListeExpressionsVariables(tableauLigne[6]);
			correspondanceTrouvee.Acompte3BAClos = InitialiserListeExpressionsVariables(tableauLigne[7]);
			correspondanceTrouvee.Acompte4BAClos = InitialiserListeExpressionsVariables(tableauLigne[8]);
			correspondanceTrouvee.Acompte1BIC = InitialiserListeExpressionsVariables(tableauLigne[9]);
			correspondanceTrouvee.Acompte2BIC = InitialiserListeExpressionsVariables(tableauLigne[10]);
			correspondanceTrouvee.Acompte1BICClos = InitialiserListeExpressionsVariables(tableauLigne[11]);
			correspondanceTrouvee.Acompte2BICClos = InitialiserListeExpressionsVariables(tableauLigne[12]);
			correspondanceTrouvee.ExpressionDonneeParametree = tableauLigne[13].ToString();
			return correspondanceTrouvee;
		}

		/// <summary>Initialise la liste des expressions à partir de leur valeur contenue dans un fichier texte</summary>
		private static List<string> InitialiserListeExpressionsVariables(string tableauDictionnaires)
		{
			// A null or empty field gives an empty list rather than a list with one empty
			// expression, so the mapping contributes nothing for that column.
			if (!tableauDictionnaires.IsNullOrEmpty())
			{
				return tableauDictionnaires.Split(CST_SeparateurExpression).ToList();
			}
			return new List<string>();
		}

		private static string DeterminerNomFichierDansGen(string nomFichierSansRepertoire)
		{
			return ApplicationHelper.ProgramPath + @"\Gen\" + nomFichierSansRepertoire;
		}

		/// <summary>
		/// Picks the column set from typeColonne as returned by DeterminerTypeDeclarationAPrendre:
		/// 0 for CA12A, 1 for CA12, 2 for CA3, each in its closed variant when the declaration is
		/// closed. Any other value returns null, which AjouterCorrespondanceAListeDonnees skips.
		/// </summary>
		private static List<string> DonnerListeExpressionsVariablesPourDeclaration(int typeColonne, bool declarationClose, bool agricole, CorrespondanceDicosDonneeParametreePourDeclarationTVA correspondance)
		{
			List<string> listeExpressions = null;
			if (declarationClose)
			{
				if (typeColonne == 0)
				{
					listeExpressions = correspondance.DicosCA12AClos;
				}
				else if (typeColonne == 1)
				{
					listeExpressions = correspondance.DicosCA12Clos;
				}
				else if (typeColonne == 2)
				{
					listeExpressions = correspondance.DicosCA3Clos;
				}
			}
			else
			{
				if (typeColonne == 0)
				{
					listeExpressions = correspondance.DicosCA12A;
				}
				else if (typeColonne == 1)
				{
					listeExpressions = correspondance.DicosCA12;
				}
				else if (typeColonne == 2)
				{
					listeExpressions = correspondance.DicosCA3;
				}
			}
			return listeExpressions;
		}

		/// <summary>
		/// numeroAcompte is the instalment's position in creation order. Values 0 to 3 select the
		/// agricultural columns and 0 and 1 the BIC columns, each in its closed variant when the
		/// declaration is closed. Any other number returns null and the mapping is skipped.
		/// </summary>
		private List<string> DonnerListeExpressionsVariablesPourAcomptes(int numeroAcompte, bool declarationClose, bool agricole, CorrespondanceDicosDonneeParametreePourAcompteTVA correspondance)
		{
			List<string> listeExpressions = null;
			if (declarationClose)
			{
				if (agricole)
				{
					if (numeroAcompte == 0)
					{
						listeExpressions = correspondance.Acompte1BAClos;
					}
					else if (numeroAcompte == 1)
					{
						listeExpressions = correspondance.Acompte2BAClos;
					}
					else if (numeroAcompte == 2)
					{
						listeExpressions = correspondance.Acompte3BAClos;
					}
					else if (numeroAcompte == 3)
					{
						listeExpressions = correspondance.Acompte4BAClos;
					}
				}
				else
				{
					if (numeroAcompte == 0)
					{
						listeExpressions = correspondance.Acompte1BICClos;
					}
					else if (numeroAcompte == 1)
					{
						listeExpressions = correspondance.Acompte2BICClos;
					}
				}
			}
			else
			{
				if (agricole)
				{
					if (numeroAcompte == 0)
					{
						listeExpressions = correspondance.Acompte1BA;
					}
					else if (numeroAcompte == 1)
					{
						listeExpressions = correspondance.Acompte2BA;
					}
					else if (numeroAcompte == 2)
					{
						listeExpressions = correspondance.Acompte3BA;
					}
					else if (numeroAcompte == 3)
					{
						listeExpressions = correspondance.Acompte4BA;
					}
				}
				else
				{
					if (numeroAcompte == 0)
					{
						listeExpressions = correspondance.Acompte1BIC;
					}
					else if (numeroAcompte == 1)
					{
						listeExpressions = correspondance.Acompte2BIC;
					}
				}
			}
			return listeExpressions;
		}

		/// <summary>
		/// Fulfils the user-provider contract by returning the user id of the default UI context,
		/// whatever code is passed.
		/// </summary>
		public BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur)
		{
			return new BusinessResult<Guid?>
			{
				Value = UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId
			};
		}

		#endregion

		#region Méthodes publiques

		/// <summary>
		/// Charge les informations des fichiers et met à jour les déclarations et acomptes des dossiers
		/// </summary>
		public BusinessResult<bool> Mouliner(Guid dossierId, UtiliserValeursBase utiliserDonneesParametrees)
		{
			// Value reports whether the declaration mapping file exists and stays true when there
			// is nothing to process; IsSuccess carries any service failure.
			var result = new BusinessResult<bool>();

			// Les fichiers doivent tous exister
			if (File.Exists(DeterminerNomFichierDansGen(CST_NomFichierCorrespondancesDeclarations)))
			{
				result.Value = true;
				// Récupérer les déclarations
				var resultDeclaration = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeDeclarationTVA(dossierId, null, NiveauContenuDeclarationTVA.DoneesEtat);
				result.Merge(resultDeclaration);
				// With no declarations, the mapping files are not read and the method ends
				// successfully.
				if (result.IsSuccess && !resultDeclaration.Value.IsNullOrEmpty())
				{
					// Charger les déclarations
					ChargerListeCorrespondances(dossierId, utiliserDonneesParametrees);
					// Commencer à traiter les déclarations
					foreach (var declaration in resultDeclaration.Value)
					{
						// Declarations dated before the cut-off are skipped without touching the
						// context.
						if (EstDeclarationAutorisePourMoulinetteDonneeParametree(declaration))
						{
							// Each declaration gets its own working context before any mapped
							// value is written for it.
							var contexte = DonneesParametreesTVARules.ContexteTravailDecl(ClientContext.Current.DomainId, declaration);
							result.Merge(utiliserDonneesParametrees.InitialiserContexte(contexte));
							if (result.IsSuccess)
							{
								result.Merge(TraiterDeclaration(dossierId, declaration, utiliserDonneesParametrees));
								// Figer si c'est une déclaration close
								if (result.IsSuccess && declaration.EtatDecl == EtatDeclarationTVA.Close)
								{
									// After a closed declaration is written, the VAT menu
									// processes are frozen for every calculated-data definition
									// loaded from the third mapping file.
									result.Merge(utiliserDonneesParametrees.FigerProcessusPourMenuId(DonneesParametreesTVARules.CstMENUTVA, true, from p in _correspondancesDonneesCalculees select p.Value));
								}
							}
						}
						// The first failure stops the loop; declarations already processed keep
						// their changes.
						if (!result.IsSuccess)
						{
							break;
						}
					}
				}
			}
			else
			{
				result.Value = false;
			}
			return result;
		}

		private BusinessResult TraiterDeclaration(Guid dossierId, DeclarationTVA declaration, UtiliserValeursBase utiliserDonneesParametrees)
		{
			var result = new BusinessResult();
			// Steps run in order, each only if all earlier ones succeeded. First the exercise
			// covering the declaration date is found, then the index for closed declarations. Then
			// the declaration is updated and saved, its mapped data is written, and last its
			// instalments are handled.
			var agricole = EstDossierAgricole();
			int decl_YEAR = declaration.DateDeclaration.Year;
			var declarationClose = declaration.EtatDecl == EtatDeclarationTVA.Close;
			// Récupérer l'exercice
			var resultExercice = RecupererExerciceDeclaration(dossierId, declaration);
			result.Merge(resultExercice);
			if (result.IsSuccess)
			{
				// Charger l'indice supplémentaire
				var resultIndice = DeterminerIndicePourCorrespondance(dossierId, declaration, declarationClose);
				result.Merge(resultIndice);
				if (result.IsSuccess)
				{
					// Mettre à jour la déclaration avec les valeurs depuis le dico
					result.Merge(MettreAJourDeclarationParVariables(dossierId, declaration, decl_YEAR, declarationClose, resultExercice.Value, resultIndice.Value));
					// Enregistrer les valeurs prises du dico
					if (result.IsSuccess)
					{
						result.Merge(EnregistrerDonneesDeclaration(dossierId, declaration, DeterminerTypeDeclarationAPrendre(agricole, declaration.Periodicite), decl_YEAR, declarationClose, agricole, resultIndice.Value));
						if (result.IsSuccess)
						{
							// Se mettre sur l'année suivant la déclaration pour les acomptes
							if (!agricole)
							{
								// BIC instalment expressions are read in the following year's
								// subdivision, agricultural ones in the declaration year. The
								// instalment dates themselves are still built from the declaration
								// year.
								decl_YEAR += 1;
							}
							// Traiter les acomptes
							var resultAcomptes = TraiterAcomptes(dossierId, declaration, decl_YEAR, declaration.EtatDecl == EtatDeclarationTVA.Close, agricole, resultIndice.Value, utiliserDonneesParametrees);
							result.Merge(resultAcomptes);
						}
					}
				}
			}
			return result;
		}

		private BusinessResult MettreAJourDeclarationParVariables(Guid dossierId, DeclarationTVA declaration, int anneeDeclarationPourCorrespondance, bool declarationClose, Exercice exercice, int indiceVariable)
		{
			// Values come back in the order of the expressions built by
			// DeterminerVariablesPourMettreAjourDeclaration, so each index here stands for one
			// fixed expression.
			var result = new BusinessResult();
			// Déterminer la liste des valeurs à charger
			var resultVariablesPourMettreAjourDeclaration = DeterminerVariablesPourMettreAjourDeclaration(declarationClose, anneeDeclarationPourCorrespondance, indiceVariable, dossierId, exercice);
			result.Merge(resultVariablesPourMettreAjourDeclaration);
			if (result.IsSuccess)
			{
				var listValeurs = resultVariablesPourMettreAjourDeclaration.Value;
				if (declarationClose)
				{
					// A closed declaration reads a single expression, which is dropped when no
					// index was found; hence the empty-list check before reading index 0.
					if (!listValeurs.IsNullOrEmpty() && EstValeurEntiereRenseignee(listValeurs[0]))
					{
						// A stored 0 sets EstEnvoiEdiSansRglt to true and any other integer sets
						// it to false; a value that is not an integer leaves the property
						// unchanged.
						declaration.EstEnvoiEdiSansRglt = ((int) listValeurs[0] == 0);
					}
				}
				else
				{
					if (EstValeurEntiereRenseignee(listValeurs[0]))
					{
						// 0 gives a sending limited to the DGFIP filing, and any other integer
						// marks the declaration as to send.
						declaration.EtatEnvoi = ((int) listValeurs[0] == 0) ? EtatEnvoiDeclarationTVA.EnvoiLimiteeDepotDGFIP : EtatEnvoiDeclarationTVA.AEnvoyer;
					}
					// Monthly and quarterly declarations take the refund flag from index 1, all
					// other periodicities from index 2.
					if (declaration.Periodicite == PeriodiciteTVA.Mensuelle || declaration.Periodicite == PeriodiciteTVA.Trimestrielle)
					{
						if (EstValeurEntiereRenseignee(listValeurs[1]))
						{
							declaration.EtatEnvoiRembt = ((int) listValeurs[1] == 0) ? EtatEnvoiDeclarationTVA.EnvoiLimiteeDepotDGFIP : EtatEnvoiDeclarationTVA.AEnvoyer;
						}
					}
					else
					{
						if (EstValeurEntiereRenseignee(listValeurs[2]))
						{
							declaration.EtatEnvoiRembt = ((int) listValeurs[2] == 0) ? EtatEnvoiDeclarationTVA.EnvoiLimiteeDepotDGFIP : EtatEnvoiDeclarationTVA.AEnvoyer;
						}
					}
					if (EstValeurEntiereRenseignee(listValeurs[3]))
					{
						declaration.EstEnvoiEdiSansRglt = ((int) listValeurs[3] == 0);
					}
					// Comptes bancaires
					// Faire d'abord la liste des comptes comptables des comptes bancaires (eviter la duplication de comptes)
					// Faire après les versements, parce que cette liste doit être complétée par la liste des comptes utilisé pour les versements
					var resultCptBancaires = MettreAJourDeclarationParVariablesComptesBancaires(dossierId, declaration, exercice, listValeurs);
					result.Merge(resultCptBancaires);
					if (result.IsSuccess)
					{
						// Comptes bancaires du remboursement
						var resultRembours = MettreAJourDeclarationParVariablesCompteBancaireRemboursement(dossierId, declaration, exercice, (string) listValeurs[4]);
						result.Merge(resultRembours);
					}
				}
			}
			if (result.IsSuccess)
			{
				// The declaration is saved whether it is open or closed, and its bank accounts are
				// saved only after the declaration itself was saved successfully.
				result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDeclarationTVA(declaration, true));
				if (result.IsSuccess)
				{
					result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerCptsBancairesSurDeclaration(declaration));
				}
			}
			return result;
		}

		private BusinessResult MettreAJourDeclarationParVariablesCompteBancaireRemboursement(Guid dossierId, DeclarationTVA declaration, Exercice exercice, string compteComptable)
		{
			var result = new BusinessResult();
			// An empty number, an unknown account or an account with no linked bank account leaves
			// the refund account unchanged.
			if (!string.IsNullOrEmpty(compteComptable))
			{
				// Lire le compte
				var resultCompte = DonneCompteParCompteComptable(dossierId, exercice.Id, compteComptable);
				result.Merge(resultCompte);
				if (result.IsSuccess && resultCompte.Value != null && !resultCompte.Value.CompteInfosCompl.CompteBancaireId.IsNullOrEmpty())
				{
					declaration.CptBancaireRemboursement = resultCompte.Value.CompteInfosCompl.CompteBancaireId;
				}
			}
			return result;
		}

		private BusinessResult MettreAJourDeclarationParVariablesComptesBancaires(Guid dossierId, DeclarationTVA declaration, Exercice exercice, List<object> valeurs)
		{
			var result = new BusinessResult();
			var comptesComptables = new List<string>();
			// Positions 4 to 6 hold the account numbers; empty ones are left out.
			for (int index = 4; index <= 6; index++)
			{
				var compteComptable = (string) valeurs[index];
				if (!compteComptable.IsNullOrEmpty())
				{
					comptesComptables.Add(compteComptable);
				}
			}

			if (!comptesComptables.IsNullOrEmpty())
			{
				// Dégager le doublon de la liste
				comptesComptables = (from cpte in comptesComptables select cpte).Distinct().ToList();
				// Réinitialiser les comptes
				declaration.ListeCptBancaires = new List<DeclTvaCptBancaire>();
				// Avoir la liste initial des montants
				for (int index = 0; index < comptesComptables.Count; index++)
				{
					var compteComptable = comptesComptables[index];
					var resultCompte = DonneCompteParCompteComptable(dossierId, exercice.Id, compteComptable);
					// A failed lookup stays in the result; later accounts are still looked up but
					// are no longer added.
					result.Merge(resultCompte);
					if (result.IsSuccess && resultCompte.Value != null && !resultCompte.Value.CompteInfosCompl.CompteBancaireId.IsNullOrEmpty())
					{
						var declCompte = new DeclTvaCptBancaire();
						declCompte.CompteBancaireId = resultCompte.Value.CompteInfosCompl.CompteBancaireId.Value;
						declCompte.Prc = 0.0m;
						// The share of one account adds, for every position 4 to 6 holding it, the
						// amount at position + 3 divided by the total of positions 7 to 9.
						// Example: accounts A, B, A with amounts 100, 50, 50 give A (100 + 50) /
						// 200 × 100 = 75 and B 25.
						for (int position = 4; position <= 6; position++)
						{
							if (String.Equals((string) valeurs[position], compteComptable, StringComparison.Ordinal))
							{
								declCompte.Prc += CalculerPourcentageCompteBancaire((decimal?) valeurs[position + 3], (decimal?) valeurs[7], (decimal?) valeurs[8], (decimal?) valeurs[9]);
							}
						}
						// Zero shares are not recorded. Two accounting accounts linked to the same
						// bank account are merged by adding their shares.
						if (declCompte.Prc > 0)
						{
							// Prendre l'existant
							var compteExistant = (from cpteExistant in declaration.ListeCptBancaires where GuidHelper.IsEqual(cpteExistant.CompteBancaireId, declCompte.CompteBancaireId) select cpteExistant).FirstOrDefault();
							if (compteExistant == null)
							{
								declaration.ListeCptBancaires.Add(declCompte);
							}
							else
							{
								compteExistant.Prc += declCompte.Prc;
							}
						}
					}
				}
			}
			return result;
		}

		private BusinessResult<List<object>> DeterminerVariablesPourMettreAjourDeclaration(bool declarationClose, int anneeDeclarationPourCorrespondance, int indiceVariable, Guid dossierId, Exercice exercice)
		{
			var listExpressions = new List<string>();
			if (declarationClose)
			{
				// Closed declarations read one expression resolved to the year subdivision and
				// index: year Y and index 3 give TVREP(AY).FLRTDECLA[3]. With index -1 the list
				// ends up empty.
				listExpressions.Add("TVREP(ANDECLAR).FLRTDECLA");
				listExpressions = RemplacerSubdivisionANDECLAREtGestionIndice(listExpressions, anneeDeclarationPourCorrespondance, indiceVariable);
			}
			else
			{
				// The order is fixed: MettreAJourDeclarationParVariables reads these values by
				// position 0 to 9.
				listExpressions.Add("TVISA.FLEDI");
				listExpressions.Add("TVISA.FLGRBTEDI");
				listExpressions.Add("TVISA.FLEDI3519");
				listExpressions.Add("TVISA.FLRTDECLA");
				listExpressions.Add("DOISA.CBANQ1");
				listExpressions.Add("DOISA.CBANQ2");
				listExpressions.Add("DOISA.CBANQ3");
				listExpressions.Add("TVISA.MTPREL1");
				listExpressions.Add("TVISA.MTPREL2");
				listExpressions.Add("TVISA.MTPREL3");
			}

			return ValDicoRules.LireListeValeurVariable(listExpressions, null, dossierId, TypeEcriture.Valide, exercice, ManagerValeursDicos);
		}

		/// <summary>
		/// Only a boxed int counts; a decimal or string value is treated as not filled.
		/// </summary>
		public static bool EstValeurEntiereRenseignee(object valeur)
		{
			return (valeur != null && valeur is int);
		}

		/// <summary>
		/// Only a boxed decimal counts; an int value is treated as not filled.
		/// </summary>
		public static bool EstValeurDecimalRenseignee(object valeur)
		{
			return (valeur != null && valeur is decimal);
		}

		/// <summary>
		/// Null amounts count as 0. Returns the amount as a percentage of the total of the three
		/// amounts: 30 out of 30 + 70 + 0 gives 30. A zero total or a zero amount gives 0.
		/// </summary>
		private static decimal CalculerPourcentageCompteBancaire(decimal? mtPrincipal, decimal? prel1, decimal? prel2, decimal? prel3)
		{
			// Pour éviter la division par 0
			if ((prel1 ?? 0) + (prel2 ?? 0) + (prel3 ?? 0) == 0)
			{
				return 0.0m;
			}
			else
			{
				if ((mtPrincipal ?? 0) == 0)
				{
					return 0.0m;
				}
				else
				{
					return (mtPrincipal ?? 0)/((prel1 ?? 0) + (prel2 ?? 0) + (prel3 ?? 0))*100.0m;
				}
			}
		}

		/// <summary>
		/// Never null: the list is created on first access and is not cleared between declarations.
		/// </summary>
		public List<AcompteTVA> AcomptesTVAAnterieurs
		{
			get
			{
				if (_acomptesTVAAnterieurs == null)
				{
					_acomptesTVAAnterieurs = new List<AcompteTVA>();
				}
				return _acomptesTVAAnterieurs;
			}
		}

		private BusinessResult TraiterAcomptes(Guid dossierId, DeclarationTVA declaration, int anneePourLectureSubdivision, bool declarationClose, bool agricole, int indiceVariable, UtiliserValeursBase utiliserDonneesParametrees)
		{
			var result = new BusinessResult();
			// Only monthly and quarterly declarations get instalments; for others, success is
			// returned with nothing done.
			if (declaration.Periodicite == PeriodiciteTVA.Mensuelle || declaration.Periodicite == PeriodiciteTVA.Trimestrielle)
			{
				// Création des objets historisés
				var resultAcompte = CreationAcompteTVA(dossierId, declaration, declarationClose, agricole, indiceVariable, anneePourLectureSubdivision);
				result.Merge(resultAcompte);
				if (result.IsSuccess)
				{
					var acomptesAConserver = new List<AcompteTVA>();
					foreach (var acompteCourant in resultAcompte.Value)
					{
						// Eliminer ceux qui ont déjà été traité
						if ((from acpt in AcomptesTVAAnterieurs where acpt.DtAcompte.IsEqualTo(acompteCourant.DtAcompte, DateComparisonType.DateOnly) select acpt).FirstOrDefault() == null)
						{
							acomptesAConserver.Add(acompteCourant);
						}
					}
					// Kept instalments are remembered before saving, so they are skipped for later
					// declarations even if the save fails.
					AcomptesTVAAnterieurs.AddRange(acomptesAConserver);

					// Enregistrer
					result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerListeAcompteTVA(dossierId, acomptesAConserver));
					// Charger les comptes des acomptes et positionner les valeurs
					if (result.IsSuccess && !(acomptesAConserver.IsNullOrEmpty()))
					{
						// Trier par date
						var acomptes = (from acpt in acomptesAConserver orderby acpt.DtAcompte select acpt).ToList();
						// Enregister les comptes bancaires
						result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerCptsBancairesSurListeAcompte(acomptes));
						if (result.IsSuccess)
						{
							for (var index = 0; index < acomptes.Count; index++)
							{
								if ((from acpt in acomptesAConserver where acpt.DtAcompte.IsEqualTo(acomptes[index].DtAcompte, DateComparisonType.DateOnly) select acpt).FirstOrDefault() != null)
								{
									// Enregistrer
									result.Merge(EnregistrerDonneesAcompte(dossierId, declaration, resultAcompte.Value.IndexOf(acomptes[index]), anneePourLectureSubdivision, declarationClose, agricole, acomptes[index], indiceVariable, utiliserDonneesParametrees));
									if (!result.IsSuccess)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		private BusinessResult<List<AcompteTVA>> CreationAcompteTVA(Guid dossierId, DeclarationTVA declaration, bool declarationClose, bool agricole, int indiceVariable, int anneePourLectureSubdivision)
		{
			var result = new BusinessResult<List<AcompteTVA>>();
			result.Value = new List<AcompteTVA>();
			// 1 - Récupérer de mois et l'année de la déclaration
			var Month = declaration.DateDeclaration.Month;
			var iYear = declaration.DateDeclaration.Year;
			// 2 - Déterminer le nombre d'acomptes à créer et les créer
			var acompteCountMax = (agricole ? 4 : 2);
			for (var index = 0; index < acompteCountMax; index++)
			{
				var acompte = new AcompteTVA();
				acompte.Id = Guid.NewGuid();
				acompte.DossierId = dossierId;
				acompte.DeclTVAId = declaration.Id;
				acompte.EstGenerationAuto = true;
				result.Value.Add(acompte);
			}
			// Dates use the declaration's own year and month, while values are read with
			// anneePourLectureSubdivision, which is the following year for BIC.
			result.Value = MettreAJourDateAcompte(result.Value, agricole, iYear, Month);
			var listExpressions = ChargerListeExpressionsEnDurPourMiseAJourAcompte(agricole, declarationClose, anneePourLectureSubdivision, indiceVariable);
			// Charger les valeurs
			var resultExercice = RecupererExercicePourValeurAcompte(dossierId, declaration);
			result.Merge(resultExercice);
			// When no exercise covers the declaration date, the instalments are returned with
			// dates only, without amounts or accounts.
			if (result.IsSuccess && resultExercice.Value != null)
			{
				var resultVariables = ValDicoRules.LireListeValeurVariable(listExpressions, null, dossierId, TypeEcriture.Valide, resultExercice.Value, ManagerValeursDicos);
				result.Merge(resultVariables);
				if (result.IsSuccess)
				{
					// Mettre à jour les autres champs de l'acompte
					result.Value = MettreAJourAutresChampsAcompte(agricole, result.Value, resultVariables.Value);
				}
				// Mettre à jour la liste de comptes
				var resultMajCompte = MettreAjourCompteBancaireSurAcomptes(dossierId, declarationClose, result.Value, resultExercice.Value);
				result.Merge(resultMajCompte);
				result.Value = resultMajCompte.Value;
			}
			return result;
		}

		/// <summary>
		/// Finds the exercise containing the declaration date, the same query as
		/// RecupererExerciceDeclaration.
		/// </summary>
		private BusinessResult<Exercice> RecupererExercicePourValeurAcompte(Guid dossierId, DeclarationTVA declaration)
		{
			var filtre = new FiltreExercice();
			filtre.DossierId = dossierId;
			return ObjetContext.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, declaration.DateDeclaration);
		}

		private static List<AcompteTVA> MettreAJourAutresChampsAcompte(bool agricole, List<AcompteTVA> acomptes, List<object> valeurs)
		{
			// Agricultural values come in blocks of four: amounts at 0 to 3, EstEnvoiEdiSansRglt
			// flags at 4 to 7, filing flags at 8 to 11. Instalment i therefore reads positions i,
			// i + 4 and i + 8.
			if (agricole)
			{
				for (int index = 0; index < acomptes.Count && index < valeurs.Count; index++)
				{
					if (EstValeurDecimalRenseignee(valeurs[index]))
					{
						// Amounts are rounded to the default number of decimals for amounts.
						acomptes[index].MtInitial = ((decimal) valeurs[index]).ArrondirMontant(DecimalExtensions.NBDECIMALESDEFAUTMONTANT);
					}
					// Bound checks keep a shorter value list from going out of range; missing
					// positions leave the field unchanged.
					if (index + 4 < valeurs.Count)
					{
						if (EstValeurEntiereRenseignee(valeurs[index + 4]))
						{
							acomptes[index].EstEnvoiEdiSansRglt = ((int) valeurs[index + 4] == 0);
						}
					}
					if (index + 8 < valeurs.Count)
					{
						if (EstValeurEntiereRenseignee(valeurs[index + 8]))
						{
							// Unlike the declaration flags, here 1 means filing only and any other
							// integer means to send.
							acomptes[index].EtatDepotDGFIP = ((int) valeurs[index + 8] == 1) ? EtatEnvoiDeclarationTVA.EnvoiLimiteeDepotDGFIP : EtatEnvoiDeclarationTVA.AEnvoyer;
						}
					}
				}
			}
			else // Acompte BIC
			{
				// BIC values come in blocks of two: amounts at 0 and 1, EstEnvoiEdiSansRglt flags
				// at 2 and 3, filing flags at 4 and 5.
				for (int index = 0; index < acomptes.Count && index < valeurs.Count; index++)
				{
					if (EstValeurDecimalRenseignee(valeurs[index]))
					{
						acomptes[index].MtInitial = ((decimal) valeurs[index]).ArrondirMontant(DecimalExtensions.NBDECIMALESDEFAUTMONTANT);
					}
					if (index + 2 < valeurs.Count)
					{
						if (EstValeurEntiereRenseignee(valeurs[index + 2]))
						{
							acomptes[index].EstEnvoiEdiSansRglt = ((int) valeurs[index + 2] == 0);
						}
					}
					if (index + 4 < valeurs.Count)
					{
						if (EstValeurEntiereRenseignee(valeurs[index + 4]))
						{
							acomptes[index].EtatDepotDGFIP = ((int) valeurs[index + 4] == 1) ? EtatEnvoiDeclarationTVA.EnvoiLimiteeDepotDGFIP : EtatEnvoiDeclarationTVA.AEnvoyer;
						}
					}
				}
			}
			return acomptes;
		}

		private BusinessResult<List<AcompteTVA>> MettreAjourCompteBancaireSurAcomptes(Guid dossierId, bool declarationClose, List<AcompteTVA> acomptes, Exercice exercice)
		{
			var resultat = new BusinessResult<List<AcompteTVA>>();
			// Déterminer si on a au moins un acompte et que la décla n'est pas close
			if (!acomptes.IsNullOrEmpty() && !declarationClose)
			{
				// Trouver la liste des acomptes
				var listExpressions = new List<string>();
				// Génrer toutes les expressions
				for (int index = 0; index < acomptes.Count; index++)
				{
					// One expression per instalment (DOISA.CBANQAC1, DOISA.CBANQAC2 and so on),
					// read in the same order as the instalments so index i matches instalment i.
					listExpressions.Add("DOISA.CBANQAC" + (index + 1).ToString(CultureInfo.CurrentCulture));
				}
				// Charger les valeurs
				var resultVariables = ValDicoRules.LireListeValeurVariable(listExpressions, null, dossierId, TypeEcriture.Valide, exercice, ManagerValeursDicos);
				resultat.Merge(resultVariables);
				if (resultat.IsSuccess)
				{
					// Mettre à jour les acomptes avec calcul de la répartition des comptes bancaires
					for (int index = 0; index < acomptes.Count; index++)
					{
						var compteComptable = (string) resultVariables.Value[index];
						if (!compteComptable.IsNullOrEmpty())
						{
							// Charger le compte
							var resultCompte = DonneCompteParCompteComptable(dossierId, exercice.Id, compteComptable);
							resultat.Merge(resultCompte);
							if (resultat.IsSuccess && resultCompte.Value != null && !resultCompte.Value.CompteInfosCompl.CompteBancaireId.IsNullOrEmpty())
							{
								// An instalment whose account resolves to a bank account gets
								// exactly one bank account at 100 %, replacing any previous list;
								// otherwise its list is left as it is.
								acomptes[index].ListeCptBancaires = new List<DeclTvaCptBancaire>();
								var declCompte = new DeclTvaCptBancaire();
								declCompte.Prc = 100.0m;
								declCompte.CompteBancaireId = resultCompte.Value.CompteInfosCompl.CompteBancaireId.Value;
								acomptes[index].ListeCptBancaires.Add(declCompte);
							}
						}
					}
				}
			}
			resultat.Value = acomptes;
			return resultat;
		}

		/// <summary>
		/// Order matters, because MettreAJourAutresChampsAcompte reads the values by position. For
		/// closed declarations every expression contains (ANDECLAR), so with index -1 the whole
		/// list becomes empty and no instalment field is set from it.
		/// </summary>
		private static List<string> ChargerListeExpressionsEnDurPourMiseAJourAcompte(bool agricole, bool declarationClose, int iYear, int indiceVariable)
		{
			var listeChamps = new List<string>();
			if (agricole)
			{
				if (declarationClose)
				{
					listeChamps.Add("TVREC(ANDECLAR).ACPTE1");
					listeChamps.Add("TVREC(ANDECLAR).ACPTE2");
					listeChamps.Add("TVREC(ANDECLAR).ACPTE3");
					listeChamps.Add("TVREC(ANDECLAR).ACPTE4");
					listeChamps.Add("TVREP(ANDECLAR).FLRTDECLAA");
					listeChamps.Add("TVREP(ANDECLAR).FLRTDECLAB");
					listeChamps.Add("TVREP(ANDECLAR).FLRTDECLAC");
					listeChamps.Add("TVREP(ANDECLAR).FLRTDECLAD");
					listeChamps.Add("TVREC(ANDECLAR).FLEDI3525A");
					listeChamps.Add("TVREC(ANDECLAR).FLEDI3525B");
					listeChamps.Add("TVREC(ANDECLAR).FLEDI3525C");
					listeChamps.Add("TVREC(ANDECLAR).FLEDI3525D");
				}
				else
				{
					listeChamps.Add("TVISA.ACPTE1");
					listeChamps.Add("TVISA.ACPTE2");
					listeChamps.Add("TVISA.ACPTE3");
					listeChamps.Add("TVISA.ACPTE4");
					listeChamps.Add("TVISA.FLRTDECLAA");
					listeChamps.Add("TVISA.FLRTDECLAB");
					listeChamps.Add("TVISA.FLRTDECLAC");
					listeChamps.Add("TVISA.FLRTDECLAD");
					listeChamps.Add("TVISA.FLEDI35A");
					listeChamps.Add("TVISA.FLEDI35B");
					listeChamps.Add("TVISA.FLEDI35C");
					listeChamps.Add("TVISA.FLEDI35D");
				}
			}
			else // BIC
			{
				if (declarationClose)
				{
					listeChamps.Add("TVRET(ANDECLAR).MTTVAPAC1");
					listeChamps.Add("TVRET(ANDECLAR).MTTVAPAC2");
					listeChamps.Add("TVREP(ANDECLAR).FLRTDECA");
					listeChamps.Add("TVREP(ANDECLAR).FLRTDECB");
					listeChamps.Add("TVREP(ANDECLAR).FLEDI3514A");
					listeChamps.Add("TVREP(ANDECLAR).FLEDI3514B");
				}
				else
				{
					listeChamps.Add("TVACP(F3514).MTACPTEP[1]");
					listeChamps.Add("TVACP(F3514).MTACPTEP[2]");
					listeChamps.Add("TVISA.FLRTDECLA");
					listeChamps.Add("TVISA.FLRTDECLB");
					listeChamps.Add("TVISA.FLEDI14A");
					listeChamps.Add("TVISA.FLEDI14B");
				}
			}
			if (declarationClose)
			{
				listeChamps = RemplacerSubdivisionANDECLAREtGestionIndice(listeChamps, iYear, indiceVariable);
			}
			return listeChamps;
		}

		/// <summary>
		/// Agricultural example, declaration in month 3 of year N: the first instalment falls on 5
		/// May of N + 1 (month not 1 or 2), the second on 5 August of N (month within 1 to 5), the
		/// third on 5 November of N (month before 9), the fourth on 5 February of N + 1 (month not
		/// 12).
		/// </summary>
		private static List<AcompteTVA> MettreAJourDateAcompte(List<AcompteTVA> acomptes, bool agricole, int iYear, int iMonth)
		{
			// CONSTRUCTION DES DATES DES ACOMPTES
			if (agricole)
			{
				if (iMonth == 1 || iMonth == 2)
				{
					acomptes[0].DtAcompte = new DateTime(iYear, 5, 5);
				}
				else
				{
					acomptes[0].DtAcompte = new DateTime(iYear + 1, 5, 5);
				}
				if (iMonth >= 1 && iMonth <= 5)
				{
					acomptes[1].DtAcompte = new DateTime(iYear, 8, 5);
				}
				else
				{
					acomptes[1].DtAcompte = new DateTime(iYear + 1, 8, 5);
				}
				if (iMonth >= 9 && iMonth <= 12)
				{
					acomptes[2].DtAcompte = new DateTime(iYear + 1, 11, 5);
				}
				else
				{
					acomptes[2].DtAcompte = new DateTime(iYear, 11, 5);
				}
				if (iMonth == 12)
				{
					acomptes[3].DtAcompte = new DateTime(iYear + 2, 2, 5);
				}
				else
				{
					acomptes[3].DtAcompte = new DateTime(iYear + 1, 2, 5);
				}
			}
			else
			{
				// BIC example, month 6 of year N: the first instalment falls on 1 July of N + 1
				// and the second on 1 December of N. For years before 2014 no date is set, and the
				// instalments keep their default DtAcompte.
				if (iYear >= 2014)
				{
					if (iMonth >= 1 && iMonth <= 5)
					{
						acomptes[0].DtAcompte = new DateTime(iYear, 7, 1);
					}
					else
					{
						acomptes[0].DtAcompte = new DateTime(iYear + 1, 7, 1);
					}
					if (iMonth >= 1 && iMonth <= 10)
					{
						acomptes[1].DtAcompte = new DateTime(iYear, 12, 1);
					}
					else
					{
						acomptes[1].DtAcompte = new DateTime(iYear + 1, 12, 1);
					}
				}
			}

			return acomptes;
		}

		private BusinessResult EnregistrerDonneesDeclaration(Guid dossierId, DeclarationTVA declaration, int typeDeclaration, int anneeDeclaration, bool declarationClose, bool agricole, int indiceVariable)
		{
			var result = new BusinessResult();
			// Data is read and checked before the old business-class instance is deleted, so a
			// read failure leaves the previous instance in place.
			var resultConstructionDonnees = PreparerEnregistrementDonnees(dossierId, declaration, typeDeclaration, anneeDeclaration, declarationClose, agricole, indiceVariable, _correspondancesDeclaration, DonnerListeExpressionsVariablesPourDeclaration);
			result.Merge(resultConstructionDonnees);
			if (result.IsSuccess)
			{
				var resultInstance = PreparerInstanceClasseMetierDeclaration(declaration);

				result.Merge(resultInstance);
				if (result.IsSuccess)
				{
					var resultEcrituresDonnees = ServiceProviderHelper<IDonneesParametreesTVAService>.Instance.EnregistrerDonneesClasseMetier(declaration, resultConstructionDonnees.Value);
					result.Merge(resultEcrituresDonnees);
				}
			}
			return result;
		}

		private BusinessResult EnregistrerDonneesAcompte(Guid dossierId, DeclarationTVA declaration, int numeroAcompte, int anneePourLectureSubdivision, bool declarationClose, bool agricole, AcompteTVA acompte, int indiceVariable, UtiliserValeursBase utiliserDonneesParametrees)
		{
			var result = new BusinessResult();
			// Initialisme le contexte de travail
			var resultInitialisationContexte = utiliserDonneesParametrees.InitialiserContexte(DonneesParametreesTVARules.ContexteTravailAcompte(ClientContext.Current.DomainId, acompte));
			result.Merge(resultInitialisationContexte);
			if (result.IsSuccess)
			{
				using (resultInitialisationContexte.Value)
				{
					var resultConstructionDonnees = PreparerEnregistrementDonnees(dossierId, declaration, numeroAcompte, anneePourLectureSubdivision, declarationClose, agricole, indiceVariable, _correspondancesAcomptes, DonnerListeExpressionsVariablesPourAcomptes);
					result.Merge(resultConstructionDonnees);
					// Nothing is written when no mapped value was found; a null instance also ends
					// the method without error.
					if (result.IsSuccess && !resultConstructionDonnees.Value.IsEmpty())
					{
						var resultInstance = utiliserDonneesParametrees.ObtenirInstanceClasseMetier(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVAAcompteGenere);
						result.Merge(resultInstance);
						if (result.IsSuccess)
						{
							if (resultInstance.Value != null)
							{
								try
								{
									var instanceClasseMetier = resultInstance.Value;
									var resultEcriture = utiliserDonneesParametrees.EcritListeValeurParExpression(resultConstructionDonnees.Value, instanceClasseMetier);
									result.Merge(resultEcriture);
									if (result.IsSuccess)
									{
										result.Merge(utiliserDonneesParametrees.MettreAJourInstanceClasseMetier(instanceClasseMetier));
									}
								}
								catch
								{
									throw;
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the key-to-expressions dictionary, then flattens all expressions into one list so
		/// every value is read in a single call. It checks the keys to get their data definitions,
		/// then combines the values per key. The read returns values that line up with the
		/// flattened list by position.
		/// </summary>
		private BusinessResult<List<KeyValuePair<string, object>>> PreparerEnregistrementDonnees<T>(Guid dossierId, DeclarationTVA declaration, int numero, int anneePourLectureSubdivision, bool declarationClose, bool agricole, int indiceVariable, List<T> correspondances, Func<int, bool, bool, T, List<string>> donneurListeChamp) where T : CorrespondanceDicosDonneeParametreeBase
		{
			var resultat = new BusinessResult<List<KeyValuePair<string, object>>>();
			// Récupérer l'exercice
			var resultExercice = RecupererExerciceDeclaration(dossierId, declaration);
			resultat.Merge(resultExercice);
			if (resultat.IsSuccess)
			{
				// Charger les variables et les valeurs
				var donneesAPrendreEnCompte = ConstruireListeDonneesAPrendreEnCompte(correspondances, numero, anneePourLectureSubdivision, declarationClose, agricole, indiceVariable, donneurListeChamp);

				// Obtenir la liste avec un cumul des valeurs, plus complète
				var listeExpressionsANecessiterLocale = DeterminerVariablesACharger(donneesAPrendreEnCompte);
				var resultValeursLocales = ValDicoRules.LireListeValeurVariable(listeExpressionsANecessiterLocale, null, dossierId, TypeEcriture.Valide, resultExercice.Value, ManagerValeursDicos);
				resultat.Merge(resultValeursLocales);

				// Obtenir les définitions
				if (resultat.IsSuccess)
				{
					// Keys are checked for the dossier and return one data definition per key; its
					// type drives the final conversion.
					var resultDonneesDefinition = ServiceProviderHelper<IUtiliserDonneesService>.Instance.VerifierListeExpressionEtObtenirDonnee((from cle in donneesAPrendreEnCompte select cle.Key).ToList(), dossierId);
					resultat.Merge(resultDonneesDefinition);
					if (resultat.IsSuccess)
					{
						resultat.Value = ConstruireListeDonneesValeurs(donneesAPrendreEnCompte, resultDonneesDefinition.Value, listeExpressionsANecessiterLocale, resultValeursLocales.Value);
					}
				}
			}
			return resultat;
		}

		private static BusinessResult<int> DeterminerIndicePourCorrespondance(Guid dossierId, DeclarationTVA declaration, bool declarationClose)
		{
			var result = new BusinessResult<int>();
			// An index is looked for only when the declaration is closed and
			// ApplicationHelper.EstModeFAH is false. Every other case returns -1, which later
			// drops all (ANDECLAR) expressions.
			if (declarationClose && !ApplicationHelper.EstModeFAH)
			{
				var dicos = new List<AccesValeursDico.Dictionnaire>();
				var dicoEcran = new AccesValeursDico.Dictionnaire();
				dicoEcran.Code = "TVREC";
				dicoEcran.ListeVariables = new List<Variable>();
				dicoEcran.ListeVariables.Add(CreerVariableDico("TVREC", "DTCFINN"));
				dicoEcran.ListeVariables.Add(CreerVariableDico("TVREC", "DECANN"));
				dicoEcran.ListeVariables.Add(CreerVariableDico("TVREC", "DECMOIS"));

				dicos.Add(dicoEcran);

				//Fabriquer les critères de lecture
				var critere = new CriteresValeurs();
				critere.Dossiers = new List<Guid>();
				critere.Dossiers.Add(dossierId);
				critere.TypesEcriture = new List<TypeEcriture>();
				critere.TypesEcriture.Add(TypeEcriture.Valide);
				critere.Subdivisions = new List<string>();
				// Reads the TVREC vector variables DTCFINN, DECANN and DECMOIS from the
				// subdivision A followed by the declaration year, for valid entries only.
				critere.Subdivisions.Add("A" + declaration.DateDeclaration.Year.ToString(CultureInfo.CurrentCulture));

				var contenuDico = ContenuDictionnaire.VecteurVariable;
				var typeValeur = ContenuVariable.Valeurs;
				var resultLecteurVecteur = ServiceProviderHelper<IValDicoService>.Instance.LireValeursDictionnaires(dicos, critere, contenuDico, typeValeur);
				result.Merge(resultLecteurVecteur);
				if (result.IsSuccess)
				{
					// Regarder s'il y a des valeurs, sinon définir l'indice à -1
					if (resultLecteurVecteur.Value.IsNullOrEmpty())
					{
						// No dictionary or no variable values both mean no index.
						result.Value = -1;
					}
					else if (resultLecteurVecteur.Value[0].ListeVariables.IsNullOrEmpty())
					{
						result.Value = -1;
					}
					else
					{
						result.Value = DefinirIndicePourDeclarationCloturee(resultLecteurVecteur.Value[0], declaration.DateDeclaration);
					}
				}
			}
			else
			{
				result.Value = -1;
			}
			return result;
		}

		/// <summary>
		/// First looks for a DTCFINN value equal to the declaration date. With several matches the
		/// last one wins, and the comparison includes the time of day.
		/// </summary>
		private static int DefinirIndicePourDeclarationCloturee(AccesValeursDico.Dictionnaire dico, DateTime dtDeclaration)
		{
			int indiceValide = -1;
			var dtCfinTrouvee = (from x in dico.ListeVariables where String.Equals(x.Code, "DTCFINN", StringComparison.Ordinal) select x).FirstOrDefault();
			if (dtCfinTrouvee != null)
			{
				foreach (var valeur in dtCfinTrouvee.ListeValeurs)
				{
					int? indiceTrouver;
					if (valeur.Valeur is DateTime && ((DateTime) valeur.Valeur == dtDeclaration))
					{
						indiceTrouver = valeur.Indice;
						indiceValide = indiceTrouver.Value;
					}
				}
			}
			// Si la date n'a pas pu être trouvée, utiliser le mois et l'année
			if (indiceValide == -1)
			{
				var variableMois = (from x in dico.ListeVariables where String.Equals(x.Code, "DECMOIS", StringComparison.Ordinal) select x).FirstOrDefault();
				int? indiceMois = null;
				if (variableMois != null)
				{
					foreach (var valeur in variableMois.ListeValeurs)
					{
						// Month and year values must be boxed decimals; values of other types are
						// ignored.
						if (valeur.Valeur is decimal && (Convert.ToInt32(valeur.Valeur, CultureInfo.InvariantCulture) == dtDeclaration.Month))
						{
							indiceMois = valeur.Indice;
							break;
						}
					}
				}

				var variableAnnee = (from x in dico.ListeVariables where String.Equals(x.Code, "DECANN", StringComparison.Ordinal) select x).FirstOrDefault();
				int? indiceAnnee = null;
				if (variableAnnee != null)
				{
					foreach (ValeurVariableDico valeur in variableAnnee.ListeValeurs)
					{
						if (valeur.Valeur is decimal && (Convert.ToInt32(valeur.Valeur, CultureInfo.InvariantCulture) == dtDeclaration.Year))
						{
							indiceAnnee = valeur.Indice;
							break;
						}
					}
				}

				// Vérifier si les deux indices sont identiques
				if (indiceAnnee.HasValue && indiceMois.HasValue && indiceAnnee == indiceMois)
				{
					indiceValide = indiceMois.Value;
				}
			}
			return indiceValide;
		}

		private static Variable CreerVariableDico(string codeDico, string codeVariable)
		{
			return new Variable
			{
				Code = codeVariable,
				CodeDico = codeDico
			};
		}

		/// <summary>
		/// Compares the current dossier type with the upper-cased name of TypeDossier.Agricole,
		/// case-sensitively.
		/// </summary>
		private bool EstDossierAgricole()
		{
			return String.Equals(ObjetContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, TypeDossier.Agricole.ToString().ToUpper(CultureInfo.CurrentCulture));
		}

		private BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> DonneCompteParCompteComptable(Guid dossierId, Guid exerciceId, string compteComptable)
		{
			// Loads the account by its number within the given exercise; callers treat a null
			// value as not found.
			return ObjetContext.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(dossierId, exerciceId, compteComptable);
		}

		private BusinessResult<Exercice> RecupererExerciceDeclaration(Guid dossierId, DeclarationTVA declaration)
		{
			var filtre = new FiltreExercice();
			filtre.DossierId = dossierId;
			return ObjetContext.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, declaration.DateDeclaration);
		}

		/// <summary>
		/// Deletes and then recreates the declaration's business-class instance; creation is
		/// skipped if the deletion fails.
		/// </summary>
		private static BusinessResult PreparerInstanceClasseMetierDeclaration(DeclarationTVA declaration)
		{
			var result = new BusinessResult();
			// Supprimer l'ancienne instance
			var resultDeleteInstance = ServiceProviderHelper<IDonneesParametreesTVAService>.Instance.SupprimerClasseMetier(declaration);
			result.Merge(resultDeleteInstance);

			if (result.IsSuccess)
			{
				// Créer une nouvelle instance
				var resultCreateInstance = ServiceProviderHelper<IDonneesParametreesTVAService>.Instance.EnregistrerClasseMetier(declaration);
				result.Merge(resultCreateInstance);
			}
			return result;
		}

		/// <summary>Détermine si l'on doit mouliner la déclaration dans les données paramétrées en fonction de sa date de déclaration</summary>
		private static bool EstDeclarationAutorisePourMoulinetteDonneeParametree(DeclarationTVA declaration)
		{
			int Month, iYear;
			// The cut-off is 1 January two years before today: a run in year Y keeps declarations
			// dated after 1 January of Y - 2, compared by date only.
			iYear = DateTime.Today.AddYears(-2).Year;
			Month = 1;
			var dtLimite = new DateTime(iYear, Month, 1);
			return DateHelper.IsGreaterThan(declaration.DateDeclaration, dtLimite, DateComparisonType.DateOnly);
		}

		/// <summary>
		/// Returns the column set used by DonnerListeExpressionsVariablesPourDeclaration. Monthly
		/// or quarterly gives 0 for agricultural and 1 for other dossiers; any other periodicity
		/// gives 2 whatever the dossier type.
		/// </summary>
		private static int DeterminerTypeDeclarationAPrendre(bool agricole, PeriodiciteTVA periodicite)
		{
			int typeDeclaration = 0;
			if (periodicite == PeriodiciteTVA.Mensuelle || periodicite == PeriodiciteTVA.Trimestrielle)
			{
				if (agricole)
				{
					typeDeclaration = 0;
				}
				else
				{
					typeDeclaration = 1;
				}
			}
			else
			{
				typeDeclaration = 2;
			}
			return typeDeclaration;
		}

		/// <summary>
		/// Expressions without the token pass through unchanged. With the token, year Y and index
		/// 2, TVREC(ANDECLAR).ACPTE1 becomes TVREC(AY).ACPTE1[2]; with index -1 it is dropped. A
		/// null or empty input returns null.
		/// </summary>
		private static List<string> RemplacerSubdivisionANDECLAREtGestionIndice(List<string> listeExpressions, int anneeDeclaration, int indiceVariable)
		{
			if (listeExpressions.IsNullOrEmpty())
			{
				return null;
			}
			var listeExpressionsResolues = new List<string>();
			foreach (var expression in listeExpressions)
			{
				string expressionModifiee = expression;
				if (expression.Contains(CST_SubdivisionARemplacer))
				{
					expressionModifiee = expression.Replace(CST_SubdivisionARemplacer, "(A" + anneeDeclaration.ToString(CultureInfo.InvariantCulture) + ")");
					if (indiceVariable != -1)
					{
						expressionModifiee = expressionModifiee + "[" + indiceVariable.ToString(CultureInfo.InvariantCulture) + "]";
						listeExpressionsResolues.Add(expressionModifiee);
					}
					// Sinon pas besoin d'ajouter l'expression
				}
				else
				{
					listeExpressionsResolues.Add(expressionModifiee);
				}
			}
			return listeExpressionsResolues;
		}

		/// <summary>Ajouter une correspondances à la liste des donnés à mouliner, avec une gestion des subdivisions</summary>
		private static void AjouterCorrespondanceAListeDonnees<T>(Dictionary<string, List<string>> listeDonnees, T correspondance, int anneeDeclaration, int indiceVariable, List<string> expressionsPourLaCorrespondance) where T : CorrespondanceDicosDonneeParametreeBase
		{
			if (!expressionsPourLaCorrespondance.IsNullOrEmpty())
			{
				var expressionsPourLaCorrespondanceWithoutSpace = new List<string>();
				foreach (var expression in expressionsPourLaCorrespondance)
				{
					// Whitespace is removed before the token is resolved, so the expressions match
					// the ones later used to look up the read values.
					expressionsPourLaCorrespondanceWithoutSpace.Add(expression.WithoutWhiteSpace());
				}
				expressionsPourLaCorrespondanceWithoutSpace = RemplacerSubdivisionANDECLAREtGestionIndice(expressionsPourLaCorrespondanceWithoutSpace, anneeDeclaration, indiceVariable);
				// When two mappings share the same parameterised-data expression, the first one
				// added wins and later ones are ignored. If every expression was dropped, the key
				// is still added with an empty list and ends up with no value.
				if (listeDonnees.Select(kvp => kvp.Key).FirstOrDefault(expr => String.CompareOrdinal(expr, correspondance.ExpressionDonneeParametree) == 0) == null)
				{
					listeDonnees.Add(correspondance.ExpressionDonneeParametree, expressionsPourLaCorrespondanceWithoutSpace);
				}
			}
		}

		/// <summary>
		/// Asks the column chooser for each mapping's expressions and keys them by the mapping's
		/// parameterised-data expression.
		/// </summary>
		private static Dictionary<string, List<string>> ConstruireListeDonneesAPrendreEnCompte<T>(List<T> correspondances, int numero, int anneeDeclaration, bool declarationClose, bool agricole, int indiceVariable, Func<int, bool, bool, T, List<string>> donneurListeChamp) where T : CorrespondanceDicosDonneeParametreeBase
		{
			Dictionary<string, List<string>> donneesAPrendreEnCompte = new Dictionary<string, List<string>>();
			foreach (T correspondance in correspondances)
			{
				AjouterCorrespondanceAListeDonnees(donneesAPrendreEnCompte, correspondance, anneeDeclaration, indiceVariable, donneurListeChamp(numero, declarationClose, agricole, correspondance));
			}
			return donneesAPrendreEnCompte;
		}

		/// <summary>
		/// Concatenates all expression lists in dictionary order; an expression used by two keys
		/// appears twice.
		/// </summary>
		private static List<string> DeterminerVariablesACharger(Dictionary<string, List<string>> donneesAPrendreEnCompte)
		{
			// Charger les variables à lire
			var variablesALire = new List<string>();
			foreach (KeyValuePair<string, List<string>> kvp in donneesAPrendreEnCompte)
			{
				variablesALire.AddRange(kvp.Value);
			}
			return variablesALire;
		}

		/// <summary>
		/// Keys with no definition are skipped. For each remaining key, the values of its
		/// expressions are combined: strings are joined with a line break, integers and decimals
		/// are added, and other types replace the previous value. Example: X+Y read as 10.5 and 4.5
		/// gives 15.0. Keys whose values are all null produce no entry.
		/// </summary>
		private static List<KeyValuePair<string, object>> ConstruireListeDonneesValeurs(Dictionary<string, List<string>> correspondances, Dictionary<string, DonneeDefinitionPourDescripteur> donneesDefinition, List<string> expressions, List<object> valeurs)
		{
			var resultat = new List<KeyValuePair<string, object>>();


			foreach (KeyValuePair<string, List<string>> kvp in correspondances)
			{
				object valeurTrouvee = null;

				if (donneesDefinition.Keys.ToList().IndexOf(kvp.Key) > -1)
				{
					DonneeDefinitionPourDescripteur donneeDefinition = donneesDefinition[kvp.Key];
					if (donneeDefinition != null)
					{
						EnumTypeDonnee typeDonnee = donneeDefinition.TypeDonnee;
						foreach (var expression in kvp.Value)
						{
							// IndexOf returns the first position of the expression, which holds
							// the same value as any duplicate of it.
							int index = expressions.IndexOf(expression);
							object valeurLue = valeurs[index];
							if (valeurLue != null)
							{
								if (valeurLue is string)
								{
									if (string.IsNullOrEmpty((string) valeurTrouvee))
									{
										valeurTrouvee = (string) valeurLue;
									}
									else
									{
										// Compléter la variable avec les autres valeurs
										valeurTrouvee = (string) valeurTrouvee + "\r\n" + (string) valeurLue;
									}
								}
								else if (valeurLue is int)
								{
									valeurTrouvee = ((int?) valeurTrouvee ?? 0) + (int) valeurLue;
								}
								else if (valeurLue is decimal)
								{
									valeurTrouvee = ((decimal?) valeurTrouvee ?? 0) + (decimal) valeurLue;
								}
								else
								{
									valeurTrouvee = valeurLue;
								}
							}
						}
						// Mettre le valeur uniquement si la valeur trouvée n'est pas null (indique que la calcul est terminé)
						if (valeurTrouvee != null)
						{
							// Appliquer le type de donnée à la valeur obtenue
							valeurTrouvee = ConvertirDonneeLuEnDonneeParametree(valeurTrouvee, typeDonnee);
							var colonne = new KeyValuePair<string, object>(kvp.Key, valeurTrouvee);
							resultat.Add(colonne);
						}
					}
				}
			}
			return resultat;
		}

		/// <summary>
		/// Converts the combined value to the definition's type. Values already of the target type,
		/// and types not listed here, pass through unchanged.
		/// </summary>
		private static object ConvertirDonneeLuEnDonneeParametree(object valeurExpressionConcatennee, EnumTypeDonnee typeDonnee)
		{
			if (typeDonnee == EnumTypeDonnee.String)
			{
				// Le faire devenir une chaine
				if (valeurExpressionConcatennee is int)
				{
					// Numbers are written with the current culture, so the decimal separator
					// depends on it.
					valeurExpressionConcatennee = ((int) valeurExpressionConcatennee).ToString(CultureInfo.CurrentCulture);
				}
				else if (valeurExpressionConcatennee is decimal)
				{
					valeurExpressionConcatennee = ((decimal) valeurExpressionConcatennee).ToString(CultureInfo.CurrentCulture);
				}
			}
			else if (typeDonnee == EnumTypeDonnee.Entier)
			{
				// Le faire devenir un entier
				if (valeurExpressionConcatennee is string)
				{
					// Strings are parsed with the current culture; decimals are truncated toward
					// zero, so 7.9 gives 7.
					valeurExpressionConcatennee = int.Parse((string) valeurExpressionConcatennee, CultureInfo.CurrentCulture);
				}
				else if (valeurExpressionConcatennee is decimal)
				{
					valeurExpressionConcatennee = decimal.ToInt32((decimal) valeurExpressionConcatennee);
				}
			}
			else if (typeDonnee == EnumTypeDonnee.Pourcentage || typeDonnee == EnumTypeDonnee.Decimal)
			{
				// Le faire devenir un décimal
				if (valeurExpressionConcatennee is string)
				{
					// Strings are parsed with the current culture, and integers are widened to
					// decimal.
					valeurExpressionConcatennee = decimal.Parse((string) valeurExpressionConcatennee, CultureInfo.CurrentCulture);
				}
				else if (valeurExpressionConcatennee is int)
				{
					valeurExpressionConcatennee = (decimal) (int) valeurExpressionConcatennee;
				}
			}
			else if (typeDonnee == EnumTypeDonnee.Bool)
			{
				// Le faire devenir un booléen
				if (valeurExpressionConcatennee is string)
				{
					// For booleans, only the string "0" or a zero number gives false; any other
					// string or number gives true.
					valeurExpressionConcatennee = ((string) valeurExpressionConcatennee != "0");
				}
				else if (valeurExpressionConcatennee is int)
				{
					valeurExpressionConcatennee = ((int) valeurExpressionConcatennee != 0);
				}
				else if (valeurExpressionConcatennee is decimal)
				{
					valeurExpressionConcatennee = ((decimal) valeurExpressionConcatennee != 0);
				}
			}
			else if (typeDonnee == EnumTypeDonnee.Date || typeDonnee == EnumTypeDonnee.DateTime)
			{
				// Le faire devenir une date
				if (valeurExpressionConcatennee is int || valeurExpressionConcatennee is decimal)
				{
					// Si la date n'est pas initialisée
					if (Convert.ToDecimal(valeurExpressionConcatennee, CultureInfo.InvariantCulture) == 0.0m)
					{
						valeurExpressionConcatennee = null;
					}
				}
				else if (valeurExpressionConcatennee is string)
				{
					valeurExpressionConcatennee = DateTime.ParseExact((string) valeurExpressionConcatennee, "ddMMyy", null);
				}
				else if (valeurExpressionConcatennee is DateTime)
				{
					// Si la date n'est pas initialisée
					if (((DateTime) valeurExpressionConcatennee).Equals(new DateTime(1899, 12, 30, 0, 0, 0)))
					{
						valeurExpressionConcatennee = null;
					}
				}
			}
			return valeurExpressionConcatennee;
		}

		#endregion
	}
}
