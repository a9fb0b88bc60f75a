/*
 * Converts the bank statement tables of a data-transfer container into statement and operation
 * entities for the version 13 upgrade, and queues them for saving. The entry override first loads
 * the exchange periods and fills the shared dictionaries and sets from the data found in base. It
 * then sends each statement row down one of three paths: create the statement, update it, or only
 * sort its operations into add and modify lists. When every row succeeds, the four lists are added
 * to the container as one row, followed by a row of operation-writing links. All later steps read
 * the fields set during initialisation, so initialisation must run first in each call.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

#endregion using

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
	/// <summary>
	/// Classe de mise à niveau vers la version 13 des entitées ReleveBancaires et associées.
	/// </summary>
	public class MiseANiveauFormatV13ReleveBancaire : MiseANiveauFormatV13CollaboratifEchangePrest
	{
		#region attributs

		/// <summary>
		/// Each exchange helper supplies the table name and column names used to read one kind of
		/// container row; they are created once in the constructor and only read afterwards.
		/// </summary>
		private readonly EchangeReleveBancaire _echangeReleveBancaire;
		private readonly EchangeOperationReleveBancaire _echangeOperationReleve;
		private readonly EchangeOperationReleveBancaireEcriture _echangeOperationEcriture;
		private readonly EchangeLibelleReleveBancaire _echangeLibelle;
		private readonly EchangeMouvementReleve _echangeMouvement;
		private readonly EchangeAnaLigneAffMvtReleve _echangeAnalytique;
		/// <summary>
		/// Running value passed to ValoriserDateDerniereModifEcri for every analytic line of every
		/// movement, so it carries across all statements handled by this instance.
		/// </summary>
		private DateTime? _derniereDtModifEcritureFichier;
		/// <summary>
		/// Order numbers read from the operation-writing link table, passed to the writing search
		/// during initialisation.
		/// </summary>
		private HashSet<int> _setNoOrdre;
		/// <summary>
		/// Union of the two writing-id collections returned by initialisation; a link row whose
		/// writing id is in this set is not queued for creation.
		/// </summary>
		private HashSet<Guid> setEcritureIdSansLien;

		/// <summary>
		/// Ids of statements to create; a statement row whose id is here takes the creation path.
		/// </summary>
		private HashSet<Guid> _setReleveIdAAjouter;
		private Dictionary<Guid, ReleveBancaire> _dicoReleveBancaireEnbase;
		/// <summary>
		/// For a statement found in base, true means the statement itself is updated along with its
		/// operations, and false means only its operations are sorted. A statement id in neither
		/// this dictionary nor the creation set is skipped.
		/// </summary>
		private Dictionary<Guid, bool> _dicoReleveBancaireAModifier;
		/// <summary>
		/// Per statement id, the ids of operations to add (or, in the next dictionary, to modify);
		/// they are read only on the non-creation paths.
		/// </summary>
		private Dictionary<Guid, HashSet<Guid>> _dicoOperationAAjouterId;
		private Dictionary<Guid, HashSet<Guid>> _dicoOperationAModifierId;
		/// <summary>
		/// Operation id mapped to writing id for links to create; the initialisation result fills
		/// it and CompleterDicoOperationEcritureAAjouter adds to it.
		/// </summary>
		private Dictionary<Guid, Guid> _dicoOperationEcritureAAjouter;
		private List<Guid> _listeEcritureIdLienASupprimer;
		/// <summary>
		/// Exchange periods used to decide whether an operation's date may be saved; an operation
		/// outside them is dropped.
		/// </summary>
		private List<Periode> _periodesEchange;

		/// <summary>
		/// Read-only aliases of the fields above; they hold null until
		/// InitialiserDictionnaireEtListe succeeds.
		/// </summary>
		private Dictionary<Guid, ReleveBancaire> DicoReleveBancaireEnbase => _dicoReleveBancaireEnbase;
		private HashSet<Guid> SetReleveIdAAjouter => _setReleveIdAAjouter;
		private Dictionary<Guid, HashSet<Guid>> DicoOperationAAjouterId => _dicoOperationAAjouterId;
		private Dictionary<Guid, bool> DicoReleveBancaireAModifier => _dicoReleveBancaireAModifier;
		private Dictionary<Guid, HashSet<Guid>> DicoOperationAModifierId => _dicoOperationAModifierId;
		private Dictionary<Guid, Guid> DicoOperationEcritureAAjouter => _dicoOperationEcritureAAjouter;
		private List<Guid> ListeEcritureIdLienASupprimer => _listeEcritureIdLienASupprimer;

		#endregion attributs

		#region constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="fournisseur">Prestataire de données pour l'import</param>
		/// <param name="definition">paramétrage de l'entité Edi</param>
		/// <param name="entrepotDonnees">entrepot de données à remplir</param>
		public MiseANiveauFormatV13ReleveBancaire(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) : base(
			fournisseur, definition, entrepotDonnees)
		{
			// The helpers are built here so that every method can read table and column names
			// without creating them again.
			_echangeReleveBancaire = new EchangeReleveBancaire();
			_echangeOperationReleve = new EchangeOperationReleveBancaire();
			_echangeOperationEcriture = new EchangeOperationReleveBancaireEcriture();
			_echangeMouvement = new EchangeMouvementReleve();
			_echangeAnalytique = new EchangeAnaLigneAffMvtReleve();
			_echangeLibelle = new EchangeLibelleReleveBancaire();
		}

		#endregion constructeurs

		#region méthodes

		/// <summary>
		/// Construit les entités héritées de l'entité de base à partir du conteneur et les ajoute au conteneur.
		/// </summary>
		/// <param name="conteneur">Conteneur de données à transformer.</param>
		/// <returns>Résultat d'exécution.</returns>
		protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
		{
			// All the work is delegated to the container-to-entity conversion below.
			return ConteneurReleveBancaireVersEntiteReleveBancaire(conteneur);
		}

		/// <summary>
		/// Drives the whole conversion and stops at the first failing statement row. When that
		/// happens, no DONNEES_MAN row and no link row are added, so partly filled lists are
		/// discarded.
		/// </summary>
		private BusinessResult ConteneurReleveBancaireVersEntiteReleveBancaire(IDataTransferContainer conteneur)
		{
			BusinessResult resultat = new BusinessResult();
			List<ReleveBancaire> listeReleveAAjouter = new List<ReleveBancaire>();
			List<ReleveBancaire> listeReleveAModifier = new List<ReleveBancaire>();
			List<OperationReleveBancaire> listeOperationAAjouter = new List<OperationReleveBancaire>();
			List<OperationReleveBancaire> listeOperationAModifier = new List<OperationReleveBancaire>();
			//La récupérations des informations pour le contrôle de période
			BusinessResult<List<Periode>> periodesVerifierConformiteEchange = EchangesCollaboratifRules.DonnerPeriodesEchangePrest(Fournisseur, Definition);
			resultat.Merge(periodesVerifierConformiteEchange);
			// The periods are stored even if their lookup failed. Initialisation still runs
			// afterwards, but the merged failure stops every statement row from being processed.
			_periodesEchange = periodesVerifierConformiteEchange.Value;

			resultat.Merge(InitialiserDictionnaireEtListe(conteneur));

			if (resultat.IsSuccess)
			{
				// Statement rows are handled in container order and all append to the same four
				// lists.
				foreach (IDataTransferContainerRow ligneReleve in conteneur[_echangeReleveBancaire.NomTable])
				{
					resultat.Merge(TransformerUneLigneReleveBancaire(conteneur, ligneReleve, listeReleveAAjouter, listeReleveAModifier, listeOperationAAjouter, listeOperationAModifier));
					if (!resultat.IsSuccess)
					{
						break;
					}
				}

				if (resultat.IsSuccess)
				{
					// The object array keeps a fixed position order: statements to add, statements
					// to modify, operations to add, operations to modify.
					conteneur.AddRow("DONNEES_MAN", new object[] {listeReleveAAjouter, listeReleveAModifier, listeOperationAAjouter, listeOperationAModifier});
					// Link processing runs only after all statements succeed and reads the whole
					// link table, whatever statement each link belongs to.
					TraiterLienOperationEcriture(conteneur);
				}
			}

			return resultat;
		}

		/// <summary>
		/// Picks the path for one statement row. An id in the creation set leads to building a new
		/// entity. A dictionary value of true leads to updating the entity from base, and false
		/// leads to sorting only its operations. An id absent from both returns success and changes
		/// nothing.
		/// </summary>
		private BusinessResult TransformerUneLigneReleveBancaire(
			IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleve, List<ReleveBancaire> listeReleveAAjouter, List<ReleveBancaire> listeReleveAModifier, List<OperationReleveBancaire> listeOperationAAjouter,
			List<OperationReleveBancaire> listeOperationAModifier)
		{
			BusinessResult resultat = new BusinessResult();
			Guid releveId = ligneReleve.Field<Guid>(_echangeReleveBancaire.Id.ColumnName);

			//Ajout d'un relevé
			if (SetReleveIdAAjouter.Contains(releveId))
			{
				// On the creation path, operations go into the new statement's own list, not into
				// listeOperationAAjouter.
				BusinessResult<ReleveBancaire> relevemaj = CreerEntiteReleveBancaire(conteneur, ligneReleve, listeOperationAAjouter);
				resultat.Merge(relevemaj);
				if (relevemaj.IsSuccess && relevemaj.Value != null)
				{
					if (!EnumerableHelper.IsNullOrEmpty(relevemaj.Value.ListeOperation)) // On n'ajoute que si le relevé contient des opérations.
					{
						// A new statement with no kept operation, for example when every operation
						// date falls outside the exchange periods, is never queued.
						listeReleveAAjouter.Add(relevemaj.Value);
					}
				}
			}
			// Modif d'un releve
			else
			{
				// A statement row absent from this dictionary produces no entity and no operation.
				if (DicoReleveBancaireAModifier.TryGetValue(releveId, out bool estOujNePasModifierLeReleve))
				{
					if (estOujNePasModifierLeReleve)
					{
						BusinessResult<ReleveBancaire> relevemaj = MettreAJourEntiteReleveBancaire(conteneur, ligneReleve, listeOperationAAjouter, listeOperationAModifier);
						resultat.Merge(relevemaj);
						if (relevemaj.IsSuccess)
						{
							// An updated statement is always queued; the update path sets its
							// operation list to null so that existing operations are not overwritten.
							if (relevemaj.Value != null)
							{
								// The entity queued here is the instance loaded from base, changed
								// in place, with its operation list set to null.
								listeReleveAModifier.Add(relevemaj.Value);
							}
						}
					}
					else
					{
						// The statement is left as it is. Its operations are still sorted into the
						// add and modify lists, and the returned list is ignored.
						resultat.Merge(RemplirListeDesOperations(conteneur, ligneReleve, releveId, false, listeOperationAAjouter, listeOperationAModifier));
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// Méthode qui initialise le dictionnaire des releves bancaires et la listes des id de relevés à ajouter.
		/// </summary>
		/// <param name="conteneur">Le conteneur.</param>
		/// <returns>Résultat d'exécution.</returns>
		private BusinessResult InitialiserDictionnaireEtListe(IDataTransferContainer conteneur)
		{
			// Order matters here. AlimenterSetNoOrdre must fill _setNoOrdre before the writing
			// search receives it, and the fields are assigned only when both the search and the
			// initialisation rules succeed.
			BusinessResult resultat = new BusinessResult();
			// The link dictionary from the data store is shared, so the rules and
			// CompleterDicoOperationEcritureAAjouter both see the same existing links.
			InfosDeterminationEchangeReleveBancaire infosDeterminationEchangeReleveBancaire = new InfosDeterminationEchangeReleveBancaire {DicoInfoLienOperationEcriture = EntrepotDonnees.DicoInfoLienOperationEcriture};
			// Describes which link-table columns identify a writing functionally, so the search
			// can match writings from the file with writings in base.
			DescriptionTableIdFonctionnelEcriture descriptionTableIdFonctionnelEcriture = new DescriptionTableIdFonctionnelEcriture
			{
				NomTable = _echangeOperationEcriture.NomTable,
				NomColonneCollaCreation = _echangeOperationEcriture.CollaCreation.ColumnName,
				NomColonneSiteCreation = _echangeOperationEcriture.SiteCreation.ColumnName,
				NomColonneNoOrdre = _echangeOperationEcriture.NoOrdre.ColumnName,
				NomColonneDateCreation = _echangeOperationEcriture.DtCreation.ColumnName,
				NomColonneProvenance = _echangeOperationEcriture.ProvenanceEcriId.ColumnName
			};

			AlimenterSetNoOrdre(conteneur);
			// The search is limited to the two exercises of the definition and to writings whose
			// provenance is Saisie.
			resultat.Merge(RechercheEcritureRules.RechercherListeEcritureAvecCache(conteneur, Fournisseur, Definition.Exercice1Id, Definition.Exercice2Id,
				descriptionTableIdFonctionnelEcriture, _echangeOperationEcriture.EcritureId.ColumnName, Definition, _setNoOrdre, ProvenanceEcriture.Saisie));
			if (resultat.IsSuccess)
			{
				// Builds every add, modify and link collection from the container and the data
				// found in base.
				BusinessResult<InfosDeterminationEchangeReleveBancaire> conteneurMaj = MiseANiveauReleveBancaireRules.InitialiserDictionnaireEtListe(conteneur, Fournisseur, Definition, infosDeterminationEchangeReleveBancaire);
				resultat.Merge(conteneurMaj);
				if (resultat.IsSuccess)
				{
					// If a step fails, these fields keep their previous values, but the caller
					// then processes no row and reads none of them.
					_setReleveIdAAjouter = conteneurMaj.Value.SetReleveIdAAjouter;
					_dicoOperationAAjouterId = conteneurMaj.Value.DicoOperationAAjouter;
					_dicoReleveBancaireAModifier = conteneurMaj.Value.DicoReleveBancaireAModifier;
					_dicoOperationAModifierId = conteneurMaj.Value.DicoOperationAModifier;
					_dicoOperationEcritureAAjouter = conteneurMaj.Value.DicoOperationEcritureAAjouter;
					_listeEcritureIdLienASupprimer = conteneurMaj.Value.ListeEcritureIdLienASupprimer;
					_dicoReleveBancaireEnbase = conteneurMaj.Value.DicoReleveBancaireEnbase;
					// Merging the two collections into a set removes any writing id that appears
					// in both.
					setEcritureIdSansLien = new HashSet<Guid>(conteneurMaj.Value.CollectionEcritureIdDispoComptableEtValidee);
					setEcritureIdSansLien.UnionWith(conteneurMaj.Value.CollectionEcritureIdValideeEtDispoComptable);
				}
			}

			return resultat;
		}

		/// <summary>
		/// The dictionary is completed before being added, and the row holds references to the
		/// dictionary and the list, so the row sees their final contents.
		/// </summary>
		private void TraiterLienOperationEcriture(IDataTransferContainer conteneur)
		{
			CompleterDicoOperationEcritureAAjouter(conteneur);
			conteneur.AddRow(CstEchangePrest.LIENOPERATIONRELEVEBANCAIREECRITURE, new object[] {DicoOperationEcritureAAjouter, ListeEcritureIdLienASupprimer});
		}

		/// <summary>
		/// Complète le dictionnaire des opérations à ajouter.
		/// Ce contrôle est à effectuer ici car la relation avec l'opération ne se remonte pas dans les méthodes de recherche.
		/// </summary>
		/// <param name="conteneur">Le conteneur.</param>
		private void CompleterDicoOperationEcritureAAjouter(IDataTransferContainer conteneur)
		{
			// A link row is queued only when its operation has no link in base, its writing id is
			// non-null and non-empty and not in setEcritureIdSansLien, and its operation is not
			// queued yet. For example, with two rows for the same operation, only the first
			// writing is kept.
			foreach (IDataTransferContainerRow ligneEcriture in conteneur[_echangeOperationEcriture.NomTable])
			{
				Guid operationId = ligneEcriture.Field<Guid>(_echangeOperationEcriture.OperationReleveBancaireId.ColumnName);
				//Test de l'existence du lien en base
				if (!EntrepotDonnees.DicoInfoLienOperationEcriture.ContainsKey(operationId))
				{
					Guid? ecritureId = ligneEcriture.Field<Guid?>(_echangeOperationEcriture.EcritureId.ColumnName);
					//Ajout aux liens à créer si l'écriture n'est pas déjà présente dans d'autres liens A Ajouter
					if (!GuidHelper.IsNullOrEmpty(ecritureId) && !setEcritureIdSansLien.Contains(ecritureId.Value) && !DicoOperationEcritureAAjouter.ContainsKey(operationId))
					{
						// Written through the field, which is the same dictionary the property
						// returns.
						_dicoOperationEcritureAAjouter.Add(operationId, ecritureId.Value);
					}
				}
			}
		}

		/// <summary>
		/// Alimente le dictionnaire contenant les numéros d'ordre des opérations du conteneur
		/// </summary>
		/// <param name="conteneur">Le conteneur contenant les données à alimenter.</param>
		private void AlimenterSetNoOrdre(IDataTransferContainer conteneur)
		{
			// Recreated on each run, so order numbers from an earlier container do not carry over.
			_setNoOrdre = new HashSet<int>();
			foreach (IDataTransferContainerRow ligneOperation in conteneur[_echangeOperationEcriture.NomTable])
			{
				// DonnerNoOrdre turns the nullable column into an int; repeated order numbers
				// collapse into one set entry.
				_setNoOrdre.Add(RechercheEcritureRules.DonnerNoOrdre(ligneOperation.Field<int?>(_echangeOperationEcriture.NoOrdre.ColumnName)));
			}
		}

		/// <summary>
		/// Builds a statement that exists only in the file. Its header comes from the row, and its
		/// operations are every row-child operation kept by the period check.
		/// </summary>
		private BusinessResult<ReleveBancaire> CreerEntiteReleveBancaire(IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleve, List<OperationReleveBancaire> listeOperationAAjouter)
		{
			BusinessResult<ReleveBancaire> resultat = new BusinessResult<ReleveBancaire>();
			// The list is set up front so that the entity carries an empty list rather than null
			// until its operations are filled.
			ReleveBancaire releveEntite = new ReleveBancaire
			{
				ListeOperation = new List<OperationReleveBancaire>(),
				Id = ligneReleve.Field<Guid>(_echangeReleveBancaire.Id.ColumnName)
			};
			// MiseANiveauReleveBancaire fills and returns the same instance it receives.
			BusinessResult<ReleveBancaire> releveMisAJour = MiseANiveauReleveBancaire(ligneReleve, releveEntite);
			resultat.Merge(releveMisAJour);
			if (resultat.IsSuccess)
			{
				releveEntite = releveMisAJour.Value;
				// The creation mode never writes to the modify list, so null is passed for it.
				BusinessResult<List<OperationReleveBancaire>> operations = RemplirListeDesOperations(conteneur, ligneReleve, releveEntite.Id, true, listeOperationAAjouter, null);
				resultat.Merge(operations);
				if (resultat.IsSuccess)
				{
					releveEntite.ListeOperation = operations.Value;
					resultat.Value = releveEntite;
				}
			}

			return resultat;
		}

		/// <summary>
		/// Updates the statement held in base in place. If its id is not in
		/// DicoReleveBancaireEnbase, this returns success with a null value, and the caller queues
		/// nothing.
		/// </summary>
		private BusinessResult<ReleveBancaire> MettreAJourEntiteReleveBancaire(IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleve, List<OperationReleveBancaire> listeOperationAAjouter, List<OperationReleveBancaire> listeOperationAModifier)
		{
			BusinessResult<ReleveBancaire> resultat = new BusinessResult<ReleveBancaire>();
			Guid releveId = ligneReleve.Field<Guid>(_echangeReleveBancaire.Id.ColumnName);
			// Récupération du relevé
			if (DicoReleveBancaireEnbase.TryGetValue(releveId, out ReleveBancaire releveBancaire))
			{
				// The entity from base is overwritten with the row's header values; fields the row
				// leaves unresolved keep their stored values.
				BusinessResult<ReleveBancaire> releveMisAJour = MiseANiveauReleveBancaire(ligneReleve, releveBancaire);
				resultat.Merge(releveMisAJour);
				if (resultat.IsSuccess)
				{
					// In update mode, operations go only into the add or modify lists, and the
					// returned list is not used.
					BusinessResult<List<OperationReleveBancaire>> operations = RemplirListeDesOperations(conteneur, ligneReleve, releveBancaire.Id, false, listeOperationAAjouter, listeOperationAModifier);
					resultat.Merge(operations);
					if (resultat.IsSuccess)
					{
						// il ne faut pas écraser les opérations avec liste vide
						releveBancaire.ListeOperation = null;
						// This value is the same object as releveBancaire, so it carries the null
						// operation list.
						resultat.Value = releveMisAJour.Value;
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// Copies the header columns of a statement row onto the entity, resolving the bank account
		/// and the accounting account through the data provider. The value is set even when a
		/// lookup fails, so callers check IsSuccess before using it.
		/// </summary>
		private BusinessResult<ReleveBancaire> MiseANiveauReleveBancaire(IDataTransferContainerRow ligneReleve, ReleveBancaire releve)
		{
			BusinessResult<ReleveBancaire> resultat = new BusinessResult<ReleveBancaire>();
			ReleveBancaire releveBancaire = releve ?? new ReleveBancaire();
			// The bank account is looked up by IBAN, bank code, branch code and account number.
			// Definition.EntrepriseId must have a value, because reading Value on an empty
			// nullable throws.
			BusinessResult<Guid> compteBancaire = Fournisseur.DonnerCompteBancaireIdParIdFonctionnel(Definition.EntrepriseId.Value, ligneReleve.Field<string>(_echangeReleveBancaire.IBAN.ColumnName),
				ligneReleve.Field<string>(_echangeReleveBancaire.CodeBanque.ColumnName), ligneReleve.Field<string>(_echangeReleveBancaire.CodeGuichet.ColumnName),
				ligneReleve.Field<string>(_echangeReleveBancaire.NumeroCompteBancaire.ColumnName));
			resultat.Merge(compteBancaire);
			if (resultat.IsSuccess)
			{
				releveBancaire.DossierId = Definition.DossierId;
				// An empty result keeps the bank account the entity already had, which matters
				// when updating a statement from base.
				if (!GuidHelper.IsNullOrEmpty(compteBancaire.Value))
				{
					releveBancaire.CompteBancaireId = compteBancaire.Value;
				}

				releveBancaire.DateImport = ligneReleve.Field<DateTime?>(_echangeReleveBancaire.DtImport.ColumnName);
				releveBancaire.DateAncienSolde = ligneReleve.Field<DateTime?>(_echangeReleveBancaire.DtAncienSolde.ColumnName);
				releveBancaire.AncienSoldeDebit = ligneReleve.Field<decimal?>(_echangeReleveBancaire.AncienSoldeDebit.ColumnName);
				releveBancaire.AncienSoldeCredit = ligneReleve.Field<decimal?>(_echangeReleveBancaire.AncienSoldeCredit.ColumnName);
				releveBancaire.DateNouveauSolde = ligneReleve.Field<DateTime?>(_echangeReleveBancaire.DtNouveauSolde.ColumnName);
				releveBancaire.NouveauSoldeDebit = ligneReleve.Field<decimal?>(_echangeReleveBancaire.NouveauSoldeDebit.ColumnName);
				releveBancaire.NouveauSoldeCredit = ligneReleve.Field<decimal?>(_echangeReleveBancaire.NouveauSoldeCredit.ColumnName);
				releveBancaire.EstValide = ligneReleve.Field<bool>(_echangeReleveBancaire.EstValide.ColumnName);
				int? formatReleveBancaireValue = ligneReleve.Field<int?>(_echangeReleveBancaire.FormatReleveBancaireId.ColumnName);
				// A null format column clears any format already stored on the entity, unlike the
				// account lookups, which keep the old value.
				if (formatReleveBancaireValue.HasValue)
				{
					releveBancaire.FormatReleveBancaire = EnumHelper.GetValueOfEnum<TypeFormatReleveBancaire>(formatReleveBancaireValue.Value);
				}
				else
				{
					releveBancaire.FormatReleveBancaire = null;
				}

				releveBancaire.ProvenanceReleveBancaire = ligneReleve.Field<ProvenanceReleveBancaire>(_echangeReleveBancaire.ProvenanceReleveBancaireId.ColumnName);
				releveBancaire.IdentifiantCompte = ligneReleve.Field<string>(_echangeReleveBancaire.Identifiant.ColumnName);
				releveBancaire.IdentifiantInterneCompte = ligneReleve.Field<string>(_echangeReleveBancaire.IdentifiantInterne.ColumnName);

				// The accounting account number is resolved with the dossier's account number
				// length. A null result keeps the previous CompteId.
				BusinessResult<Guid?> compteId = Fournisseur.DonnerCompteId(Definition.DossierId, ligneReleve.Field<string>(_echangeReleveBancaire.NumeroCompteComptable.ColumnName), Definition.TailleNumeroCompte);
				resultat.Merge(compteId);
				if (resultat.IsSuccess)
				{
					if (compteId.Value.HasValue)
					{
						releveBancaire.CompteId = compteId.Value.Value;
					}
				}
			}

			resultat.Value = releveBancaire;
			return resultat;
		}

		/// <summary>
		/// Converts the operation rows under one statement row and keeps only those whose date
		/// passes the period check. In creation mode every kept operation is returned in a new
		/// list. Otherwise each one goes to the add list if its id is in the statement's add set,
		/// or else to the modify list if it is in the modify set, and is dropped if it is in
		/// neither.
		/// </summary>
		private BusinessResult<List<OperationReleveBancaire>> RemplirListeDesOperations(
			IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleveCourant, Guid releveId, bool estCreationReleveBancaire, List<OperationReleveBancaire> listeOperationAAjouter,
			List<OperationReleveBancaire> listeOperationAModifier)
		{
			BusinessResult<List<OperationReleveBancaire>> resultat = new BusinessResult<List<OperationReleveBancaire>>();
			List<OperationReleveBancaire> listeOperations = new List<OperationReleveBancaire>();
			HashSet<Guid> idOperationsValidesAAjouterParReleve;
			// TryGetValue leaves the set null when the statement has no entry, which is why both
			// sets are checked for null below.
			DicoOperationAAjouterId.TryGetValue(releveId, out idOperationsValidesAAjouterParReleve);
			HashSet<Guid> idOperationsValidesAModifierParReleve;
			DicoOperationAModifierId.TryGetValue(releveId, out idOperationsValidesAModifierParReleve);

			foreach (IDataTransferContainerRow ligneOperationCourante in conteneur.GetChildRows(ligneReleveCourant, _echangeOperationReleve.NomTable))
			{
				// After the first failure, the remaining rows are still enumerated but no longer
				// converted.
				if (resultat.IsSuccess)
				{
					// Each operation is rebuilt from the file rather than loaded from base, so
					// entries in the modify list carry the file's values.
					OperationReleveBancaire operationEnBase = new OperationReleveBancaire {Id = ligneOperationCourante.Field<Guid>(_echangeOperationReleve.Id.ColumnName)};
					resultat.Merge(ConteneurOperationVersEntiteOperation(conteneur, ligneOperationCourante, operationEnBase));
					// The date check uses the definition and the stored exchange periods; an
					// operation it rejects is silently skipped, not reported as an error.
					if (resultat.IsSuccess && EchangesCollaboratifRules.PeutEnregistrerSurExerciceVise(operationEnBase.DateOperation, Definition, _periodesEchange))
					{
						if (estCreationReleveBancaire)
						{
							listeOperations.Add(operationEnBase);
						}
						else
						{
							// The add set is checked first, so an id present in both sets is
							// treated as an addition.
							if (idOperationsValidesAAjouterParReleve != null && idOperationsValidesAAjouterParReleve.Contains(operationEnBase.Id))
							{
								listeOperationAAjouter.Add(operationEnBase);
							}
							else if (idOperationsValidesAModifierParReleve != null && idOperationsValidesAModifierParReleve.Contains(operationEnBase.Id))
							{
								listeOperationAModifier.Add(operationEnBase);
							}
						}
					}
				}
			}

			if (resultat.IsSuccess)
			{
				// On failure, Value stays unset, and callers only read it after checking
				// IsSuccess.
				resultat.Value = listeOperations;
			}

			return resultat;
		}

		/// <summary>
		/// Copies the columns of one operation row onto the entity, then resolves the counterpart
		/// account and the category, and builds the movements and the labels from the row's child
		/// rows.
		/// </summary>
		private BusinessResult ConteneurOperationVersEntiteOperation(IDataTransferContainer conteneur, IDataTransferContainerRow ligneOperationCourante, OperationReleveBancaire operationEnBase)
		{
			BusinessResult resultat = new BusinessResult();
			operationEnBase.Id = ligneOperationCourante.Field<Guid>(_echangeOperationReleve.Id.ColumnName);
			operationEnBase.ReleveBancaireId = ligneOperationCourante.Field<Guid>(_echangeOperationReleve.ReleveBancaireId.ColumnName);
			operationEnBase.DossierId = Definition.DossierId;
			// The state column is read as a non-null int and converted to the operation state
			// enum.
			operationEnBase.Etat = EnumHelper.GetValueOfEnum<EtatOperationReleveBancaire>(ligneOperationCourante.Field<int>(_echangeOperationReleve.EtatOperationReleveBancaireId.ColumnName));
			operationEnBase.DateOperation = ligneOperationCourante.Field<DateTime>(_echangeOperationReleve.DtOperation.ColumnName);
			operationEnBase.DateValeur = ligneOperationCourante.Field<DateTime?>(_echangeOperationReleve.DtValeur.ColumnName);
			operationEnBase.MontantDebit = ligneOperationCourante.Field<decimal?>(_echangeOperationReleve.MontantDebit.ColumnName);
			operationEnBase.MontantCredit = ligneOperationCourante.Field<decimal?>(_echangeOperationReleve.MontantCredit.ColumnName);
			operationEnBase.Identifiant = ligneOperationCourante.Field<string>(_echangeOperationReleve.Identifiant.ColumnName);
			operationEnBase.LibelleEntete = ligneOperationCourante.Field<string>(_echangeOperationReleve.LibelleEntete.ColumnName);
			operationEnBase.NumeroOperation = ligneOperationCourante.Field<string>(_echangeOperationReleve.NoOperation.ColumnName);
			operationEnBase.DateFacture = ligneOperationCourante.Field<DateTime?>(_echangeOperationReleve.DtFacture.ColumnName);
			operationEnBase.NumeroPiece = ligneOperationCourante.Field<string>(_echangeOperationReleve.NoPiece.ColumnName);
			operationEnBase.TypeOperationBancaireCode = ligneOperationCourante.Field<string>(_echangeOperationReleve.TypeOperationBancaireCode.ColumnName);
			operationEnBase.EstReconnueAuto = ligneOperationCourante.Field<bool>(_echangeOperationReleve.EstReconnueAuto.ColumnName);
			operationEnBase.Ordre = ligneOperationCourante.Field<int>(_echangeOperationReleve.Ordre.ColumnName);
			operationEnBase.RecoAuto1 = ligneOperationCourante.Field<bool>(_echangeOperationReleve.EstRecoAuto1.ColumnName);
			operationEnBase.RecoAuto2 = ligneOperationCourante.Field<bool>(_echangeOperationReleve.EstRecoAuto2.ColumnName);
			operationEnBase.RecoAuto3 = ligneOperationCourante.Field<bool>(_echangeOperationReleve.EstRecoAuto3.ColumnName);
			operationEnBase.QualifCollaboratif = ligneOperationCourante.Field<bool>(_echangeOperationReleve.EstQualifCollaboratif.ColumnName);
			operationEnBase.DateDerniereQualification = ligneOperationCourante.Field<DateTime?>(_echangeOperationReleve.DateDerniereQualification.ColumnName);
			operationEnBase.DateDispoCollaboratif = ligneOperationCourante.Field<DateTime?>(_echangeOperationReleve.DateDispoCollaboratif.ColumnName);
			operationEnBase.DateDispoClientEquipe = ligneOperationCourante.Field<DateTime?>(_echangeOperationReleve.DateDispoClientEquipe.ColumnName);
			operationEnBase.DateEnvoyee = ligneOperationCourante.Field<DateTime?>(_echangeOperationReleve.DateEnvoyee.ColumnName);
			operationEnBase.DateDispoComptable = ligneOperationCourante.Field<DateTime?>(_echangeOperationReleve.DateDispoComptable.ColumnName);
			operationEnBase.DeviseId = ligneOperationCourante.Field<string>(_echangeOperationReleve.DeviseId.ColumnName);

			// A comment object is always attached, even when the comment column is null.
			operationEnBase.OperationReleveBancaireCommentaire = new OperationReleveBancaireCommentaire {Commentaire = ligneOperationCourante.Field<string>(_echangeOperationReleve.Commentaire.ColumnName)};

			BusinessResult<Guid?> compteId = Fournisseur.DonnerCompteId(Definition.DossierId, ligneOperationCourante.Field<string>(_echangeOperationReleve.NumeroCptContrepartieId.ColumnName),
				Definition.TailleNumeroCompte);
			resultat.Merge(compteId);
			if (resultat.IsSuccess)
			{
				// The nullable result is assigned directly, so an unresolved counterpart account
				// clears the field.
				operationEnBase.CptContrepartieId = compteId.Value;

				// The column holds the category's functional id, which is resolved to the
				// category's own Id.
				Guid? libelleAutoId = ligneOperationCourante.Field<Guid?>(_echangeOperationReleve.CategorieIdFonctionnel.ColumnName);
				if (libelleAutoId.HasValue)
				{
					BusinessResult<Categorie> libelleAuto = Fournisseur.ChargerCategorieParIdFonctionnel(Definition.DossierId, libelleAutoId.Value);
					resultat.Merge(libelleAuto);
					if (resultat.IsSuccess)
					{
						operationEnBase.LibelleCategorieId = libelleAuto.Value.Id;
					}
				}
			}


			// Movements are converted even if a lookup above failed, because they start their own
			// result. Labels are read only when everything before them succeeded.
			resultat.Merge(TransformerConteneurOperationEnListeEntiteMouvement(conteneur, ligneOperationCourante, operationEnBase));
			if (resultat.IsSuccess)
			{
				TransformerConteneurOperationEnListeEntiteLibelle(conteneur, ligneOperationCourante, operationEnBase);
			}

			return resultat;
		}

		private BusinessResult TransformerConteneurOperationEnListeEntiteMouvement(IDataTransferContainer conteneur, IDataTransferContainerRow ligneOperationCourante, OperationReleveBancaire operationEnBase)
		{
			BusinessResult resultat = new BusinessResult();
			// The movement list is replaced, so an operation only ever holds the movements found
			// in the container.
			operationEnBase.ListeMouvement = new List<MouvementReleve>();
			foreach (IDataTransferContainerRow ligneMouvementCourant in conteneur.GetChildRows(ligneOperationCourante, _echangeMouvement.NomTable))
			{
				// Once a movement fails, the rest are skipped, and the failed movement is not
				// added.
				if (resultat.IsSuccess)
				{
					Guid id = ligneMouvementCourant.Field<Guid>(_echangeMouvement.Id.ColumnName);
					MouvementReleve mouvementEnBase = new MouvementReleve {Id = id};
					// The operation date is passed on so that each movement can find the exercise
					// for its analytic lines.
					resultat.Merge(ConteneurMouvementVersEntiteMouvement(conteneur, ligneMouvementCourant, mouvementEnBase, operationEnBase.DateOperation));
					if (resultat.IsSuccess)
					{
						operationEnBase.ListeMouvement.Add(mouvementEnBase);
					}
				}
			}

			return resultat;
		}

		private void TransformerConteneurOperationEnListeEntiteLibelle(IDataTransferContainer conteneur, IDataTransferContainerRow ligneOperationCourante, OperationReleveBancaire operationEnBase)
		{
			// Labels need no lookup and cannot fail, so every child label row is added.
			operationEnBase.ListeLibelle = new List<LibelleReleveBancaire>();
			foreach (IDataTransferContainerRow ligneLibelleCourant in conteneur.GetChildRows(ligneOperationCourante, _echangeLibelle.NomTable))
			{
				LibelleReleveBancaire libelleEnBase = new LibelleReleveBancaire();
				ConteneurLibelleVersEntiteLibelle(ligneLibelleCourant, libelleEnBase);
				operationEnBase.ListeLibelle.Add(libelleEnBase);
			}
		}

		private void ConteneurLibelleVersEntiteLibelle(IDataTransferContainerRow ligneLibelle, LibelleReleveBancaire libelleEnBase)
		{
			libelleEnBase.OperationReleveBancaireId = ligneLibelle.Field<Guid>(_echangeLibelle.OperationReleveBancaireId.ColumnName);
			libelleEnBase.DossierId = Definition.DossierId;
			libelleEnBase.Ordre = ligneLibelle.Field<int>(_echangeLibelle.NoOrdre.ColumnName);
			libelleEnBase.QualifiantLibelleReleveCode = ligneLibelle.Field<string>(_echangeLibelle.QualifiantLibelleReleveCode.ColumnName);
			libelleEnBase.Libelle = ligneLibelle.Field<string>(_echangeLibelle.Libelle.ColumnName);
		}

		/// <summary>
		/// Copies one movement row onto the entity, then resolves VAT, the accounting account and
		/// the exercise. The exercise is found from the operation date, and it is needed before any
		/// analytic line can be built.
		/// </summary>
		private BusinessResult ConteneurMouvementVersEntiteMouvement(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMouvement, MouvementReleve mouvementEnBase,
			DateTime dateOperation)
		{
			BusinessResult resultat = new BusinessResult();
			mouvementEnBase.Libelle = ligneMouvement.Field<string>(_echangeMouvement.Libelle.ColumnName);
			mouvementEnBase.DossierId = Definition.DossierId;
			mouvementEnBase.Numero = ligneMouvement.Field<string>(_echangeMouvement.Numero.ColumnName);
			mouvementEnBase.MontantDebit = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantDebit.ColumnName);
			mouvementEnBase.MontantCredit = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantCredit.ColumnName);
			mouvementEnBase.TauxTva = ligneMouvement.Field<decimal?>(_echangeMouvement.TauxTva.ColumnName);
			mouvementEnBase.MontantTvaDebit = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantTvaDebit.ColumnName);
			mouvementEnBase.MontantTvaCredit = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantTvaCredit.ColumnName);
			mouvementEnBase.Date1 = ligneMouvement.Field<DateTime?>(_echangeMouvement.Date1.ColumnName);
			mouvementEnBase.Date2 = ligneMouvement.Field<DateTime?>(_echangeMouvement.Date2.ColumnName);
			mouvementEnBase.Quantite1 = ligneMouvement.Field<decimal?>(_echangeMouvement.Quantite1.ColumnName);
			mouvementEnBase.Quantite2 = ligneMouvement.Field<decimal?>(_echangeMouvement.Quantite2.ColumnName);
			mouvementEnBase.NoOrdre = ligneMouvement.Field<int>(_echangeMouvement.NoOrdre.ColumnName);
			mouvementEnBase.OperationReleveId = ligneMouvement.Field<Guid>(_echangeMouvement.OperationReleveId.ColumnName);
			// An empty VAT result leaves TvaId unset without failing.
			BusinessResult<TVA> tva = Fournisseur.DonnerTVA(Definition.DossierId, ligneMouvement.Field<string>(_echangeMouvement.CodeTVA.ColumnName));
			resultat.Merge(tva);
			if (resultat.IsSuccess && tva.Value != null)
			{
				mouvementEnBase.TvaId = tva.Value.Id;
			}

			// The account lookup runs only if the VAT lookup succeeded. A null account leaves
			// CompteId unchanged.
			if (resultat.IsSuccess)
			{
				BusinessResult<Guid?> compteId = Fournisseur.DonnerCompteId(Definition.DossierId, ligneMouvement.Field<string>(_echangeMouvement.NumeroCompteComptable.ColumnName), Definition.TailleNumeroCompte);
				resultat.Merge(compteId);
				if (resultat.IsSuccess)
				{
					if (compteId.Value.HasValue)
					{
						mouvementEnBase.CompteId = compteId.Value.Value;
					}
				}
			}

			//Tester si l'analytique n'est pas déja alimenté
			if (mouvementEnBase.ListeAffectationAnalytique == null)
			{
				// The list is created only when none exists, so analytic lines already on the
				// entity are kept.
				mouvementEnBase.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
			}

			// If no exercise matches the operation date, no analytic line is read, and the
			// movement keeps an empty list.
			BusinessResult<Guid?> exerciceId = Fournisseur.DonnerExerciceIdDepuisDateOperation(Definition.DossierId, dateOperation);
			resultat.Merge(exerciceId);
			if (resultat.IsSuccess)
			{
				if (exerciceId.Value.HasValue)
				{
					Guid exerciceIdValeur = exerciceId.Value.Value;
					foreach (IDataTransferContainerRow ligneAnalytique in conteneur.GetChildRows(ligneMouvement, _echangeAnalytique.NomTable))
					{
						// Each analytic line may move the running date forward; its new value is
						// fed into the next line.
						_derniereDtModifEcritureFichier = MiseANiveauAffectationAnalytiqueRules.ValoriserDateDerniereModifEcri(ligneAnalytique, _derniereDtModifEcritureFichier);
						// Each analytic row is converted with the dossier, the resolved exercise
						// and the data provider.
						mouvementEnBase.ListeAffectationAnalytique.Add(MiseANiveauAffectationAnalytiqueRules.ConteneurAffMvtVersEntiteLigneAffMvt(ligneAnalytique, Definition.DossierId, exerciceIdValeur, Fournisseur));
					}
				}
			}

			return resultat;
		}

		#endregion méthodes
	}
}
