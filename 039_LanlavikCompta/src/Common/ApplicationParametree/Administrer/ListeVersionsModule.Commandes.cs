/*
 * Defines the command handlers of the version list module, which move a parametrage version
 * through its statuses and edit what it contains. Abandon and archive work on the selected
 * version: they change its fields, save through the module's manager and cancel the edits if that
 * save fails. Abandon also saves any pending edits before it starts. Add and remove move elements
 * between the versionable list and the current version's composition, after GestionConflit has
 * split them into conflict groups. The CanExecute handlers read the same shared state
 * (CurrentItems and its selection, each list's loading flags, OngletSelectionne and the
 * active-version icon). Their DependOn attributes name the paths that cause them to be evaluated
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region MODULE

    /// <summary>
    /// Module des listes de versions
    /// </summary>
    public partial class ListeVersionsModule : UIListModule<UILivraisonVersion, UILivraisonVersionView>, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule
    {
        #region COMMANDS

        #region AbandonnerVersionCommand

        /// <summary>
        /// Handler déclenché lors du déclenchement de la commande AbandonnerVersionCommand
        /// </summary>
        private static void AbandonnerVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            //Enregistrement des modifications en cours
            if (!e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                // Abandon works only on saved state, so a failed save of the pending edits stops
                // the command before anything is checked or changed.
                return;
            }

            // First() throws when nothing is selected, so this handler needs at least one selected
            // version; only the first one is abandoned.
            UILivraisonVersionView definitionVersionView = e.EntityView.CurrentItems.SelectedItems.First();

            //Vérification des éléments de composition de la version
            if (!e.EntityView.CheckBusinessResult(e.EntityView.VerifierEnteteEnComposition(EnumStatutVersion.EnComposition, definitionVersionView.DefinitionVersion)))
            {
                // A failed check is shown by CheckBusinessResult and ends the command with the
                // version untouched.
                return;
            }

            // Looks up the latest produced version of the same parametrage header, so that only
            // that version can be abandoned.
            UILivraisonVersionView derniereVersionProduiteView = e.EntityView.ObtenirDerniereVersionProduite(
                definitionVersionView.DefinitionVersion.EnteteVersionParametrageId,
                true,
                Guid.Empty);

            //Si c'est pas la dernière version, message et on sort
            if (!ReferenceEquals(derniereVersionProduiteView, definitionVersionView))
            {
                // An older version cannot be abandoned. The header is read only to put its label
                // in the message, next to both version numbers.
                BusinessResult<EnteteVersionParametrage> resultat = e.EntityView.InstanceFor<EnteteVersionParametrageDataProvider>(EnteteVersionParametrageDataProvider.DataProviderDescription)
                    .ObtenirEnteteVersionParametrage(definitionVersionView.DefinitionVersion.EnteteVersionParametrageId);

                // If reading the header fails, CheckBusinessResult shows the error and no message
                // is given. The handler then ends without changes, the same as after the return
                // below.
                if (e.EntityView.CheckBusinessResult(resultat))
                {
                    // The label is passed with ?. so a null Value gives a null label rather than
                    // an exception.
                    DialogBox.ShowInformation("ApplicationParametree.Administrer.MessageVersion.AbandonImpossibleSurAncienneVersion", resultat.Value?.Libelle, definitionVersionView.Numero, derniereVersionProduiteView.Numero);
                    return;
                }
            }
            else
            {
                // A version counts as active when its icon string equals _imageVersionActive; the
                // archive CanExecute uses the same comparison.
                if (String.Equals(definitionVersionView.DefinitionVersion.IconeEstVersionActive, _imageVersionActive))
                {
                    // Only Cancel stops here; any other answer goes on to deactivation.
                    if (DialogBox.Confirm("ApplicationParametree.Administrer.MessageVersion.AbandonnerVersionActive") == MessageBoxResult.Cancel)
                    {
                        return;
                    }

                    // Cas d'une suppression de la dernière version active
                    if (!e.EntityView.CheckBusinessResult(ServiceProviderHelper<IVersionParametrageService>.Instance.ActiverDesactiverListeVersion(
                                                            new List<VersionParametrage>(),
                                                            new List<VersionParametrage>() { definitionVersionView.DefinitionVersion.UpdatingEntity },
                                                            UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                                                            false,
                                                            UIContextBase<ApplicationParametreeUIContext>.DefaultContext.EstPosteReseauLanlavik)))
                    {
                        // A failed deactivation stops the abandon before any field of the version
                        // is changed.
                        return;
                    }

                    // Refreshes the module's active-version state after the server-side
                    // deactivation.
                    e.EntityView.AppliquerVersionActive();
                }

                // Called before any field below is changed, as the archive handler also does
                // before it sets a status.
                definitionVersionView.DefinitionVersion.CheckEditState();

                // A version back in composition has no delivery dates, so both dates are cleared.
                definitionVersionView.DefinitionVersion.DateLivraisonClient = null;
                definitionVersionView.DefinitionVersion.DateLivraisonTest = null;

                // The rule returns a new VersionParametrage computed from the three current
                // numbers.
                VersionParametrage versionModif = VersionParametrageRules.HandleRevisionNumberIncrement(
                    definitionVersionView.DefinitionVersion.NumeroMajeur,
                    definitionVersionView.DefinitionVersion.NumeroIntermediaire,
                    definitionVersionView.DefinitionVersion.NumeroRevision);

                // All three numbers are copied back, not just the revision, so whatever the rule
                // returns for major and intermediate is kept as well.
                definitionVersionView.DefinitionVersion.NumeroMajeur = versionModif.NumeroMajeur;
                definitionVersionView.DefinitionVersion.NumeroIntermediaire = versionModif.NumeroIntermediaire;
                definitionVersionView.DefinitionVersion.NumeroRevision = versionModif.NumeroRevision;

                definitionVersionView.DefinitionVersion.Statut = EnumStatutVersion.EnComposition;

                // Status, dates and numbers are saved together. If the save fails, the cancel
                // rolls back these in-memory edits so the grid does not show an unsaved abandon.
                if (!e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                {
                    e.EntityView.Manager.CancelExecutedDefault(e.EntityView);
                }
                else
                {
                    // Only after a successful save is the displayed Numero rebuilt from the new
                    // three-part number. It is written with SetValueWithoutEdit rather than
                    // through a property setter.
                    definitionVersionView.SetValueWithoutEdit(UILivraisonVersionView.NumeroProperty,
                        VersionParametrageRules.ObtenirVersionFormatee(definitionVersionView.DefinitionVersion.NumeroMajeur,
                            definitionVersionView.DefinitionVersion.NumeroIntermediaire,
                            definitionVersionView.DefinitionVersion.NumeroRevision, false));
                }
            }


        }

        #endregion AbandonnerVersionCommand
        #region AfficherContenuPackageCommand

        /// <summary>
        /// Description de la propriété AfficherContenuPackageCommand.
        /// </summary>
        public ViewCommand AfficherContenuPackageCommand
        {
            // The command object is read from the module's property store under its registered
            // key; the other command properties below work the same way.
            get { return GetValue<ViewCommand>(AfficherContenuPackageCommandProperty); }
        }

        /// <summary>
        /// Handler d'exécution associé à la commande AfficherContenuPackageCommand.
        /// </summary>
        private static void AfficherContenuPackageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            string nomFichier;
            // Show returns true only when the user picks a file, and only then does the viewer
            // open on that file name.
            if (OpenFileDialogBox.Show(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.MessageVersion.SelectionFichier"), null, ObtenirFiltreFichierParametrage(), out nomFichier))
            {
                UIFormProxy<VisualiserFichierParametrageFormProxy>.Instance.ShowDialog(new ParamVisualiserFichier() { NomFichier = nomFichier });
            }
        }

        /// <summary>
        /// Retourne le filtre pour la lecture des fichiers paramétrage
        /// </summary>
        public static string ObtenirFiltreFichierParametrage()
        {
            // The filter is built in the "description|patterns" form of the file dialog. fileParts
            // collects the patterns and filter the descriptions, then the patterns are put in
            // front. The .pef type is offered only when the active perimeter is of type Lanlavik;
            // .vec is always offered.
            var fileParts = ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.MessageVersion.TypeFichier");
            // Both strings start from the same TypeFichier resource. Worked trace with
            // descriptions D, P and V for the TypeFichier, PEF and VEC resources: on a
            // non-standard perimeter the result is D + ";*.vec|" + D + V.
            string filter = ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.MessageVersion.TypeFichier");

            // The extra file type depends on EnumPerimetre.CodeStandardEditeur; each other
            // perimeter type gets only the base and .vec entries.
            if (UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeStandardEditeur)
            {
                filter += ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.MessageVersion.TypeFichierPEF");
                fileParts += ";*.pef";
            }

            filter += ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.MessageVersion.TypeFichierVEC");
            fileParts += ";*.vec|";

            filter = fileParts + filter;
            return filter;
        }
        #endregion

        #region AfficherModificationEnCoursCommand

        /// <summary>
        /// Description de la propriété AfficherModificationEnCoursCommand.
        /// </summary>
        public ViewCommand AfficherModificationEnCoursCommand
        {
            get { return GetValue<ViewCommand>(AfficherModificationEnCoursCommandProperty); }
        }

        /// <summary>
        /// Handler d'exécution associé à la commande AfficherModificationEnCoursCommand.
        /// </summary>
        private static void AfficherModificationEnCoursCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            //Enregistrement des changements en cours
            if (e.EntityView.SaveWithCheckedState())
            {
                // The OnValidate lambda captures this local. The handler reads it right after
                // ShowDialog returns, so only a validation made in the form triggers the reload
                // below.
                bool validate = false;
                UIFormProxy<VisualiserFichierParametrageFormProxy>.Instance.ShowDialog(new ParamVisualiserFichier() { ObtenirModificationEnCours = true, OnValidate = () => validate = true });

                // Closing the form without validating leaves the module's data as it is.
                if (validate)
                {
                    // On efface le cache des informations présentes côté serveur pour éviter d'écraser l'élément modifié en cours en action dans le module
                    // Notamment avec l'appel à ObtenirVersionActive lors de l'initialisation des données
                    ClearAllCache(e.EntityView);
                    // Reloads the module after the cache is cleared, so the data read back comes
                    // from the server.
                    e.EntityView.Initialiser(true);
                }
            }
        }
        #endregion

        #region AfficherElementProcessusNecessaireCommand

        /// <summary>
        /// Description de la propriété AfficherElementProcessusNecessaireCommand.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeProcessusConcerne.Count")]
        public ViewCommand AfficherElementProcessusNecessaireCommand
        {
            // Each DependOn path makes the command's CanExecute run again when that value changes,
            // here the current position and the size of the current version's process list.
            get { return GetValue<ViewCommand>(AfficherElementProcessusNecessaireCommandProperty); }
        }

        /// <summary>
        /// Handler du CanExecute de la commande AfficherElementProcessusNecessaireCommand.
        /// </summary>
        private static void AfficherElementProcessusNecessaireCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e)
        {
            // Enabled only when the current version has a process list holding at least one Maj
            // entry. A missing current item, a null list or an empty list all give false.
            e.CanExecute = e.EntityView.CurrentItems?.CurrentItem?.ListeProcessusConcerne != null &&
                            (e.EntityView.CurrentItems.CurrentItem?.ListeProcessusConcerne?.Any(p => p.TypeProcessusConcerne == EnumTypeProcessusConcerne.Maj) ?? false);
        }

        /// <summary>
        /// Handler d'exécution associé à la commande AfficherElementProcessusNecessaireCommand.
        /// </summary>
        private static void AfficherElementProcessusNecessaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            // Opens the file viewer in the mode that lists the elements needed by dependent
            // processes, keyed by the current version's Id.
            UIFormProxy<VisualiserFichierParametrageFormProxy>.Instance.ShowDialog(new ParamVisualiserFichier() { VersionIdPourElementDansProcessusDependant = e.EntityView.CurrentItems.CurrentItem.DefinitionVersion.Id });
        }

        #endregion

        #region AjouterElementCommand

        /// <summary>
        /// Description de la propriété AjouterElementCommand.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeContenuVersionVersionnable[AnyItems].IsSelected")]
        [DependOn("CurrentItems.CurrentItem.ChargementContenuVersionEnCours")]
        [DependOn("CurrentItems.CurrentItem.ChargementContenuVersionnableEnCours")]
        public ViewCommand AjouterElementCommand
        {
            get { return GetValue<ViewCommand>(AjouterElementCommandProperty); }
        }

        /// <summary>
        /// Handler du CanExecute de la commande AjouterElementCommand.
        /// </summary>
        private static void AjouterElementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e)
        {
            // Elements can be added only when a version is current, neither of its two lists is
            // still loading and at least one versionable element is selected.
            e.CanExecute = e.EntityView.CurrentItems?.CurrentItem != null
                           && !e.EntityView.CurrentItems.CurrentItem.ChargementContenuVersionEnCours
                           && !e.EntityView.CurrentItems.CurrentItem.ChargementContenuVersionnableEnCours
                           && e.EntityView.CurrentItems.CurrentItem.ListeContenuVersionVersionnable != null
                           && e.EntityView.CurrentItems.CurrentItem.ListeContenuVersionVersionnable.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Handler d'exécution associé à la commande AjouterElementCommand : les éléments sélectionnés de la liste
        /// des éléments versionnables passent dans la composition de la version, après gestion des conflits avec les
        /// éléments déjà présents (ceux à conserver ou à ne pas déplacer restent dans la liste de gauche).
        /// </summary>
        private static void AjouterElementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            // Works only on the current version; its two lists are the source (versionable
            // elements) and the target (composition).
            UILivraisonVersionView version = e.EntityView.CurrentItems.CurrentItem;
            // The selection is copied into a list because the list it comes from is changed
            // further down.
            List<VersionElementView> listeAEmbarquer = version.ListeContenuVersionVersionnable.SelectedItems.ToList();
            IEnumerable<UIConflitVersionElement> listeAConserver;
            IEnumerable<UIConflitVersionElement> listeARemplacer;
            IEnumerable<UIConflitVersionElement> listeANePasDeplacer;
            // true marks the adding direction. The out lists split conflicting elements into those
            // to keep, those that replace an existing element and those not to move.
            BusinessResult<bool> resultat = e.EntityView.GestionConflit(version, listeAEmbarquer, true, out listeAConserver, out listeARemplacer, out listeANePasDeplacer);
            // A failed result or a false value, for example when the user declines, ends the
            // command with both lists unchanged.
            if (!e.EntityView.CheckBusinessResult(resultat) || !resultat.Value)
            {
                return;
            }

            // Les éléments de la composition écrasés par ceux ajoutés sont retirés de la composition.
            RemoveRange(version.ListeContenuVersion, ObtenirElementContenuDepuisListe(listeARemplacer, version.ListeContenuVersion, conflit => conflit.ElementCible).ToList());

            // Elements in the keep or do-not-move groups are matched back to the selection through
            // their source element and stay on the left. Worked trace: select A, B and C, with B
            // to keep and C replacing C' in the composition. Then C' is removed, B stays and A and
            // C move.
            List<VersionElementView> listeNonDeplacee = ObtenirElementContenuDepuisListe(listeAConserver.Concat(listeANePasDeplacer), listeAEmbarquer, conflit => conflit.ElementSource).ToList();
            List<VersionElementView> listeDeplacee = listeAEmbarquer.Except(listeNonDeplacee).ToList();
            // Each moved element becomes a new VersionElement tied to this version's Id. Missing
            // nullable values become their defaults: 0 for the modification number, false for the
            // deletion flag and DateTime.MinValue for the date.
            version.ListeContenuVersion.AddRangeEntity(listeDeplacee.Select(element => new VersionElement(version.DefinitionVersion.Id, element.TypeElement, element.ElementAVersionnerId,
                                                                                                         element.ElementAVersionnerNumeroModification.GetValueOrDefault(), element.EstSuppression.GetValueOrDefault(),
                                                                                                         element.LoginUtilisateur, element.DateModification.GetValueOrDefault(), element.Libelle)).ToList());
            // Added elements are found again by ElementAVersionnerId. Every composition entry with
            // one of these ids is marked as an addition.
            List<Guid> listeIdAjoute = listeDeplacee.Select(element => element.ElementAVersionnerId).ToList();
            foreach (VersionElementView elementAjoute in version.ListeContenuVersion.Where(element => listeIdAjoute.Contains(element.ElementAVersionnerId)))
            {
                elementAjoute.TypeModification = EnumTypeModification.Ajout;
            }

            // Moved elements leave the versionable list. Elements that were not moved stay there,
            // but deselected, so the selection does not carry over to the next add.
            RemoveRange(version.ListeContenuVersionVersionnable, listeDeplacee);
            UnselectRange(version.ListeContenuVersionVersionnable, listeNonDeplacee);
        }

        #endregion

        #region RetirerElementCommand

        /// <summary>
        /// Description de la propriété RetirerElementCommand.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeContenuVersion[AnyItems].IsSelected")]
        [DependOn("CurrentItems.CurrentItem.ChargementContenuVersionEnCours")]
        [DependOn("CurrentItems.CurrentItem.ChargementContenuVersionnableEnCours")]
        public ViewCommand RetirerElementCommand
        {
            get { return GetValue<ViewCommand>(RetirerElementCommandProperty); }
        }

        /// <summary>
        /// Handler du CanExecute de la commande RetirerElementCommand.
        /// </summary>
        private static void RetirerElementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e)
        {
            // Enabled only when a version is current, neither of its lists is loading and at least
            // one selected composition element has a TypeModification other than Inconnue.
            e.CanExecute = e.EntityView.CurrentItems?.CurrentItem != null
                           && !e.EntityView.CurrentItems.CurrentItem.ChargementContenuVersionEnCours
                           && !e.EntityView.CurrentItems.CurrentItem.ChargementContenuVersionnableEnCours
                           && e.EntityView.CurrentItems.CurrentItem.ListeContenuVersion != null
                           && e.EntityView.CurrentItems.CurrentItem.ListeContenuVersion.SelectedItems.Any(elem => elem.TypeModification != EnumTypeModification.Inconnue);
        }

        /// <summary>
        /// Handler d'exécution associé à la commande RetirerElementCommand : les éléments sélectionnés de la composition
        /// (hors ceux de modification inconnue) en sont retirés et reviennent dans la liste des éléments versionnables, après
        /// gestion des conflits avec les éléments qui y sont déjà.
        /// </summary>
        private static void RetirerElementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            UILivraisonVersionView version = e.EntityView.CurrentItems.CurrentItem;
            // Elements whose modification is Inconnue are dropped from the selection here too, so
            // they can never be removed.
            List<VersionElementView> listeARetirer = version.ListeContenuVersion.SelectedItems.Where(elem => elem.TypeModification != EnumTypeModification.Inconnue).ToList();
            IEnumerable<UIConflitVersionElement> listeAConserver;
            IEnumerable<UIConflitVersionElement> listeARemplacer;
            IEnumerable<UIConflitVersionElement> listeANePasDeplacer;
            // false marks the removal direction for the conflict handling.
            BusinessResult<bool> resultat = e.EntityView.GestionConflit(version, listeARetirer, false, out listeAConserver, out listeARemplacer, out listeANePasDeplacer);
            // A failed or declined conflict check leaves both lists unchanged.
            if (!e.EntityView.CheckBusinessResult(resultat) || !resultat.Value)
            {
                return;
            }

            // Les éléments versionnables écrasés par ceux retirés de la composition quittent la liste de gauche.
            RemoveRange(version.ListeContenuVersionVersionnable, ObtenirElementContenuDepuisListe(listeARemplacer, version.ListeContenuVersionVersionnable, conflit => conflit.ElementCible).ToList());

            // Do-not-move elements stay in the composition. Keep elements still leave the
            // composition but are not put back on the left, because the left list keeps its own
            // element.
            List<VersionElementView> listeNonDeplacee = ObtenirElementContenuDepuisListe(listeANePasDeplacer, listeARetirer, conflit => conflit.ElementSource).ToList();
            List<VersionElementView> listeConservee = ObtenirElementContenuDepuisListe(listeAConserver, listeARetirer, conflit => conflit.ElementSource).ToList();
            List<VersionElementView> listeDeplacee = listeARetirer.Except(listeNonDeplacee).ToList();
            // Only moved elements that are not in the keep group go back on the left, using each
            // view's existing Entity. Worked trace: remove X, Y and Z, with Y not to move and Z to
            // keep. Then X and Z leave the composition, X alone is added on the left and Y stays
            // but is deselected.
            version.ListeContenuVersionVersionnable.AddRangeEntity(listeDeplacee.Except(listeConservee).Select(element => element.Entity).ToList());
            RemoveRange(version.ListeContenuVersion, listeDeplacee);
            UnselectRange(version.ListeContenuVersion, listeNonDeplacee);
        }

        #endregion

        #region ArchiverVersionCommand

        /// <summary>
        /// Description de la propriété ArchiverVersionCommand.
        /// </summary>
        [DependOn("CurrentItems.Count")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.DefinitionVersion.IconeEstVersionActive")]
        [DependOn("CurrentItems.CurrentItem.DefinitionVersion.Statut")]
        [DependOn("OngletSelectionne")]
        public ViewCommand ArchiverVersionCommand
        {
            get { return GetValue<ViewCommand>(ArchiverVersionCommandProperty); }
        }

        /// <summary>
        /// Handler du CanExecute de la commande ArchiverVersionCommand.
        /// </summary>
        private static void ArchiverVersionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e)
        {
            // Archiving needs exactly one selected version that is in production, not shown as
            // active, on the active perimeter, with the first tab selected. If CurrentItems is
            // null, the ?. gives null, which is not equal to 1.
            e.CanExecute = (e.EntityView.CurrentItems?.SelectedItems.Count == 1
                            && e.EntityView.CurrentItems.CurrentItem != null
                            && e.EntityView.CurrentItems.CurrentItem.DefinitionVersion.Statut == EnumStatutVersion.EnProduction
                            && !String.Equals(e.EntityView.CurrentItems.CurrentItem.DefinitionVersion.IconeEstVersionActive, _imageVersionActive)
                            && GuidHelper.IsEqual(e.EntityView.CurrentItems.CurrentItem.DefinitionVersion.PerimetreId,
                                                    UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif))
                            && e.EntityView.OngletSelectionne == 0;
        }

        /// <summary>
        /// Handler d'exécution associé à la commande ArchiverVersionCommand.
        /// </summary>
        private static void ArchiverVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            // Any answer other than Yes leaves the version as it is.
            if (DialogBox.ShowMessage("ApplicationParametree.Administrer.MessageVersion.QuestionArchivageVersion", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                UILivraisonVersionView selectedView = e.EntityView.CurrentItems.SelectedItems.First();
                // The server is asked whether the version is active in any domain, a check wider
                // than the local icon tested in CanExecute.
                var result = ServiceProviderHelper<IVersionParametrageService>.Instance.VersionEstActiveMultiDomaine(selectedView.DefinitionVersion.Id);

                if (e.EntityView.CheckBusinessResult(result))
                {
                    // A version that is still active somewhere cannot be archived; the user is
                    // told and no field is changed.
                    if (result.Value)
                    {
                        DialogBox.ShowMessage("ApplicationParametree.Administrer.MessageVersion.VersionImpossibleAArchiverCarActive", MessageBoxButton.OK);
                        return;
                    }

                    // The edit check comes before the status change, as in the abandon handler.
                    selectedView.DefinitionVersion.CheckEditState();

                    selectedView.DefinitionVersion.Statut = EnumStatutVersion.Archivee;
                    // If the save fails, the cancel puts the status back, so the grid does not
                    // show an unsaved archive.
                    if (!e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                    {
                        e.EntityView.Manager.CancelExecutedDefault(e.EntityView);
                    }
                }
            }
        }
        #endregion

        #region SelectionElementEtDependanceCommand

        /// <summary>
        /// Description de la propriété SelectionElementEtDependanceCommand.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeContenuVersionVersionnable.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ChargementContenuVersionEnCours")]
        [DependOn("CurrentItems.CurrentItem.ChargementContenuVersionnableEnCours")]
        public ViewCommand SelectionElementEtDependanceCommand
        {
            get { return GetValue<ViewCommand>(SelectionElementEtDependanceCommandProperty); }
        }

        /// <summary>
        /// Handler du CanExecute de la commande SelectionElementEtDependanceCommand.
        /// </summary>
        private static void SelectionElementEtDependanceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e)
        {
            // Needs a current versionable element, since dependencies are followed from that
            // element; loading in either list also disables the command.
            e.CanExecute = e.EntityView.CurrentItems?.CurrentItem != null
                && !e.EntityView.CurrentItems.CurrentItem.ChargementContenuVersionEnCours
                           && !e.EntityView.CurrentItems.CurrentItem.ChargementContenuVersionnableEnCours
                           && e.EntityView.CurrentItems.CurrentItem.ListeContenuVersionVersionnable != null
                           && e.EntityView.CurrentItems.CurrentItem.ListeContenuVersionVersionnable.CurrentItem != null;
        }

        /// <summary>
        /// Handler d'exécution associé à la commande SelectionElementEtDependanceCommand.
        /// </summary>
        private static void SelectionElementEtDependanceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            // The same helper does selection and deselection; true selects the current element
            // together with the elements it depends on.
            e.EntityView.SelectionnerLesElementsDependant(true);
        }
        #endregion

        #region DeselectionnerElementEtDependanceCommand

        /// <summary>
        /// Description de la propriété DeselectionnerElementEtDependanceCommand.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeContenuVersionVersionnable.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ChargementContenuVersionEnCours")]
        [DependOn("CurrentItems.CurrentItem.ChargementContenuVersionnableEnCours")]
        public ViewCommand DeselectionnerElementEtDependanceCommand
        {
            get { return GetValue<ViewCommand>(DeselectionnerElementEtDependanceCommandProperty); }
        }

        /// <summary>
        /// Handler du CanExecute de la commande DeselectionnerElementEtDependanceCommand.
        /// </summary>
        private static void DeselectionnerElementEtDependanceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e)
        {
            // Uses the same conditions as the select command, so both are enabled and disabled
            // together.
            e.CanExecute = e.EntityView.CurrentItems?.CurrentItem != null
                && !e.EntityView.CurrentItems.CurrentItem.ChargementContenuVersionEnCours
                           && !e.EntityView.CurrentItems.CurrentItem.ChargementContenuVersionnableEnCours
                           && e.EntityView.CurrentItems.CurrentItem.ListeContenuVersionVersionnable != null
                           && e.EntityView.CurrentItems.CurrentItem.ListeContenuVersionVersionnable.CurrentItem != null;
        }

        /// <summary>
        /// Handler d'exécution associé à la commande DeselectionnerElementEtDependanceCommand.
        /// </summary>
        private static void DeselectionnerElementEtDependanceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            // false makes the shared helper deselect the current element and its dependencies
            // instead of selecting them.
            e.EntityView.SelectionnerLesElementsDependant(false);
        }
        #endregion

        #region VerifierVersionCommand

        /// <summary>
        /// Description de la propriété VerifierVersionCommand
        /// </summary>
        [DependOn("CurrentItems[AnyItems].IsSelected")]
        [DependOn("CurrentItems[AnyItems].DefinitionVersion.Statut")]
        [DependOn("OngletSelectionne")]
        public ViewCommand VerifierVersionCommand
        {
            get { return GetValue<ViewCommand>(VerifierVersionCommandProperty); }
        }

        /// <summary>
        /// Handler du CanExecute de la commande VerifierVersionCommand.
        /// </summary>
        private static void VerifierVersionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e)
        {
            // Verification is offered only for exactly one selected version in composition, with
            // the first tab selected. SelectedItems[0] is read only after the count check, so it
            // cannot fail on an empty selection.
            e.CanExecute = e.EntityView.CurrentItems != null &&
                            e.EntityView.CurrentItems.SelectedItems.Count == 1
                            && e.EntityView.CurrentItems.SelectedItems[0].DefinitionVersion.Statut == EnumStatutVersion.EnComposition
                            && e.EntityView.OngletSelectionne == 0;
        }
        #endregion

        #endregion COMMANDS
    }
    #endregion MODULE
}
