/*
 * Loads a backup file of work-parameter data, shows its work sheets and work programmes for
 * selection, and restores them into the client's domain through remote services. In the manual
 * path, OuvrirFichier and InitialiserEntiteUI fill CurrentItem, listeFeuilTrv and listeProgTrv.
 * The restore command then sends the selected sheets in size-limited batches
 * (RestaurerListeFeuilTrvSelectionne, RestaurerFeuilTrv, CreerLotFeuilTrv, ControlerLotFeuilTrv),
 * then the programmes, and records a report. RestaurationAutomatique runs the same chain for every
 * matching file in a folder without asking about sheets, then deletes each file. Before anything
 * is sent, both item kinds are filtered and re-targeted by scope and domain using the rights
 * dictionary cached in _dicoDroitsPerimetreBase.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Windows;
    using System.Xml.Serialization;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.Common.Rules;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
    using Lanlavik.Compta.Common;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.Progiciel.Data.Treatment;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.ComponentModel;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// Module item de type <see cref="DiffusionParametrageUI"/> utilisant un <see cref="DiffusionParametrageUIView"/>.
    /// </summary>
    public class RestaurationParametrageModule : UIItemModule<DiffusionParametrageUI, DiffusionParametrageUIView>, IFournisseurPerimetre
    {
        /// <summary>
        /// Met en oeuvre la propriété OuvrirFichierParamCommandProperty.
        /// </summary>
        public static readonly ViewCommandProperty<RestaurationParametrageModule> OuvrirFichierParamCommandProperty =
            new ViewCommandProperty<RestaurationParametrageModule>("OuvrirFichierParamCommand", OuvrirFichierParamCommandProperty_Execute);

        /// <summary>
        /// Met en oeuvre la propriété RestaurerParamCommandProperty.
        /// </summary>
        public static readonly ViewCommandProperty<RestaurationParametrageModule> RestaurerParamCommandProperty =
            new ViewCommandProperty<RestaurationParametrageModule>("RestaurerParamCommand", RestaurerParamCommandProperty_Execute);

        /// <summary>
        /// Le dictionnaire des droits de périmètre à l'état initial.
        /// </summary>
        private Dictionary<Guid, DroitPerimetre> _dicoDroitsPerimetreBase;

        /// <summary>
        /// Chemin du fichier sélectionné.
        /// </summary>
        private string NomFichier;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestaurationParametrageModule" /> class.
        /// </summary>
        public RestaurationParametrageModule()
        {
            // Subscribing to FirstExecuted rather than loading in the constructor means the file
            // dialog opens only when the module is first run, so the module can be built without
            // any user interaction.
            this.Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_FirstExecuted);
        }

        /// <summary>
        /// Methode executé en premier
        /// </summary>
        /// <param name="sender">L'objet qui envoi l'événement</param>
        /// <param name="e">Les arguments de l'événement</param>
        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            // The dialog may be cancelled, or the chosen file may fail to load; in both cases
            // CurrentItem can still be null, which is why the sorting and selection below are
            // guarded.
            this.OuvrirFichier();

            // Positionner le trie sur le code et selectionner les feuilles et programmes de travail
            if (this.CurrentItem != null)
            {
                if (!this.CurrentItem.Feuilles.IsNullOrEmpty())
                {
                    // Clearing first leaves code ascending as the only sort key, so the list order
                    // does not depend on any sort descriptions that were set earlier.
                    this.CurrentItem.Feuilles.SortDescriptions.Clear();
                    this.CurrentItem.Feuilles.SortDescriptions.Add(new SortDescription(FeuilTrvDiffusionUIView.CodeProperty.Name, ListSortDirection.Ascending));
                    // Every sheet shown is ticked, so by default the restore command takes all
                    // sheets found in the file.
                    foreach (FeuilTrvDiffusionUIView item in this.CurrentItem.Feuilles)
                    {
                        item.IsSelected = true;
                    }
                }

                if (!this.CurrentItem.Programmes.IsNullOrEmpty())
                {
                    this.CurrentItem.Programmes.SortDescriptions.Clear();
                    // The programme list is sorted by the property name taken from the sheet
                    // view's CodeProperty, and every programme is then ticked, as is done for the
                    // sheets.
                    this.CurrentItem.Programmes.SortDescriptions.Add(new SortDescription(FeuilTrvDiffusionUIView.CodeProperty.Name, ListSortDirection.Ascending));
                    foreach (ProgTrvDiffusionUIView item in this.CurrentItem.Programmes)
                    {
                        item.IsSelected = true;
                    }
                }
            }
        }

        #region OuvrirFichierParamCommand

        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <value>The command.</value>
        public ViewCommand OuvrirFichierParamCommand
        {
            get { return this.GetValue(OuvrirFichierParamCommandProperty); }
        }

        /// <summary>
        /// Methode executé lors du click sur le bouton ouvrir
        /// </summary>
        /// <param name="sender">L'objet qui envoi l'événement</param>
        /// <param name="e">Les arguments de l'événement</param>
        private static void OuvrirFichierParamCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RestaurationParametrageModule> e)
        {
            // Opening another file replaces CurrentItem through InitialiserEntiteUI. Only the
            // items of the loaded file are ticked here; unlike Manager_FirstExecuted, the existing
            // sort descriptions are left as they are.
            e.EntityView.OuvrirFichier();

            // Selectionner par default les feuilles et programmes de travail trouvés
            if (e.EntityView.CurrentItem != null)
            {
                if (!e.EntityView.CurrentItem.Feuilles.IsNullOrEmpty())
                {
                    foreach (FeuilTrvDiffusionUIView item in e.EntityView.CurrentItem.Feuilles)
                    {
                        item.IsSelected = true;
                    }
                }

                if (!e.EntityView.CurrentItem.Programmes.IsNullOrEmpty())
                {
                    foreach (ProgTrvDiffusionUIView item in e.EntityView.CurrentItem.Programmes)
                    {
                        item.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Effectue la restauration automatique
        /// </summary>
        /// <param name="chemin">Le chemin des fichiers</param>
        /// <returns>retourne le résultat métier</returns>
        public BusinessResult RestaurationAutomatique(string chemin)
        {
            // operationResult is recreated for each file, while resultatGlobal gathers the results
            // of all files and is the value returned. A failing file therefore does not stop the
            // loop, and its errors still appear in the final result.
            BusinessResult operationResult = new BusinessResult();
            BusinessResult resultatGlobal = new BusinessResult();
            StringBuilder rapport;
            string rapportFeuilleTrv = string.Empty;
            string rapportProgTrv = null;
            // The search pattern is "*" followed by the diffusion extension constant, so only
            // files ending with it are listed. The sequence is lazy: Count() below and the later
            // OrderBy each enumerate the folder.
            IEnumerable<string> listeFichiers = System.IO.Directory.EnumerateFiles(chemin, string.Format(CultureInfo.CurrentCulture, "*{0}", DiffusionParametrageUIRules.ExtensionFichierDiffusion));
            Lanlavik.Wait.ShowWaitStatus();
            Wait wait = new Wait();
            string libellePrestationTraitementLong = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.WaitDialogBoxTitle");
            // The gauge maximum is the number of files found, and ProgressOne advances it once per
            // file, before that file is processed.
            wait.Start(WaitDialogMode.Jauge, WaitOptions.None, listeFichiers.Count(), libellePrestationTraitementLong, libellePrestationTraitementLong);
            try
            {
                // Files are processed from the oldest creation time to the newest. This matters
                // because the date comparisons below compare each file's content with what is
                // already stored, including what earlier files restored in the same run.
                listeFichiers = listeFichiers.OrderBy(fichier => File.GetCreationTime(fichier));
                foreach (string nomFichier in listeFichiers)
                {
                    wait.ProgressOne();
                    // A file listed by the enumeration but missing when its turn comes is skipped.
                    // It still reaches File.Delete, which does nothing for a file that does not
                    // exist.
                    if (File.Exists(nomFichier))
                    {
                        rapport = new StringBuilder();
                        // InitialiserEntiteUI also replaces CurrentItem, listeFeuilTrv and
                        // listeProgTrv, so every step below in this iteration works on the data of
                        // this file only.
                        BusinessResult<DiffusionParametrage> resultEntite = this.InitialiserEntiteUI(nomFichier);
                        // Each file gets its own result, which is merged into the overall result
                        // once the file is handled.
                        operationResult = new BusinessResult();
                        operationResult.Merge(resultEntite);
                        if (operationResult.IsSuccess)
                        {
                            // Détermination du domaine cible selon le cas
                            DiffusionParametrageUIRules.DetermineDomaineDestinationCasPosteSL(this.CurrentItem);
                            var estDomTrvDansDA = new BusinessResult<bool>();
                            // DomaineDestinataireId is a nullable int. The comparison is true only
                            // when it holds 0; when it is null the check is skipped and
                            // estDomTrvDansDA keeps its default Value of false.
                            if (this.CurrentItem.DomaineDestinataireId == 0)
                            {
                                estDomTrvDansDA = estDomaineCourantDansListeDATrouve();
                                operationResult.Merge(estDomTrvDansDA);
                            }

                            if (operationResult.IsSuccess)
                            {
                                // When the authorised-domain check was skipped, this is
                                // default(bool), which is false.
                                var estDomCourantDansListeDATrouve = estDomTrvDansDA.Value;
                                int domaineDestinataireId = 0;
                                // The destination is passed on only when it is the client's own
                                // domain. For example, destination 12 with client domain 12 gives
                                // 12, while destination 7 with client domain 12 gives 0.
                                if (this.CurrentItem.DomaineDestinataireId != null && this.CurrentItem.DomaineDestinataireId == ClientContext.Current.DomainId)
                                {
                                    domaineDestinataireId = this.CurrentItem.DomaineDestinataireId.Value;
                                }

                                // The automatic path restores the whole sheet list loaded from the
                                // file, not a selection. Passing true means no questions are
                                // asked, no sheet gauge is shown, and the identifier uniqueness
                                // check is skipped.
                                var resultFeuilTrv = this.RestaurerFeuilTrv(listeFeuilTrv, true, out rapportFeuilleTrv, estDomCourantDansListeDATrouve, domaineDestinataireId);
                                operationResult.Merge(resultFeuilTrv);
                                if (operationResult.IsSuccess)
                                {
                                    // The programmes come directly from the loaded entity.
                                    // TraiterProgTrvAvantRestauration then removes from this list
                                    // those that cannot be restored, recording the ones to report
                                    // in listeProgTrvSupprimee.
                                    var listeProgTravail = resultEntite.Value.listeProgTrv;
                                    var listeProgTrvSupprimee = new List<ProgTravailDomaine>();

                                    operationResult.Merge(TraiterProgTrvAvantRestauration(listeProgTravail, listeProgTrvSupprimee, estDomCourantDansListeDATrouve));

                                    if (operationResult.IsSuccess)
                                    {
                                        foreach (ProgTravailDomaine progTrv in listeProgTravail)
                                        {
                                            // Once one programme fails, the remaining programmes
                                            // of this file are passed over without any service
                                            // call, and the file ends with an error report.
                                            if (operationResult.IsSuccess)
                                            {
                                                // The date lookup below runs whatever this control
                                                // returns; the restore and the report line are gated
                                                // by the IsSuccess check that follows the lookup.
                                                operationResult.Merge(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailRules.ControlerProgrammeTravail(progTrv, () => progTrv.Infos.Libelle, () => progTrv.Infos.Code));

                                                var resultDate = ServiceProviderHelper<IParamProgTravailService>.Instance.LireDateDerniereModificationProgTravailExistant(progTrv.ProgTravailDomaineId, progTrv.ProgTravailId, progTrv.Infos);
                                                operationResult.Merge(resultDate);
                                                if (operationResult.IsSuccess)
                                                {
                                                    // The file's programme is restored when no stored
                                                    // modification date exists, or when the newest
                                                    // version in the file is on a later day. Comparison
                                                    // is by date only, so a file version dated the same
                                                    // day as the stored one leaves the stored programme
                                                    // in place, and only its domain activation is
                                                    // recorded.
                                                    if (resultDate.Value == null || (resultDate.Value != null && DateHelper.IsGreaterThan(progTrv.ListeVersion.Max(x => x.DateModification), resultDate.Value, Lanlavik.DateComparisonType.DateOnly)))
                                                    {
                                                        operationResult.Merge(ServiceProviderHelper<IParamProgTravailService>.Instance.RestaurerProgTrv(progTrv));
                                                    }
                                                    else
                                                    {
                                                        operationResult.Merge(ServiceProviderHelper<IParamProgTravailService>.Instance.EnregistrerActivationDomaineDuProgramme(progTrv));
                                                    }

                                                    // One report line is added for each programme that
                                                    // was either restored or only activated.
                                                    rapport.AppendLine(DiffusionParametrageUIRules.ConstruireRapportPartieProgTrv(progTrv, this));
                                                }
                                            }
                                        }

                                        // Programmes removed during preparation are listed in a
                                        // separate "not restored" part of the report.
                                        rapportProgTrv = DiffusionParametrageUIRules.ConstruireRapportPartieProgTrvNonRestaurés(listeProgTrvSupprimee);
                                    }
                                }
                            }
                        }

                        // One report is created per file: an error report listing the violations
                        // of this file, or the restore report for this file.
                        if (!operationResult.IsSuccess)
                        {
                            // The error report lists every violation collected for this file.
                            // Merging the result of CreerRapport means that a failure to create
                            // the report is also counted in resultatGlobal.
                            operationResult.Merge(ServiceProviderHelper<IParamProgTravailService>.Instance.CreerRapport(DiffusionParametrageUIRules.ConstruireRapportEnErreur(false, operationResult.GetAllViolationMessages())));
                        }
                        else
                        {
                            // The success report combines the programme lines, the sheet report,
                            // the not-restored programmes, the destination domain as text (empty
                            // when the nullable is null) and the path of the processed file.
                            operationResult.Merge(ServiceProviderHelper<IParamProgTravailService>.Instance.CreerRapport(DiffusionParametrageUIRules.ConstruireRapportRestauration(rapport.ToString(), rapportFeuilleTrv, rapportProgTrv, this.CurrentEntity.DomaineDestinataireId.ToString(), nomFichier)));
                        }

                        resultatGlobal.Merge(operationResult);
                    }

                    // Each listed file is deleted once handled, whether it succeeded or failed,
                    // unless an exception escapes first.
                    File.Delete(nomFichier);
                }
            }
            finally
            {
                // The stop call is in finally so the wait dialog closes even if a file throws.
                // ShowWaitStatus is called before the try, so the stop call in finally does not
                // cover that call.
                Wait.DefaultWaitService.Stop();
            }

            return resultatGlobal;
        }

        /// <summary>
        /// Verifier si le domaine courant est trouve dans la liste des DA.
        /// </summary>
        /// <returns>resultat metier</returns>
        private BusinessResult<bool> estDomaineCourantDansListeDATrouve()
        {
            // Returns whether the client domain is in the file's list of authorised domains. When
            // it is, the scope of the backup file is looked up in the file's scope list and passed
            // to TraiterPerimetresEtDroits, which may create that scope and a right for the
            // provider.
            BusinessResult<bool> resultMetier = new BusinessResult<bool>();
            bool domTrvDansDA = DiffusionParametrageRules.EstDomaineCourantDansListeDomaineAutoriseParametrage(this.Entity.CurrentItem.ListeDomaineAutorise, ClientContext.Current.DomainId);

            if (domTrvDansDA)
            {
                // List.Find returns the first scope whose Id equals PerimetreIdFichierSauvegarde.
                var perimetreDiffusion = this.Entity.CurrentItem.ListePerimetre.Find(x => x.Id.Equals(this.Entity.CurrentItem.PerimetreIdFichierSauvegarde));
                resultMetier.Merge(this.TraiterPerimetresEtDroits(perimetreDiffusion));
            }

            // Value holds the membership answer even when the scope handling added errors; callers
            // check IsSuccess before they use Value.
            resultMetier.Value = domTrvDansDA;
            return resultMetier;
        }

        #endregion OuvrirFichierParamCommand

        #region RestaurerParamCommand

        /// <summary>
        /// Gets the restaurer param command.
        /// </summary>
        /// <value>The restaurer param command.</value>
        public ViewCommand RestaurerParamCommand
        {
            get { return this.GetValue(RestaurerParamCommandProperty); }
        }

        /// <summary>
        /// Methode executé lors du click sur le bouton restaurer
        /// </summary>
        /// <param name="sender">L'objet qui envoi l'événement</param>
        /// <param name="e">Les arguments de l'événement</param>
        private static void RestaurerParamCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RestaurationParametrageModule> e)
        {
            // The restore first checks that a restore is allowed and asks for confirmation. It
            // then restores the selected sheets, prepares and restores the selected programmes,
            // and always ends by creating a report unless an earlier step fails and returns.
            string rapportFeuilleTrv;
            string rapportProgTrv;
            TreatmentReport rapport;
            // Because of the short-circuit &&, the confirmation dialog appears only after
            // PeutEffectuerRestauration has passed.
            if (e.EntityView.CheckBusinessResult(DiffusionParametrageUIRules.PeutEffectuerRestauration(e.EntityView.CurrentItem)) && DialogBox.Confirm("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.MessageConfirmerRestauration") == MessageBoxResult.OK)
            {
                // The destination domain has to be set before the DA check and the sheet restore
                // below, because both read DomaineDestinataireId.
                DiffusionParametrageUIRules.DetermineDomaineDestinationCasPosteSL(e.EntityView.CurrentItem);

                List<ProgTravailDomaine> listeProgTrvDomaine = new List<ProgTravailDomaine>();
                foreach (var progTrvDiffusion in e.EntityView.CurrentItem.Programmes.SelectedItems)
                {
                    // Each ticked programme row is matched to a loaded programme by equal code and
                    // equal scope id. FirstOrDefault takes the first match when the file holds
                    // several.
                    listeProgTrvDomaine.Add(e.EntityView.listeProgTrv.FirstOrDefault(x => string.Equals(x.Infos.Code, progTrvDiffusion.Code) && GuidHelper.IsEqual(x.Infos.PerimetreId, progTrvDiffusion.PerimetreId)));
                }

                BusinessResult resultMetier = new BusinessResult();
                var estDomTrvDansDA = new BusinessResult<bool>();
                // The same nullable comparison as in the automatic path applies: a null
                // destination skips the check, and the flag passed on stays false.
                if (e.EntityView.CurrentItem.DomaineDestinataireId == 0)
                {
                    estDomTrvDansDA = e.EntityView.estDomaineCourantDansListeDATrouve();
                    resultMetier.Merge(estDomTrvDansDA);
                }
                if (resultMetier.IsSuccess)
                {
                    var estDomCourantDansListeDATrouve = estDomTrvDansDA.Value;
                    // The ticked programmes are passed so that ObtenirListeFeuilTrvARestaurer can
                    // take them into account when it builds the sheet list. The assignment
                    // replaces the earlier result, which was successful at this point.
                    resultMetier = e.EntityView.RestaurerListeFeuilTrvSelectionne(out rapportFeuilleTrv, listeProgTrvDomaine, estDomCourantDansListeDATrouve);

                    // Only IsSuccess is checked here. A Cancel answered during a sheet batch
                    // leaves the result successful with Value true, so the programme step still
                    // runs.
                    if (!e.EntityView.CheckBusinessResult(resultMetier))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                List<ProgTravailDomaine> listeProgTrvSupprimee = new List<ProgTravailDomaine>();

                // Programmes are filtered and re-targeted in place. Those removed and flagged as
                // reportable are added to listeProgTrvSupprimee.
                resultMetier.Merge(e.EntityView.TraiterProgTrvAvantRestauration(listeProgTrvDomaine, listeProgTrvSupprimee, estDomTrvDansDA.Value));

                if (!e.EntityView.CheckBusinessResult(resultMetier))
                {
                    return;
                }

                // When preparation removed every programme, or none was ticked, the programme
                // restore is skipped. The completion message and a report with an empty programme
                // part are still produced.
                if (!listeProgTrvDomaine.IsEmpty())
                {
                    resultMetier.Merge(e.EntityView.RestaurerListeProgTrvSelectionne(out rapportProgTrv, listeProgTrvDomaine));

                    if (e.EntityView.CheckBusinessResult(resultMetier))
                    {
                        // The completion message is shown only when the programme restore
                        // succeeded; otherwise the error report below lists all violations
                        // gathered so far.
                        DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrage.TraitementTermine", MessageBoxButton.OK);
                        string rapportProgTrvNonRestaure = DiffusionParametrageUIRules.ConstruireRapportPartieProgTrvNonRestaurés(listeProgTrvSupprimee);
                        // The manual report uses NomFichier, the path chosen in the last file
                        // dialog, together with the destination domain text.
                        rapport = DiffusionParametrageUIRules.ConstruireRapportRestauration(rapportProgTrv, rapportFeuilleTrv, rapportProgTrvNonRestaure, e.EntityView.CurrentEntity.DomaineDestinataireId.ToString(), e.EntityView.NomFichier);
                    }
                    else
                    {
                        rapport = DiffusionParametrageUIRules.ConstruireRapportEnErreur(false, resultMetier.GetAllViolationMessages());
                    }
                }
                else
                {
                    DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrage.TraitementTermine", MessageBoxButton.OK);
                    string rapportProgTrvNonRestaure = DiffusionParametrageUIRules.ConstruireRapportPartieProgTrvNonRestaurés(listeProgTrvSupprimee);
                    rapport = DiffusionParametrageUIRules.ConstruireRapportRestauration(null, rapportFeuilleTrv, rapportProgTrvNonRestaure, e.EntityView.CurrentEntity.DomaineDestinataireId.ToString(), e.EntityView.NomFichier);
                }

                // The report is recorded in both branches, and any failure to create it is shown
                // through CheckBusinessResult.
                e.EntityView.CheckBusinessResult(ServiceProviderHelper<IParamProgTravailService>.Instance.CreerRapport(rapport));
            }
        }

        /// <summary>
        /// Méthode permttant de restaurer les programmes de travail selectionnés
        /// </summary>
        /// <param name="rapport">rapport retournee</param>
        /// <param name="listeProgTrvDomaine">Liste des programmes de travail</param>
        /// <returns>retournr le résultat métier</returns>
        public BusinessResult RestaurerListeProgTrvSelectionne(out string rapport, List<ProgTravailDomaine> listeProgTrvDomaine)
        {
            // Each programme's stored modification date is read first. If the stored one is on a
            // later day than the file's newest version, the user chooses Yes, No or Cancel. Yes,
            // or no conflict at all, sends the programme through the streaming service; No skips
            // it; Cancel stops at once.
            BusinessResult resultMetier = new BusinessResult();

            StringBuilder rapportPartieProgTrv = new StringBuilder();
            rapport = string.Empty;
            Lanlavik.Wait.ShowWaitStatus();
            if (!listeProgTrvDomaine.IsEmpty())
            {
                Wait wait = new Wait();
                string libellePrestationTraitementLong = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.WaitProgTrvDialogBoxTitle");
                wait.Start(WaitDialogMode.Jauge, WaitOptions.None, listeProgTrvDomaine.Count(), libellePrestationTraitementLong, libellePrestationTraitementLong);
                // A single streaming service instance serves every programme and is released in
                // finally once the loop ends or throws.
                IDiffusionParametrageStreamingService diffusionParametrageStreamingService = ServiceProviderHelper<IDiffusionParametrageStreamingService>.Instance;
                try
                {
                    foreach (ProgTravailDomaine progTrv in listeProgTrvDomaine)
                    {
                        var resultDate = ServiceProviderHelper<IParamProgTravailService>.Instance.LireDateDerniereModificationProgTravailExistant(progTrv.ProgTravailDomaineId, progTrv.ProgTravailId, progTrv.Infos);
                        resultMetier.Merge(resultDate);
                        // The default of Yes means a programme with no stored date, or with a file
                        // version that is not older, is restored without any question.
                        MessageBoxResult resultremplacerProgTrv = MessageBoxResult.Yes;
                        if (resultMetier.IsSuccess)
                        {
                            if (resultDate.Value.HasValue)
                            {
                                DateTime max = progTrv.ListeVersion.Max(x => x.DateModification);
                                // Comparison is by date only. For example, a file version and a
                                // stored version from the same day raise no question, and the
                                // file's programme is restored.
                                if (DateHelper.IsLessThan(max, resultDate.Value, Lanlavik.DateComparisonType.DateOnly))
                                {
                                    // The message shows the programme's code and label, the stored
                                    // date and the newest date in the file.
                                    resultremplacerProgTrv = DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.MessageRemplacerProgTrv", MessageBoxButton.YesNoCancel, progTrv.Infos.Code, progTrv.Infos.Libelle, resultDate.Value, max);

                                    if (resultremplacerProgTrv == MessageBoxResult.Cancel)
                                    {
                                        // Returning inside try still runs finally, which stops the
                                        // wait dialog and releases the service. The out report
                                        // stays an empty string, and programmes restored before
                                        // the cancel remain restored.
                                        return resultMetier;
                                    }
                                }
                            }
                        }

                        // After the first failure, each later programme is neither checked nor
                        // sent, but the gauge still advances for it.
                        if (resultMetier.IsSuccess && resultremplacerProgTrv == MessageBoxResult.Yes)
                        {
                            resultMetier.Merge(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailRules.ControlerProgrammeTravail(progTrv, () => progTrv.Infos.Libelle, () => progTrv.Infos.Code));
                            if (resultMetier.IsSuccess && progTrv != null)
                            {
                                // The programme is wrapped in a DiffusionParametrageStreaming
                                // object and serialized with DataContractSerializer into memory.
                                // Position is reset to 0 so the service reads from the start; left
                                // at the end, the stream would be read as empty.
                                using (MemoryStream inStream = new MemoryStream())
                                {
                                    DiffusionParametrageStreaming diffusionParametrageStreaming = new DiffusionParametrageStreaming();
                                    diffusionParametrageStreaming.ProgTrv = progTrv;

                                    DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(DiffusionParametrageStreaming));
                                    dataContractSerializer.WriteObject(inStream, diffusionParametrageStreaming);

                                    inStream.Position = 0;

                                    Lanlavik.ServiceModel.Streaming.StreamParameters streamParameters = new Lanlavik.ServiceModel.Streaming.StreamParameters();
                                    streamParameters.InStream = inStream;

                                    var result = diffusionParametrageStreamingService.RestaurerProgTrv(streamParameters);

                                    // Only the business result carried by the service reply (Br)
                                    // is kept.
                                    resultMetier.Merge(result.Br);
                                }
                            }

                            // A report line is added for each programme the user agreed to
                            // restore.
                            rapportPartieProgTrv.AppendLine(DiffusionParametrageUIRules.ConstruireRapportPartieProgTrv(progTrv, this));
                        }

                        wait.ProgressOne();
                    }

                    rapport = rapportPartieProgTrv.ToString();
                }
                finally
                {
                    Lanlavik.Wait.DefaultWaitService.Stop();
                    ServiceStreamingHelper.LibererServiceStreaming(diffusionParametrageStreamingService);
                }
            }

            return resultMetier;
        }

        /// <summary>
        /// Restaurer feuillTrv.
        /// </summary>
        /// <param name="rapport">le rapport.</param>
        /// <param name="listeProgTrvSelectionne"> List des programments selectionnes.</param>
        /// <param name="estDomCourantDansListeDATrouve">Verifier si le domaine courant est trouve dans la liste des DA.</param>
        /// <returns>resultat metier.</returns>
        public BusinessResult<bool> RestaurerListeFeuilTrvSelectionne(out string rapport, List<ProgTravailDomaine> listeProgTrvSelectionne, bool estDomCourantDansListeDATrouve)
        {
            // Builds the sheet list from the UI. Each entry is matched in listeFeuilTrv by code
            // and scope: exactly one match is kept, several matches add an error and stop the
            // loop, and no match skips the entry silently. The kept sheets are then restored in
            // manual mode.
            BusinessResult<bool> resultMetier = new BusinessResult<bool>();

            // Creation de la liste des feuilles de a restaurer si elle existe
            List<FeuilTrvDiffusionUI> listeFeuilTrvARestaurer = DiffusionParametrageUIRules.ObtenirListeFeuilTrvARestaurer(this.CurrentItem, listeProgTrvSelectionne);

            // Récupère dans la liste des feuilles de travail celles qui sont cochees dans l'interface
            List<FeuilleTravail> listeFeuillesChargees = new List<FeuilleTravail>();
            List<FeuilleTravail> listeFeuillesATraiter = new List<FeuilleTravail>();
            foreach (FeuilTrvDiffusionUI feuilTrvDiffusion in listeFeuilTrvARestaurer)
            {
                // The list is rebuilt for each entry, so only the matches of the current entry are
                // examined.
                listeFeuillesATraiter = this.listeFeuilTrv.FindAll(x => string.Equals(x.Code, feuilTrvDiffusion.Code) && GuidHelper.IsEqual(x.PerimetreId, feuilTrvDiffusion.PerimetreId));
                if (listeFeuillesATraiter.HasOnlyOneElement())
                {
                    listeFeuillesChargees.Add(listeFeuillesATraiter[0]);
                }
                else if (listeFeuillesATraiter.HasMoreOneElement())
                {
                    // The message is fixed text whose placeholders receive the sheet code and the
                    // scope id, named in the duplicate error.
                    resultMetier.AddError(
                        Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte,
                        "Un problème a été détecté dans le fichier REV : doublon sur la feuille {0} et le périmètre {1}. Si cela est possible, demandez une sauvegarde plus récente du fichier REV.",
                        feuilTrvDiffusion.Code,
                        feuilTrvDiffusion.PerimetreId.ToString());
                    break;
                }
            }

            if (resultMetier.IsSuccess)
            {
                int domaineDestinataireId = 0;
                // As in the automatic path, the destination is passed only when it is the client's
                // own domain; otherwise 0 is passed, which widens the uniqueness check.
                if (this.CurrentItem.DomaineDestinataireId != null && this.CurrentItem.DomaineDestinataireId == ClientContext.Current.DomainId)
                {
                    domaineDestinataireId = this.CurrentItem.DomaineDestinataireId.Value;
                }

                // RestaurerFeuilTrv removes and rewrites sheets in the list it receives. Value
                // reports a cancel answered in a batch.
                var resultFeuilTrv = this.RestaurerFeuilTrv(CloneableManager.DeepCopy(listeFeuillesChargees), false, out rapport, estDomCourantDansListeDATrouve, domaineDestinataireId);
                resultMetier.Merge(resultFeuilTrv);
                resultMetier.Value = resultFeuilTrv.Value;
            }
            else
            {
                // An out parameter must be assigned on every path; the report is null when
                // duplicates were found.
                rapport = null;
            }

            return resultMetier;
        }

        /// <summary>
        /// Restaurer feuillTrv.
        /// </summary>
        /// <param name="listeRemFeuilTrv"> Liste feuilTrv a restaurer.</param>
        /// <param name="estRestaurationAuto">Verifier si on est en restauration auto.</param>
        /// <param name="rapport">Le rapport.</param>
        /// <param name="estDomCourantDansListeDATrouve">Verifier si le domaine courant est trouve dans la liste des DA.</param>
        /// <param name="domaineDestinataireId">Le Domaine destinataire de la diffusion de parametrage.</param>
        /// <returns>resultat metier.</returns>
        private BusinessResult<bool> RestaurerFeuilTrv(List<FeuilleTravail> listeRemFeuilTrv, bool estRestaurationAuto, out string rapport, bool estDomCourantDansListeDATrouve, int domaineDestinataireId)
        {
            // In manual mode, functional-identifier uniqueness is checked first. Sheets are then
            // filtered and re-targeted, split into batches, checked for newer stored versions, and
            // sent batch by batch. Value becomes true when the user cancels, which ends the loop.
            BusinessResult<bool> resultMetier = new BusinessResult<bool>();
            StringBuilder rapportPartie = new StringBuilder();
            List<FeuilleTravail> listeFeuilleSupprimeeARapporter = new List<FeuilleTravail>();
            rapport = string.Empty;
            bool annulerRestauration = false;

            if (!estRestaurationAuto)
            {
                // contrôle des id fonctionnel pour déterminer notamment le domaine cible
                var resultUnicite = VerifierUniciteIdFonctionnelFeuilTrv(listeRemFeuilTrv, domaineDestinataireId);
                resultMetier.Merge(resultUnicite);
                if (!resultMetier.IsSuccess)
                {
                    rapportPartie.AppendLine(resultUnicite.AllErrors().First().Message);
                    rapportPartie.Append("ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.TermineAvecErreur");
                    return resultMetier;
                }
            }

            // si on est en restauration automatique
            // OU
            // teste uniquement pour la restauration manuelle pour determiner la remontee des donnees.
            // On teste pas au niveau de la restauration automatique car on sait que c'est le cas DA qui doit remonter au referentiel
            // ministère
            if (estRestaurationAuto || (resultMetier.IsSuccess))
            {
                Lanlavik.Wait.ShowWaitStatus();
                // Sheets that cannot be restored are removed from listeRemFeuilTrv. Those to be
                // reported go into listeFeuilleSupprimeeARapporter, which becomes the "not
                // restored" part of the report in finally.
                resultMetier.Merge(this.TraiterFeuillesAvantRestauration(listeRemFeuilTrv, listeFeuilleSupprimeeARapporter, estDomCourantDansListeDATrouve));

                // When every sheet has been removed, no batch is built and the try/finally is not
                // entered. The report stays empty, including its "not restored" part.
                if (resultMetier.IsSuccess && !listeRemFeuilTrv.IsEmpty())
                {
                    //// Feuilles de travail selectionnées
                    Wait wait = null;
                    // The gauge is shown only in manual mode; in automatic mode the per-file gauge
                    // of RestaurationAutomatique is the only one.
                    if (!estRestaurationAuto)
                    {
                        wait = new Wait();
                        string libellePrestationTraitementLong = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.WaitFeuilTrvDialogBoxTitle");
                        wait.Start(WaitDialogMode.Jauge, WaitOptions.None, listeRemFeuilTrv.Count, libellePrestationTraitementLong, libellePrestationTraitementLong);
                    }

                    IDiffusionParametrageStreamingService diffusionParametrageStreamingService = ServiceProviderHelper<IDiffusionParametrageStreamingService>.Instance;
                    try
                    {
                        int indFeuille = 0;
                        int nbFeuilleLot = 0;
                        int indiceListeFeuille = 0;
                        long tailleARestaurer = 0;
                        // The count limit and the byte-size limit per batch both come from
                        // FeuilTrvRules; CreerLotFeuilTrv applies them to each batch.
                        int nbFeuilleMax = FeuilTrvRules.ObtenirLimitePagination(true);
                        long tailleMaxARestaurer = FeuilTrvRules.ObtenirLimiteTaillePagination(true);
                        // The loop ends when all sheets are consumed, when a control or send
                        // fails, or when a batch control returns true for a cancel.
                        while (indFeuille < listeRemFeuilTrv.Count && resultMetier.IsSuccess && !annulerRestauration)
                        {
                            List<FeuilleTravail> lotFeuilTrvAControler = CreerLotFeuilTrv(listeRemFeuilTrv, indFeuille, nbFeuilleMax, tailleMaxARestaurer, out nbFeuilleLot, out indiceListeFeuille, out tailleARestaurer);
                            // indFeuille moves by the full batch length before the control, even
                            // when the control later removes refused sheets from the batch.
                            indFeuille = indFeuille + nbFeuilleLot;

                            // The control can shorten the batch in place by removing sheets the
                            // user refused. Its Value is true only for a cancel.
                            var resultConrole = ControlerLotFeuilTrv(lotFeuilTrvAControler, estRestaurationAuto);
                            resultMetier.Merge(resultConrole);
                            resultMetier.Value = resultConrole.Value;
                            // A batch is sent only when every check succeeded and no cancel
                            // occurred; otherwise annulerRestauration is set, so the loop stops
                            // after this pass.
                            if (resultMetier.IsSuccess && !resultConrole.Value)
                            {
                                // As for programmes, the batch is serialized into memory and the
                                // stream is rewound to its start so the service can read it.
                                using (MemoryStream inStream = new MemoryStream())
                                {
                                    DiffusionParametrageStreaming diffusionParametrageStreaming = new DiffusionParametrageStreaming();
                                    diffusionParametrageStreaming.ListeFeuilTrv = lotFeuilTrvAControler;

                                    DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(DiffusionParametrageStreaming));
                                    dataContractSerializer.WriteObject(inStream, diffusionParametrageStreaming);

                                    inStream.Position = 0;

                                    Lanlavik.ServiceModel.Streaming.StreamParameters streamParameters = new Lanlavik.ServiceModel.Streaming.StreamParameters();
                                    streamParameters.InStream = inStream;

                                    var result = diffusionParametrageStreamingService.RestaurerFeuilTrv(streamParameters);

                                    resultMetier.Merge(result.Br);
                                }

                                if (resultMetier.IsSuccess)
                                {
                                    // Report lines are added per batch, and only after the service
                                    // accepted that batch.
                                    rapportPartie.AppendLine(DiffusionParametrageUIRules.ConstruireRapportPartieFeuilles(lotFeuilTrvAControler, this));
                                }
                            }
                            else
                            {
                                annulerRestauration = true;
                            }

                            if (!estRestaurationAuto)
                            {
                                wait.Progress(Lanlavik.Math.Min(nbFeuilleLot, listeRemFeuilTrv.Count - indFeuille));
                            }
                        }
                    }
                    finally
                    {
                        // The wait service is stopped only in manual mode, matching where the
                        // gauge was started.
                        if (!estRestaurationAuto)
                        {
                            Lanlavik.Wait.DefaultWaitService.Stop();
                        }

                        // The "not restored" part is appended in finally, so it is written even
                        // when a batch fails or throws.
                        if (listeFeuilleSupprimeeARapporter.Count > 0)
                        {
                            rapportPartie.AppendLine(DiffusionParametrageUIRules.ConstruireRapportPartieFeuillesNonRestaure(listeFeuilleSupprimeeARapporter, this));
                        }

                        rapport = rapportPartie.ToString();
                        // The streaming instance is released after the last batch or after an
                        // exception.
                        ServiceStreamingHelper.LibererServiceStreaming(diffusionParametrageStreamingService);
                    }
                }
            }

            return resultMetier;
        }

        /// <summary>
        /// Créé la liste des feuilles a restaurer pour chaque lot
        /// </summary>
        /// <param name="listeFeuilTrv">liste des feuilles a restaurer</param>
        /// <param name="indFeuille"> indice de la dernière feuille controlée</param>
        /// <param name="nbFeuilleMax">nombre max de feuilles a controler</param>
        /// <param name="tailleMaxARestaurer">taille max des feuilles a controler</param>
        /// <param name="nbFeuilleLot">nombre de feuille du lot controlé</param>
        /// <param name="indiceListeFeuille">indice de la dernier feuille ajoutée dans le lot</param>
        /// <param name="tailleARestaurer">taille du lot de feuille controlée</param>
        /// <returns>la liste des feuilles a controler</returns>
        private static List<FeuilleTravail> CreerLotFeuilTrv(List<FeuilleTravail> listeFeuilTrv, int indFeuille, int nbFeuilleMax, long tailleMaxARestaurer, out int nbFeuilleLot, out int indiceListeFeuille, out long tailleARestaurer)
        {
            // Grows a batch one sheet at a time from indFeuille and adds up the spreadsheet sizes
            // until FeuilTrvRules reports a limit or the list ends. The caller must pass
            // indFeuille below the list count, and a batch always holds at least one sheet, so the
            // caller's loop always moves forward.
            tailleARestaurer = 0;
            // Starting at 1 puts the first sheet in the batch before any limit is checked.
            nbFeuilleLot = 1;
            indiceListeFeuille = 0;
            bool finBoucle = false;

            while (!finBoucle)
            {
                // This is the index of the last sheet in the candidate batch, for example
                // indFeuille 4 with a batch of 3 gives 6.
                indiceListeFeuille = indFeuille + nbFeuilleLot - 1;
                // On controle uniquement pour les feuilles de travail de type tableur.
                if (listeFeuilTrv[indiceListeFeuille].TypeFeuille == TypeFeuilTrv.Tableur && listeFeuilTrv[indiceListeFeuille].ListeVersion != null)
                {
                    // Only spreadsheet-type sheets with versions count towards the size; other
                    // sheets add 0, so they are limited only by the sheet count.
                    for (int i = 0; i < listeFeuilTrv[indiceListeFeuille].ListeVersion.Count; i++)
                    {
                        if (listeFeuilTrv[indiceListeFeuille].ListeVersion[i].InfoTableur != null && listeFeuilTrv[indiceListeFeuille].ListeVersion[i].InfoTableur.Tableur != null)
                        {
                            // The size of every version's spreadsheet content adds up, so a sheet
                            // with several versions weighs the sum of all of them.
                            tailleARestaurer = tailleARestaurer + listeFeuilTrv[indiceListeFeuille].ListeVersion[i].InfoTableur.Tableur.Length;
                        }
                    }
                }

                // Limitation de la souscription selon le nombre de feuille max et la taille max défini.
                if (FeuilTrvRules.EstLimitePaginationAtteinte(nbFeuilleLot, nbFeuilleMax, tailleARestaurer, tailleMaxARestaurer))
                {
                    // Empêche une boucle infinie ou un lot vide
                    if (tailleMaxARestaurer == 0 || (tailleARestaurer <= tailleMaxARestaurer || nbFeuilleLot == 1))
                    {
                        // The batch keeps its last sheet when there is no size limit (0), when the
                        // total fits, or when it is the only sheet. For example, with a limit of
                        // 100 and sizes 60 then 50, the total of 110 drops the second sheet, which
                        // starts the next batch. A single sheet of 150 still forms a batch of its
                        // own.
                        break;
                    }

                    nbFeuilleLot = nbFeuilleLot - 1;
                    break;
                }

                // When no limit is reached before the end, the batch takes every remaining sheet.
                if (indFeuille + nbFeuilleLot < listeFeuilTrv.Count)
                {
                    nbFeuilleLot = nbFeuilleLot + 1;
                }
                else
                {
                    finBoucle = true;
                }
            }

            // The batch is a DeepCopy of the range, so later edits to the batch list do not change
            // listeFeuilTrv.
            return CloneableManager.DeepCopy(listeFeuilTrv.GetRange(indFeuille, nbFeuilleLot));
        }

        /// <summary>
        /// Contrôle le lot de feuille de travail a restaurer
        /// </summary>
        /// <param name="lotFeuilTrvAControler">liste des feuilles du lot controlé</param>
        /// <param name="estRestaurationAutomatique">specifie si la restauration est automatique</param>
        /// <returns>retourne le résultat métier</returns>
        public static BusinessResult<bool> ControlerLotFeuilTrv(List<FeuilleTravail> lotFeuilTrvAControler, bool estRestaurationAutomatique)
        {
            // For each sheet of the batch, the service reports whether another, more recent sheet
            // exists. In manual mode the user then answers Yes, No or Cancel; in automatic mode No
            // is chosen when the stored sheet is not older by day. Refused sheets leave the batch,
            // and accepted ones have their mandatory data checked.
            BusinessResult<bool> resultMetier = new BusinessResult<bool>();
            List<FeuilleTravail> listeFeuilleASupprimer = new List<FeuilleTravail>();
            FeuilleTravail feuilCourante = null;
            foreach (FeuilleTravail feuille in lotFeuilTrvAControler)
            {
                MessageBoxResult resultremplacerFeuilTrv = MessageBoxResult.Yes;

                // The copy receives blank spreadsheet data for the service call, while the
                // original sheet in the batch keeps the content that will be sent later.
                feuilCourante = CloneableManager.DeepCopy(feuille);
                foreach (VersionFeuilTrv version in feuilCourante.ListeVersion)
                {
                    version.InfoTableur = new InfoVersionFeuilTrvTableur(); // On le remplace par un nouvel InfoTableur avec le Tableur à null afin d'éviter d'envoyer les infos tableurs.
                }

                var resultDate = ServiceProviderHelper<IParamFeuilTrvService>.Instance.VerifierPasAutreFeuilPlusRecent(feuilCourante);
                resultMetier.Merge(resultDate);
                if (resultMetier.IsSuccess && resultDate.Value != null)
                {
                    if (!estRestaurationAutomatique)
                    {
                        // In manual mode the question is asked whenever the service returns a
                        // sheet, whatever the dates.
                        resultremplacerFeuilTrv = DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.MessageRemplacerFeuilTrv", MessageBoxButton.YesNoCancel, resultDate.Value.Code, resultDate.Value.Libelle, resultDate.Value.DateModification, feuille.DateModification);
                    }
                    else if (DateHelper.IsGreaterThanOrEqualTo(resultDate.Value.DateModification, feuille.DateModification, Lanlavik.DateComparisonType.DateOnly))
                    {
                        // For example, a stored sheet dated the same day as, or later than, the
                        // file's sheet is kept and the file's sheet is dropped. A file sheet from
                        // a later day stays at Yes and is restored.
                        resultremplacerFeuilTrv = MessageBoxResult.No;
                    }

                    if (resultremplacerFeuilTrv == MessageBoxResult.Cancel)
                    {
                        resultMetier.Value = true;
                        // Returning here skips RemoveRange, so the batch is left unchanged; the
                        // caller reads Value true and stops the whole restore.
                        return resultMetier;
                    }
                    else if (resultremplacerFeuilTrv == MessageBoxResult.No)
                    {
                        listeFeuilleASupprimer.Add(feuille);
                    }
                }

                if (resultremplacerFeuilTrv == MessageBoxResult.Yes)
                {
                    // Mandatory data is checked on the original sheet, not on the copy with blank
                    // spreadsheet data.
                    resultMetier.Merge(FeuilTrvRules.VerifierDonneesObligatoiresFeuille(feuille));
                }
            }

            // Removal waits until after the foreach, because changing a List<T> while enumerating
            // it throws InvalidOperationException.
            lotFeuilTrvAControler.RemoveRange(listeFeuilleASupprimer);
            return resultMetier;
        }

        /// <summary>
        /// Retourne le libellé du perimetre passé en paramètre
        /// </summary>
        /// <param name="perimetreParametrageId">Id du perimetre de la feuille de travail</param>
        /// <returns>libelle du perimetre de paramétrage</returns>
        public string DonnerLibellePerimetreParametrage(Guid perimetreParametrageId)
        {
            // The label comes from the scope list of the loaded file, not from the database; an
            // unknown id yields an empty string.
            DiffusionPerimetre perimetre = this.CurrentEntity.ListePerimetre.Find(p => p.Id.Equals(perimetreParametrageId));
            if (perimetre != null)
            {
                return perimetre.Libelle;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Traiter les perimetres et droits periemtres qui son a restauree
        /// </summary>
        /// <param name="listeFeuilles">liste des feuilles de travail.</param>
        /// <param name="listeFeuilleSupprimeeARapporter">la liste des feuilles supprimee.</param>
        /// <param name="estDomCourantDansListeDATrouve">Verifier si le domaine courant est trouve dans la liste des DA.</param>
        /// <returns>resultat metier</returns>
        private BusinessResult TraiterFeuillesAvantRestauration(List<FeuilleTravail> listeFeuilles, List<FeuilleTravail> listeFeuilleSupprimeeARapporter, bool estDomCourantDansListeDATrouve)
        {
            // Loads the provider scope of the client domain. On a referential domain it keeps only
            // sheets of referential domains. Otherwise it works out, for each sheet, a target
            // domain and a scope to copy from the file's scopes and the cached rights. Sheets with
            // a positive target are kept; others are removed, and reported when restoring was
            // possible.
            BusinessResult resultMetier = new BusinessResult();
            BusinessResult<Lanlavik.CFGIP.Common.Perimetre> resultChargerPerimetrePrestataire = null;
            BusinessResult<Lanlavik.CFGIP.Common.Perimetre> resultChargerPerimetre = null;
            List<FeuilleTravail> listeFeuillesTMP = new List<FeuilleTravail>();

            // On recherche si le domaine du client existe dans le référentiel
            int domaineIdPresta = ClientContext.Current.DomainId;

            // On recherche le périmètre du prestataire et on le liste pour chercher son identifiant dans les feuilles de travail afin d'alimenter la table des feuilles de travail
            resultChargerPerimetrePrestataire = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(domaineIdPresta);
            resultMetier.Merge(resultChargerPerimetrePrestataire);

            if (resultMetier.IsSuccess)
            {
                // In the referential case, sheets are neither re-targeted nor reported; the ones
                // removed simply disappear from the list.
                if (DomaineRules.EstDomaineReferentiel(domaineIdPresta))
                {
                    // On filtre la liste des feuilles de travail pour ne conserver que celles du domaine référentiel
                    listeFeuilles.RemoveWhere(lf => !DomaineRules.EstDomaineReferentiel(lf.DomaineId));
                }
                else
                {
                    // The rights dictionary has to be filled before RechercheDomaineCibleRemontee,
                    // which receives DicoDroitsPerimetreBase.
                    resultMetier.Merge(this.PreparerListePerimetreEtDroitPerimetreBase());

                    int? domaineRestaurationFeuille;
                    int? domaineDestinataireId = this.CurrentItem.DomaineDestinataireId;
                    int periOwner;
                    DiffusionPerimetre perimetreDiffusion = null;
                    bool estRestaurationPossible;
                    foreach (FeuilleTravail feuille in listeFeuilles)
                    {
                        Lanlavik.CFGIP.Common.Perimetre periPrestataireACopier = null;
                        // Per-sheet state: 0 means no target has been found yet, -1 means the
                        // sheet cannot be restored, and a positive value is the target domain.
                        domaineRestaurationFeuille = 0;
                        estRestaurationPossible = true;
                        // After an error, later sheets skip the computation. Their target stays 0,
                        // so they are removed and reported.
                        if (resultMetier.IsSuccess)
                        {
                            // A sheet whose scope is missing from the file's scope list gets -1,
                            // and it is removed and reported.
                            perimetreDiffusion = this.CurrentEntity.ListePerimetre.Find(p => p.Id.Equals(feuille.PerimetreId));
                            if (perimetreDiffusion != null)
                            {
                                periOwner = perimetreDiffusion.DomaineId;
                                domaineRestaurationFeuille = periOwner;
                                // The scope is treated as a diffusion scope when its type is
                                // Domaine; this flag feeds each of the rule calls below.
                                bool estPerimetreDiff = perimetreDiffusion.TypePerimetre == Lanlavik.CFGIP.Common.TypePerimetre.Domaine;
                                int domaineCourant = ClientContext.Current.DomainId;
                                // determiner domaine destinataire du fichier de sauvegarde.
                                Guid perimetreParametrageId = feuille.PerimetreId;
                                Guid perimetrePrestataireId = resultChargerPerimetrePrestataire.Value.Id;
                                int domaineIdOwner = periOwner;
                                int domaineIdPrestataire = domaineCourant;
                                bool estPerimetreDiffusion = estPerimetreDiff;
                                bool estDomaineDestinataireEgalCourant = domaineDestinataireId.HasValue && domaineDestinataireId.Value == domaineCourant;
                                // When the rules refuse to let this parameter be raised, the sheet
                                // gets -1 and is removed and reported.
                                if (DiffusionParametrageRules.EstParametreAutoriseAEtreRemonte(perimetreParametrageId, perimetrePrestataireId, domaineIdOwner, domaineIdPrestataire, estPerimetreDiffusion, estDomaineDestinataireEgalCourant, estDomCourantDansListeDATrouve))
                                {
                                    // Only when the destination is the client's own domain do
                                    // RechercheDomaineParametrage and
                                    // RecherchePerimetreParametrage adjust the target domain and
                                    // choose the scope to copy.
                                    if (domaineDestinataireId.HasValue && domaineDestinataireId.Value == domaineCourant)
                                    {
                                        // verifier si il y parametrage utilisateur
                                        domaineRestaurationFeuille = DiffusionParametrageRules.RechercheDomaineParametrage(estPerimetreDiff, domaineCourant, domaineDestinataireId.Value, periOwner);
                                        periPrestataireACopier = DiffusionParametrageRules.RecherchePerimetreParametrage(resultChargerPerimetrePrestataire.Value, domaineCourant, domaineDestinataireId, estPerimetreDiff);
                                    }

                                    if (domaineRestaurationFeuille != -1)
                                    {
                                        Guid periPrestatDest;
                                        // The rule returns the final target domain and, through
                                        // periPrestatDest, a destination scope id. When that id is
                                        // not empty and the domain is not -1, the loaded scope
                                        // replaces the scope chosen earlier.
                                        var resultDomaine = DiffusionParametrageRules.RechercheDomaineCibleRemontee(out periPrestatDest, domaineCourant, resultChargerPerimetrePrestataire.Value.Id, domaineRestaurationFeuille.Value, DomaineRules.ObtenirDomaineCommun(), perimetreDiffusion, this.DicoDroitsPerimetreBase);
                                        resultMetier.Merge(resultDomaine);
                                        if (resultDomaine.IsSuccess)
                                        {
                                            domaineRestaurationFeuille = resultDomaine.Value;
                                            if (domaineRestaurationFeuille != -1 && !GuidHelper.IsNullOrEmpty(periPrestatDest))
                                            {
                                                resultChargerPerimetre = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).ChargerPerimetreParId(periPrestatDest);
                                                resultMetier.Merge(resultChargerPerimetre);
                                                if (resultChargerPerimetre.IsSuccess)
                                                {
                                                    periPrestataireACopier = resultChargerPerimetre.Value;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A -1 from RechercheDomaineParametrage removes the sheet
                                        // without listing it among the sheets not restored.
                                        estRestaurationPossible = false;
                                    }
                                }
                                else
                                {
                                    domaineRestaurationFeuille = -1;
                                }
                            }
                            else
                            {
                                domaineRestaurationFeuille = -1;
                            }
                        }

                        ////// Mise à jour des informations de toutes les versions de la feuille dont on a l'information du domaine destinataire
                        if (resultMetier.IsSuccess && domaineRestaurationFeuille > 0)
                        {
                            // A kept sheet is rewritten with the chosen scope id and target domain
                            // only when a scope was found; otherwise it is sent unchanged.
                            if (periPrestataireACopier != null)
                            {
                                DiffusionParametrageUIRules.MettreAJourParametreRestaurationFeuilTravail(feuille, periPrestataireACopier.Id, domaineRestaurationFeuille.Value);
                            }
                        }
                        else
                        {
                            if (estRestaurationPossible)
                            {
                                listeFeuilleSupprimeeARapporter.Add(feuille);
                            }

                            // Removal is collected here and applied after the loop, because the
                            // list is being enumerated.
                            listeFeuillesTMP.Add(feuille);
                        }
                    }
                }

                // On supprime les feuilles de travail dont on n'a pas le périmètre dans la liste reçue
                listeFeuilles.RemoveRange(listeFeuillesTMP);
            }

            return resultMetier;
        }

        /// <summary>
        /// Traiter les perimetres et droits periemtres qui son a restauree
        /// </summary>
        /// <param name="listeProgTrv">liste des feuilles de travail.</param>
        /// <param name="listeProgTrvSupprimeARapporter">la liste des feuilles supprimee.</param>
        /// <param name="estDomCourantDansListeDATrouve">Verifier si le domaine courant est trouve dans la liste des DA.</param>
        /// <returns>resultat metier</returns>
        private BusinessResult TraiterProgTrvAvantRestauration(List<ProgTravailDomaine> listeProgTrv, List<ProgTravailDomaine> listeProgTrvSupprimeARapporter, bool estDomCourantDansListeDATrouve)
        {
            // Follows the same steps as TraiterFeuillesAvantRestauration, applied to programmes.
            // The referential filter uses ProgTravailDomaineId. A programme is kept whenever its
            // target is not -1 and no error occurred, and the update rule also receives the
            // removal list and the common domain.
            BusinessResult resultMetier = new BusinessResult();
            BusinessResult<Lanlavik.CFGIP.Common.Perimetre> resultChargerPerimetrePrestataire = null;
            BusinessResult<Lanlavik.CFGIP.Common.Perimetre> resultChargerPerimetre = null;
            List<ProgTravailDomaine> listeProgTrvTMP = new List<ProgTravailDomaine>();

            // On recherche si le domaine du client existe dans le référentiel
            int domaineIdPresta = ClientContext.Current.DomainId;

            // On recherche le périmètre du prestataire et on le liste pour chercher son identifiant dans les programmes de travail afin d'alimenter la table des feuilles de travail
            resultChargerPerimetrePrestataire = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(domaineIdPresta);
            resultMetier.Merge(resultChargerPerimetrePrestataire);

            if (resultMetier.IsSuccess)
            {
                if (DomaineRules.EstDomaineReferentiel(domaineIdPresta))
                {
                    // On filtre la liste des programmes de travail pour ne conserver que celles du domaine référentiel
                    listeProgTrv.RemoveWhere(lp => !DomaineRules.EstDomaineReferentiel(lp.ProgTravailDomaineId));
                }
                else
                {
                    resultMetier.Merge(this.PreparerListePerimetreEtDroitPerimetreBase());

                    int? domaineRestaurationProgTrv;
                    int? domaineDestinataireId = this.CurrentItem.DomaineDestinataireId;
                    int periOwner;
                    bool estRestaurationPossible;
                    foreach (ProgTravailDomaine progTrv in listeProgTrv)
                    {
                        Lanlavik.CFGIP.Common.Perimetre periPrestataireACopier = null;
                        // The client domain is read for each programme and is also passed to the
                        // update rule below.
                        int domaineCourant = ClientContext.Current.DomainId;
                        domaineRestaurationProgTrv = 0;
                        estRestaurationPossible = true;
                        if (resultMetier.IsSuccess)
                        {
                            DiffusionPerimetre perimetreDiffusion = this.CurrentEntity.ListePerimetre.Find(p => p.Id.Equals(progTrv.Infos.PerimetreId));
                            // Like the sheets, a programme whose scope is missing from the file
                            // is dropped from the list to restore.
                            if (perimetreDiffusion == null)
                            {
                                // A programme whose scope is missing is reported and removed at
                                // once, and continue skips the target computation.
                                listeProgTrvSupprimeARapporter.Add(progTrv);
                                listeProgTrvTMP.Add(progTrv);
                                continue;
                            }

                            periOwner = perimetreDiffusion.DomaineId;
                            domaineRestaurationProgTrv = periOwner;
                            bool estPerimetreDiff = perimetreDiffusion.TypePerimetre == Lanlavik.CFGIP.Common.TypePerimetre.Domaine;

                            // determiner domaine destinataire du fichier de sauvegarde.
                            Guid perimetreParametrageId = progTrv.Infos.PerimetreId;
                            Guid perimetrePrestataireId = resultChargerPerimetrePrestataire.Value.Id;
                            int domaineIdOwner = periOwner;
                            int domaineIdPrestataire = domaineCourant;
                            bool estPerimetreDiffusion = estPerimetreDiff;
                            bool estDomaineDestinataireEgalCourant = domaineDestinataireId.HasValue && domaineDestinataireId.Value == domaineCourant;
                            // When the rules refuse, the programme gets -1 and is removed and
                            // reported; a -1 from RechercheDomaineParametrage below removes it
                            // without reporting.
                            if (DiffusionParametrageRules.EstParametreAutoriseAEtreRemonte(perimetreParametrageId, perimetrePrestataireId, domaineIdOwner, domaineIdPrestataire, estPerimetreDiffusion, estDomaineDestinataireEgalCourant, estDomCourantDansListeDATrouve))
                            {
                                if (domaineDestinataireId.HasValue && domaineDestinataireId.Value == domaineCourant)
                                {
                                    // verifier si il y parametrage utilisateur
                                    periPrestataireACopier = resultChargerPerimetrePrestataire.Value;
                                    domaineRestaurationProgTrv = DiffusionParametrageRules.RechercheDomaineParametrage(estPerimetreDiff, domaineCourant, domaineDestinataireId.Value, periOwner);
                                    periPrestataireACopier = DiffusionParametrageRules.RecherchePerimetreParametrage(resultChargerPerimetrePrestataire.Value, domaineCourant, domaineDestinataireId, estPerimetreDiff);
                                }

                                if (domaineRestaurationProgTrv != -1)
                                {
                                    Guid periPrestatDest;
                                    // As for sheets, a non-empty destination scope id returned by
                                    // the rule leads to that scope being loaded and used for the
                                    // copy.
                                    var resultDomaine = DiffusionParametrageRules.RechercheDomaineCibleRemontee(out periPrestatDest, domaineCourant, resultChargerPerimetrePrestataire.Value.Id, domaineRestaurationProgTrv.Value, DomaineRules.ObtenirDomaineCommun(), perimetreDiffusion, this.DicoDroitsPerimetreBase);
                                    resultMetier.Merge(resultDomaine);
                                    if (resultDomaine.IsSuccess)
                                    {
                                        domaineRestaurationProgTrv = resultDomaine.Value;
                                        if (domaineRestaurationProgTrv != -1 && !GuidHelper.IsNullOrEmpty(periPrestatDest))
                                        {
                                            resultChargerPerimetre = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).ChargerPerimetreParId(periPrestatDest);
                                            resultMetier.Merge(resultChargerPerimetre);
                                            if (resultChargerPerimetre.IsSuccess)
                                            {
                                                periPrestataireACopier = resultChargerPerimetre.Value;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    estRestaurationPossible = false;
                                }
                            }
                            else
                            {
                                domaineRestaurationProgTrv = -1;
                            }
                        }

                        ////// Mise à jour des informations de toutes les versions de la feuille dont on a l'information du domaine destinataire
                        if (resultMetier.IsSuccess && domaineRestaurationProgTrv != -1)
                        {
                            // Unlike sheets, the target is only required to differ from -1. Kept
                            // programmes are rewritten only when a scope to copy was found, and
                            // the result of the update rule is merged.
                            if (periPrestataireACopier != null)
                            {
                                // listeProgTrvTMP is passed in, so the update rule works with the
                                // same removal list that is applied after the loop.
                                resultMetier.Merge(DiffusionParametrageUIRules.MettreAJourParametreRestaurationProgTravail(progTrv, domaineRestaurationProgTrv.Value, periPrestataireACopier.Id, listeProgTrvTMP, DomaineRules.ObtenirDomaineCommun(), domaineCourant));
                            }
                        }
                        else
                        {
                            if (estRestaurationPossible)
                            {
                                listeProgTrvSupprimeARapporter.Add(progTrv);
                            }

                            // After an earlier error the target stays 0, the check above fails,
                            // and the programme is removed and reported.
                            listeProgTrvTMP.Add(progTrv);
                        }
                    }
                }

                // On supprime les programmes de travail dont on n'a pas le périmètre dans la liste reçue
                listeProgTrv.RemoveRange(listeProgTrvTMP);
            }

            return resultMetier;
        }

        /// <summary>
        /// Obtient le dictionnaire des droits à l'état initial/de base
        /// </summary>
        private Dictionary<Guid, DroitPerimetre> DicoDroitsPerimetreBase
        {
            get
            {
                // The getter never returns null: it creates the dictionary when the field is null
                // or empty.
                if (this._dicoDroitsPerimetreBase.IsNullOrEmpty())
                {
                    this._dicoDroitsPerimetreBase = new Dictionary<Guid, DroitPerimetre>();
                }

                return this._dicoDroitsPerimetreBase;
            }
        }

        /// <summary>
        /// Prépare le dictionnaire des droits à l'état initial/de base
        /// </summary>
        /// <returns>Retourne si tout est OK </returns>
        private BusinessResult PreparerListePerimetreEtDroitPerimetreBase()
        {
            // Loads all scopes and, for each one, its rights. Rights are keyed by
            // ParametragePerimetreId, and the first right seen for a key wins. The load runs only
            // while the dictionary is empty, so it happens once until TraiterPerimetresEtDroits
            // clears it. An error on one scope is merged, and the loop goes on with the others.
            BusinessResult resultMetier = new BusinessResult();
            if (this.DicoDroitsPerimetreBase.IsEmpty())
            {
                var resultChargerListPeri = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).ChargerListePerimetre();
                resultMetier.Merge(resultChargerListPeri);

                if (resultMetier.IsSuccess)
                {
                    foreach (Lanlavik.CFGIP.Common.Perimetre periCourant in resultChargerListPeri.Value)
                    {
                        var resultLireDroits = ServiceProviderHelper<IPerimetreService>.Instance.LireListeDroitPerimetre(periCourant.Id);
                        resultMetier.Merge(resultLireDroits);

                        if (resultLireDroits.IsSuccess)
                        {
                            foreach (var droitPerimetre in resultLireDroits.Value)
                            {
                                // Duplicate keys are skipped because Dictionary.Add throws on an
                                // existing key.
                                if (!this.DicoDroitsPerimetreBase.ContainsKey(droitPerimetre.ParametragePerimetreId))
                                {
                                    this.DicoDroitsPerimetreBase.Add(droitPerimetre.ParametragePerimetreId, droitPerimetre);
                                }
                            }
                        }
                    }
                }
            }

            return resultMetier;
        }

        /// <summary>
        /// fonction de traitement du périmetre de diffusion.
        /// </summary>
        /// <param name="perimetreDiffusion">périmetre a diffuser.</param>
        /// <returns>le résultat métier.</returns>
        public BusinessResult TraiterPerimetresEtDroits(DiffusionPerimetre perimetreDiffusion)
        {
            // With a non-empty scope id, makes sure the scope exists and that the provider scope
            // holds a right on it. An existing scope gets a right only when none is found. A
            // missing scope is first created as a Domaine-type scope for the file's domain, and a
            // right is then added. An empty id does nothing and returns success.
            BusinessResult resultMetier = new BusinessResult();
            if (!GuidHelper.IsNullOrEmpty(perimetreDiffusion.Id))
            {
                var resultChargerDialogue = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).ChargerPerimetreParId(perimetreDiffusion.Id);
                resultMetier.Merge(resultChargerDialogue);

                if (resultMetier.IsSuccess)
                {
                    if (resultChargerDialogue.Value != null)
                    {
                        var resultChargerPrestataire = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
                        resultMetier.Merge(resultChargerPrestataire);
                        var resultdroitPerimetre = ServiceProviderHelper<IPerimetreService>.Instance.LireDroitPerimetre(resultChargerPrestataire.Value.Id, perimetreDiffusion.Id);
                        resultMetier.Merge(resultdroitPerimetre);
                        // A right is added only when the read succeeded and found none, so running
                        // this twice does not add a second right.
                        if (resultdroitPerimetre.IsSuccess && resultdroitPerimetre.Value == null)
                        {
                            DroitPerimetre droitPerimetre = new DroitPerimetre()
                            {
                                ParametragePerimetreId = perimetreDiffusion.Id,
                                PrestatairePerimetreId = resultChargerPrestataire.Value.Id,
                                PossedeDroitClientEquipe = true,
                                VersionMaxi = "999999"
                            };

                            resultMetier.Merge(ServiceProviderHelper<IPerimetreService>.Instance.AjouterDroitPerimetre(droitPerimetre));
                        }
                    }
                    else
                    {
                        // The new scope reuses the file's scope id and domain, and its label is
                        // built from a resource with the domain id as argument.
                        Lanlavik.CFGIP.Common.Perimetre perimetreNew = new Lanlavik.CFGIP.Common.Perimetre()
                        {
                            DomaineId = perimetreDiffusion.DomaineId,
                            DossierId = null,
                            Id = perimetreDiffusion.Id,
                            Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Perimetre.LibellePerimetreDomaine", perimetreDiffusion.DomaineId),
                            Suffixe = "DOM",
                            TypePerimetreId = TypePerimetre.Domaine
                        };

                        var resultAjouterPerimetre = ServiceProviderHelper<IPerimetreService>.Instance.AjouterPerimetre(perimetreNew);

                        resultMetier.Merge(resultAjouterPerimetre);
                        if (resultAjouterPerimetre.IsSuccess)
                        {
                            var resultChargerPrestataire = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
                            resultMetier.Merge(resultChargerPrestataire);

                            if (resultMetier.IsSuccess)
                            {
                                // The right gets the same values as in the branch where the scope
                                // already existed.
                                DroitPerimetre droitPerimetre = new DroitPerimetre()
                                {
                                    ParametragePerimetreId = perimetreDiffusion.Id,
                                    PrestatairePerimetreId = resultChargerPrestataire.Value.Id,
                                    PossedeDroitClientEquipe = true,
                                    VersionMaxi = "999999"
                                };

                                resultMetier.Merge(ServiceProviderHelper<IPerimetreService>.Instance.AjouterDroitPerimetre(droitPerimetre));
                            }
                        }
                    }

                    // After any successful scope load, the rights cache and the provider cache are
                    // cleared. The next PreparerListePerimetreEtDroitPerimetreBase call then
                    // reloads and sees the added scope and right.
                    this.DicoDroitsPerimetreBase.Clear();
                    this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).InvaliderCache();
                }
            }

            return resultMetier;
        }

        #endregion RestaurerParamCommand

        /// <summary>
        /// Méthode permettant d'ouvrir un fichier de paramétrage.
        /// </summary>
        private void OuvrirFichier()
        {
            // A file is loaded only when the dialog returns true. Load errors are shown through
            // CheckBusinessResult, and the previous CurrentItem is kept when loading fails.
            string nomFichier;
            if (Lanlavik.Compta.Common.ApplicationParametree.Commun.OpenFileDialogBox.Show(
                    ApplicationResources.Instance.GetString("//ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.SelectionFichier"),
                    null,
                    ApplicationResources.Instance.GetString("//ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.FiltreSelectionFichier"),
                    out nomFichier))
            {
                this.CheckBusinessResult(this.InitialiserEntiteUI(nomFichier));
            }

            // NomFichier is stored whatever the dialog outcome, and later appears in the manual
            // restore report.
            this.NomFichier = nomFichier;
        }

        /// <summary>
        /// Methode permettant d'initialiser l'entite UI avec le nom de fichier
        /// </summary>
        /// <param name="nomFichier">le nom du fichier</param>
        /// <returns>le résultat métier</returns>
        private BusinessResult<DiffusionParametrage> InitialiserEntiteUI(string nomFichier)
        {
            // The extension is checked case-insensitively, so a name ending in the extension in
            // upper case is accepted. On a wrong extension or a failed load, CurrentItem and both
            // lists keep their previous values.
            BusinessResult<DiffusionParametrage> resultEntite = new BusinessResult<DiffusionParametrage>();
            if (!nomFichier.EndsWith(DiffusionParametrageUIRules.ExtensionFichierDiffusion, StringComparison.OrdinalIgnoreCase))
            {
                resultEntite.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.ErreurExtensionFichierSauvegarde");
            }
            else
            {
                // The result of ChargerParamAPartirFichier replaces the empty one created above,
                // so its errors become the errors returned.
                resultEntite = DiffusionParametrageUIRules.ChargerParamAPartirFichier(nomFichier);
                if (resultEntite.IsSuccess && resultEntite.Value != null)
                {
                    DiffusionParametrageUI diffusionparametrageUI = DiffusionParametrageUIRules.InitialiserDiffusionParametrageUI(resultEntite.Value);

                    // CurrentItem drives the selection lists, while listeFeuilTrv and listeProgTrv
                    // keep the full loaded objects that the restore methods look up by code and
                    // scope.
                    this.SetValueWithoutEdit(CurrentItemProperty, diffusionparametrageUI);

                    this.listeFeuilTrv = resultEntite.Value.listeFeuilTrv;
                    this.listeProgTrv = resultEntite.Value.listeProgTrv;
                }
            }

            return resultEntite;
        }

        /// <summary>
        /// Gets or sets la liste des progTravailDomaine.
        /// </summary>
        /// <value>La liste des programmes de travail du fichier de paramétrage.</value>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Justification = "Justification au niveau attribut")]
        public List<ProgTravailDomaine> listeProgTrv { get; set; }

        /// <summary>
        /// Gets or sets la liste des FeuilTrv.
        /// </summary>
        /// <value>La liste des feuilles de travail du fichier de paramétrage.</value>
        public List<FeuilleTravail> listeFeuilTrv { get; set; }

        /// <summary>
        /// Méthode permetant de renvoyer le libellé du périmetre
        /// </summary>
        /// <param name="perimetreId">identifiant du périmetre</param>
        /// <returns>retourne le libellé</returns>
        public string DonnerLibellePerimetre(Guid perimetreId)
        {
            // The label is read from the scope provider. Errors are shown through
            // CheckBusinessResult, and an empty string is returned on failure or when no label is
            // found.
            var resultNomPerimetre = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(perimetreId);
            this.CheckBusinessResult(resultNomPerimetre);
            if (resultNomPerimetre.IsSuccess && resultNomPerimetre.Value != null)
            {
                return resultNomPerimetre.Value;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Verifier l'unicité des IdFonctionnel des  FeuilleTravail renvoyé par la diffusion avec celui de la base de donnée
        /// </summary>
        /// <param name="listelotFeuilTrv">La liste des FeuilleTravail.</param>
        /// <param name="domaineDestinataireId">Le Domaine destinataire de la diffusion de parametrage.</param>
        /// <returns>Le résultat métier.</returns>
        private static BusinessResult<FeuilleTravail> VerifierUniciteIdFonctionnelFeuilTrv(List<FeuilleTravail> listelotFeuilTrv, int domaineDestinataireId)
        {
            // Loads the functional identifiers stored in the database. Each sheet of the file is
            // flagged when a stored sheet shares its IdFonctionnel but belongs to another scope
            // and another domain, and its domain is not the destination when a destination is
            // given. Each flagged sheet adds one error.
            BusinessResult<FeuilleTravail> resultMetier = new BusinessResult<FeuilleTravail>();

            // La liste des FeuilleTravail de base de donnée
            var resultChargerIdFonctionnelFeuilTrv = ServiceProviderHelper<IParamFeuilTrvService>.Instance.RecupererListeIdFonctionnel();
            resultMetier.Merge(resultChargerIdFonctionnelFeuilTrv);

            // Chaque feuille de travail de la liste des renvoyé par la diffusion
            foreach (FeuilleTravail feuilleTrv in listelotFeuilTrv)
            {
                // For example, a file sheet with scope P1 and domain 3 and a stored sheet with the
                // same identifier, scope P2 and domain 4 conflict when the destination is 0, but
                // not when the destination is 4. Find stops at the first match, so each file sheet
                // yields at most one error.
                FeuilleTravail base_feuilleTrv = resultChargerIdFonctionnelFeuilTrv.Value.Find(item =>
                Lanlavik.GuidHelper.IsEqual(item.IdFonctionnel, feuilleTrv.IdFonctionnel) && !Lanlavik.GuidHelper.IsEqual(item.PerimetreId, feuilleTrv.PerimetreId) &&
                (domaineDestinataireId == 0 || item.DomaineId != domaineDestinataireId) && item.DomaineId != feuilleTrv.DomaineId);
                if (base_feuilleTrv != null)
                {
                    // The error names both sheets by code, label and domain, so the user can see
                    // which stored sheet conflicts with which sheet in the file.
                    resultMetier.AddError(BusinessErrorKindsCompta.Common.UniciteIDfonctionnel, "ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrage.IdFonctionnelDoublon", feuilleTrv.Code, feuilleTrv.Libelle, feuilleTrv.DomaineId, base_feuilleTrv.Code, base_feuilleTrv.Libelle, base_feuilleTrv.DomaineId);
                }
            }

            return resultMetier;
        }
    }
}
