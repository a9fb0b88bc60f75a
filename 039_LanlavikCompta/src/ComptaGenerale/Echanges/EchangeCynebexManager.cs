/*
 * Moves accounting data between the database and exchange files, in both directions. To send, it
 * builds a DefinitionEchangeCynebex from the interop entity, runs an SQL-to-file pilot into a
 * caller-supplied directory, and returns the names of the expected files that actually appeared
 * there. To receive, the RPB/DDI and ECR paths copy each incoming file into a temporary directory
 * under one fixed name, build a definition, run a file-to-SQL pilot, and then delete the source
 * file. BAN files go straight to the bank-statement import. Every pilot gets
 * PiloteExecutionTerminee, is followed by Notifieur.LancerFenetreProgression, and writes to the
 * report identified by IdentifiantRapport, so all steps of one manager end up in a single report.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Windows;
using System.Text;
using Lanlavik.Executable;
using System.Globalization;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Echanges.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Members used here but not declared here come from EchangeManagerBase or its ancestors:
    /// Notifieur, IdentifiantRapport, PiloteExecutionTerminee, DonnerEtatRapport, SupprimerFichier,
    /// RecupererFichierRejetDepuisRepertoireBrique, DonnerTypeReceptionECR, CodeDossier and
    /// Collaborateur.
    /// </summary>
    public class EchangeCynebexManager : EchangeManagerBase
    {
        /// <summary>
        /// Only forwards the treatment id and the calling context to the base; the class keeps no
        /// state of its own.
        /// </summary>
        public EchangeCynebexManager(Guid idTraitement, TypeAppelantEchange appelant)
            : base(idTraitement, appelant) { }

        /// <summary>
        /// Always returns a non-null result whose IdRapport is filled in, even when nothing runs.
        /// File names are listed only when the definition was built, the pilot ran, and the report
        /// state could be read and is not Canceled. Otherwise ListeFichierCrees stays the empty
        /// container created just below.
        /// </summary>
        public ParametreRetourCynebexInterop LancerCreationFichiersCynebex(EchangeCynebexInterop entite)
        {
            ParametreRetourCynebexInterop entiteRetour = new ParametreRetourCynebexInterop();
            entiteRetour.ListeFichierCrees = new ListeChainesInteropCollectionContainer();
            entiteRetour.IdRapport = IdentifiantRapport.ToString();
            // An empty exercise-code list returns at once, with no notification and no pilot.
            if (StringHelper.IsNullOrEmpty(entite.ListeCodeExercice) == false)
            {
                BusinessResult<DefinitionEchangeCynebex> definition = DonnerDefinitionEnvoiCynebex(entite);

                // A result can succeed and still carry a null Value, for example when the current
                // exercise or the dossier was not found. That case takes the else branch, and the
                // result is pushed to the notifier as it is.
                if (definition.IsSuccess && definition.Value != null)
                {
                    // The pilot writes into this directory, and AlimenterListeFichierCrees then
                    // checks that same directory, so both must get the same DirectoryInfo.
                    DirectoryInfo repertoire = new DirectoryInfo(entite.RepertoireTravail);
                    InternalLancerTraitement(definition.Value, repertoire);

                    // The state is read after the pilot, so a cancellation during the run is seen
                    // here and the file list is skipped.
                    BusinessResult<TreatmentState> etat = DonnerEtatRapport();

                    if (etat.IsSuccess && etat.Value != TreatmentState.Canceled)
                    {
                        // The container made earlier has its Items list set up only here;
                        // AlimenterListeFichierCrees adds to Items and needs it to be non-null.
                        entiteRetour.ListeFichierCrees = new ListeChainesInteropCollectionContainer();
                        entiteRetour.ListeFichierCrees.Items = new List<ListeChainesInterop>();
                        // The codes come from the definition, not from the entity: CodeDossier was
                        // copied from the entity, but CodeExercice is the code of the current
                        // exercise loaded from the database.
                        AlimenterListeFichierCrees(repertoire, entiteRetour, definition.Value.CodeDossier, definition.Value.CodeExercice);
                    }
                }
                else
                {
                    Notifieur.OnNext(definition);
                }
            }

            return entiteRetour;
        }

        /// <summary>
        /// Handles RPB or DDI files one after another, in list order. A missing path is skipped
        /// silently. The returned result holds only the outcome of deleting each source file; what
        /// each pilot reports goes through Notifieur instead. A null or empty list returns an empty
        /// result and creates no directory.
        /// </summary>
        public BusinessResult TraiterListeFichierRPBouDDI(List<FichierEchangesPrest> listeFichiers)
        {
            BusinessResult result = new BusinessResult();

            if (listeFichiers.IsNullOrEmpty() == false)
            {
                // One temporary directory serves every file of the call. The finally block removes
                // it even if a copy or a pilot throws.
                DirectoryInfo repertoireTravail = EchangePrestUIRulesBase.CreerRepertoireTravailAssistant(Guid.NewGuid());

                try
                {
                    foreach (var fichier in listeFichiers)
                    {
                        if (File.Exists(fichier.CheminFichier))
                        {
                            // Every file is copied under the same fixed name, so overwrite must be
                            // true for the second and later files to replace the copy of the one
                            // before.
                            File.Copy(fichier.CheminFichier, Path.Combine(repertoireTravail.FullName, CstEchangeCynebex.FichierCynebex), true);
                            DefinitionEchangeCynebex definition;
                            // The extension test ignores case. Only a match with the DDI extension
                            // chooses the automatic-label definition; any other extension goes
                            // down the bank reconciliation path.
                            if (fichier.CheminFichier.EndsWith(CstEchangePrest.ExtensionDDI, true, CultureInfo.CurrentUICulture))
                            {
                                definition = InitialiserDefinitionLibelleAuto();
                            }
                            else
                            {
                                definition = InitialiserDefinitionRapprochementBancaire();
                            }

                            // The file provider is rooted at the temporary directory that holds
                            // the copy, and the SQL provider is the destination. This order is the
                            // reverse of the one used in InternalLancerTraitement.
                            ContexteFichierVersSQLEchangeCynebex contexte = new ContexteFichierVersSQLEchangeCynebex(
                                 new FournisseurSupportFichierDonneesEchangeCynebex(new Version(), repertoireTravail),
                                 new FournisseurSupportSQLDonneesEchangeCynebex(new Version())) { Definition = definition };

                            ReceptionClientPiloteEchangeCynebex piloteCynebex = new ReceptionClientPiloteEchangeCynebex(contexte, Notifieur, IdentifiantRapport);
                            // The handler is attached before Execute so the completion event of
                            // this pilot reaches the base handler.
                            piloteCynebex.ExecutionTerminee += PiloteExecutionTerminee;
                            piloteCynebex.Execute();
                            Notifieur.LancerFenetreProgression();

                            // The source file is deleted after its pilot whatever the pilot
                            // reported, because no pilot outcome is checked before this line.
                            result.Merge(SupprimerFichier(new FileInfo(fichier.CheminFichier)));
                        }
                    }
                }
                finally
                {
                    // A recursive delete removes the copied file and anything the pilot left in
                    // the directory.
                    repertoireTravail.Delete(true);
                }
            }
            return result;
        }

        /// <summary>
        /// Handles ECR files in the COFTW format, one after another. Each file is copied, its
        /// header is read and checked, and only an accepted file is imported, has its rejects
        /// recovered and is deleted. The temporary directory is created even for an empty list.
        /// </summary>
        public void TraiterListeFichierECR(List<FichierEchangesPrest> listeFichiers)
        {
            // This result builds up across files. Each notification at the end of a loop pass
            // therefore carries everything merged so far, not only that file's messages.
            BusinessResult result = new BusinessResult();
            DirectoryInfo repertoireTravail = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());
            try
            {
                foreach (string fichier in listeFichiers.Select(fichier => fichier.CheminFichier))
                {
                    // Each file is copied under the fixed COFTW name; overwrite allows the next
                    // file to replace it.
                    File.Copy(fichier, Path.Combine(repertoireTravail.FullName, CstEchangePrest.FichierCOFTW), true);
                    // The header is read from the copy in the work directory; the original path is
                    // passed along as well.
                    BusinessResult<InfosEnteteFichierCOFTW> infosEnteteFichier = ReceptionEchangePrestRules.ExtraireInfosReceptionFormatCOFTW(repertoireTravail, fichier);

                    result.Merge(infosEnteteFichier);
                    // A header with violations skips the check and the import, but its messages
                    // are still notified at the end of the pass, and the source file is kept.
                    if (!infosEnteteFichier.HasViolations())
                    {
                        ObjectContext context = new ObjectContext();
                        // The file is checked against the account-number length of the current
                        // dossier in ECR mode. It goes on only if the check succeeded and also
                        // returned true.
                        BusinessResult<bool> resultatControle = ReceptionEchangePrestUIRules.ControlerFichierRecuCOFTW(infosEnteteFichier.Value, context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ModeReceptionEchangePrest.ECR);
                        result.Merge(resultatControle);
                        if (resultatControle.IsSuccess && resultatControle.Value)
                        {
                            DefinitionFormatCOFTWEchangePrest definition = AlimenterDefinitionReception(infosEnteteFichier.Value, fichier);
                            ContexteFichierFormatCOFTWVersSQLEchangePrest contexte = new ContexteFichierFormatCOFTWVersSQLEchangePrest(
                                                                                                 new FournisseurSupportFichierDonneesEchangePrest(new Version(), repertoireTravail),
                                                                                                 new FournisseurSupportSQLDonneesEchangePrest(new Version(), TypeStockageFichierRejet.SQL)) { Definition = definition };

                            // The ECR reception type is set on the definition after the context
                            // was built with it, and before the pilot runs.
                            definition.TypeReceptionECR = DonnerTypeReceptionECR();
                            ReceptionClientPiloteFormatCOFTWEchangePrest piloteCynebex = new ReceptionClientPiloteFormatCOFTWEchangePrest(contexte, Notifieur, IdentifiantRapport);
                            piloteCynebex.ExecutionTerminee += PiloteExecutionTerminee;
                            piloteCynebex.Execute();
                            Notifieur.LancerFenetreProgression();
                            // Rejected lines are recovered from the work directory before the
                            // source is deleted and before the next file overwrites the copy.
                            result.Merge(RecupererFichierRejetDepuisRepertoireBrique(repertoireTravail, fichier));
                            result.Merge(SupprimerFichier(new FileInfo(fichier)));
                        }
                    }

                    // A notification is sent for every file, whether it was accepted or not.
                    Notifieur.OnNext(result);

                }
            }
            finally
            {
                repertoireTravail.Delete(true);
            }
        }

        /// <summary>
        /// Imports bank-statement files directly from their own paths, with no temporary copy and
        /// no pilot. The header message is sent only when the list has elements.
        /// </summary>
        public void TraiterListeFichierBAN(List<FichierEchangesPrest> listeFichiers)
        {
            if (listeFichiers.HasElement())
            {
                Notifieur.OnNext(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TraitementReleveBancaire"));

                BusinessResult<TreatmentReport> rapport;
                foreach (var fichier in listeFichiers)
                {
                    // The report id ties each import to this manager's report. The dossier comes
                    // from the current UI context, not from the file.
                    rapport = TraitementIntegrationFichiersBancaires.ImporterReleveBancaire(IdentifiantRapport, fichier.CheminFichier, false, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                    // Only a report with a non-null value and a non-empty comment is passed on and
                    // has its file deleted. A file whose report has no comment stays where it is,
                    // and nothing is notified for it.
                    if (rapport.Value != null && rapport.Value.Comment.IsNullOrEmpty() == false)
                    {
                        Notifieur.OnNext(RapportTraitementHelper.DonnerCommentaireRapport(rapport.Value));
                        // The report state is pushed once per file that has a comment, in list
                        // order.
                        Notifieur.MajStatutRapport(rapport.Value.TreatmentState);

                        File.Delete(fichier.CheminFichier);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the send pilot: the SQL provider is the source and the file provider writes into
        /// repertoireTravail. If either argument is null, it does nothing and gives no notice.
        /// </summary>
        private void InternalLancerTraitement(DefinitionEchangeCynebex definition, DirectoryInfo repertoireTravail)
        {
            if (definition != null && repertoireTravail != null)
            {
                ContexteSQLVersFichierEchangeCynebex contexte = new ContexteSQLVersFichierEchangeCynebex(new FournisseurSupportSQLDonneesEchangeCynebex(new Version()),
                                                                                                              new FournisseurSupportFichierDonneesEchangeCynebex(new Version(), repertoireTravail)) { Definition = definition };

                EnvoiClientPiloteEchangeCynebex piloteCynebex = new EnvoiClientPiloteEchangeCynebex(contexte, Notifieur, IdentifiantRapport);
                piloteCynebex.ExecutionTerminee += PiloteExecutionTerminee;
                piloteCynebex.Execute();
                Notifieur.LancerFenetreProgression();
            }
        }

        /// <summary>
        /// Builds the send definition in stages, and each stage runs only while every result merged
        /// so far is a success. result.Value is set only at the very end, once the current exercise
        /// and the dossier have loaded, so a successful result can still have a null Value.
        /// </summary>
        private static BusinessResult<DefinitionEchangeCynebex> DonnerDefinitionEnvoiCynebex(EchangeCynebexInterop entite)
        {
            BusinessResult<DefinitionEchangeCynebex> result = new BusinessResult<DefinitionEchangeCynebex>();
            DefinitionEchangeCynebex definition = new DefinitionEchangeCynebex();
            ObjectContext context = new ObjectContext();

            definition.UtilisateurId = UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId;
            definition.DateRevision = entite.DateRevision;
            definition.DateTableauActivite = entite.DateTableauActivite;

            // Fills the dossier id, code, account length, domain and label. DomaineId is needed by
            // the branch test just below.
            result.Merge(ValoriserProprieteDossierPourDefinition(definition, entite, context));

            if (result.IsSuccess)
            {
                definition.ListeExerciceId = new List<Guid>();
                BusinessResult<Periodes.Exercices.Exercice> exercice;
                // A reference dossier whose domain differs from the UI context's domain goes
                // through the exercise service. It is loaded by domain, dossier and current code,
                // and only that one exercise id is added to the list.
                if (entite.EstDossierEtalon && definition.DomaineId != UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine)
                {
                    exercice = ServiceProviderHelper<IExerciceService>.Instance.ChargerExerciceParCode(definition.DomaineId, definition.DossierId, entite.CodeExerciceCourant);

                    result.Merge(exercice);
                    if (result.IsSuccess && exercice.Value != null)
                    {
                        definition.ListeExerciceId.Add(exercice.Value.Id);
                    }
                }
                else
                {
                    // In the same-domain case the current exercise is loaded first; its dates and
                    // code fill the definition further down. It is added to ListeExerciceId only
                    // if its code also appears in ListeCodeExercice.
                    exercice = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(definition.DossierId, entite.CodeExerciceCourant);
                    result.Merge(exercice);

                    if (result.IsSuccess)
                    {
                        // The codes are separated by ';' and each piece must parse as an Int16 in
                        // the invariant culture. For example "3;4" loads exercises 3 and 4 and
                        // adds two ids; a code that is not found adds nothing.
                        foreach (string codeExercice in entite.ListeCodeExercice.Split(';').ToList())
                        {
                            // entite.DossierId is used here, while the other branch uses
                            // definition.DossierId. Both hold the same value, since
                            // ValoriserProprieteDossierPourDefinition copies one into the other.
                            BusinessResult<Periodes.Exercices.Exercice> exercice2 = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(entite.DossierId, Convert.ToInt16(codeExercice, CultureInfo.InvariantCulture));
                            result.Merge(exercice2);

                            if (result.IsSuccess && exercice2.Value != null)
                            {
                                definition.ListeExerciceId.Add(exercice2.Value.Id);
                            }
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    // The order of file types is: the four dossier-parameter types when asked for,
                    // then seven types that are always added, then, after the dossier loads,
                    // EAUTOMA, REGLETTRE and possibly RAPPBAN for a dossier that is not a
                    // reference dossier. At most there are 4 + 7 + 3 = 14 types.
                    definition.ListeTypeFichierATraiter = new List<TypeFichierATraiterEchangeCynebex>();
                    if (entite.TraiterParametreDossier)
                    {
                        definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.COMPTES);
                        definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.AXE);
                        definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.MATA);
                        definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.MAP);
                    }

                    definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.UTILISA);
                    definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.MPAIEMENT);
                    definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.MAPC);
                    definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.MPAYC);
                    definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.MAA);
                    definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.MPAYA);
                    definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.MPAYAA);

                    // If no current exercise was found, the method stops here with a null Value,
                    // and the caller notifies the result.
                    if (result.IsSuccess && exercice.Value != null)
                    {
                        definition.Exercice1Id = exercice.Value.Id;
                        definition.DateDebutExercice = exercice.Value.DtDeb;
                        definition.DateFinExercice = exercice.Value.DtFin;
                        definition.CodeExercice = exercice.Value.Code;
                        definition.EstDossierEtalon = entite.EstDossierEtalon;

                        // The dossier is loaded again here to reach DossierEtalon, and also to
                        // make the final setting of Value depend on this load succeeding.
                        BusinessResult<Dossier> dossier = context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(entite.DossierId);
                        result.Merge(dossier);

                        if (dossier.IsSuccess && dossier.Value != null)
                        {
                            if (entite.EstDossierEtalon == false)
                            {
                                definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.EAUTOMA);
                                definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.REGLETTRE);

                                // Bank reconciliation is exported only for a dossier that is not a
                                // reference dossier, and only when the option is ticked.
                                if(entite.EstRapprochementCoche)
                                {
                                    definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.RAPPBAN);
                                }
                            }
                            else
                            {
                                // For a reference dossier, the flag is true only when the
                                // reference perimeter is Standard.
                                definition.EstDossierEtalonStandard = dossier.Value.DossierEtalon.PerimetreDossier == TypePerimetre.Standard;
                            }

                            result.Value = definition;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// DossierId and CodeDossier are set before anything is loaded, so they are filled even
        /// when the load fails. If DossierParam is null, the result can still succeed while
        /// TailleNumeroCompte, DomaineId and LibelleDossier are left unset.
        /// </summary>
        private static BusinessResult ValoriserProprieteDossierPourDefinition(DefinitionEchangeCynebex definition, EchangeCynebexInterop entite, ObjectContext contexte)
        {
            definition.DossierId = entite.DossierId;
            definition.CodeDossier = entite.CodeDossier;

            BusinessResult result = new BusinessResult();

            BusinessResult<Dossier> dossier = contexte.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(entite.DossierId);
            result.Merge(dossier);

            if (result.IsSuccess && dossier.Value != null && dossier.Value.DossierParam != null)
            {
                // The configured account length is converted to Int16, which is the type the
                // definition expects.
                definition.TailleNumeroCompte = Convert.ToInt16(dossier.Value.DossierParam.LongueurCompte);
                definition.DomaineId = dossier.Value.DomaineId;

                // A reference dossier takes its label from DossierEtalon, if there is one. Any
                // other dossier takes its label from the company's permanent file, which needs one
                // more load.
                if (entite.EstDossierEtalon)
                {
                    if (dossier.Value.DossierEtalon != null)
                    {
                        definition.LibelleDossier = dossier.Value.DossierEtalon.Libelle;
                    }
                }
                else
                {
                    BusinessResult<DPEntreprise> dpEntreprise = contexte.InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description).ChargerDPEntreprise(entite.DossierId);
                    result.Merge(dpEntreprise);

                    if (result.IsSuccess && dpEntreprise.Value != null)
                    {
                        definition.LibelleDossier = dpEntreprise.Value.LibelleDossier;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks five expected file names in the work directory, in a fixed order: dossier
        /// parameters, exercise parameters, entries, lettering, bank reconciliation. Each one that
        /// exists adds its bare name, not its full path. The dossier-parameter pattern uses only
        /// codeDossier; the other four use both codes. Items must already exist.
        /// </summary>
        private static void AlimenterListeFichierCrees(DirectoryInfo repertoireTravail, ParametreRetourCynebexInterop entiteRetour, string codeDossier, int codeExercice)
        {
            ListeChainesInterop item;
            // The same invariant-culture format builds both the name checked on disk and the name
            // returned, so the two always match.
            if (File.Exists(Path.Combine(repertoireTravail.FullName, string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETPARAMDOSSIER, codeDossier))))
            {
                item = new ListeChainesInterop();
                item.Item = string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETPARAMDOSSIER, codeDossier);
                entiteRetour.ListeFichierCrees.Items.Add(item);
            }

            if (File.Exists(Path.Combine(repertoireTravail.FullName, string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETPARAMEXERCICE, codeDossier, codeExercice))))
            {
                item = new ListeChainesInterop();
                item.Item = string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETPARAMEXERCICE, codeDossier, codeExercice);
                entiteRetour.ListeFichierCrees.Items.Add(item);
            }

            if (File.Exists(Path.Combine(repertoireTravail.FullName, string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETECRITURE, codeDossier, codeExercice))))
            {
                item = new ListeChainesInterop();
                item.Item = string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETECRITURE, codeDossier, codeExercice);
                entiteRetour.ListeFichierCrees.Items.Add(item);
            }

            if (File.Exists(Path.Combine(repertoireTravail.FullName, string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETLETTRAGE, codeDossier, codeExercice))))
            {
                item = new ListeChainesInterop();
                item.Item = string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETLETTRAGE, codeDossier, codeExercice);
                entiteRetour.ListeFichierCrees.Items.Add(item);
            }

            if (File.Exists(Path.Combine(repertoireTravail.FullName, string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETRAPPBAN, codeDossier, codeExercice))))
            {
                item = new ListeChainesInterop();
                item.Item = string.Format(CultureInfo.InvariantCulture, CstEchangeCynebex.NOMFICHIERISANETRAPPBAN, codeDossier, codeExercice);
                entiteRetour.ListeFichierCrees.Items.Add(item);
            }
        }

        /// <summary>
        /// Definition for a DDI reception: only the MATA type, with dossier, code and domain taken
        /// from the current UI context and the account length from the current dossier. No exercise
        /// ids or dates are set.
        /// </summary>
        private static DefinitionEchangeCynebex InitialiserDefinitionLibelleAuto()
        {
            DefinitionEchangeCynebex definition = new DefinitionEchangeCynebex();
            definition.ListeTypeFichierATraiter = new List<TypeFichierATraiterEchangeCynebex>();
            definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.MATA);

            definition.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            definition.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
            definition.TailleNumeroCompte = ContextDossierCourantHelper.Instance.TailleNumeroCompte;
            definition.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;

            return definition;
        }

        /// <summary>
        /// Same build as the automatic-label definition, but the only type is RAPPBAN; this is used
        /// for any received file that is not DDI.
        /// </summary>
        private static DefinitionEchangeCynebex InitialiserDefinitionRapprochementBancaire()
        {
            DefinitionEchangeCynebex definition = new DefinitionEchangeCynebex();
            definition.ListeTypeFichierATraiter = new List<TypeFichierATraiterEchangeCynebex>();
            definition.ListeTypeFichierATraiter.Add(TypeFichierATraiterEchangeCynebex.RAPPBAN);

            definition.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            definition.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
            definition.TailleNumeroCompte = ContextDossierCourantHelper.Instance.TailleNumeroCompte;
            definition.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;

            return definition;
        }

        /// <summary>
        /// The first line gives the dossier code, the collaborator and the current time in the "G"
        /// format of the current culture. A second line, with no line break after it, tells whether
        /// this is a send or a reception.
        /// </summary>
        protected override String DonnerTexteDebutRapport(bool estEnvoi)
        {
            StringBuilder texte = new StringBuilder();

            texte.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnTeteDossier", CodeDossier, Collaborateur, DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
            if (estEnvoi)
            {
                texte.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutEnvoiCynebex"));
            }
            else
            {
                texte.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutReceptionCynebex"));
            }

            return texte.ToString();
        }

        /// <summary>
        /// Builds the COFTW reception definition from the checked header and the current UI
        /// context. Some flags are fixed and others are copied from the header. DateDebutExercice1
        /// and DateFinExercice1 are read through .Value, so both must be set; the caller gets here
        /// only after the header has passed its checks.
        /// </summary>
        private static DefinitionFormatCOFTWEchangePrest AlimenterDefinitionReception(InfosEnteteFichierCOFTW infosEntete, String fichierOrigine)
        {
            DefinitionFormatCOFTWEchangePrest definition = new DefinitionFormatCOFTWEchangePrest();
            // The critical-error backup goes to the dossier directory, named after the original
            // file with its extension replaced. For example, source "ABC.txt" becomes "ABC"
            // followed by ExtensionSVG.
            definition.FichierSauvegardeErreurCritique = Path.Combine(Echanges.EchangeManagerBase.RepertoireDossier.FullName, Path.GetFileNameWithoutExtension(fichierOrigine) + CstEchangePrest.ExtensionSVG);
            definition.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
            definition.CodeUtilisateurCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
            definition.DateDebutExercice1 = infosEntete.DateDebutExercice1.Value;
            definition.DateFinExercice1 = infosEntete.DateFinExercice1.Value;
            // The recipient is always IMMOCOM, whatever the file's header says.
            definition.Destinataire = TypeDestinataireEchange.IMMOCOM;
            definition.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            definition.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            definition.CodeDeviseCourante = UIContextBase<EntreeComptaUIContext>.DefaultContext.DeviseParDefautId;
            definition.EstAffectationAnalytiqueCptModifiable = false;
            definition.EstAutresDonneesCptSelectionne = true;
            definition.EstCommentaireCoche = infosEntete.EstCommentairesSelectionne;
            definition.EstComptesModifiable = infosEntete.EstComptesModifiable;
            definition.EstComptesTvaJournauxSelectionne = true;
            definition.EstDossierEtalon = false;
            definition.EstDossierGC = false;
            definition.EstEclaterProrataModifiable = infosEntete.EstEclaterProrataModifiable;
            definition.EstEcrituresSelectionne = false;
            definition.EstEchangeAvecV1260 = false;
            definition.EstJournauxModifiable = infosEntete.EstJournauxModifiable;
            definition.EstLettrageSelectionne = false;
            definition.EstPointageSelectionne = false;
            definition.EstMAJJournauxDemandee = true;
            definition.EstParametrageAnalytiqueModifiable = infosEntete.EstParametrageAnalytiqueModifiable;
            definition.EstParametrageAnalytiqueSelectionnePourEnvoi = true;
            definition.EstPointageSelectionne = false;
            definition.EstSuppressionEcrituresDestinataireExercice1Cochee = infosEntete.EstSuppressionEcrituresDestinataireExercice1Cochee;
            definition.EstTransfertANouveauxDemandee = false;
            definition.EstTvaModifiable = infosEntete.EstTvaModifiable;
            definition.EstVersionPrestataire = Echanges.EchangeManagerBase.EstVersionPrestataire;
            definition.ExisteLigneExerciceDansFichier = infosEntete.ExisteLigneExerciceDansFichier;
            definition.LibelleDossier = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.LibelleFichierDemat");
            // The account length from the header is narrowed to Int16 to match the type of the
            // definition field.
            definition.TailleNumeroCompte = (Int16)infosEntete.TailleCompte;
            definition.ErreurCritiqueBloquantTraitement = false;
            definition.TypeEcrituresATransferer = TypeEcrituresATransferer.Equilibrees;
            definition.TypeEncodage = TypeCaracteres.CaracteresNonAccentues;

            return definition;
        }
    }
}
