/*
 * Runs the command handlers and enable predicates of the contract consultation screen. Each action
 * first checks business rules or rights and reports violations through ThrowBusinessResult. It
 * then asks the user where needed and calls a service or opens a modal form. Most handlers end by
 * reloading the tabs or returning the grid to read mode. Many handlers begin with
 * SaveExecutedDefault(PasserEnLecture), so the module leaves edit mode before another window opens
 * or data reloads. The handlers share ExerciceSelection, Filtre, EtatVisaModule, the Contrats and
 * LignesCloture collections, the edit mode of each tab and the _isShowDialogBoxInformation flag.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    using Lanlavik;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;
    using Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
    using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
    using Lanlavik.Compta.ComptaGenerale.Contrat.PassageEcritures.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Compta.Menus;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Commands;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;

    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

    /// <summary>
    /// Module IHM pour le module "Consultation Contrats".
    /// </summary>
    public partial class ConsultationContratsModule :
            UICustomModule<RacineConsultationContratVisuel>
        , IDisposable
        , INotificationModule
    {
        #region Méthodes Privées

        /// <summary>
        /// Méthode de suppression des écritures OD de cloture et retraitement
        /// </summary>
        private void SupprimerEcrituresODClotureEtRetraitementCommandExecute()
        {
            // A missing exercise is treated as a programming error rather than a business
            // violation, so an exception is thrown instead of a BusinessResult.
            if (ExerciceSelection == null)
            {
                throw new InvalidOperationException("ExerciceSelection ne doit pas être null");
            }

            Periode periode = this.PeriodeSelection;
            // A null period counts as not visaed. The visa state of the module and of the period
            // together decide whether the closing and restatement entries may be removed.
            var estPeriodeVise = periode != null ? PeriodeRules.EstPeriodeVise(periode) : false;
            var res = ConsultationModuleRules.VerifierAnnulationTransfertEcriturePossible(EtatVisaModule, estPeriodeVise);

            // Violations are shown to the user and stop the deletion before any confirmation is
            // asked.
            if (res.HasViolations())
            {
                this.ThrowBusinessResult(res);
                return;
            }

            string message = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieTransfertEcrituresContratForm.ConfirmationSuppression");
            // Anything other than OK, including Cancel, aborts before the service is called.
            if (DialogBox.DialogBoxService.Confirm(message, MessageBoxButton.OKCancel) != MessageBoxResult.OK)
            {
                return;
            }

            // The current folder context is only read to tell the service whether a situation date
            // is set.
            ContextDossierCourant dossierCourantContext = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

            // Deletes the folder's entries up to the filter end date, restricted to two origins
            // (contract period closing and contract restatement) and marked as called from the
            // Contrat module.
            var resultatSuppression = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IEcritureService>.Instance
                                       .SupprimerListeEcritureModule(DossierId, this.Filtre.DateFin,
                                                                                    null,
                                                                                    dossierCourantContext.DateSituation.HasValue,
                                                                                    new List<ProvenanceEcriture>
                                                                                    {
                                                                                        ProvenanceEcriture.CloturePeriodeContrat,
                                                                                        ProvenanceEcriture.RetraitementContrat
                                                                                    }, ModuleAppelant.Contrat, null);

            // On a failed result nothing is refreshed, so the screen keeps showing the entries as
            // loaded before.
            if (!CheckBusinessResult(resultatSuppression))
            {
                return;
            }

            message = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieTransfertEcrituresContratForm.SuppressionTermineeAvecSucces");
            DialogBox.Warning(message);
            // Reloads the tabs first, then notifies that entries were modified.
            ActualiserConsultation();
            NotifierModifEcriture();
        }

        /// <summary>
        /// Méthode appelée pour lancer la fenêtre d'écritures de contrats.
        /// </summary>
        /// <param name="ecrituresLoyersUniquement">Det du boolén</param>
        private void AppelFenetreTransfertEcrituresContrat(bool ecrituresLoyersUniquement)
        {
            // The transfer form receives the filter end date and simulation flag, so it works on
            // the same period and mode as the consultation. ecrituresLoyersUniquement is passed
            // through as EcrituresLoyerUniquement.
            ParametresTransfertEcrituresContrat parametresTransfertEcrituresContrat = new ParametresTransfertEcrituresContrat
                                                                                       {
                                                                                           DateFin = this.Entity.Filtre.DateFin,
                                                                                           Simulation = this.Entity.Filtre.Simulation,
                                                                                           EcrituresLoyerUniquement = ecrituresLoyersUniquement
                                                                                       };
            // The dialog result is not read, and this method does not reload the consultation
            // afterwards.
            UIFormProxy<SaisieTransfertEcrituresContratFormProxy>.Instance.ShowModal(parametresTransfertEcrituresContrat);
        }

        /// <summary>
        /// Gére le passage des écritures de contrat.
        /// </summary>
        /// <returns>Booléen indiquant si l'exercice correspond bien à l'exercice sélectionné</returns>
        private bool VerifierPassageEcritureContrat()
        {
            // Order matters: ExerciceSelection is tested for null before EstExerciceClosOuArchive
            // reads it. A closed or archived exercise forbids posting, as does an invalid tab or
            // filter.
            return ExerciceSelection != null
                   && !ExerciceRules.EstExerciceClosOuArchive(this.ExerciceSelection)
                   && this.VerifierOngletCourantValide()
                   && this.VerifierFiltreValide();
        }

        /// <summary>
        /// Méthode appelée pour lancer la fenêtre de commentaire de visa.
        /// </summary>
        /// <param name="sender">Déclencheur de event</param>
        /// <param name="e">Arguments de l'</param>        
        private void AfficherCommentaireVisaModule(object sender, ExecutedRoutedEventArgs e)
        {
            // The module visa can only be posted when the filter dates fit the selected exercise.
            // On violations the comment window never opens.
            var resultat = ConsultationModuleRules.VerifierPoseVisaModulePossibleSelonPeriodeFiltre(this.ExerciceSelection, Filtre.DateDebut, Filtre.DateFin);
            if (resultat.HasViolations())
            {
                this.ThrowBusinessResult(resultat);
                return;
            }

            RightType typeRight = RightType.Update;

            if (this.EtatVisaModule == EnumTypeVisa.DevisePar)
            {
                typeRight = RightType.Update;
            }

            CommentaireVisuel commentaireVisu = new CommentaireVisuel();
            commentaireVisu.Commentaire = Commentaire;

            // The form edits commentaireVisu in place and is opened with typeRight, which is
            // Update in every path here. Only OK applies the text and posts the visa.
            DialogResult diaResult = UIFormProxy<CommentaireFormProxy>.Instance.ShowModal(commentaireVisu, typeRight);
            if (diaResult == DialogResult.OK)
            {
                // The edit state is captured first, so an edit session already open on the module
                // stays open. EndEdit is only called when this method started the session.
                bool isEditing = IsEditing;
                BeginEdit();

                Commentaire = commentaireVisu.Commentaire;

                if (!isEditing)
                {
                    EndEdit();
                }

                // pose du visa
                VisaModule visa = new VisaModule();
                // The visa carries the comment, is dated at the filter end date and is tied to the
                // default context's domain and folder. The service reports back through resultat,
                // reusing the variable from the earlier period check.
                visa.Commentaire = commentaireVisu.Commentaire;
                visa.DateReference = this.Filtre.DateFin;
                visa.DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine;
                visa.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
                ServiceProviderHelper<IVisaContratService>.Instance.EnregistrerCommentaireVisaModuleContrat(visa, out resultat);

                if (resultat.HasViolations())
                {
                    this.ThrowBusinessResult(resultat);
                    return;
                }

                // The dictionary variables are refreshed only when saving the visa raised no
                // violation.
                this.MajVariablesDico();
            }
        }

        /// <summary>
        /// Lance le GL du contrat courant
        /// </summary>
        private void LancerGrandLivreContratCourant()
        {
            // Without the general ledger consultation right the command does nothing and shows no
            // message.
            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre))
            {
                ContratConsultationContratVisuelView contratCourant = this.GetContratsCourant().First();
                if (contratCourant != null)
                {
                    string compte = string.Empty;

                    // On the closing tab the account comes from the highlighted closing line and
                    // stays empty if none is highlighted. On the other tabs it is the account of
                    // the first current contract.
                    if (EnumIndexOngletCourant == EnumIndexCourant.OngletCloture)
                    {
                        if (LignesCloture.CurrentItem != null)
                        {
                            compte = LignesCloture.CurrentItem.Compte;
                        }
                    }
                    else
                    {
                        compte = contratCourant.Compte.CaracteristiqueCompteContrat.Compte;
                    }

                    BusinessResult resultatFiltre = new BusinessResult();
                    // ObtenirFiltre records filter errors in resultatFiltre. They are shown at
                    // once, and the ledger only opens when the result is a success.
                    FiltresConsultationContrat filtreValide = this.ObtenirFiltre(resultatFiltre);
                    this.ThrowBusinessResult(resultatFiltre);

                    // Si le résultat est en succès, on peut lancer le GL
                    if (resultatFiltre.IsSuccess)
                    {
                        ContexteConsultationGL contexteConsultationGl = new ContexteConsultationGL()
                        {
                            Compte = compte,
                            DateDebutConsultation = filtreValide.DateDebut.Date,
                            DateFinConsultation = filtreValide.DateFin.Date,
                            ModeFiscalGestion = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeFiscalGestion.Gestion
                        };

                        // The situation date is invalidated before it is read, so HasValue
                        // reflects the folder's current state rather than a cached one.
                        this.DossierProvider.InvaliderDateSituation();
                        if (this.DossierProvider.DateSituation.HasValue)
                        {
                            // Periods are reloaded after invalidating the cache. The situation
                            // period is the one flagged EstSituation whose end date equals the
                            // situation date. If none matches, PeriodeSituationId stays unset.
                            this.PeriodeProvider.InvaliderCachePeriode();
                            BusinessResult<List<Periode>> resultatPeriodesSituation = this.PeriodeProvider.ChargerListePeriodeSituation(this.DossierProvider.DossierCourant.Id);
                            // Errors from loading periods are shown but do not stop the ledger
                            // from opening. Merging them into resultatFiltre has no later effect
                            // in this method.
                            this.CheckBusinessResult(resultatPeriodesSituation);
                            resultatFiltre.Merge(resultatPeriodesSituation);

                            if (resultatPeriodesSituation.IsSuccess && resultatPeriodesSituation.Value != null)
                            {
                                Periode periodeSituation = resultatPeriodesSituation.Value.Where(p => p.EstSituation && p.DtFin.Equals(this.DossierProvider.DateSituation)).FirstOrDefault();

                                if (periodeSituation != null)
                                {
                                    contexteConsultationGl.PeriodeSituationId = periodeSituation.Id;
                                }
                            }
                        }

                        // The ledger context always uses management mode (Gestion) and the date
                        // parts of the validated filter bounds.
                        ContexteInformationGL contexteInformationGl = new ContexteInformationGL(contexteConsultationGl);
                        ConsultationGLFormProxy consultationGl = UIFormProxy<ConsultationGLFormProxy>.Instance as ConsultationGLFormProxy;
                        // Unlike the other forms in this file, the ledger window is opened with
                        // Show, not ShowModal.
                        consultationGl.Show(contexteInformationGl);
                    }
                }
            }
        }

        /// <summary>
        /// Predicat indiquant si le bouton de préférences est actif.
        /// </summary>
        /// <returns>Accessibilité du bouton de préférences</returns>
        private bool AfficherPreferencesCanExecute()
        {
            // The button is enabled only when the global preference command can run, the filter
            // has no error, the current tab is valid and an exercise is selected.
            // AfficherPreferences checks a different command, PreferencesComptaCommand, before
            // running it.
            return CommandMenuManager.PreferenceCommand.CanExecute(null) &&
                                    !this.Filtre.IsError &&
                                    this.VerifierOngletCourantValide() &&
                                    this.ExerciceSelection != null;
        }

        /// <summary>
        /// Ouvre la fenêtre de préférences dans le bon onglet.
        /// </summary>
        private void AfficherPreferences()
        {
            // Opens the preferences on the contract entry section. If the command cannot run
            // nothing opens, yet the reload below still runs. That reload reads
            // GestionChgeDebutExerciceSit, so a changed value takes effect at once.
            if (CommandMenuManager.PreferencesComptaCommand.CanExecute(null))
            {
                // Lance la fenêtre de préférences
                CommandMenuManager.PreferencesComptaCommand.Execute(PreferenceActionName.ContratEnregistrement);
            }

            // Met à jour l'onglet
            ActualiserConsultation();
        }

        /// <summary>
        /// Permet d'annuler le visa du contrat.
        /// </summary>
        private void PoserAnnulerVisaEntite()
        {
            // The selection and the current item are read once. The visa template comes from the
            // current item, while the service works on the whole selection.
            var selectionList = Contrats.SelectedItems;
            var currentItem = Contrats.CurrentItem;
            if (Contrats.SelectedItems.Count > 0)
            {
                // Simulated contracts are left out, and a null Simulation counts as not simulated.
                // Each kept view is rebuilt as a Contrat entity for the service.
                List<Contrat> listeContratVise = selectionList.Where(c => !c.Simulation.GetValueOrDefault()).Select(c => Adaptateurs.ConsultationContratAdaptateur.ReconstruireContrat(c.Entity)).ToList();

                // The visa to apply is built from the current item's visa entity, at the filter
                // end date.
                var visaEntite = VisaRulesVisuel.ConstruireVisaTravail(Filtre.DateFin, ContratConsultationContratVisuelExtensions.ReconstruireVisaEntite(currentItem.Entity));
                BusinessResult res;

                var listeVisaValides = ServiceProviderHelper<IVisaContratService>.Instance.EnregistrerListeVisaContrat(listeContratVise, visaEntite, out res);
                // Each returned visa is matched to its selected view by contract id.
                // VerifierVisaPose tells whether the contract is now visaed or not, and the view
                // is updated to match, so the same command serves for posting and for cancelling.
                foreach (var visaContrat in listeVisaValides)
                {
                    var contratPos = selectionList.First(c => c.ContratId.IsEqual(visaContrat.Id));
                    if (VisaRules.VerifierVisaPose(visaContrat))
                    {
                        contratPos.ViserContrat(visaContrat);
                    }
                    else
                    {
                        contratPos.DeviserContrat(visaContrat);
                    }
                }

                // Violations are formatted with each contract's label, so messages name the
                // contracts involved.
                this.ThrowBusinessResult(res.Format(listeContratVise, c => c.Description.Libelle));
            }
        }

        /// <summary>
        /// Vérifie si l'on peut annuler le visa
        /// </summary>
        /// <returns>Vrai ou faux</returns>
        private bool PoserAnnulerVisaEntitePossible()
        {
            // On verifie si l'exercice sélectionné est ouvert 
            bool exerciceSelectionEstOuvert = false;
            // If no exercise is selected, exerciceSelectionEstOuvert stays false, which disables
            // the command.
            if (this.IsExerciceSelectionne == true)
            {
                 exerciceSelectionEstOuvert = !ExerciceRules.EstExerciceClosOuArchive(this.ExerciceSelection);
            }

            // All four must hold: the first selected contract is valid, the visa rule (given
            // whether the exercise is not strictly selected) succeeds, the current contract can be
            // visaed or un-visaed, and the exercise is open.
            return this.VerifierPremierContratSelectionValide() &&
                   ConsultationModuleRules.VerifierPoseVisaEntitePossible(!this.IsExerciceSelectionneStricte).IsSuccess &&
                   this.GetContratsCourant().First().VerifierViserDeviserContratPossible() &&
                   exerciceSelectionEstOuvert;
        }

        /// <summary>
        /// Affecte un établissement au contrat sélectionné.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'évenement (MenuItem)</param>
        /// <param name="e">Les arguments de l'évenement</param>
        private void AffecterUnEtablissement(object sender, ExecutedRoutedEventArgs e)
        {
            // The module returns to read mode before the lookup opens.
            this.SaveExecutedDefault(EnumModeModification.PasserEnLecture);

            BusinessResult result;
            // The provider's first establishment preselects the lookup by its label. When the read
            // reports a failure or yields null, the lookup opens with nothing preselected.
            EtablissementPourListe etablissementPourListe = this.InstanceFor<EtablissementContratDataProvider>(EtablissementContratDataProvider.Description)
                                                                .GetEntities(out result)
                                                                .First();

            List<string> selectedKeys = new List<string>();
            if (this.CheckBusinessResult(result))
            {
                if (etablissementPourListe != null)
                {
                    selectedKeys.Add(etablissementPourListe.Libelle);
                }
            }

            LookupHelper helper = LookupHelper.CreateHelper(this);
            helper.KindId = "Contrats.EtablissementContratLookupModal";
            helper.IsMultiSelection = false;
            helper.SelectedKeys = selectedKeys;

            // Only the first chosen key is used, since the lookup is single-selection. Each
            // selected contract is put in edit mode and receives the label of the entity found for
            // that key. BeginEdit is not closed here, so the change stays pending.
            IList<string> selectedEtablissements = (List<string>)helper.Show();
            if (selectedEtablissements.Count > 0)
            {
                foreach (ContratConsultationContratVisuelView contratConsultationContratVisu
                         in this.Contrats.SelectedItems)
                {
                    contratConsultationContratVisu.BeginEdit();
                    contratConsultationContratVisu.Etablissement =
                        this.InstanceFor<EtablissementContratDataProvider>(
                                EtablissementContratDataProvider.Description)
                            .KeyToEntity(
                                selectedEtablissements[0],
                                out result)
                            .Libelle;
                }
            }
        }

        /// <summary>
        /// Réalise un virement de compte à compte.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'évenement (Button)</param>
        /// <param name="e">Les arguments de l'évenement</param>
        private void RealiserVirementCompteACompte(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Prédicat indiquant si le virement de compte à compte est possible
        /// </summary>
        /// <returns>Vrai ou faux</returns>
        private bool EstPossibleRealiserVirementCompteACompte()
        {
            bool virementPossible = false;

            // More than one contract must be selected. With one or none, the transfer is
            // impossible.
            if (this.Contrats.SelectedItems.HasMoreOneElement())
            {
                RadicalConsultationContratVisuelView radicalSelectionne = this.Contrats.CurrentItem.Radical;

                // Every selected contract must share the current item's radical, and the loop
                // stops at the first mismatch. For example, radicals A, A, B give false at the
                // third contract.
                foreach (ContratConsultationContratVisuelView contratConsultationContratVisu
                         in this.Contrats.SelectedItems)
                {
                    virementPossible = radicalSelectionne.Equals(contratConsultationContratVisu.Radical);
                    if (!virementPossible)
                    {
                        break;
                    }
                }
            }

            return virementPossible;
        }

        /// <summary>
        /// Méthode de modification de l'onglet de liste (mode flux).
        /// </summary>
        private void ModificationMouvements()
        {
            // Acts as a toggle. In edit mode it saves and returns to read mode. Otherwise it
            // switches the list tab into edit mode.
            if (this.ModeFonctionnementOngletListe ==
                EnumModeFonctionnementOnglet.ModeModification)
            {
                this.SaveExecutedDefault(EnumModeModification.PasserEnLecture);
                return;
            }

            try
            {
                // Information dialogs are muted while the selection is cleared. They are turned
                // back on in finally, so an exception cannot leave them off.
                this._isShowDialogBoxInformation = false;

                // On fige la ligne du grid qui est actuellement en surbrillance.
                ContratConsultationContratVisuelView contratConsultationContratVisuelCourant = this.Contrats.CurrentItem;

                // On supprime toutes les sélections préalables
                for (int i = this.Contrats.SelectedItems.Count - 1; i >= 0; i--)
                {
                    // Iterating from the end keeps the remaining indices valid if deselecting
                    // removes an item from SelectedItems.
                    this.Contrats.SelectedItems[i].IsSelected = false;
                }

                // Et on met le currentItem du grid dans l'état de celui qui était en surbrillance.
                this.Contrats.MoveCurrentTo(contratConsultationContratVisuelCourant);
            }
            finally
            {
                this._isShowDialogBoxInformation = true;
            }

            // The mode changes only after the dialogs are turned back on. DoNeedEditGridListe is
            // then raised so the grid can enter edit mode.
            this.ModeFonctionnementOngletListe = EnumModeFonctionnementOnglet.ModeModification;
            this.DoNeedEditGridListe(this, new EventArgs());
        }

        /// <summary>
        /// Méthode de vérification de modification possible sur l'onglet de liste.
        /// </summary>
        /// <returns>Bool indiquant si la modification est possible</returns>
        private bool VerifierModificationMouvementsPossible()
        {
            // La modification est possible si le module n'est pas visé.
            return this.EtatVisaModule != EnumTypeVisa.DevisePar
                   && this.EstExerciceActif;
        }

        /// <summary>
        /// Méthode de modification de l'onglet de clôture (cases à cocher).
        /// </summary>
        private void ModificationCloture()
        {
            // Same toggle as ModificationMouvements, applied to the closing tab, its own edit mode
            // and LignesCloture.
            if (this.ModeFonctionnementOngletCloture ==
                EnumModeFonctionnementOnglet.ModeModification)
            {
                this.SaveExecutedDefault(EnumModeModification.PasserEnLecture);
                return;
            }

            try
            {
                this._isShowDialogBoxInformation = false;

                // 21/08/2014 - On fige la ligne du grid qui est actuellement en surbrillance.
                LigneClotureConsultationContratVisuelView ligneClotureConsultationContratVisuelCourant = this.LignesCloture.CurrentItem;

                // On supprime toutes les sélections préalables
                for (int i = this.LignesCloture.SelectedItems.Count - 1; i >= 0; i--)
                {
                    this.LignesCloture.SelectedItems[i].IsSelected = false;
                }

                // Et on met le currentItem du grid dans l'état de celui qui était en surbrillance.
                this.LignesCloture.MoveCurrentTo(ligneClotureConsultationContratVisuelCourant);
            }
            finally
            {
                // Turned back on even if clearing the closing selection throws.
                this._isShowDialogBoxInformation = true;
            }

            this.ModeFonctionnementOngletCloture = EnumModeFonctionnementOnglet.ModeModification;
            // Signals that the closing grid should enter edit mode once its mode is
            // ModeModification.
            this.DoNeedEditGridCloture(this, new EventArgs());
        }

        /// <summary>
        /// Méthode de vérification de modification possible sur l'onglet de cloture.
        /// </summary>
        /// <returns>Bool indiquant si la modification est possible</returns>
        private bool VerifierModicationCloturePossible()
        {
            // La modification est possible si le module n'est pas visé.
            return this.EtatVisaModule != EnumTypeVisa.DevisePar
                   && this.EstExerciceActif;
        }

        /// <summary>
        /// Méthode pour actualiser les deux onglets courant, conformément à l'évolution de la 
        /// fenêtre de filtre.
        /// </summary>
        private void ActualiserConsultation()
        {
            // The module returns to read mode before any reload. When GestionChgeDebutExerciceSit
            // is set (null counts as false), the closing tab is opened. Otherwise the global
            // filter change handler reloads the tabs.
            this.SaveExecutedDefault(EnumModeModification.PasserEnLecture);

            if (ManagerPreferenceContrat.Instance.EntitePreference.GestionChgeDebutExerciceSit.GetValueOrDefault())
            {
                this.OuvrirOngletCloture();
            }
            else
            {
                this.FiltresGlobaux_OnFiltresChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Méthode prédicat de la commande ActualiserConsultationCommand
        /// </summary>
        /// <returns>Renvoie true si les filtres sont valides</returns>
        private bool ActualiserConsultationPossible()
        {
            // Refreshing needs a filter without errors and a valid current tab.
            return !this.Filtre.IsError
                   && this.VerifierOngletCourantValide();
        }

        /// <summary>
        /// Lance la fiche contrat en modification.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'évenement (Button)</param>
        /// <param name="e">Les arguments de l'évenement</param>
        private void LancerFicheContrat(object sender, ExecutedRoutedEventArgs e)
        {
            // The module returns to read mode before the contract id is read from the current tab.
            this.SaveExecutedDefault(EnumModeModification.PasserEnLecture);

            // Récupération de l'identifiant du contrat
            Guid? idContratSelectionne = this.ObtenirContratSelectionneOngletCourant(this.EnumIndexOngletCourant);

            // Impossible d'appeler L'UIFormProxy si l'idContratSelectionné est null ou egal à empty
            if (idContratSelectionne != null && idContratSelectionne != Guid.Empty)
            {
                // The local context is replaced with the chosen contract before
                // InitialiserSynchronisationFenetres runs. EntityContext is then passed to the
                // modification form along with the consultation's exercise id.
                this._entityContext = new EntityLocalUIContext(idContratSelectionne.Value);
                this.InitialiserSynchronisationFenetres();

                UIFormProxy<ModificationContratFormProxy>.Instance
                                                         .ShowModalModificationContexte(this.EntityContext, ExerciceConsultationContratId);
            }
        }

        /// <summary>
        /// Méthode permettant d'obtenir l'identifiant du contrat sélectionné dans l'un ou l'autre des onlgets
        /// </summary>
        /// <param name="enumIndexCourant">Index de l'onglet sélectionné</param>
        /// <returns>Renvoi l'identifiant du contrat</returns>
        public Guid? ObtenirContratSelectionneOngletCourant(EnumIndexCourant enumIndexCourant)
        {
            // The synthesis and list tabs both read the current item of Contrats. The closing tab
            // reads the contract of the highlighted closing line. Any other tab value, or no
            // current item, returns null.
            Guid? idContratSelectionne = null;
            switch (enumIndexCourant)
            {
                case EnumIndexCourant.OngletSynthese:
                    if (this.Contrats != null && this.Contrats.CurrentItem != null)
                    {
                        idContratSelectionne = this.Contrats.CurrentItem.ContratId;
                    }

                    break;

                case EnumIndexCourant.OngletListe:
                    if (this.Contrats != null && this.Contrats.CurrentItem != null)
                    {
                        idContratSelectionne = this.Contrats.CurrentItem.ContratId;
                    }

                    break;

                case EnumIndexCourant.OngletCloture:
                    if (this.LignesCloture != null && this.LignesCloture.CurrentItem != null)
                    {
                        idContratSelectionne = this.LignesCloture.CurrentItem.Contrat.ContratId;
                    }

                    break;
            }

            return idContratSelectionne;
        }

        /// <summary>
        /// Lance la fiche contrat en ajout.
        /// </summary>
        private void LancerFicheContratAjout()
        {
            // On vérifie sur on peut ouvrir une fenêtre de modification de contrat
            if (this.EntityContext != null && !this.EntityContext.CanChange())
            {
                // Creation is refused while the current entity context reports it cannot change.
                DialogBox.Warning("ComptaGenerale.Contrat.ConsultationContratsForm.SynchroCreationAvecElementEnModification");
                return;
            }

            // The module returns to read mode before the creation form opens.
            this.SaveExecutedDefault(
                    EnumModeModification.PasserEnLecture);

            // Appel en ajout multidossier
            UIFormProxy<SaisieContratFormProxy>.Instance.ShowModalCreationMulti(this.ExerciceConsultationContratId);
            // After the modal creation form closes, the tabs are reloaded through the filter
            // change handler, whether or not a contract was created.
            this.FiltresGlobaux_OnFiltresChanged(
                    this,
                    new EventArgs());
        }

        /// <summary>
        /// Lance le détail du contrat et vérifie au préalable si l'écheancier est à jour ou pas
        /// </summary>
        private void LancerDetailContratCourant()
        {
            // resultatFinal gathers errors from the schedule check and the detail loading. Either
            // one stops the method before the form opens.
            BusinessResult resultatFinal = new BusinessResult();
            BusinessResult resultatIntermediaire = null;

            // Works on the first selected contract.
            ContratConsultationContratVisuel contratCourant = this.Contrats.SelectedItems[0].Entity;

            // On vérifie si la date de modif de l'écheancier est toujours à jour
            bool isEcheancierObsolete = !ServiceProviderHelper<IConsultationContratService>
                                                   .Instance
                                                   .VerifierEcheancierIntact(
                                                           contratCourant.ContratId,
                                                           this.ExerciceId,
                                                           contratCourant.DateModifEcheancier,
                                                           EntreeComptaUIContext.DefaultContext.DossierId,
                                                           out resultatIntermediaire);
            resultatFinal.Merge(resultatIntermediaire);

            // A service error stops here, before the user is asked anything.
            if (!BusinessResultHelperCompta.IsSuccess(resultatFinal))
            {
                this.ThrowBusinessResult(resultatFinal);
                return;
            }

            // Si elle n'est plus à jour, on affiche un message pour avertir l'utilisateur
            if (isEcheancierObsolete && DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.ConsultationContratsForm.DetailSyntheseEcheancierDifferent"), MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
            {
                // Only an obsolete schedule triggers the question. Cancel stops here, and OK
                // continues with the obsolete flag set.
                return;
            }

            // Fills the module entity with this contract's synthesis detail for the exercise,
            // passing the obsolete flag.
            Adaptateurs.ConsultationContratAdaptateur.ValoriserComptaSyntheseDetailPourUnContrat(base.Entity, contratCourant.ContratId, ExerciceId, isEcheancierObsolete, resultatFinal);
            if (BusinessResultHelperCompta.IsSuccess(resultatFinal) == false)
            {
                this.ThrowBusinessResult(resultatFinal);
                return;
            }

            // The detail form receives the first selected contract and the filter period.
            UIFormProxy<DetailContratCourantV2FormProxy>.Instance.ShowModal(this.Contrats.SelectedItems[0].Entity, this.Filtre.DateDebut, this.Filtre.DateFin);
        }

        /// <summary>
        /// Affiche le commentaire associé au contrat.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'évenement (Button)</param>
        /// <param name="e">Les arguments de l'évenement</param>
        private void LancerAffichageCommentaire(object sender, ExecutedRoutedEventArgs e)
        {
            // The first current contract is taken before the module returns to read mode.
            ContratConsultationContratVisuelView contratCourant = this.GetContratsCourant().First();

            this.SaveExecutedDefault(EnumModeModification.PasserEnLecture);

            CommentaireVisuel commentaireVisu = new CommentaireVisuel();
            commentaireVisu.Commentaire = contratCourant.Commentaire;
            // The comment edited in the form is copied into the contract view only on OK. It is
            // then saved with the ContratCommentaire action, and e.Handled receives the save's
            // result.
            DialogResult diaResult = UIFormProxy<CommentaireFormProxy>.Instance.ShowModal(commentaireVisu, RightType.Update);
            if (diaResult == DialogResult.OK)
            {
                contratCourant.BeginEdit();
                contratCourant.Commentaire = commentaireVisu.Commentaire;

                e.Handled = this.SaveExecutedDefault(
                        EnumActionSauvegarder.ContratCommentaire,
                        EnumModeModification.PasserEnLecture);
            }
        }

        #endregion
    }
}
