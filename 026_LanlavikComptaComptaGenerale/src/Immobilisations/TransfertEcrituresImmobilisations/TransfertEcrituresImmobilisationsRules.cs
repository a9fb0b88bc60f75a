/*
 * Pulls the fixed-asset entries for one accounting period from the web fixed-assets connector and
 * writes them into an accounting folder as general-ledger entries.
 * TransfererEcrituresImmobilisations runs in two phases. Preparation fetches the entry data,
 * counts amortisation and disposal entries into two instance counters, and has the pilot convert
 * and check the data into Ecriture objects. Execution deletes the entries generated earlier, adds
 * the new ones, stamps the last-transfer date through the connector, and appends the counts to the
 * processing report; each step runs only if every earlier one succeeded. Each step is timed,
 * recorded in the shared report under its own key, and turns any exception into an
 * ErreurInattendue error. TerminerTransfertEcrituresImmobilisations is called afterwards to close
 * the report, and the static helpers map the data objects to EcritureComptable with their
 * movements.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Data;
using SensMontantV1 = Lanlavik.Compta.External.ComptaGenerale.Ecritures.SensMontantV1;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations
{
    /// <summary>
    /// Classe pour le transfert des écritures d'immobilisations
    /// </summary>
    public class TransfertEcrituresImmobilisationsRules
    {
        #region Propriétés

        #region Propriétés privés

        /// <summary>
        /// Gestionnaire de rapport
        /// </summary>
        IGestionnaireRapportTraitement GestionnaireRapportTraitement { get; }

        /// <summary>
        /// Connecteur Immo Web
        /// </summary>
        MigrationsVersWeb.Immobilisations.IConnecteurImmobilisationsWeb ConnecteurImmoWeb { get; }

        /// <summary>
        /// Pilote Transfert écriture
        /// </summary>
        IPiloteTransfertEcrituresImmobilisations PiloteTransfertEcriture { get; }

        /// <summary>
        /// Nombre d'écriture d'amortissement généré
        /// </summary>
        int nombreEcritureAmortGenerees { get; set; }

        /// <summary>
        /// Nombre d'écriture de cession généré
        /// </summary>
        int nombreEcritureCessionGenerees { get; set; }

        #endregion

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public TransfertEcrituresImmobilisationsRules(IGestionnaireRapportTraitement gestionnaireRapport, IConnecteurImmobilisationsWeb connecteurImmoWeb, IPiloteTransfertEcrituresImmobilisations piloteTransfertEcriture)
        {
            // Stores the report manager, web connector and transfer pilot; every step below goes
            // through these three instances for the object's whole lifetime.
            GestionnaireRapportTraitement = gestionnaireRapport;
            ConnecteurImmoWeb = connecteurImmoWeb;
            PiloteTransfertEcriture = piloteTransfertEcriture;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Permet de transférer les écritures d'immobilisation dans le dossier comptable
        /// </summary>
        public BusinessResult<Guid> TransfererEcrituresImmobilisations(Guid idDossier, Guid idExercice, int codeExercice, string codeJournal, string codeColla, Guid accountingPeriodId)
        {
            BusinessResult<Guid> brResultat = new BusinessResult<Guid>();

            // Errors and messages from both fetching and conversion are merged into the returned
            // result, so the caller sees why preparation failed.
            BusinessResult<List<Ecriture>> brListeEcriture = PreparerTransfertEcrituresImmobilisations(idDossier, codeExercice, codeJournal, codeColla, accountingPeriodId);
            brResultat.Merge(brListeEcriture);
            // The result's value is the processing report id, set before and whatever the outcome
            // of preparation, so the caller can reach the report even when nothing was
            // transferred.
            brResultat.Value = GestionnaireRapportTraitement.RapportTraitement.Id;

            // Execution, and therefore the deletion of earlier entries, is skipped entirely when
            // preparation failed, so a failed fetch or conversion leaves the folder's existing
            // entries untouched.
            if (brListeEcriture.IsSuccessAndNotNull)
            {
                brResultat.Merge(ExecuterTransfertEcrituresImmobilisations(idDossier, idExercice, brListeEcriture.Value, accountingPeriodId));
            }

            return brResultat;
        }

        /// <summary>
        /// Méthode permettant de clotûrer le traitement des écritures d'immobilisation
        /// </summary>
        public BusinessResult TerminerTransfertEcrituresImmobilisations(BusinessResult brResultat)
        {
            // Closes the processing report using the caller's overall result; it is meant to be
            // called after TransfererEcrituresImmobilisations so the report is only closed once
            // all steps have written to it.
            BusinessResult brResultatTransfertEcritureImmobilisations = new BusinessResult();
            brResultatTransfertEcritureImmobilisations.Merge(GestionnaireRapportTraitement.CloturerRapport(brResultat));
            return brResultatTransfertEcritureImmobilisations;
        }

        #region private

        /// <summary>
        /// Permet de préparer les données du transfert des écriture d'immobilisation dans le dossier comptable
        /// </summary>
        BusinessResult<List<Ecriture>> PreparerTransfertEcrituresImmobilisations(Guid idDossier, int codeExercice, string codeJournal, string codeColla, Guid accountingPeriodId)
        {
            BusinessResult<List<Ecriture>> brTransfertEcritureImmobilisations = new BusinessResult<List<Ecriture>>();

            // Fetching also sets the two counters that AjouterInfoGenerationRapportFinGeneration
            // later writes into the report.
            BusinessResult<IEnumerable<DataEntryDto>> brListeInfoEcritures = ObtenirInformationsEcritures(accountingPeriodId);
            brTransfertEcritureImmobilisations.Merge(brListeInfoEcritures);

            if (brListeInfoEcritures.IsSuccessAndNotNull)
            {
                // Nothing else in this method sets the result's value, so the converted list
                // reaches the caller only through this MergeAll; conversion is attempted only when
                // the fetch succeeded with a value.
                brTransfertEcritureImmobilisations.MergeAll(ConvertirEtControlerInfosEcrituresEnEcritures(idDossier, codeExercice, codeJournal, codeColla, brListeInfoEcritures.Value));
            }
            return brTransfertEcritureImmobilisations;
        }

        /// <summary>
        /// Permet d'exécuter le transfert des écritures d'immoCessions vers web
        /// </summary>
        private BusinessResult ExecuterTransfertEcrituresImmobilisations(Guid idDossier, Guid idExercice, List<Ecriture> listeEcriture, Guid accountingPeriodId)
        {
            BusinessResult brTransfert = new BusinessResult();

            //Suppression des écritures précédemment générées
            brTransfert.Merge(SupprimerListeEcriture(idDossier, idExercice));

            // If deletion failed, no new entries are added and the transfer date is not updated.
            if (brTransfert.IsSuccess)
            {
                //Ajout liste des écritures dans le dossier comptable
                brTransfert.Merge(AjouterListeEcriture(listeEcriture));
            }

            // The last-transfer date is only stamped once the new entries are stored, so a failed
            // insert leaves the connector's date unchanged.
            if (brTransfert.IsSuccess)
            {
                //Mise à jour date dernier transfert écriture
                brTransfert.Merge(MettreAJourDateGeneration(accountingPeriodId));
            }

            // The entry counts are appended to the report only after every earlier step succeeded.
            if (brTransfert.IsSuccess)
            {
                //Ajout information fin traitement
                AjouterInfoGenerationRapportFinGeneration();
            }

            return brTransfert;
        }

        /// <summary>
        /// Permet d'obtenir les informations des écritures des immobilisations 
        /// </summary>
        BusinessResult<IEnumerable<DataEntryDto>> ObtenirInformationsEcritures(Guid accountingPeriodId)
        {
            Stopwatch oStopwatch = new Stopwatch();
            oStopwatch.Start();
            BusinessResult<IEnumerable<DataEntryDto>> brListeInfoEcriture = new BusinessResult<IEnumerable<DataEntryDto>>();

            try
            {
                // The asynchronous connector call is run on the thread pool and waited for
                // synchronously; GetAwaiter().GetResult() rethrows the task's own exception, which
                // the catch below records. The assignment replaces the result object created above
                // with the connector's.
                Task.Run(async () => { brListeInfoEcriture = await ConnecteurImmoWeb.ObtenirInformationsPourGenerationEcritures(accountingPeriodId); }).GetAwaiter().GetResult();

                if (brListeInfoEcriture.IsSuccessAndNotNull)
                {
                    // Entries with IsAssignement false count as amortisation, those with true as
                    // disposals; for example 5 entries of which 2 are flagged give 3 and 2. The
                    // counters are only updated on success, so after a failed fetch they keep any
                    // values from an earlier call on the same instance.
                    nombreEcritureAmortGenerees = brListeInfoEcriture.Value.Count(x => !x.IsAssignement);
                    nombreEcritureCessionGenerees = brListeInfoEcriture.Value.Count(x => x.IsAssignement);
                }

                // The fetch outcome and the elapsed time are logged under the key
                // APIInfosEcriture, and any messages from logging are merged back into the result.
                brListeInfoEcriture.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("APIInfosEcriture", brListeInfoEcriture, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
            }
            catch (Exception ex)
            {
                // On an exception the report receives the exception itself, and the result gets a
                // generic unexpected-error message identified by a resource key.
                brListeInfoEcriture.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("APIInfosEcriture", ex, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
                brListeInfoEcriture.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations.TransfertEcrituresImmobilisations.ErreurObtenirInformationsEcritures");
            }
            finally
            {
                oStopwatch.Stop();
            }

            return brListeInfoEcriture;
        }

        /// <summary>
        /// Méthode permettant de convertir et controler les infos écritures en écriture
        /// </summary>
        BusinessResult<List<Ecriture>> ConvertirEtControlerInfosEcrituresEnEcritures(Guid idDossier, int codeExercice, string codeJournal, string codeColla, IEnumerable<DataEntryDto> listeInfosEcriture)
        {
            Stopwatch oStopwatch = new Stopwatch();
            oStopwatch.Start();
            BusinessResult<List<Ecriture>> brListeEcriture = new BusinessResult<List<Ecriture>>();

            try
            {
                // The pilot receives the folder, exercise code, journal and user code and returns
                // the converted entries along with any control errors.
                brListeEcriture.MergeAll(PiloteTransfertEcriture.ConvertirEcrituresComptableEnEcritures(idDossier, codeExercice, codeJournal, codeColla, listeInfosEcriture));
                // The report entry is written after conversion, so it reflects both the pilot's
                // errors and the time taken.
                brListeEcriture.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("ConvertionEtControl", brListeEcriture, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
            }
            catch (Exception ex)
            {
                brListeEcriture.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("ConvertionEtControl", ex, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
                brListeEcriture.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations.TransfertEcrituresImmobilisations.ErreurConvertirEtControlerInfosEcrituresEnEcritures");
            }
            finally
            {
                oStopwatch.Stop();
            }

            return brListeEcriture;
        }

        /// <summary>
        /// Méthode permettant de supprimer la liste des écritures
        /// </summary>
        BusinessResult SupprimerListeEcriture(Guid idDossier, Guid idExercice)
        {
            Stopwatch oStopwatch = new Stopwatch();
            oStopwatch.Start();
            BusinessResult brResultat = new BusinessResult();

            try
            {
                // Deletion is scoped by folder and exercise ids, not by the accounting period the
                // data was fetched for.
                brResultat.Merge(PiloteTransfertEcriture.SupprimerListeEcriture(idDossier, idExercice));
                brResultat.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("SuppressionEcriture", brResultat, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
            }
            catch (Exception ex)
            {
                brResultat.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("SuppressionEcriture", ex, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
                brResultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations.TransfertEcrituresImmobilisations.ErreurSupprimerListeEcriture");
            }
            finally
            {
                oStopwatch.Stop();
            }

            return brResultat;
        }

        /// <summary>
        /// Méthode permettant d'ajouter la liste des écritures
        /// </summary>
        BusinessResult AjouterListeEcriture(List<Ecriture> listeEcriture)
        {
            Stopwatch oStopwatch = new Stopwatch();
            oStopwatch.Start();
            BusinessResult brResultat = new BusinessResult();

            try
            {
                // Inserts the prepared entries through the pilot; the list is the one built during
                // preparation.
                brResultat.Merge(PiloteTransfertEcriture.AjouterListeEcriture(listeEcriture));
                brResultat.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("AjoutListeEcriture", brResultat, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
            }
            catch (Exception ex)
            {
                brResultat.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("AjoutListeEcriture", ex, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
                brResultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations.TransfertEcrituresImmobilisations.ErreurAjouterListeEcriture");
            }
            finally
            {
                // The report is saved in the finally block, so it is persisted whether the insert
                // succeeded, failed or threw, and any error from saving is merged into this step's
                // result.
                brResultat.Merge(GestionnaireRapportTraitement.EnregistrerRapportTraitement());
                oStopwatch.Stop();
            }

            return brResultat;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour la date de génération des écritures avec l'api
        /// </summary>
        BusinessResult MettreAJourDateGeneration(Guid accountingPeriodId)
        {
            Stopwatch oStopwatch = new Stopwatch();
            oStopwatch.Start();
            BusinessResult brResultat = new BusinessResult();

            try
            {
                // Result blocks until the connector finishes; a failing task surfaces as an
                // AggregateException, which the catch below turns into an unexpected error. The
                // date passed is the current UTC instant as a DateTimeOffset.
                brResultat.Merge(ConnecteurImmoWeb.MettreAjourDateDernierTransfertEcritures(accountingPeriodId, DateTimeOffset.UtcNow).Result);
                brResultat.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("MiseAJourDateGeneration", brResultat, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
            }
            catch (Exception ex)
            {
                // On failure the entries already added stay in the folder; only the date update
                // and the final report counts are skipped.
                brResultat.Merge(GestionnaireRapportTraitement.AjouterInformationRapport("MiseAJourDateGeneration", ex, (oStopwatch != null) ? oStopwatch.Elapsed.ToString() : null));
                brResultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations.TransfertEcrituresImmobilisations.ErreurMettreAJourDateGeneration");
            }
            finally
            {
                oStopwatch.Stop();
            }

            return brResultat;
        }

        /// <summary>
        /// Ajoute les infos de fin de génération sur le rapport de traitement
        /// </summary>
        private void AjouterInfoGenerationRapportFinGeneration()
        {
            // Each count is inserted into a localised resource string and appended to the report's
            // comment, amortisation count first, then disposals.
            RapportTraitementHelper.CompleterCommentaireRapport(GestionnaireRapportTraitement.RapportTraitement, ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations.TransfertEcrituresImmobilisations.NombreEcritureAmortissements", nombreEcritureAmortGenerees), true);
            RapportTraitementHelper.CompleterCommentaireRapport(GestionnaireRapportTraitement.RapportTraitement, ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations.TransfertEcrituresImmobilisations.NombreEcritureCessions", nombreEcritureCessionGenerees), true);
        }

        #region Static

        /// <summary>
        /// Permet de convertir une liste d'info ecriture en liste d'écritures comptables
        /// </summary>
        public static List<EcritureComptable> ConvertirListeInfoEcritureEnListeEcritureComptable(int codeExercice, string codeJournal, string codeColla, IEnumerable<DataEntryDto> listeInfoEcriture)
        {
            // Produces one EcritureComptable per data object, in the input order; this helper is
            // public and static, so it needs no instance state.
            List<EcritureComptable> listeEcritureComptable = new List<EcritureComptable>();
            foreach (DataEntryDto infoEcriture in listeInfoEcriture)
            {
                EcritureComptable ecritureComptable = ConvertirInfoEcritureEnEcritureComptable(codeExercice, codeJournal, codeColla, infoEcriture);
                listeEcritureComptable.Add(ecritureComptable);
            }
            return listeEcritureComptable;
        }

        /// <summary>
        /// Permet de convertir une info ecriture en une écriture comptable
        /// </summary>
        static EcritureComptable ConvertirInfoEcritureEnEcritureComptable( int codeExercice, string codeJournal, string codeColla, DataEntryDto infoEcriture)
        {
            EcritureComptable ecritureComptable = new EcritureComptable();
            // Journal, exercise and user code come from the caller, while label, date and
            // movements come from the data object.
            ecritureComptable.Libelle = infoEcriture.EntryLabel;
            ecritureComptable.CollaCreation = codeColla;
            ecritureComptable.Journal = codeJournal;
            ecritureComptable.CodeExercice = codeExercice;
            // Only the date part is kept, so a time of day in EntryDate is dropped from the
            // document date.
            ecritureComptable.DatePiece = infoEcriture.EntryDate.Date;
            // Disposal entries (IsAssignement true) get the ImmobilisationQuotePart origin, all
            // others the Immobilisation origin; the enum is stored as its numeric value.
            if (infoEcriture.IsAssignement)
            {
                ecritureComptable.Provenance = EnumHelper.GetNumericValue(ProvenanceEcriture.ImmobilisationQuotePart);
            }
            else
            {
                ecritureComptable.Provenance = EnumHelper.GetNumericValue(ProvenanceEcriture.Immobilisation);
            }

            // The movement list is created here because the converter below appends to Items
            // rather than assigning it.
            ecritureComptable.Items = new List<MouvementComptable>();

            ConvertirListeInfoMouvementEnListeMouvementComptable(infoEcriture, ecritureComptable);
            
            return ecritureComptable;
        }

        /// <summary>
        /// Convertir une liste d'objet Info mouvement en liste de mouvement comptable
        /// </summary>
        static void ConvertirListeInfoMouvementEnListeMouvementComptable(DataEntryDto infoEcriture, EcritureComptable ecritureComptable)
        {
            // Each detail line becomes one movement, in the same order as Details.
            foreach (EntryDetailsDto mouvement in infoEcriture.Details)
            {
                MouvementComptable mouvementComptable = new MouvementComptable();
                mouvementComptable.Compte = mouvement.AccountNumber;
                // A credit amount takes precedence: when CreditAmount has a value the movement is
                // a credit, whatever DebitAmount holds. Otherwise the debit amount is read with
                // .Value, which throws InvalidOperationException if neither amount is set.
                if (mouvement.CreditAmount.HasValue)
                {
                    mouvementComptable.SensMontant = SensMontantV1.Credit;
                    mouvementComptable.Montant = mouvement.CreditAmount.Value;
                }
                else
                {
                    mouvementComptable.SensMontant = SensMontantV1.Debit;
                    mouvementComptable.Montant = mouvement.DebitAmount.Value;
                }
                // Quantite1 is left at its default when the detail carries no quantity.
                if (mouvement.Quantity.HasValue)
                {
                    // For example 2.34567 becomes 2345.67 after multiplying, 2345 after truncation
                    // and 2.345 after dividing; truncation goes toward zero, so -1.2349 gives
                    // -1.234.
                    mouvementComptable.Quantite1 = decimal.Truncate(mouvement.Quantity.Value * 1000) / 1000;//On tronque à 3 décimales sans arrondir
                }
                // The movement keeps its own label, separate from the entry label set on the
                // EcritureComptable.
                mouvementComptable.Libelle = mouvement.MovementLabel;
                ecritureComptable.Items.Add(mouvementComptable);
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
