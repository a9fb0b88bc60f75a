/*
 * Drives a create-or-edit form for one work-sheet branch of a control dossier. Getters derive
 * field visibility and edit rights from the current item: new when IdTechnique is empty,
 * dossier-specific through EstSpecifiqueDossier, and sheet kind through TypeFeuil. Handlers
 * attached in the constructor validate the code, label and forme fields. On save, the code is
 * checked with the revision service when it differs from the one recorded by InitialiserContexte.
 * A new branch is then sent through the streaming service, while an existing one is updated
 * directly and InfosCommunes is refreshed. InitialiserContexte should run before saving, because
 * it fills CurrentItem and sets the shared previous code.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossier;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// UIModule GestionFeuilTrvDossierModule.
    /// </summary>
    public class GestionFeuilTrvDossierModule : UIItemModule<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView>
    {
        /// <summary>
        /// Static, so it is shared by every module instance. InitialiserContexte sets it and
        /// Manager_SaveExecuted compares against it, so a later InitialiserContexte on another
        /// instance replaces the value this one compares against. Until then it holds string.Empty.
        /// </summary>
        private static string _ancienCode = string.Empty;

        /// <summary>
        /// Récupère/Défini l'InfosCommunes.
        /// </summary>
        public InfosCommunesFeuilTrvEtDossierControle InfosCommunes { get; set; }

        /// <summary>
        /// Défini les actions de l'ui avant de la creer.
        /// </summary>
        public GestionFeuilTrvDossierModule()
        {
            // These handlers go on the static view instance, so they fire for that view's items,
            // not only for this module's own item.
            DossierControleBrancheFeuilTrvUIView.DossierControleBrancheFeuilTrvUIViewInstance.SetDefaultValues += DossierControleBrancheFeuilTrvUIViewInstance_SetDefaultValues;
            DossierControleBrancheFeuilTrvUIView.DossierControleBrancheFeuilTrvUIViewInstance.Validating += DossierControleBrancheFeuilTrvUIViewInstance_Validating;
            // Runs the code check and persistence after the manager's save, as implemented in
            // Manager_SaveExecuted.
            this.Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// DependOn makes the binding re-read this getter whenever CurrentItem.TypeFeuil changes.
        /// </summary>
        [DependOn("CurrentItem.TypeFeuil")]
        public Visibility VisibiliteInfoEdition
        {
            get { return this.EvaluerVisibiliteInfoEdition(); }
        }

        [DependOn("CurrentItem.TypeFeuil")]
        public Visibility VisibiliteInfoTableur
        {
            get { return this.EvaluerVisibiliteInfoTableur(); }
        }

        [DependOn("CurrentItem.TypeFormeFiltre")]
        public Visibility VisibiliteSelectionForme
        {
            get { return this.EvaluerVisibiliteSelectionForme(); }
        }

        /// <summary>
        /// The code is editable for a new item, or for a dossier-specific item that has no
        /// IdFonctionnelFeuilTrv. Because &amp;&amp; binds tighter than ||, the condition reads A
        /// || (B &amp;&amp; C). With no current item, the code stays read-only.
        /// </summary>
        public RightType AccessibiliteCodeFeuilTrv
        {
            get
            {
                RightType accessibilite = RightType.ReadOnly;
                if (CurrentItem != null)
                {
                    if (CurrentItem.IdTechnique.IsEqual(Guid.Empty) ||
                        CurrentItem.EstSpecifiqueDossier.Value && !CurrentItem.IdFonctionnelFeuilTrv.HasValue)
                    {
                        accessibilite = RightType.Update;
                    }
                }
                return accessibilite;
            }
        }

        /// <summary>
        /// The sheet type can only be chosen while creating. Once IdTechnique is set, it is
        /// read-only.
        /// </summary>
        public RightType AccessibiliteTypeFeuilTrv
        {
            get
            {
                RightType accessibilite = RightType.ReadOnly;
                if (CurrentItem != null && CurrentItem.IdTechnique.IsEqual(Guid.Empty))
                {
                    accessibilite = RightType.Update;
                }
                return accessibilite;
            }
        }

        /// <summary>
        /// Shown only for an existing item that is not dossier-specific. It stays collapsed during
        /// creation.
        /// </summary>
        public Visibility VisibiliteEcraserLibActu
        {
            get
            {
                Visibility visibilite = Visibility.Collapsed;
                if (CurrentItem != null && !CurrentItem.IdTechnique.IsEqual(Guid.Empty))
                {
                    if (!CurrentItem.EstSpecifiqueDossier.Value)
                    {
                        visibilite = Visibility.Visible;
                    }
                }
                return visibilite;
            }
        }

        /// <summary>
        /// Visible during creation, or when the item is dossier-specific.
        /// </summary>
        public Visibility VisibiliteSpecifiquePeriodeEtNonImprimable
        {
            get
            {
                Visibility visibilite = Visibility.Collapsed;
                if (CurrentItem != null)
                {
                    if (CurrentItem.IdTechnique.IsEqual(Guid.Empty) || CurrentItem.EstSpecifiqueDossier.Value)
                    {
                        visibilite = Visibility.Visible;
                    }
                }
                return visibilite;
            }
        }

        public Visibility VisibiliteTypeFeuille
        {
            get
            {
                Visibility visibilite = Visibility.Collapsed;
                if (CurrentItem != null)
                {
                    if (CurrentItem.EstSpecifiqueDossier.Value)
                    {
                        visibilite = Visibility.Visible;
                    }
                }
                return visibilite;
            }
        }

        /// <summary>
        /// Both DependOn attributes make the command's CanExecute be re-queried when the sheet type
        /// or the selected forme changes.
        /// </summary>
        [DependOn("CurrentItem.TypeFeuil")]
        [DependOn("CurrentItem.FormeKey")]
        public ViewCommand CriteresEditionsCommand
        {
            get { return GetValue(CriteresEditionsCommandProperty); }
        }

        public static readonly ViewCommandProperty<GestionFeuilTrvDossierModule> CriteresEditionsCommandProperty = new ViewCommandProperty<GestionFeuilTrvDossierModule>("CriteresEditionsCommand", CriteresEditionsCommandProperty_Execute,
            CriteresEditionsCommandProperty_CanExecute);

        /// <summary>
        /// The command is enabled only for a Feuille-type item with a FormeKey chosen. With no
        /// current item, e.CanExecute is not assigned here.
        /// </summary>
        private static void CriteresEditionsCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<GestionFeuilTrvDossierModule> e)
        {
            if (e.EntityView.CurrentItem != null)
            {
                e.CanExecute = e.EntityView.CurrentItem.TypeFeuil == TypeFeuilTrv.Feuille &&
                               e.EntityView.CurrentItem.FormeKey != null;
            }
        }

        private static void CriteresEditionsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<GestionFeuilTrvDossierModule> e)
        {
            e.EntityView.SelectionnerCriteresFeuil();
        }

        /// <summary>
        /// Order matters here: the code check can set e.Success to false, and both the creation and
        /// update branches below test it before persisting anything.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The service check only runs when the code differs from the one recorded by
            // InitialiserContexte. Keeping the code unchanged skips the prompt.
            if (!string.Equals(CurrentItem.CodeFeuilTrv, _ancienCode))
            {
                var resCodeFeuil = ServiceProviderHelper<IRevisionService>.Instance.VerifierExisteCodeFeuilTrv(CurrentItem.PeriodeId, CurrentItem.DossierId, CurrentItem.CodeFeuilTrv);
                // When the service call succeeds and returns false, the CodeExistant message is
                // shown with the code. Cancel sets e.Success to false; OK lets the save continue.
                if (this.CheckBusinessResult(resCodeFeuil) && resCodeFeuil.Value == false &&
                    DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossierForm.CodeExistant",
                                          MessageBoxButton.OKCancel, new object[]{CurrentItem.CodeFeuilTrv}) == MessageBoxResult.Cancel)
                {
                    e.Success = false;
                }
            }

            // An empty IdTechnique marks a record not yet persisted, which selects the creation
            // path.
            if (CurrentItem.IdTechnique.IsEqual(Guid.Empty))
            { //Création
                if (e.Success)
                {
                    // Sauvegarde de la nouvelle branche.
                    var nouvelleBrancheFeuil = ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBranche(CurrentItem.UpdatedEntity);
                    // EnregistrerListeBranche takes separate added, modified and deleted lists.
                    // Creation fills only the added list, with this single branch, and passes null
                    // for the others.
                    List<ProgTrvPerioBranche> programmeTravail = new List<ProgTrvPerioBranche>();
                    programmeTravail.Add(nouvelleBrancheFeuil);

                    var br = EnregistrerListeBranche(programmeTravail, null, null, NiveauContenuProgTrvPerioBranche.Complet);
                    CheckBusinessResult(br);
                }
            }
            else
            { //Modification
                // Like creation, the update path tests e.Success, so it is skipped when the
                // duplicate-code prompt was cancelled.
                if (!e.Success)
                {
                    return;
                }
                // The update path builds a different branch shape from the creation path, which
                // uses ConstruireProgTrvPerioBranche.
                var nouvelleBrancheFeuil = ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBrancheFeuilTrv(CurrentItem.UpdatedEntity);

                // The label and the period-specific flag are passed separately, alongside the
                // rebuilt branch.
                var resModifProgTrv = ServiceProviderHelper<IRevisionService>.Instance.ModifierProgTrvPerioBrancheFeuilTrv(nouvelleBrancheFeuil, CurrentItem.Libelle, CurrentItem.EstSpecifiquePeriode.Value);
                if (this.CheckBusinessResult(resModifProgTrv))
                {
                    InfosCommunesFeuilTrvEtDossierControle eff;
                    // Only after a successful update is the shared information recomputed and
                    // exposed through InfosCommunes for the caller.
                    ConsultationDossierControlUIRules.MajInfosCommunesFeuilTrvVersDossierControle(
                        nouvelleBrancheFeuil, CurrentItem.Libelle, CurrentItem.EstSpecifiquePeriode.Value, out eff);
                    this.InfosCommunes = eff;
                }
            }
        }

        /// <summary>
        /// Serializes the three lists and the content level into a MemoryStream with
        /// DataContractSerializer, then hands that stream to the streaming service. The response's
        /// business result is merged into a fresh BusinessResult. There is no catch, so exceptions
        /// propagate, but the finally block still releases the service.
        /// </summary>
        private static BusinessResult EnregistrerListeBranche(List<ProgTrvPerioBranche> listeBranchesAjoutees, List<ProgTrvPerioBranche> listeBranchesModifiees, List<ProgTrvPerioBranche> listeBranchesSupprimees, NiveauContenuProgTrvPerioBranche niveauContenu)
        {
            var br = new BusinessResult();
            var parametre = new ProgTrvPerioBrancheStreamParameter
            {
                ListeBranchesAjoutees = listeBranchesAjoutees,
                ListeBranchesModifiees = listeBranchesModifiees,
                ListeBranchesSupprimees = listeBranchesSupprimees,
                NiveauContenu = niveauContenu
            };
            var service = ServiceProviderHelper<IRevisionStreamingService>.Instance;
            try
            {
                var parametresFlux = new StreamParameters();
                using (Stream flux = new MemoryStream())
                {
                    parametresFlux.InStream = flux;
                    new DataContractSerializer(typeof(ProgTrvPerioBrancheStreamParameter)).WriteObject(parametresFlux.InStream, parametre);
                    // WriteObject leaves the position at the end of the stream. Rewinding to 0
                    // lets the service read the payload from its start.
                    parametresFlux.InStream.Position = 0L;
                    var reponse = service.EnregistrerListeProgTrvPerioBranche(parametresFlux);
                    br.Merge(reponse.Br);
                }
            }
            finally
            {
                // Runs whether or not serialization or the service call threw, so the streaming
                // service is released on every path.
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
            return br;
        }

        /// <summary>
        /// Code and label are checked by RevisionsRules. For a Feuille item without
        /// IdFonctionnelFeuilTrv, a forme type is required, and once a type is chosen a FormeKey is
        /// required too.
        /// </summary>
        private void DossierControleBrancheFeuilTrvUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView> e)
        {
            if (!RevisionsRules.ControlerValiditeCodeBranche(e.EntityView.CodeFeuilTrv))
            {
                e.EntityView.CheckBusinessError<string>(() => e.EntityView.CodeFeuilTrv, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossierForm.CodeObligatoire");
            }
            if (!RevisionsRules.ControlerValiditeLibelleBranche(e.EntityView.Libelle))
            {
                e.EntityView.CheckBusinessError<string>(() => e.EntityView.Libelle, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossierForm.LibelleObligatoire");
            }

            if (!CurrentItem.IdFonctionnelFeuilTrv.HasValue && CurrentItem.TypeFeuil == TypeFeuilTrv.Feuille)
            {
                if (!CurrentItem.TypeFormeFiltre.HasValue)
                {
                    e.EntityView.CheckBusinessError<TypeForme?>(() => e.EntityView.TypeFormeFiltre, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossierForm.TypeFormeObligatoire");
                }
            }
            // This block flags FormeKey only when TypeFormeFiltre has a value, so at most one of
            // the two forme errors is raised per validation.
            if (!CurrentItem.IdFonctionnelFeuilTrv.HasValue && CurrentItem.TypeFeuil == TypeFeuilTrv.Feuille)
            {
                if (CurrentItem.TypeFormeFiltre.HasValue && CurrentItem.FormeKey == null)
                {
                    e.EntityView.CheckBusinessError<EntityKey>(() => e.EntityView.FormeKey, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossierForm.FormeObligatorie");
                }
            }
        }

        private void DossierControleBrancheFeuilTrvUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView> e)
        {
            // Marks newly defaulted instances as recordable, so the manager can save them.
            e.IsRecordable = true;
        }

        /// <summary>
        /// The forme selector appears once a forme type filter is chosen. It stays collapsed with
        /// no current item.
        /// </summary>
        private Visibility EvaluerVisibiliteSelectionForme()
        {
            if (CurrentItem != null)
            {
                if (CurrentItem.TypeFormeFiltre.HasValue)
                {
                    return Visibility.Visible;
                }
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Uses the same rule as AccessibiliteCodeFeuilTrv, but only for Feuille items, and it
        /// tests IdFonctionnelFeuilTrv with IsNullOrEmpty instead of HasValue.
        /// </summary>
        private Visibility EvaluerVisibiliteInfoEdition()
        {
            if (CurrentItem != null && CurrentItem.TypeFeuil == TypeFeuilTrv.Feuille)
            {
                if (CurrentItem.IdTechnique.IsEqual(Guid.Empty) ||
                    (CurrentItem.EstSpecifiqueDossier.Value && CurrentItem.IdFonctionnelFeuilTrv.IsNullOrEmpty()))
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Collapsed;
        }

        /// <summary>
        /// Uses the creation title when there is no item or IdTechnique is null or empty. Otherwise
        /// it uses the modification title.
        /// </summary>
        public string TitreFenetre
        {
            get
            {
                string titre = string.Empty;
                if (CurrentItem == null || CurrentItem.IdTechnique.IsNullOrEmpty())
                {
                    titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossierForm.TitreCreation");
                }
                else
                {
                    titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossierForm.TitreModification");
                }
                return titre;
            }
        }

        /// <summary>
        /// For Tableur items, this is visible during creation or for dossier-specific items. The
        /// two dossier-specific alternatives differ only in the IdFonctionnelFeuilTrv test.
        /// </summary>
        private Visibility EvaluerVisibiliteInfoTableur()
        {
            if (CurrentItem != null && CurrentItem.TypeFeuil == TypeFeuilTrv.Tableur)
            {
                if (CurrentItem.IdTechnique.IsEqual(Guid.Empty) ||
                    (CurrentItem.IdFonctionnelFeuilTrv.HasValue && CurrentItem.EstSpecifiqueDossier.Value ||
                    CurrentItem.EstSpecifiqueDossier.Value && CurrentItem.IdFonctionnelFeuilTrv.IsNullOrEmpty()))
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Collapsed;
        }

        /// <summary>
        /// Initialise les informations dans le formulaire de création.
        /// </summary>
        /// <param name="contexte">Branche dans laquelle on se trouve.</param>
        public void InitialiserContexte(ProgTrvPerioBranche contexte)
        {
            // Manager.Add must come first, because the next call writes the context's values into
            // the newly created CurrentItem.
            Manager.Add();
            ProgTrvBrancheUITransformation.ConstruireDossierControleBrancheFeuilTrvUIView(contexte, CurrentItem);
            // Records the starting code, so that a save only queries the service when the user has
            // changed it.
            _ancienCode = contexte.CodeAffichage;
        }

        private void SelectionnerCriteresFeuil()
        {
            // Opens the edition-criteria selection for the chosen forme type, starting from the
            // current criteria bytes. The cast requires TypeFormeFiltre to have a value.
            var byteCriteres = ParamFeuilTrvUIRules.SelectionnerCriteresEdition((TypeForme)CurrentItem.TypeFormeFiltre, CurrentItem.Criteres.Criteres, false);
            if (this.CheckBusinessResult(byteCriteres) && byteCriteres.Value != null)
            {
                // Criteria are replaced only when the call succeeded and returned a non-null
                // value, so a null result leaves the existing criteria untouched. BeginEdit opens
                // an edit on the criteria object before the assignment.
                CurrentItem.Criteres.BeginEdit();
                CurrentItem.Criteres.Criteres = byteCriteres.Value;
            }
        }
    }
}
