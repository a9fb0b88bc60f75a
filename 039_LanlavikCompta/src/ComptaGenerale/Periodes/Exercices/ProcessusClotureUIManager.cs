/*
 * Adds the interactive side of closing an accounting year to ClotureManager.
 * VerifierEstPossibleLancerCloture runs the base checks and then three prompts in turn: the VAT
 * declaration, stock lines, then loan instalments. Each prompt runs only while the previous result
 * is a success with Value true, and any one can stop the closing by setting Value to false.
 * ExerciceCloture runs the closing under a modal progress form. A DispatcherTimer polls the
 * process state. The tick handler or the exception handler writes the outcome into
 * _brExecuterCloture, which is returned after the dialog closes. The restoring constructor settles
 * a pending CreationExercice step, and RecreerExerciceSuiteDeclotureN2Internal rebuilds a year
 * from an exchange file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Menus;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Classe portant toute la "logique" du processus de clôture d'exercice.
    /// </summary>
    public class ProcessusClotureUIManager : ClotureManager
    {
        /// <summary>
        /// br de sauvegarde du résultat de l'execution
        /// </summary>
        private BusinessResult _brExecuterCloture = new BusinessResult();

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="paramContexteCloture"></param>
        /// <param name="paramCloture"></param>
        public ProcessusClotureUIManager(IObjectProvider context, Guid dossierId, Guid exerciceId, ParamContexteCloture paramContexteCloture,
            ClotureParam paramCloture, IExportateurFichierFEC exportateurFichierFEC
            )
            : base(context, dossierId, exerciceId, paramContexteCloture, paramCloture, exportateurFichierFEC)
        {
        }

        /// <summary>
        /// Constructeur spécifique pour la restauration du processus (pas de "clôture technique")
        /// </summary>
        /// <param name="etatProcessus"></param>
        public ProcessusClotureUIManager(IObjectProvider context, ClotureEtatProcessus etatProcessus, IExportateurFichierFEC exportateurFichierFEC)
            : base(context, etatProcessus, exportateurFichierFEC)
        {
            //à propos de l'étape CreerExercice :
            // Lors de cette restauration, si l'exo n+1 (=> interopérabilité) n'existe plus (ex: crash au milieu du trt cloture où exo n+1 supprimé avant recréation)
            // -> affiche les écrans de création d'exo  
            // -> plus besoin d'aller créer l'exo n+1 via interap donc retire le flag correspondant
            if ((EtapesAFaire & EtapeProcessusCloture.CreationExercice) == EtapeProcessusCloture.CreationExercice)
            {
                // With no N+1 year present, the user is sent to the creation screen. The
                // CreationExercice step stays pending if they cancel, which means AfficherModale
                // returns null.
                if (this.ExerciceN1 == null)
                {
                    Exercice exercice = UIFormProxy<CreationExerciceFormProxy>.Instance.AfficherModale(this.DossierId);

                    if (exercice != null)
                    {
                        // Clears only the CreationExercice bit and leaves the other pending steps
                        // unchanged.
                        EtapesAFaire &= ~EtapeProcessusCloture.CreationExercice;
                    }
                }
                else
                {
                    //besoin de passer par l'interop pour vérifier que le crash ne s'est pas produit entre la suppression de l'exo et l'interop
                    BusinessResult brInterop = new BusinessResult();
                    // When interop is not authorised, nothing is sent. brInterop stays as newly
                    // constructed, and its IsSuccess alone decides whether the step is cleared.
                    if (ApplicationHelper.EstInteropAutorise)
                    {
                        using (ExercicesInteropServiceSender serviceSender = new ExercicesInteropServiceSender())
                        {
                            // Repeats the creation of the N+1 year on the interop side using the
                            // codes and dates that are already stored. It does not carry over
                            // extra-accounting data or stocks.
                            brInterop.Merge(serviceSender.CreerNouvelExercice(new ExerciceInteropCreationExercice()
                            {
                                CodeExerciceN = this.ExerciceCloture.Code,
                                CodeExerciceN1 = this.ExerciceN1.Code,
                                CodeAlphaExerciceN1 = this.ExerciceN1.CodeAlpha,
                                DateDebutExerciceN1 = this.ExerciceN1.DtDeb,
                                DateFinExerciceN1 = this.ExerciceN1.DtFin,
                                ReporterDonneesExtraComptable = false,
                                ReporterStocks = false
                            }));
                        }
                    }

                    // The step is marked done only when interop accepted the creation. Otherwise
                    // it stays pending for the normal closing run.
                    if (brInterop.IsSuccess)
                    {
                        EtapesAFaire &= ~EtapeProcessusCloture.CreationExercice;
                    }
                }
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Effectue des vérifications avant de lancer le traitement de clôture.
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult<bool> VerifierEstPossibleLancerCloture()
        {
            // Shown once before the whole chain, because several checks below call services.
            Wait.ShowWaitStatus();

            // The base checks run first. The ones added here are only reached when the base result
            // is a success with Value true.
            BusinessResult<bool> br = base.VerifierEstPossibleLancerCloture();

            if (br.IsSuccess && br.Value)
            {
                // Vérification sur la présence de la déclaration de TVA et des modifs éventuelles
                BusinessResult<bool> brVerifDeclarationTVA = this.VerifierDeclarationTVA();

                // The VAT result's violations are merged, and its Value then replaces br.Value. A
                // refusal by the user therefore turns the whole result to false even though no
                // violation was added.
                br.Merge(brVerifDeclarationTVA);
                br.Value = brVerifDeclarationTVA.Value;

                if (br.IsSuccess && br.Value)
                {
                    //Check si présence ligne de stock + confirmation
                    BusinessResult<bool> brEstPossibleLancerClotureStocks = VerifierEstPossibleLancerClotureStocks();

                    br.Merge(brEstPossibleLancerClotureStocks);
                    // If merging the stock result added errors, br.Value keeps its earlier value.
                    // Callers must look at IsSuccess as well as Value.
                    if (br.IsSuccess)
                    {
                        br.Value = brEstPossibleLancerClotureStocks.Value;

                        // Vérification des échéances prévues pour les emprunts
                        if (br.IsSuccess && br.Value)
                        {
                            // Vérification des échéances prévues pour les emprunts
                            BusinessResult<bool> brEstPossibleLancerClotureEmprContrat = this.VerifierEstPossibleLancerClotureEmprContrat();
                            // The loan check comes last. Its Value is taken only when the merged
                            // result is still a success.
                            br.Merge(brEstPossibleLancerClotureEmprContrat);
                            if (br.IsSuccess)
                                br.Value = brEstPossibleLancerClotureEmprContrat.Value;
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Vérifie si échéance prévu pour les emprunts et contrats.
        /// </summary>
        /// <returns></returns>
        private BusinessResult<bool> VerifierEstPossibleLancerClotureEmprContrat()
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            // Value starts true, so when the step is not pending or nothing is found, the closing
            // may go on.
            br.Value = true;

            // Loan instalments are only checked when the closing will create the next year.
            if ((EtapesAFaire & EtapeProcessusCloture.CreationExercice) == EtapeProcessusCloture.CreationExercice)
            {
                // The year being closed is reloaded so that its DtDeb and DtFin give the date
                // range for the instalment search.
                BusinessResult<Exercice> brRecupExo = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(DossierId, ExerciceId);
                br.Merge(brRecupExo);
                if (br.IsSuccess && brRecupExo.Value != null)
                {
                    BusinessResult<bool> brVerifEmpruntEcheanceNonVide = ServiceProviderHelper<IEmpruntService>.Instance.VerifierPresenceEchsPrevues(DossierId, brRecupExo.Value.DtDeb, brRecupExo.Value.DtFin);
                    br.Merge(brVerifEmpruntEcheanceNonVide);
                    // A prompt appears only when the service reports planned instalments within
                    // that range.
                    if (br.IsSuccess && brVerifEmpruntEcheanceNonVide.Value)
                    {
                        // Any answer other than the custom button (No, Cancel, or the No default)
                        // stops the closing. A user without the loan-consultation right never gets
                        // that button, so for them the prompt can only stop the closing.
                        if (ConfirmationCustom(
                            ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ErreursCloture.WarningEcheanceEmpruntPrevue"),
                            ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ErreursCloture.BoutonWarningEcheanceEmpruntPrevue"),
                            Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsConsultation) !=
                            DialogResult.Custom1)
                        {
                            br.Value = false;
                            // After refusing, the user is sent to the loan consultation screen to
                            // deal with the instalments.
                            UIFormProxy<ConsultationEmpruntFormProxy>.Instance.ShowConsultationEmprunt();
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Vérifie s'il existe des lignes de stock et lance un message de confirmation
        /// </summary>
        /// <returns></returns>
        private BusinessResult<bool> VerifierEstPossibleLancerClotureStocks()
        {
            BusinessResult<bool> br = new BusinessResult<bool>();

            // Defaults to allowing the closing when the step is not pending or no period is found.
            br.Value = true;

            // Stock lines only matter when the closing will generate opening entries
            // (GenererANouveaux).
            if ((EtapesAFaire & EtapeProcessusCloture.GenererANouveaux) == EtapeProcessusCloture.GenererANouveaux)
            {
                BusinessResult<Periode> brPeriode = ServiceProviderHelper<IPeriodeService>.Instance.ChargerPeriodePourExercice(
                        this.DossierId,
                        this.ExerciceId);
                br.Merge(brPeriode);
                // The prompt appears only when a period exists and its EstModifLigneStock flag is
                // set. A null period passes silently.
                if (br.IsSuccess && (brPeriode.Value != null && brPeriode.Value.EstModifLigneStock))
                {
                    if (ConfirmationCustom(
                            ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ErreursCloture.WarningClotureStocks"),
                            ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ErreursCloture.BoutonWarningClotureStocks"),
                            Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Stocks.StocksSaisieLignes
                        ) != DialogResult.Custom1)
                    {
                        br.Value = false;
                        // After refusing, the stock-line entry command opens so the lines can be
                        // reviewed.
                        CommandMenuManager.SaisieLignesStockCommand.Execute(null);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Popup de confirmation custom avec en complement le droit sur la fonctionnalité de retour associé au droit
        /// Si l'utilisateur ne possede pas correctement le droit lance un processus "Non"
        /// </summary>
        /// <param name="messageConfirmation"></param>
        /// <param name="libelleBouton">cle dans message</param>
        /// <param name="identifiantDroit"></param>
        /// <returns></returns>
        private DialogResult ConfirmationCustom(String messageConfirmation, String libelleBouton, String identifiantDroit)
        {
            // No is always offered. The dialog's default result is also No, so closing it without
            // choosing counts as a refusal.
            List<DialogButtonDescription> lstButton = new List<DialogButtonDescription>();

            DialogButtonDescription btnNo = new DialogButtonDescription()
            {
                Button = DialogHostFlags.No
            };
            lstButton.Add(btnNo);

            // libelleBouton is used as the button content as it is, and callers pass text already
            // read from ApplicationResources. With the right, the user gets a default custom
            // button that returns Custom1. Without it, they get Cancel instead, so Custom1 can
            // never be returned.
            if (ManagerDroitsCompta.Droit(identifiantDroit))
            {
                DialogButtonDescription btnYes = new DialogButtonDescription()
                {
                    Button = DialogHostFlags.Custom1,
                    Content = libelleBouton,
                    WindowDialogResult = true,
                    IsDefault = true
                };
                lstButton.Add(btnYes);
            }
            else
            {
                DialogButtonDescription btnCancel = new DialogButtonDescription()
                {
                    Button = DialogHostFlags.Cancel
                };
                lstButton.Add(btnCancel);
            }

            return DialogBox.Confirm(messageConfirmation, lstButton, DialogResult.No);
        }

        /// <summary>
        /// Effectue des vérifications sur la présence de la déclaration de TVA en clôture.
        /// </summary>
        /// <returns>true si pas de déclarations sinon true si l'utilisateur accepte de les recalculer</returns>
        private BusinessResult<bool> VerifierDeclarationTVA()
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = true;

            // When neither branch below applies, echecVerif stays false, no declaration is loaded,
            // and Value stays true.
            bool echecVerif = false;
            string messageConfirmation = null;
            // The two steps are tested with else-if. When RepriseDetailMouvementTVARepoted is
            // pending, ValidationDeclarationTVA is not looked at, even if it is pending too.
            if ((this.EtapesAFaire & EtapeProcessusCloture.RepriseDetailMouvementTVARepoted) == EtapeProcessusCloture.RepriseDetailMouvementTVARepoted)
            {
                // This case needs both the report of opening entries and the detail of unlettered
                // movements to be selected.
                if (ClotureParam.EstReportAN && ClotureParam.EstDetailMvtNonLettres)
                {
                    echecVerif = true;
                    // messageConfirmation holds the key of the message that is passed to
                    // DialogBox.Confirm below.
                    messageConfirmation = "ComptaGenerale.Periodes.Exercices.ProcessusClotureExerciceForm.MsgConfirmationDetailANNonLettresProvisoire";
                }
            }
            else if ((this.EtapesAFaire & EtapeProcessusCloture.ValidationDeclarationTVA) == EtapeProcessusCloture.ValidationDeclarationTVA)
            {
                // This is the opposite case: opening entries are reported without the detail of
                // unlettered movements.
                if (ClotureParam.EstReportAN && !ClotureParam.EstDetailMvtNonLettres)
                {
                    // Echec de la vérification
                    echecVerif = true;
                    messageConfirmation = "ComptaGenerale.Periodes.Exercices.ProcessusClotureExerciceForm.MsgConfirmationDetailANNonLettres";
                }
            }

            if (echecVerif)
            {
                // Vérification dans la base qu'une déclaration TVA en provisoire existe
                BusinessResult<DeclarationTVA> brRecupDeclaration = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDerniereDeclarationTVA(this.ClotureParam.DossierId);
                br.Merge(brRecupDeclaration);
                if (br.IsSuccess && brRecupDeclaration.Value != null)
                {
                    // Declarations whose collection amounts were entered by hand skip the prompt.
                    // Only calculated ones ask for confirmation.
                    if (!brRecupDeclaration.Value.EstCalculEncaisManuel)
                    {
                        // Confirmation de l'utilisateur
                        if (DialogBox.Confirm(messageConfirmation) != System.Windows.MessageBoxResult.OK)
                            br.Value = false; // Echec de la vérification
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode permettant d'exécuter des traitements avant le lancement physique de la clôture.
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuterTraitementAvantCloture()
        {
            // Adds nothing to the base processing before closing.
            BusinessResult br = base.ExecuterTraitementAvantCloture();

            return br;
        }

        /// <summary>
        /// Méthode permettant de lancer le "moteur" de la clôture d'exercice.
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuterCloture()
        {
            // Reset on each run so an outcome from an earlier closing cannot be returned.
            _brExecuterCloture = new BusinessResult();

            #region PERFORMANCE - PROCESSUS CLOTURE
            // True only when a complement is present and its ContexteGC is CalculPrebuild. A null
            // complement gives false.
            bool cloturePrebuild = ClotureParam.ClotureParamComplement != null && ClotureParam.ClotureParamComplement.ContexteGC == TypeClotureGC.CalculPrebuild ? true : false;

            // The form receives both pending and finished steps, so a restored process can show
            // its full list of steps.
            var form = new SuiviAvancementClotureForm(this, EtapesAFaire | EtapesTerminees, cloturePrebuild);

            var dispatcher = new System.Windows.Threading.DispatcherTimer();
            dispatcher.Tick += new EventHandler(DispatcherTimer_Tick);
            // The timer runs on the UI dispatcher, so DispatcherTimer_Tick can update the form
            // directly every RequestTimespan.
            dispatcher.Interval = RequestTimespan;

            //handler d'exception dans le cas où tout se passe mal dans le managerDispatcher
            System.Windows.Threading.DispatcherUnhandledExceptionEventHandler exHandler =
                (sender, e) =>
                {
                    // Exceptions escaping to this dispatcher are turned into violations in
                    // _brExecuterCloture through GererException. Marking them handled keeps the
                    // application running.
                    this._brExecuterCloture.Merge(GererException(e.Exception));
                    e.Handled = true;
                    if (form.IsDialogShowing)
                    {
                        // Closing the form ends ShowDialog, so ExecuterCloture can return the
                        // result that now holds the error.
                        form.ForceClose();
                    }
                };
            dispatcher.Dispatcher.UnhandledException += exHandler;

            form.Loaded +=
                (o, e) =>
                {
                    // The work is queued at Render priority instead of running inside Loaded. The
                    // Loaded handler therefore returns before the initial progress, the timer
                    // start, and the closing itself are run.
                    form.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            OnProgressChanged();
                            dispatcher.Start();
                            //lance le processus de clôture
                            LancerTraitementsCloture();
                        }),
                        System.Windows.Threading.DispatcherPriority.Render);
                };

            // Blocks until the form closes. By then _brExecuterCloture holds either the
            // FinaliserCloture result from the tick handler or the merged exception.
            form.ShowDialog();

            // The handler is detached and the timer stopped once the dialog is gone, so a later
            // closing does not also merge errors into this run's result.
            dispatcher.Dispatcher.UnhandledException -= exHandler;

            dispatcher.Stop();
            dispatcher = null;
            #endregion

            return _brExecuterCloture;
        }

        protected override BusinessResult<bool> EstPossibleLancerRecreationExerciceSuiteDeclotureN2()
        {
            // The UI layer always allows re-creating the year after the N-2 year is reopened.
            // Value is true with no violations.
            var br = new BusinessResult<bool>() { Value = true };
            return br;
        }

        protected override BusinessResult RecreerExerciceSuiteDeclotureN2Internal(Guid identifiantEchange)
        {
            BusinessResult br = new BusinessResult();
            // The cache is cleared first so the year rebuilt from the exchange file is reloaded
            // instead of an older cached list being served.
            this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).InvaliderCache();
            EchangePrestManager echangePrestManager = new EchangePrestManager(identifiantEchange, TypeAppelantEchange.DeclotureExercice);
            // The file at CheminFichierExerciceSupprime is integrated with automatic reception and
            // the synthesis report shown first. The file entry is flagged with Traiter and
            // Supprimer.
            br.Merge(echangePrestManager.LancerIntegrationUnFichierEchangePrest(
                new OptionReceptionEchange()
                {
                    IdentifiantTraitement = identifiantEchange,
                    ReceptionWWZAutomatique = true,
                    AfficherBrControleCOFTW = false,
                    TypeRapportAffiche = TypeRapportAffiche.RapportSynthesePlacerEnPremier
                },
                new FichierEchangesPrest()
                {
                    CheminFichier = this.CheminFichierExerciceSupprime,
                    Supprimer = true,
                    Traiter = true
                })
                );
            return br;
        }

        #endregion


        #region Evenements
        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            // A null state leaves the timer running, and polling simply tries again on the next
            // tick.
            var etatProcessus = this.DonnerEtatProcessus();
            if (etatProcessus != null)
            {
                this.OnProgressChanged(etatProcessus);

                // On error or normal end, the timer is stopped before FinaliserCloture is called.
                // No further tick from this timer can call it again in the same run.
                if (etatProcessus.EstEnErreur() || etatProcessus.EstProcessusTermine())
                {
                    (sender as System.Windows.Threading.DispatcherTimer).Stop();

                    this._brExecuterCloture = this.FinaliserCloture();
                }
            }
        }
        #endregion
    }
}
