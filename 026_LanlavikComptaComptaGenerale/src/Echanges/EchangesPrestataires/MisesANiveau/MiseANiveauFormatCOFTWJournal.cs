/*
 * Converts the journal rows of a COFTW exchange container into journal entities for the target
 * fiscal year. For each row it finds the journal by code, or creates it from the reference folder
 * or prepares it as new. It then settles the closing date, the offset account, the stop and
 * increment flags and the journal type. Valid journals are added back to the same container under
 * the journal entity name. It records a closing date per journal in the shared data store,
 * notifies how many journals came from the reference folder, and records the positions of rows
 * whose codes failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using BusinessErrorKindsCompta = Lanlavik.Compta.Common.BusinessErrorKindsCompta;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
	/// <summary>
	/// Classe de mise a niveau des journaux COFTW.
	/// </summary>
	public class MiseANiveauFormatCOFTWJournal : MiseANiveauFormatCOFTWEchangePrestBase
	{
		#region Fields

		/// <summary>
		/// Gives the column names and the table name of the incoming COFTW journal rows.
		/// </summary>
		private readonly EchangeCOFTWJournal _echangeCOFTWJournal;
		/// <summary>
		/// Gives the entity name under which converted journals are added to the container.
		/// </summary>
		private readonly EchangeJournal _echangeJournal;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <param name="definition">Définition du format COF TW</param>
		/// <param name="entrepotDonnees">Entrepot des données de l'import</param>
		public MiseANiveauFormatCOFTWJournal(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) : base(fournisseur, definition, entrepotDonnees)
		{
			_echangeCOFTWJournal = new EchangeCOFTWJournal();
			_echangeJournal = new EchangeJournal();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Met à niveau le conteneur avec les modifications spécifiques au type de conteneur
		/// </summary>
		/// <param name="conteneur">Le conteneur à mettre à jour</param>
		/// <returns>Les résultats métier de la mise à niveau du conteneur</returns>
		protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
		{
			// The whole upgrade for this container type is the journal conversion below; its
			// merged result is returned as is.
			return ConteneurJournalVersEntiteJournal(conteneur);
		}

        /// <summary>
        /// Returns an empty success when the container is null. Per-row failures are merged into
        /// the result rather than stopping the loop, so one bad row does not block the others.
        /// </summary>
        private BusinessResult ConteneurJournalVersEntiteJournal(IDataTransferContainer conteneur)
        {
            var resultat = new BusinessResult();
            if (conteneur != null)
            {
                var journal = new Journal();
                bool creationJournal;
                // The target year is loaded once, because its start date gives the default closing
                // date for every row.
                var exercice = Fournisseur.DonnerExerciceParId(Definition.DossierId, Definition.Exercice1Id);
                resultat.Merge(exercice);
                // Without a target year no row is processed and nothing is added to the container.
                if (!exercice.IsSuccess || exercice.Value == null)
                {
                    return resultat;
                }
                DateTime dateCloture;
                DateTime? dateCloturePourJournal;
                BusinessResult<Journal> resultatCreationJournalExoOuvert = new BusinessResult<Journal>();
                int compteurJournauxCrees = 0;
                BusinessResult<bool> resultRoleJnlEtalon = Fournisseur.ExisteDossierEtalonPourRole(Definition.DossierId, RoleEtalon.Journaux);
                resultat.Merge(resultRoleJnlEtalon);
                // Only a successful lookup that returns true enables creation from the reference
                // folder; a failed lookup still has its messages merged.
                var estEmployeurCorpsEtalon = resultRoleJnlEtalon.IsSuccess && resultRoleJnlEtalon.Value;
                // Collects the codes of failed rows, so their positions can be rejected once the
                // loop ends.
                List<string> listeCodesJournauxEnErreurs = new List<string>();
                foreach (IDataTransferContainerRow row in conteneur[_echangeCOFTWJournal.NomTable])
                {
                    journal = new Journal();
                    // Each row starts as a new journal; this flag turns false only when a journal
                    // with the same code already exists in the target year.
                    creationJournal = true;
                    // Reset on every row: default closing date is the day before the year start,
                    // e.g. start 2024-01-01 gives 2023-12-31.
                    dateCloture = exercice.Value.DtDeb.AddDays(-1);
                    dateCloturePourJournal = null;
                    journal.ClasseEcriture = EchangesRules.DonnerCorrespondanceClasse(row.Field<string>(_echangeCOFTWJournal.ClasseJournal.InfosChamp.ColumnName));
                    journal.Code = row.Field<string>(_echangeCOFTWJournal.CodeJournal.InfosChamp.ColumnName);
                    if (!string.IsNullOrWhiteSpace(journal.Code))
                    {
                        // Codes are upper-cased and trimmed so the lookup by code below matches
                        // stored journals whatever case the file uses.
                        journal.Code = journal.Code.ToUpperInvariant().Trim();
                    }
                    journal.DernierNoPiece = row.Field<string>(_echangeCOFTWJournal.NumeroPiece.InfosChamp.ColumnName);
                    journal.DossierId = Definition.DossierId;
                    journal.ExerciceId = Definition.Exercice1Id;

                    // This lookup result gathers every later message for the row, so its success
                    // decides whether the row is kept or marked in error.
                    var resultat2 = Fournisseur.DonnerJournalParCode(journal.DossierId, journal.ExerciceId, journal.Code);

                    // An empty closing date in the file is replaced by the default from previous
                    // years, when one can be found.
                    dateCloturePourJournal = row.Field<DateTime?>(_echangeCOFTWJournal.DateDerniereCloture.InfosChamp.ColumnName);
                    if (dateCloturePourJournal == null)
                    {
                        BusinessResult<DateTime?> resDateClotureParDefaut = DonnerDateClotureParDefaut(journal.Code);
                        resultat2.Merge(resDateClotureParDefaut);
                        if (resDateClotureParDefaut.IsSuccess)
                        {
                            if (resDateClotureParDefaut.Value.HasValue)
                            {
                                dateCloturePourJournal = resDateClotureParDefaut.Value;
                            }
                        }
                    }


                    // An existing journal keeps its identifier and stored type, and its stored
                    // closing date replaces the year-start default.
                    if (resultat2.IsSuccess && resultat2.Value != null)
                    {
                        journal.Id = resultat2.Value.Id;
                        journal.TypeJournal = resultat2.Value.TypeJournal;
                        dateCloture = resultat2.Value.DateCloture;
                        creationJournal = false;
                    }
                    else
                    {
                        // Creation from the reference folder is tried only when journals are not
                        // editable and the folder has a reference for journals.
                        if (!Definition.EstJournauxModifiable && estEmployeurCorpsEtalon)
                        {
                            resultatCreationJournalExoOuvert = Fournisseur.CreerJournalDepuisEtalon(journal.DossierId, journal.ExerciceId, journal.Code, null, null, Definition.TailleNumeroCompte);
                            if (resultatCreationJournalExoOuvert.IsSuccess && resultatCreationJournalExoOuvert.Value != null)
                            {
                                compteurJournauxCrees++;
                                // A journal created from the reference folder skips the rest of
                                // the row. It is counted, but it is not added to the container,
                                // and it gets no closing-date record.
                                continue;
                            }
                        }
                        // A journal already known in the folder under another year reuses its
                        // identifier, so the same code keeps one identity across years.
                        var resultIdJournal = Fournisseur.ChargerJournalIdParCode(journal.DossierId, journal.Code);
                        resultat2.Merge(resultIdJournal);
                        if (resultIdJournal.IsSuccess && !GuidHelper.IsNullOrEmpty(resultIdJournal.Value))
                        {
                            journal.Id = resultIdJournal.Value.Value;
                        }
                        else
                        {
                            journal.Id = Guid.NewGuid();
                        }
                        // For a new journal the earlier date wins. For example, a row date three
                        // months before the day preceding the year start replaces that default.
                        if (DateHelper.IsLessThan(dateCloturePourJournal, dateCloture))
                        {
                            dateCloture = dateCloturePourJournal.Value;
                        }
                    }
                    // The closing-date record prefers the row's own or default date. Without one
                    // it falls back to the date set on the journal.
                    journal.DateCloture = dateCloture;
                    JournalDateClotureEchangesPrest journalTmp = new JournalDateClotureEchangesPrest();
                    journalTmp.DossierId = journal.DossierId;
                    journalTmp.ExerciceId = journal.ExerciceId;
                    journalTmp.JournalId = journal.Id;
                    journalTmp.DateCloture = dateCloturePourJournal.HasValue ? dateCloturePourJournal.Value : dateCloture;
                    EntrepotDonnees.ListeJnlDateCloture.Add(journalTmp);


                    journal.Libelle = row.Field<string>(_echangeCOFTWJournal.LibelleJournal.InfosChamp.ColumnName);
                    string codeCompte = row.Field<string>(_echangeCOFTWJournal.CompteContrepartie.InfosChamp.ColumnName);
                    // A blank offset account leaves the journal without a counterpart. Otherwise
                    // the account is looked up, then created from the reference folder.
                    if (!string.IsNullOrEmpty(codeCompte))
                    {
                        BusinessResult<Compte> resultCpt = Fournisseur.DonnerCompte(journal.DossierId, journal.ExerciceId, codeCompte, Definition.TailleNumeroCompte, NiveauContenuCompte.AvecCCC);
                        resultat2.Merge(resultCpt);
                        if (resultCpt.IsSuccess && resultCpt.Value != null)
                        {
                            journal.CptContrepartieId = resultCpt.Value.Id;
                        }
                        else
                        {
                            resultCpt = Fournisseur.CreerCompteDepuisEtalon(Definition.DossierId, journal.ExerciceId, codeCompte, null, null, Definition.TailleNumeroCompte);
                            resultat2.Merge(resultCpt);
                            if (resultCpt.IsSuccess && resultCpt.Value != null)
                            {
                                journal.CptContrepartieId = resultCpt.Value.Id;
                            }
                            else
                            {
                                // A counterpart that can be neither found nor created only adds a
                                // warning that names the journal code and the account code.
                                resultat2.AddWarning(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CreationJournalImpossibleCompte", journal.Code, codeCompte);
                            }
                        }
                    }
                    // Any failure merged so far puts the code in the rejected list, even though
                    // the rest of the row is still built.
                    if (!resultat2.IsSuccess)
                    {
                        listeCodesJournauxEnErreurs.Add(journal.Code);
                    }
                    resultat.Merge(resultat2);
                    // All four stop and increment flags default to true. Only a value read from
                    // the file can turn one off, and any value other than 1 counts as false.
                    journal.EstArretDateEcheance = true;
                    journal.EstArretDateFacture = true;
                    journal.EstArretNoPiece = true;
                    journal.EstIncrementNoPiece = true;
                    if (row.Field<short?>(_echangeCOFTWJournal.EstArretDateEcheance.InfosChamp.ColumnName).HasValue)
                    {
                        journal.EstArretDateEcheance = (row.Field<short>(_echangeCOFTWJournal.EstArretDateEcheance.InfosChamp.ColumnName) == 1);
                    }
                    if (row.Field<short?>(_echangeCOFTWJournal.EstArretDateFacture.InfosChamp.ColumnName).HasValue)
                    {
                        journal.EstArretDateFacture = (row.Field<short>(_echangeCOFTWJournal.EstArretDateFacture.InfosChamp.ColumnName) == 1);
                    }
                    if (row.Field<short?>(_echangeCOFTWJournal.EstArretNumeroPiece.InfosChamp.ColumnName).HasValue)
                    {
                        journal.EstArretNoPiece = (row.Field<short>(_echangeCOFTWJournal.EstArretNumeroPiece.InfosChamp.ColumnName) == 1);
                    }
                    if (row.Field<short?>(_echangeCOFTWJournal.EstIncrementationNumeroPiece.InfosChamp.ColumnName).HasValue)
                    {
                        journal.EstIncrementNoPiece = (row.Field<short>(_echangeCOFTWJournal.EstIncrementationNumeroPiece.InfosChamp.ColumnName) == 1);
                    }
                    // The monthly flag is instead false unless the file holds exactly 1.
                    journal.EstMensuel = row.Field<short?>(_echangeCOFTWJournal.EstJournalMensuel.InfosChamp.ColumnName).HasValue && row.Field<short>(_echangeCOFTWJournal.EstJournalMensuel.InfosChamp.ColumnName) == 1 ;
                    journal.TypeExtourne = EchangesRules.DonnerCorrespondanceTypeExtourne(row.Field<string>(_echangeCOFTWJournal.TypeExtourne.InfosChamp.ColumnName));
                    var typeJournal = EchangesRules.DonnerCorrespondanceTypeJournal(row.Field<string>(_echangeCOFTWJournal.TypeJournal.InfosChamp.ColumnName));
                    // Interdiction de modifier le type journal Provisoire ou Liquidation par le type journal Saisie si type journal de l'enregistrmetn en base != saisie
                    if (creationJournal)
                    {
                        journal.TypeJournal = typeJournal;
                    }
                    else
                    {
                        // When the journal already exists, an incoming Saisie type never replaces
                        // the stored type. Stored Amortissement is also kept against OD, as
                        // Provisoire is against Achat and Liquidation against Vente. Any other
                        // incoming type, such as Achat over a stored Liquidation, overwrites it.
                        if (typeJournal != TypeJournal.Saisie)
                        {
                            if (!((journal.TypeJournal == TypeJournal.Provisoire && typeJournal == TypeJournal.Achat) || (journal.TypeJournal == TypeJournal.Liquidation && typeJournal == TypeJournal.Vente) || (journal.TypeJournal == TypeJournal.Amortissement && typeJournal == TypeJournal.OD)))
                            {
                                journal.TypeJournal = typeJournal;
                            }
                        }
                    }

                    // Failed rows are never added. Existing journals are added only when an update
                    // of journals is requested, and new ones are always added.
                    if (resultat2.IsSuccess)
                    {
                        if (creationJournal)
                        {
                            conteneur.AddRow(_echangeJournal.NomEntite, journal, creationJournal);
                        }
                        else if (!creationJournal && Definition.EstMAJJournauxDemandee)
                        {
                            conteneur.AddRow(_echangeJournal.NomEntite, journal, creationJournal);
                        }
                    }

                }

                // The notification carries only the count of journals created from the reference
                // folder, keyed by the entity name and the first-year suffix.
                if (compteurJournauxCrees > 0)
                {
                    var notificationLogImport = NotificationEchangeHelper.Initialiser();
                    notificationLogImport.DetailRapportConcept.DicoExoCompteur.Add(_echangeJournal.NomEntite + CstEchangePrest.TraitementExo1, compteurJournauxCrees);
                    Notifiable.OnNext(notificationLogImport);
                }
                if (listeCodesJournauxEnErreurs.HasElement())
                {
                    // Positions of rejected lines are computed from the container and the failed
                    // codes, and they are appended to the shared store.
                    EntrepotDonnees.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesJournal(conteneur, listeCodesJournauxEnErreurs));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Finds a default closing date from the earliest open year. When the target is that year,
        /// the result is the day before it starts.
        /// </summary>
        private BusinessResult<DateTime?> DonnerDateClotureParDefaut(string codeJournalCourant)
        {
            BusinessResult<DateTime?> result = new BusinessResult<DateTime?>();
            // When no open year is found, or the lookup fails, the value stays null and the caller
            // keeps the row without a date.
            BusinessResult<List<Exercice>> exercices = Fournisseur.DonnerListeExerciceOuvert(Definition.DossierId);
            result.Merge(exercices);
            if (result.IsSuccess && !exercices.Value.IsNullOrEmpty())
            {
                // Open years are sorted by start date so the first one is the oldest still open.
                Exercice exercice = exercices.Value.OrderBy(exo => exo.DtDeb).FirstOrDefault();

                if (GuidHelper.IsEqual(Definition.Exercice1Id, exercice.Id))
                {
                    result.Value = exercice.DtDeb.AddDays(-1);
                }
                else
                {
                    // For a later target year, the journal must exist in the oldest open year
                    // before its closing date is looked up in the year before that one.
                    var resultJnl = Fournisseur.DonnerJournalParCode(Definition.DossierId, exercice.Id, codeJournalCourant);
                    result.Merge(resultJnl);
                    if (result.IsSuccess && resultJnl.Value != null)
                    {
                        // The day before the oldest open year starts falls in the previous year.
                        // That year's journal gives the closing date that is carried forward.
                        var resultExo = Fournisseur.DonnerExerciceDepuisDate(Definition.DossierId, exercice.DtDeb.AddDays(-1));
                        result.Merge(resultExo);
                        if (result.IsSuccess && resultExo.Value != null)
                        {
                            // When the previous year or its journal is missing, the value stays
                            // null and no default is applied.
                            var resultJnlExo = Fournisseur.DonnerJournalParCode(Definition.DossierId, resultExo.Value.Id, codeJournalCourant);
                            result.Merge(resultJnlExo);
                            if (result.IsSuccess && resultJnlExo.Value != null)
                            {
                                result.Value = resultJnlExo.Value.DateCloture;
                            }
                        }
                    }
                    else
                    {
                        // A journal that is absent from the oldest open year closes on the day
                        // before that year starts.
                        result.Value = exercice.DtDeb.AddDays(-1);
                    }
                }
            }
            // The result carries every merged lookup message, even when it has no value.
            return result;
        }
        #endregion
    }
}
