/*
 * Turns the exchanged journal-per-exercise rows into Journal entities added to the container, then
 * removes the two source tables. Each row passing the exercise filter is resolved against the
 * store. The lookup order is: the exercise by dossier and dates, then a journal with that code in
 * the exercise, then a journal id by code in the dossier, then an id already generated for that
 * code by this instance, and finally a new one. Label and counterpart account come from the
 * journal table and the type from AlimenterTypeJournal. A row is added only when all its lookups
 * succeeded.
 */
using System;
using System.Data;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.Common.Echanges.Commun;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    public class MiseANiveauFormatV13Journal : MiseANiveauFormatV13CollaboratifEchangePrest
    {
        /// <summary>
        /// Ids generated for journal codes not found in the store. They are kept for the life of
        /// the instance, so rows of the same new code in exercises 1 and 2 share one Id. Keys are
        /// the upper-cased codes.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Guid> dicoJnlIdACreer = new System.Collections.Generic.Dictionary<string, Guid>();
        #region Constructeur


        public MiseANiveauFormatV13Journal(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) : base(fournisseur, definition, entrepotDonnees) { }

        #endregion


        #region Overrides of MiseANiveauFormatV13EchangePrestBase

        
        /// <summary>
        /// Both tables are dropped after the conversion, which reads them, whatever its result. The
        /// returned result carries the messages of every row.
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            BusinessResult retVal = ConteneurJournalVersEntiteJournal(conteneur);

            conteneur.DropTable(new EchangeJournal().NomTable);

            conteneur.DropTable(new EchangeJournalExo().NomTable);
            return retVal;
        }

        #endregion


        #region Méthodes de la classe



        private BusinessResult ConteneurJournalVersEntiteJournal(IDataTransferContainer conteneur)
        {
            BusinessResult retVal = new BusinessResult();

            // A null container yields the freshly created BusinessResult with nothing merged.
            if (conteneur != null)
            {
                EchangeJournal journal = new EchangeJournal();

                EchangeJournalExo journalExo = new EchangeJournalExo();

                foreach (IDataTransferContainerRow ligneJournalExo in conteneur.Select(journalExo.NomTable, DonnerFiltreSurDateExercice()))
                {
                    // Collects every store lookup for this row, so the row can be skipped if one
                    // failed while its messages still reach retVal.
                    BusinessResult<Journal> storeResult = new BusinessResult<Journal>();

                    Journal journalCourant = new Journal();
                    // Stays true, meaning the journal is added as new, unless a journal with this
                    // code already exists in the found exercise.
                    var estJournalAjout = true;

                    // Default closing date is the day before exercise 1 starts, e.g. 2023-12-31
                    // for an exercise starting 2024-01-01.
                    var courantDateCloture = Definition.DateDebutExercice1.AddDays(-1);

                    journalCourant.ClasseEcriture = EnumHelper.GetValueOfEnum<ClasseEcriture>(ligneJournalExo.Field<int>(journalExo.ClasseEcriId.ColumnName));

                    journalCourant.Code = ligneJournalExo.Field<string>(journalExo.CodeJournal.ColumnName);
                    if (!string.IsNullOrWhiteSpace(journalCourant.Code))
                    {
                        // Upper-casing makes the entity code and the dictionary keys independent
                        // of the sender's case.
                        journalCourant.Code = journalCourant.Code.ToUpperInvariant();
                    }
                    journalCourant.DernierNoPiece = ligneJournalExo.Field<string>(journalExo.DernierNoPiece.ColumnName);

                    journalCourant.DossierId = Definition.DossierId;

                    // Without a dossier no lookup runs, so ExerciceId, Id and the counterpart
                    // account keep their defaults.
                    if (!GuidHelper.IsNullOrEmpty(journalCourant.DossierId))
                    {

                        var exerciceStore = Fournisseur.DonnerExercice(journalCourant.DossierId, ligneJournalExo.Field<DateTime>(journalExo.DtDebutExo.ColumnName), ligneJournalExo.Field<DateTime>(journalExo.DtFinExo.ColumnName));
                        storeResult.Merge(exerciceStore);
                        if (exerciceStore.IsSuccess && exerciceStore.Value != null)
                        {
                            journalCourant.ExerciceId = exerciceStore.Value.Id;

                                // A journal already present in this exercise is updated: its Id,
                                // type and closing date are taken, and the add flag is cleared.
                                BusinessResult<Journal> jnlByCodeStore = Fournisseur.DonnerJournalParCode(journalCourant.DossierId, journalCourant.ExerciceId, journalCourant.Code);
                                storeResult.Merge(jnlByCodeStore);
                                if (jnlByCodeStore.IsSuccess && jnlByCodeStore.Value != null)
                                {

                                    journalCourant.Id = jnlByCodeStore.Value.Id;
                                    journalCourant.TypeJournal = jnlByCodeStore.Value.TypeJournal;
                                    courantDateCloture = jnlByCodeStore.Value.DateCloture;
                                    estJournalAjout = false;

                                }
                                else
                                {
                                    // Otherwise the journal may exist in another exercise of the
                                    // dossier. Reusing that Id keeps one identity per code across
                                    // exercises.
                                    BusinessResult<Guid?> guidJournalStore =
                                        Fournisseur.ChargerJournalIdParCode(journalCourant.DossierId,
                                            journalCourant.Code);
                                    storeResult.Merge(guidJournalStore);
                                    if (guidJournalStore.IsSuccess && !GuidHelper.IsNullOrEmpty(guidJournalStore.Value))
                                    {
                                        journalCourant.Id = guidJournalStore.Value.Value;
                                    }
                                    else
                                    {
                                        // Neither store knows the code: the first row of a code
                                        // creates the Guid, and later rows with the same code
                                        // reuse it.
                                        if (dicoJnlIdACreer.TryGetValue(journalCourant.Code, out var lastJnlId))
                                        {
                                            journalCourant.Id = lastJnlId;
                                        }
                                        else
                                        {
                                            journalCourant.Id = Guid.NewGuid();
                                            dicoJnlIdACreer.Add(journalCourant.Code, journalCourant.Id);
                                        }
                                    }

                                    // Only for journals not found in the exercise: the row's
                                    // closing date replaces the default when it is earlier, e.g.
                                    // 2023-06-30 replaces 2023-12-31.
                                    DateTime courantDateCloture2 =
                                        ligneJournalExo.Field<DateTime>(journalExo.DtCloture.ColumnName);
                                    if (DateHelper.IsLessThan(courantDateCloture2, courantDateCloture))
                                    {
                                        courantDateCloture = courantDateCloture2;
                                    }
                                }
                        }
                    }

                    // When entries are selected, the entity gets the computed date. The row's own
                    // closing date is also recorded per dossier, exercise and journal in the
                    // shared EntrepotDonnees list. Otherwise the entity takes the row date
                    // directly.
                    if (Definition.EstEcrituresSelectionne)
                    {
                        journalCourant.DateCloture = courantDateCloture;

                        JournalDateClotureEchangesPrest journalDateCloture = new JournalDateClotureEchangesPrest();
                        journalDateCloture.DossierId = journalCourant.DossierId;
                        journalDateCloture.ExerciceId = journalCourant.ExerciceId;
                        journalDateCloture.JournalId = journalCourant.Id;
                        journalDateCloture.DateCloture =
                            ligneJournalExo.Field<DateTime>(journalExo.DtCloture.ColumnName);

                        EntrepotDonnees.ListeJnlDateCloture.Add(journalDateCloture);
                    }
                    else
                    {
                        journalCourant.DateCloture = ligneJournalExo.Field<DateTime>(journalExo.DtCloture.ColumnName);
                    }

                    // Label and counterpart account come from the journal table, matched by code.
                    // Codes there are compared case-insensitively against the upper-cased code.
                    IDataTransferContainerRow ligneJournal = conteneur[journal.NomTable]
                        .FirstOrDefault(r => String.Equals(r.Field<string>(journal.Code.ColumnName), journalCourant.Code, StringComparison.OrdinalIgnoreCase));

                    if (ligneJournal != null)
                    {
                        journalCourant.Libelle = ligneJournal.Field<string>(journal.Libelle.ColumnName);

                        var cptBilan = ligneJournal.Field<string>(journal.Compte.ColumnName);

                        if (!string.IsNullOrEmpty(cptBilan))
                        {
                            // Looked up in the same exercise, using the definition's
                            // account-number size, at account level. A failed lookup is merged
                            // into storeResult like the others.
                            BusinessResult<Compte> compteStore = Fournisseur.DonnerCompte(journalCourant.DossierId, journalCourant.ExerciceId, cptBilan, (int)Definition.TailleNumeroCompte, NiveauContenuCompte.Compte);
                            storeResult.Merge(compteStore);

                            if (compteStore.IsSuccess && compteStore.Value != null)
                            {
                                journalCourant.CptContrepartieId = compteStore.Value.Id;
                            }
                        }
                    }

                    journalCourant.EstArretDateEcheance = ligneJournalExo.Field<bool>(journalExo.EstArretDtEcheance.ColumnName);
                    journalCourant.EstArretDateFacture = ligneJournalExo.Field<bool>(journalExo.EstArretDtFacture.ColumnName);
                    journalCourant.EstArretNoPiece = ligneJournalExo.Field<bool>(journalExo.EstArretNoPiece.ColumnName);
                    journalCourant.EstIncrementNoPiece = ligneJournalExo.Field<bool>(journalExo.EstIncrementNoPiece.ColumnName);
                    journalCourant.EstMensuel = ligneJournalExo.Field<bool>(journalExo.EstMensuel.ColumnName);

                    // The nullable read decides: a null id leaves TypeExtourne null instead of
                    // mapping it.
                    int? typeExtourneId = ligneJournalExo.Field<int?>(journalExo.TypeExtourneId.ColumnName);


                    journalCourant.TypeExtourne =
                        typeExtourneId == null ? (TypeExtourne?)null : EnumHelper.GetValueOfEnum<TypeExtourne>(ligneJournalExo.Field<int>(journalExo.TypeExtourneId.ColumnName));

                    // Must run after the existing-journal lookup, because the type to keep depends
                    // on estJournalAjout and on the stored type.
                    AlimenterTypeJournal(journalCourant, journalExo, estJournalAjout, ligneJournalExo);

                    if (storeResult.IsSuccess)
                    {
                        // The flag tells the container whether the entity is new or an update of
                        // the found journal.
                        conteneur.AddRow(journal.NomEntite, journalCourant, estJournalAjout);

                    }
                    retVal.Merge(storeResult);


                }

            }

            return retVal;
        }

        /// <summary>
        /// A new journal takes the incoming type as is. An existing journal keeps its stored type
        /// when the incoming type is Aucun, or in three pairs: stored Immosinconnues with incoming
        /// Immos, stored Clients with incoming ClientFactor, and stored Generaux with incoming
        /// Clients. In all other cases the incoming type replaces the stored one.
        /// </summary>
        private static void AlimenterTypeJournal(Journal journalCourant, EchangeJournalExo journalExo, bool estEnAjout, IDataTransferContainerRow ligneJournalExo)
        {
            TypeJournal typeJnlProvenance =
                EnumHelper.GetValueOfEnum<TypeJournal>(
                    ligneJournalExo.Field<int>(journalExo.TypeJnlId.ColumnName));

            if (estEnAjout)
            {

                journalCourant.TypeJournal = typeJnlProvenance;
            }
            else
            {

                if (typeJnlProvenance != TypeJournal.Aucun)
                {
                    if (!(journalCourant.TypeJournal == TypeJournal.Immosinconnues && typeJnlProvenance == TypeJournal.Immos) &&
                        !(journalCourant.TypeJournal == TypeJournal.Clients && typeJnlProvenance == TypeJournal.ClientFactor) &&
                        !(journalCourant.TypeJournal == TypeJournal.Generaux && typeJnlProvenance == TypeJournal.Clients))
                    {
                        journalCourant.TypeJournal = typeJnlProvenance;
                    }
                }
            }


        }


        #endregion
    }
}
