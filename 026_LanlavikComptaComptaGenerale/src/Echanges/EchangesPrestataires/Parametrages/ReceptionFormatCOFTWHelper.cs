/*
 * Prepares the objects used when a provider exchange file in COFTW format is received, and maps
 * rejected items back to their place in that file. ObtenirEntrepotDonneesEchangePrest returns a
 * data store with every collection already allocated, and ObtenirConteneurEcriture returns the
 * incoming Écriture container with one extra reception table. Each
 * DonnerListePositionLignesRejetees method takes the keys of rejected items, removes duplicate
 * keys, and looks each one up in the container table named by its mapping class. For each row
 * found it reads that item's start and end line indexes in the file. The container passed in must
 * already hold those tables, keyed by the same values and in the same order the lookups use.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
	/// <summary>
	/// Holds no state: every method builds new objects from its arguments, so the methods can be
	/// called in any order.
	/// </summary>
	public static class ReceptionFormatCOFTWHelper
	{

		#region Méthodes
		/// <summary>
		/// Initialiser un Entrepot de données pour l'échange <see cref="EntrepotDonneesEchangePrest"/>
		/// </summary>
		/// <returns></returns>
		public static EntrepotDonneesEchangePrest ObtenirEntrepotDonneesEchangePrest()
		{
			// Every collection is created here so callers can add to them at once without null
			// checks.
			EntrepotDonneesEchangePrest entrepotDonnees = new EntrepotDonneesEchangePrest();
			entrepotDonnees.DicoMvtIdCompteId = new Dictionary<Guid, Guid>();
			entrepotDonnees.ListeMvtPointe = new List<MouvementPointeEchangesPrest>();
			entrepotDonnees.ListeMvtLettre = new List<MouvementLettreEchangesPrest>();
			entrepotDonnees.ListeJnlDateCloture = new List<JournalDateClotureEchangesPrest>();
			entrepotDonnees.ListeLignesFichierCOFTW = new List<string>();
			entrepotDonnees.ListePositionElements = new List<PositionElementDansFichierCOFTW>();
			entrepotDonnees.DicoTVAIdCodeAutoLiquidation = new Dictionary<Guid, string>();
			entrepotDonnees.ListeCptCreesDepuisCompteExistant = new List<Guid>();
			// A set rather than a list, so adding a key equal to one already held, by EntityKey
			// equality, leaves the set unchanged.
			entrepotDonnees.JeuIdentifiantsFonctionnelsEcriture = new HashSet<EntityKey>();
			entrepotDonnees.ListeJournalIdRecalculBalance = new List<Guid>();
			return entrepotDonnees;
		}


		/// <summary>
		/// Initialiser un conteneur pour l'échange annexe Écriture.
		/// </summary>
		/// <returns></returns>
		public static DataTransferContainer ObtenirConteneurEcriture()
		{
			// The mapping supplies both names used below: NomConteneur names the container and
			// NomEntite names the extra table.
			EchangeEcriture mapping = new EchangeEcriture();
			DataTransferContainer conteneurEntrant = new DataTransferContainer(mapping.NomConteneur);


			// The standard Écriture tables are added first; the reception-only table is created
			// after them in the same container.
			InitialiseurConteneursFormatCOFTWEchangePrest initialiseur = new InitialiseurConteneursFormatCOFTWEchangePrest();
			initialiseur.InitialiserConteneurEcriture(conteneurEntrant);

			// Structure (table) supplémentaire utilisée à la réception
			String[] colonnesEntree = new String[]
			{
				CstEchangePrest.ENTITE,
				CstEchangePrest.LISTEMVTAJOUT,
				CstEchangePrest.LISTEMVTMODIF,
				CstEchangePrest.LISTEMVTSUPPR,
				CstEchangePrest.TYPEMODIFICATION
			};
			// Matched by position with colonnesEntree: five names and five types, the first four
			// untyped objects and the last a TypeModification. Reordering or extending one array
			// without the other would give columns the wrong type.
			Type[] typeColonnesEntree = new Type[]
			{
				typeof(object),
				typeof(object),
				typeof(object),
				typeof(object),
				typeof(TypeModification)
			};

			// The extra table has the entity name, so it sits in the container next to the tables
			// added by the initializer.
			conteneurEntrant.CreateTable(mapping.NomEntite, colonnesEntree, typeColonnesEntree);

			return conteneurEntrant;
		}


		/// <summary>
		/// Rendre la liste des positions des lignes des journaux rejetés dans le fichier COFTW
		/// </summary>
		/// <param name="conteneur"></param>
		/// <param name="listeCodeJnlEnErreur"></param>
		/// <returns></returns>
		public static List<PositionElementDansFichierCOFTW> DonnerListePositionLignesRejeteesJournal(IDataTransferContainer conteneur, List<string> listeCodeJnlEnErreur)
		{
			List<PositionElementDansFichierCOFTW> positionLignes = new List<PositionElementDansFichierCOFTW>();
			// A null or empty list skips the lookup and returns an empty list, never null, so
			// callers can always iterate the result.
			if (listeCodeJnlEnErreur != null && listeCodeJnlEnErreur.HasElement())
			{
				// Duplicates are removed so a journal reported twice gives one position: ["VT",
				// "VT", "AC"] leads to two lookups and at most two positions.
				listeCodeJnlEnErreur = listeCodeJnlEnErreur.Distinct().ToList();

				EchangeCOFTWJournal mapping = new EchangeCOFTWJournal();

				positionLignes = new List<PositionElementDansFichierCOFTW>();
				PositionElementDansFichierCOFTW position = null;
				IDataTransferContainerRow record = null;

				foreach (String codeJnl in listeCodeJnlEnErreur)
				{
					// The journal table is searched by a single key value, the journal code.
					record = conteneur.Find(mapping.NomTable, new object[] { codeJnl });
					// Codes with no row in the container are skipped without error, so the result
					// can be shorter than the distinct input.
					if (record != null)
					{
						position = new PositionElementDansFichierCOFTW();
						// IndexDebut and IndexFin come from the start and end index columns named
						// by the mapping, giving the range of file lines the journal occupied.
						position.IndexDebut = record.Field<int>(mapping.IndexDebutEntiteMaitre.ColumnName);
						position.IndexFin = record.Field<int>(mapping.IndexFinEntiteMaitre.ColumnName);
						positionLignes.Add(position);
					}
				}
			}
			return positionLignes;
		}


		/// <summary>
		/// Rendre la liste des positions des lignes des écritures rejetées dans le fichier COFTW
		/// </summary>
		/// <param name="conteneur"></param>
		/// <param name="listeIdEcriEnErreur"></param>
		/// <returns></returns>
		public static List<PositionElementDansFichierCOFTW> DonnerListePositionLignesRejeteesEcriture(IDataTransferContainer conteneur, List<Guid> listeIdEcriEnErreur)
		{
			List<PositionElementDansFichierCOFTW> positionLignes = new List<PositionElementDansFichierCOFTW>();

			// Same contract as the journal lookup: null or empty input returns an empty list.
			if (listeIdEcriEnErreur != null && listeIdEcriEnErreur.HasElement())
			{
				listeIdEcriEnErreur = listeIdEcriEnErreur.Distinct().ToList();

				EchangeCOFTWEcriture mapping = new EchangeCOFTWEcriture();

				positionLignes = new List<PositionElementDansFichierCOFTW>();
				PositionElementDansFichierCOFTW position = null;
				IDataTransferContainerRow record = null;

				foreach (Guid idEcriture in listeIdEcriEnErreur)
				{
					// Entries are found by their Guid alone, which is the key of the entry table.
					record = conteneur.Find(mapping.NomTable, new object[] { idEcriture });
					if (record != null)
					{
						position = new PositionElementDansFichierCOFTW();
						position.IndexDebut = record.Field<int>(mapping.IndexDebutEntiteMaitre.ColumnName);
						position.IndexFin = record.Field<int>(mapping.IndexFinEntiteMaitre.ColumnName);
						positionLignes.Add(position);
					}
				}
			}
			return positionLignes;
		}


		/// <summary>
		/// Rendre la liste des positions des lignes des Exercice comptable rejetées dans le fichier COFTW
		/// </summary>
		/// <param name="conteneur"></param>
		/// <param name="listeExoEnErreur"></param>
		/// <returns></returns>
		public static List<PositionElementDansFichierCOFTW> DonnerListePositionLignesRejeteesExercice(IDataTransferContainer conteneur, List<EntityKey> listeExoEnErreur)
		{
			List<PositionElementDansFichierCOFTW> positionLignes = new List<PositionElementDansFichierCOFTW>();
			if (listeExoEnErreur != null && listeExoEnErreur.HasElement())
			{
				// Distinct on EntityKey relies on EntityKey equality; two keys that compare
				// unequal are both looked up even if they name the same fiscal year.
				listeExoEnErreur = listeExoEnErreur.Distinct().ToList();

				EchangeCOFTWExercice mapping = new EchangeCOFTWExercice();

				positionLignes = new List<PositionElementDansFichierCOFTW>();
				PositionElementDansFichierCOFTW position = null;
				IDataTransferContainerRow record = null;

				foreach (EntityKey exo in listeExoEnErreur)
				{
					// The fiscal year is found by a two-part key, start date then end date, read
					// by name from the EntityKey. The order must match the key columns of the
					// table.
					record = conteneur.Find(mapping.NomTable, new object[] { exo["DtDebut"], exo["DtFin"] });
					if (record != null)
					{
						position = new PositionElementDansFichierCOFTW();
						position.IndexDebut = record.Field<int>(mapping.IndexDebutEntiteMaitre.ColumnName);
						position.IndexFin = record.Field<int>(mapping.IndexFinEntiteMaitre.ColumnName);
						positionLignes.Add(position);
					}
				}
			}
			return positionLignes;
		}


		/// <summary>
		/// Rendre la liste des positions des lignes des lettrages rejetées dans le fichier COFTW
		/// </summary>
		/// <param name="conteneur"></param>
		/// <param name="listeLettrageEnErreur"></param>
		/// <returns></returns>
		public static List<PositionElementDansFichierCOFTW> DonnerListePositionLignesRejeteesLettrage(IDataTransferContainer conteneur, List<EntityKey> listeLettrageEnErreur)
		{
			List<PositionElementDansFichierCOFTW> positionLignes = new List<PositionElementDansFichierCOFTW>();

			if (listeLettrageEnErreur != null && listeLettrageEnErreur.HasElement())
			{
				listeLettrageEnErreur = listeLettrageEnErreur.Distinct().ToList();

				EchangeCOFTWLettrage mapping = new EchangeCOFTWLettrage();

				positionLignes = new List<PositionElementDansFichierCOFTW>();
				PositionElementDansFichierCOFTW position = null;
				IDataTransferContainerRow record = null;

				foreach (EntityKey lettrage in listeLettrageEnErreur)
				{
					// Lettering rows are found by a three-part key: account number, lettering
					// code, then movement id.
					record = conteneur.Find(mapping.NomTable, new object[] { lettrage["NumeroCompte"], lettrage["CodeLettrage"], lettrage["MvtId"] });
					if (record != null)
					{
						position = new PositionElementDansFichierCOFTW();
						position.IndexDebut = record.Field<int>(mapping.IndexDebutEntiteMaitre.ColumnName);
						position.IndexFin = record.Field<int>(mapping.IndexFinEntiteMaitre.ColumnName);
						positionLignes.Add(position);
					}
				}
			}

			return positionLignes;
		}


		/// <summary>
		/// Rendre la liste des positions des lignes des comptes rejetés dans le fichier COFTW
		/// </summary>
		/// <param name="conteneur"></param>
		/// <param name="listeIdCptEnErreur"></param>
		/// <returns></returns>
		public static List<PositionElementDansFichierCOFTW> DonnerListePositionLignesRejeteesCpt(IDataTransferContainer conteneur, List<Guid> listeIdCptEnErreur)
		{
			List<PositionElementDansFichierCOFTW> positionLignes = new List<PositionElementDansFichierCOFTW>();

			// Null or empty input returns an empty list without creating a mapping.
			if (listeIdCptEnErreur != null && listeIdCptEnErreur.HasElement())
			{
				listeIdCptEnErreur = listeIdCptEnErreur.Distinct().ToList();

				EchangeCOFTWCompte mapping = new EchangeCOFTWCompte();

				positionLignes = new List<PositionElementDansFichierCOFTW>();
				PositionElementDansFichierCOFTW position = null;
				IDataTransferContainerRow record = null;

				foreach (Guid idCompte in listeIdCptEnErreur)
				{
					// Account rows are looked up in the mapping's position table
					// (NomTablePosition), not in NomTable as the other methods do. That table must
					// be keyed by the account Guid.
					record = conteneur.Find(mapping.NomTablePosition, new object[] { idCompte });
					if (record != null)
					{
						position = new PositionElementDansFichierCOFTW();
						position.IndexDebut = record.Field<int>(mapping.IndexDebutEntiteMaitre.ColumnName);
						position.IndexFin = record.Field<int>(mapping.IndexFinEntiteMaitre.ColumnName);
						positionLignes.Add(position);
					}
				}
			}
			return positionLignes;
		}


		/// <summary>
		/// Rendre la liste des positions des lignes des comptes rejetés dans le fichier COFTW
		/// </summary>
		/// <param name="conteneur"></param>
		/// <param name="listeIdCptEnErreur"></param>
		/// <returns></returns>
		public static List<PositionElementDansFichierCOFTW> DonnerListePositionLignesRejeteesCptParamSaisie(IDataTransferContainer conteneur, List<Guid> listeIdCptEnErreur)
		{
			List<PositionElementDansFichierCOFTW> positionLignes = new List<PositionElementDansFichierCOFTW>();

			if (listeIdCptEnErreur != null && listeIdCptEnErreur.HasElement())
			{
				listeIdCptEnErreur = listeIdCptEnErreur.Distinct().ToList();

				EchangeCOFTWCptParamSaisie mapping = new EchangeCOFTWCptParamSaisie();

				positionLignes = new List<PositionElementDansFichierCOFTW>();
				PositionElementDansFichierCOFTW position = null;
				IDataTransferContainerRow record = null;

				foreach (Guid idCompte in listeIdCptEnErreur)
				{
					// Same account ids as DonnerListePositionLignesRejeteesCpt, but searched in
					// the input-parameter table of EchangeCOFTWCptParamSaisie, so a position comes
					// back only when the account has a row there.
					record = conteneur.Find(mapping.NomTable, new object[] { idCompte });
					if (record != null)
					{
						position = new PositionElementDansFichierCOFTW();
						position.IndexDebut = record.Field<int>(mapping.IndexDebutEntiteMaitre.ColumnName);
						position.IndexFin = record.Field<int>(mapping.IndexFinEntiteMaitre.ColumnName);
						positionLignes.Add(position);
					}
				}
			}
			return positionLignes;
		}


		/// <summary>
		/// Rendre la liste des positions des lignes des TVA rejetés dans le fichier COFTW
		/// </summary>
		/// <param name="conteneur"></param>
		/// <param name="listeCodeTvaEnErreur"></param>
		/// <returns></returns>
		public static List<PositionElementDansFichierCOFTW> DonnerListePositionLignesRejeteesTva(IDataTransferContainer conteneur, List<String> listeCodeTvaEnErreur)
		{
			List<PositionElementDansFichierCOFTW> positionLignes = new List<PositionElementDansFichierCOFTW>();

			if (listeCodeTvaEnErreur != null && listeCodeTvaEnErreur.HasElement())
			{
				// String Distinct uses the default comparer, which is case-sensitive: "tva" and
				// "TVA" stay as two codes and lead to two lookups.
				listeCodeTvaEnErreur = listeCodeTvaEnErreur.Distinct().ToList();

				EchangeCOFTWTVA mapping = new EchangeCOFTWTVA();

				positionLignes = new List<PositionElementDansFichierCOFTW>();
				PositionElementDansFichierCOFTW position = null;
				IDataTransferContainerRow record = null;

				foreach (String codeTVA in listeCodeTvaEnErreur)
				{
					// VAT rows are found by the VAT code alone.
					record = conteneur.Find(mapping.NomTable, new object[] { codeTVA });

					if (record != null)
					{
						position = new PositionElementDansFichierCOFTW();
						position.IndexDebut = record.Field<int>(mapping.IndexDebutEntiteMaitre.ColumnName);
						position.IndexFin = record.Field<int>(mapping.IndexFinEntiteMaitre.ColumnName);
						positionLignes.Add(position);
					}
				}
			}
			return positionLignes;
		}


		/// <summary>
		/// Rendre la liste des positions des lignes des Fonctionnels Analytiques rejetés dans le fichier COFTW
		/// </summary>
		/// <param name="conteneur"></param>
		/// <param name="listeIdFonctionnelAnaEnErreur"></param>
		/// <returns></returns>
		public static List<PositionElementDansFichierCOFTW> DonnerListePositionLignesRejeteesAnalytique(IDataTransferContainer conteneur, List<EntityKey> listeIdFonctionnelAnaEnErreur)
		{
			List<PositionElementDansFichierCOFTW> positionLignes = new List<PositionElementDansFichierCOFTW>();

			if (listeIdFonctionnelAnaEnErreur != null && listeIdFonctionnelAnaEnErreur.HasElement())
			{
				// As with the other EntityKey lists, duplicate removal depends on EntityKey
				// equality.
				listeIdFonctionnelAnaEnErreur = listeIdFonctionnelAnaEnErreur.Distinct().ToList();

				// Analytic keys are looked up only in the EchangeCOFTWAnaActivite table.
				EchangeCOFTWAnaActivite mapping = new EchangeCOFTWAnaActivite();

				positionLignes = new List<PositionElementDansFichierCOFTW>();
				PositionElementDansFichierCOFTW position = null;
				IDataTransferContainerRow record = null;

				foreach (EntityKey anaFct in listeIdFonctionnelAnaEnErreur)
				{
					// The analytic key is the code followed by the DecoupeActif value, both read
					// by name from the EntityKey.
					record = conteneur.Find(mapping.NomTable, new object[] { anaFct["Code"], anaFct["DecoupeActif"] });

					if (record != null)
					{
						position = new PositionElementDansFichierCOFTW();
						position.IndexDebut = record.Field<int>(mapping.IndexDebutEntiteMaitre.ColumnName);
						position.IndexFin = record.Field<int>(mapping.IndexFinEntiteMaitre.ColumnName);
						positionLignes.Add(position);
					}
				}
			}
			return positionLignes;
		}

		/// <summary>
		/// Rendre la liste des positions des lignes des lignes de pointage rejetés dans le fichier COFTW
		/// </summary>
		/// <param name="conteneur"></param>
		/// <param name="listePointageMvtEnErreur"></param>
		/// <returns></returns>
		public static List<PositionElementDansFichierCOFTW> DonnerListePositionLignesRejeteesPointage(IDataTransferContainer conteneur, List<EntityKey> listePointageMvtEnErreur)
		{
			List<PositionElementDansFichierCOFTW> positionLignes = new List<PositionElementDansFichierCOFTW>();

			if (listePointageMvtEnErreur != null && listePointageMvtEnErreur.HasElement())
			{
				listePointageMvtEnErreur = listePointageMvtEnErreur.Distinct().ToList();

				EchangeCOFTWPointage mapping = new EchangeCOFTWPointage();

				positionLignes = new List<PositionElementDansFichierCOFTW>();
				PositionElementDansFichierCOFTW position = null;
				IDataTransferContainerRow record = null;

				foreach (EntityKey pointage in listePointageMvtEnErreur)
				{
					// Pointing rows are found by a three-part key: date, account number, then
					// movement id. A key lacking one of these names cannot match the table.
					record = conteneur.Find(mapping.NomTable, new object[] { pointage["Date"], pointage["NumeroCompte"], pointage["MouvementId"] });

					if (record != null)
					{
						position = new PositionElementDansFichierCOFTW();
						position.IndexDebut = record.Field<int>(mapping.IndexDebutEntiteMaitre.ColumnName);
						position.IndexFin = record.Field<int>(mapping.IndexFinEntiteMaitre.ColumnName);
						positionLignes.Add(position);
					}
				}
			}
			// Positions are returned in the order of the distinct input keys, not sorted by place
			// in the file.
			return positionLignes;
		}
		#endregion
	}
}
