/*
 * Drives the opening of a new accounting period for a dossier in GC mode, then closes the
 * application. The constructor picks ClotureGC or ClotureImmo from the installed licence and
 * creates an ObjectContext shared by every data provider call. Executer first runs Initialiser,
 * which loads the open periods sorted by start date and rejects a dossier that is not GC. With one
 * open period it creates the next one. With two, it closes the earlier one, rereads it from the
 * service, and creates the period after the later one only if the earlier one is now Clos.
 * Violations are then shown, the RalleRo pilot is launched, the exit message is handled through
 * interop and the application closes on every path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Creations = Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Dossiers = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Journaux = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Classe de gestion de l'ouverture de l'exercice de GC
    /// </summary>
    internal class OuvrirExerciceGCManager
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        public OuvrirExerciceGCManager(Guid dossierId)
        {
            DossierId = dossierId;

            // ClotureGC is used when the licence modules pass EstComptaAuxiliaire, otherwise
            // ClotureImmo. This value decides, in CreerExercice and CloturerExercice, whether the
            // work runs directly through services or through modal screens.
            if (Transverses.Droits.DroitsRules.EstComptaAuxiliaire(ClientContext.Current.InstalledLicence.Modules))
            {
                ContexteGC = Periodes.Enumerations.TypeClotureGC.ClotureGC;
            }
            else
            {
                ContexteGC = Periodes.Enumerations.TypeClotureGC.ClotureImmo;
            }

            Context = new ObjectContext();
        }

        #region Propriétés privées

        /// <summary>
        /// Id du dossier
        /// </summary>
        private Guid DossierId { get; set; }

        /// <summary>
        /// Context
        /// </summary>
        private ObjectContext Context { get; set; }

        /// <summary>
        /// Liste des exercices ouverts
        /// </summary>
        private List<Exercice> ListeExerciceOuvert { get; set; }

        /// <summary>
        /// Contexte de l'ouverture d'exercice
        /// </summary>
        private Periodes.Enumerations.TypeClotureGC ContexteGC { get; set; }

        #endregion Propriétés privées

        /// <summary>
        /// Exécuter l'ouverture d'exercice
        /// </summary>
        public void Executer()
        {
            // Initialiser leaves ListeExerciceOuvert null when loading fails or the dossier has no
            // periods; in that case nothing is created or closed.
            BusinessResult resultat = Initialiser();

            if (resultat.IsSuccess && ListeExerciceOuvert != null)
            {
                // With zero or more than two open periods nothing is done and no violation is
                // added.
                if (ListeExerciceOuvert.Count == 1)
                {
                    resultat.Merge(CreerExercice(ListeExerciceOuvert[0]));
                }
                else if (ListeExerciceOuvert.Count == 2)
                {
                    // The earliest open period is closed, and the second is passed as its N+1,
                    // which InitialiserParamCloture uses to find journals.
                    resultat.Merge(CloturerExercice(ListeExerciceOuvert[0], ListeExerciceOuvert[1]));

                    if (resultat.IsSuccess)
                    {
                        // CloturerExercice does not update the local copy, so the period is reread
                        // and its stored state decides whether creation goes ahead.
                        BusinessResult<Exercice> resultatExercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(DossierId, ListeExerciceOuvert[0].Id);
                        resultat.Merge(resultatExercice);

                        if (resultat.IsSuccess && resultatExercice.Value != null && resultatExercice.Value.EtatExerciceId == Periodes.Enumerations.EtatExercice.Clos)
                        {
                            // The new period follows the second open period. For example, with
                            // open periods A and B, A is closed and a period after B is created
                            // from B.
                            resultat.Merge(CreerExercice(ListeExerciceOuvert[1]));
                        }
                    }
                }
            }

            if (!resultat.IsSuccess)
            {
                UIBusinessResultHelper.ShowViolations(resultat, false);
            }

            // The RalleRo pilot is launched whether or not the opening succeeded, and its own
            // violations are shown separately.
            BusinessResult resultatPilotageRalleRo = PilotageRalleRoHelper.LancementRalleRo();
            if (!resultatPilotageRalleRo.IsSuccess)
            {
                UIBusinessResultHelper.ShowViolations(resultatPilotageRalleRo, false);
            }

            // The using block disposes the interop sender right after the exit message setting is
            // sent.
            using (COApplicationInteropServiceSender service = new COApplicationInteropServiceSender())
            {
                service.GererAffichageMessageSVGSortieAppli(false);
            }

            // The application closes at the end of every path, including after violations have
            // been shown.
            Progiciel.Windows.Application.Current.Close();
        }

        /// <summary>
        /// Initialiser l'ouverture d'exercice
        /// </summary>
        /// <returns></returns>
        private BusinessResult Initialiser()
        {
            BusinessResult retour = new BusinessResult();

            // Charger la liste des exercices ouverts
            BusinessResult<List<Exercice>> resultatListeExercices = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(DossierId);
            retour.Merge(resultatListeExercices);

            //Contrôle présence exercices
            if (retour.IsSuccess && !resultatListeExercices.Value.IsNullOrEmpty())
            {
                // Only Ouvert periods are kept, ordered by DtDeb, so index 0 is always the
                // earliest open period.
                ListeExerciceOuvert = resultatListeExercices.Value.Where(exo => exo.EtatExerciceId == EtatExercice.Ouvert).OrderBy(exo => exo.DtDeb).ToList();
            }

            // The dossier check needs a successful period load but runs even when no open period
            // was found.
            if (retour.IsSuccess)
            {
                // Si le dossier n'est pas un dossier GC, erreur bloquante
                BusinessResult<Dossiers.Dossier> resultatDossier = Context.InstanceFor<Dossiers.DossierDataProvider>(Dossiers.DossierDataProvider.Description).ChargerDossierCourant(DossierId);
                retour.Merge(resultatDossier);
                // A null dossier is not reported; only a loaded dossier that fails EstDossierGC
                // adds the blocking error.
                if (retour.IsSuccess && resultatDossier.Value != null && !Dossiers.DossierRules.EstDossierGC(resultatDossier.Value))
                {
                    // The error makes IsSuccess false, so Executer skips closing and creation even
                    // though ListeExerciceOuvert may be filled.
                    retour.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.DossierNonGC");
                }
            }
            return retour;
        }

        /// <summary>
        /// Création de l'exercice suivant
        /// </summary>
        /// <param name="exerciceN"></param>
        /// <returns></returns>
        private BusinessResult CreerExercice(Exercice exerciceN)
        {
            BusinessResult retour = new BusinessResult();

            // In ClotureGC mode, N+1 is built by ExerciceRules and created by the service,
            // carrying over settings of type ContratsParam. In ClotureImmo mode the creation form
            // opens modally, and the result stays a success whatever the user does there.
            if (ContexteGC == Periodes.Enumerations.TypeClotureGC.ClotureGC)
            {
                Exercice exerciceN1 = ExerciceRules.InitialiserExerciceN1(DossierId, exerciceN);

                // Service de création de l'exercice N+1 (avec report de paramétrage)
                BusinessResult<Exercice> resultat = ExerciceServiceManager.CreerExercice(DossierId, exerciceN, exerciceN1, Periodes.Enumerations.TypeReportValeur.ContratsParam);

                retour.Merge(resultat);
            }
            else
            {
                UIFormProxy<CreationExerciceFormProxy>.Instance.AfficherModale(DossierId);
            }

            return retour;
        }

        /// <summary>
        /// Cloturer exercice
        /// </summary>
        /// <param name="exercice"></param>
        /// <param name="ExerciceN1"></param>
        /// <returns></returns>
        private BusinessResult CloturerExercice(Exercice exercice, Exercice ExerciceN1)
        {
            BusinessResult retour = new BusinessResult();

            // Initialiser le ParamContexte de cloture d'exercice avant d'ouvrir UIForm de clotureProcessus
            ParamContexteCloture paramContexteCloture = new ParamContexteCloture
            {
                DossierId = DossierId,
                ExerciceId = exercice.Id,
                EstClotureExercice = true,
                EstClotureEmpruntContrats = true,
                EstClotureImmos = DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Immobilisations),
                EstArreteMensuel = true,
                EstClotureStocks = true,
                EstValidationDefinitiveEcriture = true,
                EstClotureProvisoire = false,
                EstCreationNouvelExcercice = false,
                EstGenerationFichierFEC = false,
                ContexteGC = ContexteGC
            };

            // The GC mode runs the closing directly, without the closing screen, using parameters
            // built by InitialiserParamCloture from this period's id and the next period's id.
            if (ContexteGC == Periodes.Enumerations.TypeClotureGC.ClotureGC)
            {
                // Lancer la cloture conformement a l'ouevrture depuis GC, donc sans passer par processus de cloture
                ProcessusClotureUIManager clotureMgr = new ProcessusClotureUIManager(Context, DossierId, exercice.Id, paramContexteCloture, InitialiserParamCloture(exercice.Id, ExerciceN1.Id), new Echanges.FichierEcrituresComptables.ExportateurFichierFEC());
                retour.Merge(clotureMgr.LancerClotureExercice());
            }
            else
            {
                // Gérer lettrage auto avant
                BusinessResult<Periodes.Preferences.CO_PrefCloture> resultatPreference = Context.InstanceFor<Periodes.Preferences.PrefClotureDataProvider>(Periodes.Preferences.PrefClotureDataProvider.Description).ChargerSynthese(DossierId);
                retour.Merge(resultatPreference);

                if (retour.IsSuccess && resultatPreference.Value != null)
                {
                    // Automatic lettrage is offered only when LettrAvantCloture is true (null
                    // counts as false) and the user answers Yes to the warning. The consultation
                    // screen is shown modally before the closing.
                    if (resultatPreference.Value.LettrAvantCloture.GetValueOrDefault()
                        && MessageBoxResult.Yes == DialogBox.Warning("ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.QuestionLancementLettrageAuto", MessageBoxButton.YesNo))
                    {
                        UIFormProxy<ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageFormProxy>.Instance.ShowModale();
                    }
                }

                // The closing screen only opens when the preference load succeeded; a null
                // preference record skips lettrage but still shows the screen.
                if (retour.IsSuccess)
                {
                    // Afficher l'écran du processus de cloture, en renseignant les contextes de cloture
                    UIFormProxy<ProcessusClotureExerciceFormProxy>.Instance.ShowDialog(new ContexteClotureExercice(paramContexteCloture));
                }
            }
            return retour;
        }

        /// <summary>
        /// Initialise le paramétrage de cloture a appliquer dans ecran ProcessusClotureExercice
        /// </summary>
        /// <param name="exerciceId">Identifiant de l'exercice à clore</param>
        /// <param name="exerciceN1Id">Id de l'exercice suivant l'eexercice a clore</param>
        /// <returns>Paramètre de clôture</returns>
        private ClotureParam InitialiserParamCloture(Guid exerciceId, Guid exerciceN1Id)
        {
            // codeJnlAN stays empty when no AN journal is found or created, and is passed that way
            // to the parameters.
            string codeJnlAN = string.Empty;
            List<string> listeJnlExtourne = new List<string>();

            // Trouver le journal utilisé pour le report a nouveaux
            BusinessResult<IEnumerable<Journaux.Journal>> resultatJournaux =
                Context.InstanceFor<Journaux.JournalDataProvider>(Journaux.JournalDataProvider.Description)
                       .ObtenirListeJournauxFiltree(new Journaux.JournalQueryFilter
                       {
                           DossierId = DossierId,
                           ExerciceId = exerciceN1Id,
                           ListeClassesEcriture = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> { Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.AN },
                           ListeTypesJournaux = new List<Journaux.Enumerations.TypeJournal>()
                           {
                                Journaux.Enumerations.TypeJournal.AN
                           }
                       });

            // When the lookup fails, the AN code stays empty and the extourne list stays empty,
            // which turns EstPassageExtournes off.
            if (resultatJournaux.IsSuccess && resultatJournaux.Value != null)
            {
                // Par défaut, on prend le premier journal de type AN
                Journaux.Journal premiereJournalAN = resultatJournaux.Value.FirstOrDefault();

                if (premiereJournalAN != null)
                {
                    codeJnlAN = premiereJournalAN.Code;
                }
                else
                {
                    // Sinon si le dossier n'a pas de journal AN, on génère le journal standard (si AN présent lot etalon)
                    BusinessResult<List<Journaux.JournalEtalon>> resultatJournalEtalon = Context.InstanceFor<Journaux.JournalDataProvider>(Journaux.JournalDataProvider.Description).ChargerListeJournalEtalon(DossierId);

                    // This fallback creates the dossier's standard (étalon) journals of type AN,
                    // in code order, using the account number length from the current dossier
                    // context.
                    if (resultatJournalEtalon.IsSuccess && !resultatJournalEtalon.Value.IsNullOrEmpty())
                    {
                        foreach (Journaux.JournalEtalon journalEtalon in resultatJournalEtalon.Value.Where(j => j.TypeJournal == Journaux.Enumerations.TypeJournal.AN).OrderBy(j => j.Code))
                        {
                            // Si le journal étalon n'est pas déjà présent dans le dossier
                            if (resultatJournaux.Value.FirstOrDefault(j => string.Equals(j.Code, journalEtalon.Code, StringComparison.OrdinalIgnoreCase)) == null)
                            {
                                // On le créé
                                BusinessResult<Creations.ResultatCreation> resultatCreationJournal = ServiceProviderHelper<Journaux.IJournalService>.Instance.CreerJournalDepuisEtalon(DossierId, exerciceN1Id, journalEtalon.JournalEtalonId, journalEtalon.DossierEtalonId, journalEtalon.DomaineEtalonId,
                                                                                                                                                                    Context.InstanceFor<Compta.ComptaGenerale.ContextDossierCourant>(Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte,
                                                                                                                                                                    false);

                                // Each successful creation overwrites codeJnlAN, so when several
                                // standard AN journals are created, the last one in code order is
                                // used. For example, creating "AN" then "AN2" leaves "AN2".
                                if (resultatCreationJournal.IsSuccess && resultatCreationJournal.Value != null && !resultatCreationJournal.Value.IdResultat.IsNullOrEmpty())
                                {
                                    codeJnlAN = journalEtalon.Code;
                                }
                            }
                        }
                    }
                }

                // Codes of the journals of type Extourne among the results; a non-empty list turns
                // on EstPassageExtournes below.
                listeJnlExtourne = resultatJournaux.Value.Where(jnlExtourne => jnlExtourne.TypeJournal == Journaux.Enumerations.TypeJournal.Extourne).Select(jnlExtourne => jnlExtourne.Code).ToList();
            }

            // The AN carry-forward and analytical carry-overs are on, result assignment is off
            // with empty result journal codes, and ContexteGC is repeated in the complement for
            // the closing process.
            ClotureParam param = new ClotureParam()
            {
                DossierId = DossierId,
                ExerciceId = exerciceId,
                EstReportValeursQteAna = true,
                EstReportRepartAna = true,
                EstReportVEC = false,
                EstRecopieParamStocks = false,
                EstReportAN = true,
                CodeJournalAN = codeJnlAN,                              //NJ_Code A_NOUVEAU,
                ListeCptAN = null,
                EstDetailMvtNonLettres = false,
                EstDetailMvtNonPointes = false,
                EstSupprCptesNonUtilises = false,
                EstSupprActisNonUtilisees = false,
                EstPassageExtournes = listeJnlExtourne.Count > 0,
                ListeJnlExtourne = listeJnlExtourne,
                EstAffectationResultat = false,
                CodeJournalResultatMixte = string.Empty,
                CodeJournalResultatFiscal = string.Empty,
                CodeJournalResultatGestion = string.Empty,
                ClotureParamComplement = new ClotureParamComplement
                {
                    ListeJournalId = new List<Guid>(),
                    ContexteGC = ContexteGC
                }
            };

            return param;
        }
    }
}
