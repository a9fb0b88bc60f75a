/*
 * Drives a modal screen for creating, duplicating or modifying a Forme. Initialise stores the
 * caller's ParamSaisieFormeUI, adds a new item whose SetDefaultValues handler deep-copies the
 * current form into it, and computes the rights, visibilities and labels the screen binds to. The
 * Validating handler applies creation or modification rules and, for a creation, asks the GE form
 * service whether the code already exists. Before a save goes through, a duplicated form whose
 * type was changed needs the user's confirmation. Two commands add business classes picked in a
 * multi-selection lookup to the version, or remove the selected one.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.CFGIP.Common; using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using Lanlavik.ServiceModel;
using Lanlavik.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class SaisieFormeModule : UIItemModule<Forme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme.FormeView>
    {
        /// <summary>
        /// Parameters received by Initialise; the defaults, validation and save handlers all read
        /// it, so Initialise must run before any of them.
        /// </summary>
        private ParamSaisieFormeUI _paramSaisieForme;
        /// <summary>
        /// Form type of the model being duplicated, recorded by Initialise and compared at save
        /// time to detect a type change.
        /// </summary>
        private TypeForme _typeFormeModele;

        public static readonly IObjectDescription<SaisieFormeModule> Description = new ObjectDescription<SaisieFormeModule>(ObjectScope.Context);
        /// <summary>
        /// Perimeter lookups used by Initialise to decide ownership, the module right and the
        /// perimeter label.
        /// </summary>
        public PerimetreDataProvider PerimetreDataProvider => InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription);

        /// <summary>
        /// Read-only only when EstStructure has a value and it is true; null or false gives Update,
        /// and the attribute re-evaluates the right when that flag changes.
        /// </summary>
        [DependOn("CurrentItem.EstStructure")]
        public RightType HautBasDocRightType => CurrentItem is { EstStructure: not null } && CurrentItem.EstStructure.Value ? RightType.ReadOnly : RightType.Update;

        public string TitreSaisie { get; set; }

        public RightType EstProprietaireRightType { get; set; }

        public RightType EstVersionModifiableRightType { get; set; }

        public RightType CodeRightType { get; set; }

        public RightType TypeFormeRightType { get; set; }

        public RightType FormeProprieteRightType { get; set; }

        public RightType NumeroVersionRightType { get; set; }

        public RightType DroitModuleRightType { get; set; }

        public Visibility DateModifFormeVisibility { get; set; }

        public Visibility DateModifVersionVisibility { get; set; }

        public string LibellePerimetre { get; set; }

        public string LibelleStatutVersion { get; set; }

        public SaisieFormeModule()
        {
            // The defaults and validation of the entity view are routed to this module's handlers.
            Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme.FormeView.FormeViewInstance.SetDefaultValues += FormeViewInstance_SetDefaultValues;
            Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme.FormeView.FormeViewInstance.Validating += FormeViewInstance_Validating;

            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Only for a duplication whose type differs from the model's: answering No marks the
            // save as unsuccessful, while Yes or an unchanged type lets it go on.
            if (_paramSaisieForme.EstDuplication 
                && CurrentItem.TypeForme != _typeFormeModele 
                && DialogBox.ShowMessage("ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.AvertissementTypeFormeModifie", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                e.Success = false;
            }
        }

        private void FormeViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Forme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme.FormeView> e)
        {
            if (_paramSaisieForme.EstCreation)
            {
                // Creation checks compare the new form with the items of the parent consultation
                // module, so ParentModule must be a ConsultationFormeModule here.
                e.BusinessResult.Merge(FormeUIRules.ControlerNouvelleForme(e.EntityView.UpdatingEntity, (_paramSaisieForme.ParentModule as ConsultationFormeModule).CurrentItems));

                //Contrôle de l'unicité de la forme saisie sur base
                if (e.BusinessResult.IsSuccess)
                {
                    // Asks the service whether a form with this perimeter, type and code already
                    // exists; it is only called when the local checks passed, and its own errors
                    // are merged too.
                    BusinessResult<bool> bResult = ServiceProviderHelper<IGEFormeService>.Instance.ExisteGEForme(e.EntityView.UpdatingEntity.PerimetreId, e.EntityView.UpdatingEntity.TypeForme, e.EntityView.UpdatingEntity.Code);
                    e.BusinessResult.Merge(bResult);
                    if (e.EntityView.CheckBusinessResult(bResult))
                    {
                        // A true value means the code is taken, so an uniqueness error is attached
                        // to the Code property.
                        if (bResult.Value)
                        {
                            // The entity is captured in a local so the expression passed to
                            // AddError names its Code property.
                            var fCourante = e.EntityView.UpdatingEntity;
                            e.BusinessResult.AddError<string>(() => fCourante.Code, COBusinessErrorKinds.UniciteCode, "ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.ErreurCodeUnique");
                        }
                    }
                }
            }
            else
            {
                // Modifications skip the uniqueness lookup, since the code is read-only outside
                // creation.
                e.BusinessResult.Merge(FormeUIRules.ControlerForme(e.EntityView.UpdatingEntity));
            }
        }

        private void FormeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Forme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme.FormeView> e)
        {
            // Without parameters from Initialise the new entity keeps its own defaults and
            // IsRecordable is left untouched.
            if (_paramSaisieForme != null)
            {
                bool estRecordable = true;

                if (_paramSaisieForme.FormeCourante != null)
                {
                    CloneableManager.DeepCopy(_paramSaisieForme.FormeCourante, e.NewEntity);
                    // A copy made for modification is marked not recordable; creation and
                    // duplication copies stay recordable.
                    if (!_paramSaisieForme.EstCreation)
                        estRecordable = false;
                }

                e.IsRecordable = estRecordable;
            }
        }

        public void Initialise(ParamSaisieFormeUI parametre)
        {
            // With a null parameter or no current form nothing is set, and the handlers that read
            // _paramSaisieForme have no parameters.
            if (parametre != null && parametre.FormeCourante != null)
            {
                // Stored before Manager.Add, because the SetDefaultValues handler reads these
                // parameters.
                _paramSaisieForme = parametre;

                //J'enregistre le type de modele pour le cas de la dupliquation
                if (_paramSaisieForme.EstDuplication)
                {
                    _typeFormeModele = _paramSaisieForme.FormeCourante.TypeForme;
                }

                Manager.Add();


                //Titre
                if (_paramSaisieForme.EstCreation)
                {
                    TitreSaisie = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.TitreModaleCreation");
                }
                else
                {
                    TitreSaisie = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.TitreModaleModification");
                }

                //Droit de la forme
                EstProprietaireRightType = RightType.ReadOnly;
                // Perimeter of the current context's domain; the form is editable only if it
                // belongs to that perimeter.
                var bPerimetre = PerimetreDataProvider.DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
                // Ownership needs a successful call, a found perimeter and an equal id; any
                // failure leaves the right at ReadOnly.
                if (CheckBusinessResult(bPerimetre) && bPerimetre.Value != null && _paramSaisieForme.FormeCourante.PerimetreId.IsEqual(bPerimetre.Value.Id))
                {
                    EstProprietaireRightType = RightType.Update;
                }

                //Droit de la version
                EstVersionModifiableRightType = (_paramSaisieForme.FormeCourante.Version.Statut == StatutVersion.Creation || _paramSaisieForme.FormeCourante.Version.Statut == StatutVersion.Activation) ? RightType.Update : RightType.ReadOnly;

                //Droit Code
                CodeRightType = _paramSaisieForme.EstCreation ? RightType.Update : RightType.ReadOnly;

                //Droit Type Forme
                TypeFormeRightType = _paramSaisieForme.EstCreation ? RightType.Update : RightType.ReadOnly;

                //Droit Propriete Forme
                FormeProprieteRightType = (_paramSaisieForme.EstCreation && !(_paramSaisieForme.EstDuplication)) ? RightType.Update : RightType.ReadOnly;

                //Droit Numero Version
                NumeroVersionRightType = _paramSaisieForme.EstCreation ? RightType.Update : RightType.ReadOnly;

                //Droit Module Banque d'état
                DroitModuleRightType = RightType.ReadOnly;
                // The module right is granted only to owners whose template scope is also the
                // scope of the domain returned by ObtenirDomaineLanlavik; non-owners always get
                // Read.
                if (EstProprietaireRightType == RightType.Update)
                {
                    var bPerimetreModule = PerimetreDataProvider.DonnerPerimetreParDomaineId(CFGIP.Common.Rules.DomaineRules.ObtenirDomaineLanlavik());
                    if (CheckBusinessResult(bPerimetreModule))
                    {
                        // Example: an owner whose form perimeter id equals the id returned here
                        // gets Update; any other perimeter gives ReadOnly.
                        DroitModuleRightType = bPerimetreModule.Value.Id.IsEqual(_paramSaisieForme.FormeCourante.PerimetreId) ? RightType.Update : RightType.ReadOnly;
                    }
                }

                //Visibilité Date Modification / Creation
                DateModifFormeVisibility = _paramSaisieForme.EstCreation ? Visibility.Collapsed : Visibility.Visible;
                DateModifVersionVisibility = _paramSaisieForme.EstCreation ? Visibility.Collapsed : Visibility.Visible;

                //Libellé Périmètre
                if (!_paramSaisieForme.FormeCourante.PerimetreId.IsNullOrEmpty())
                {
                    // The perimeter loaded for ownership is reused when it is the form's own;
                    // otherwise it is reloaded by the form's id.
                    if (bPerimetre == null || bPerimetre.Value == null || !_paramSaisieForme.FormeCourante.PerimetreId.IsEqual(bPerimetre.Value.Id))
                    {
                        bPerimetre = PerimetreDataProvider.ChargerPerimetreParId(_paramSaisieForme.FormeCourante.PerimetreId);
                    }
                    if (CheckBusinessResult(bPerimetre))
                    {
                        LibellePerimetre = bPerimetre.Value.Libelle;
                    }
                }
                
                //Libellé Statut Version
                LibelleStatutVersion = _paramSaisieForme.FormeCourante.Version.Statut.GetResourceString();
            }
        }

        /// <summary>
        /// Gets the classeMetierAjoute command.
        /// </summary>
        public ViewCommand classeMetierAjouteCommand => GetValue(classeMetierAjouteCommandProperty);

        /// <summary>
        /// Descriptor of the classeMetierAjoute command.
        /// </summary>
        public static readonly new ViewCommandProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeModule> classeMetierAjouteCommandProperty = new ViewCommandProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeModule>(
            "classeMetierAjouteCommand", (sender, e) => classeMetierAjouteCommandProperty_Execute(sender, e), (sender, e) => classeMetierAjouteCommandProperty_CanExecute(sender, e));

        private static void classeMetierAjouteCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeModule> e)
        {
            // Adding classes depends only on ownership, not on the version status.
            e.CanExecute = e.EntityView.EstProprietaireRightType == RightType.Update;
        }

        private static void classeMetierAjouteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeModule> e)
        {
            var lookup = LookupHelper.CreateHelper();
            try
            {
                lookup.KindId = "CO.Common.DonneeParametrees.SelectionLookup";
                // Starts with nothing preselected and allows several classes to be picked at once.
                lookup.SelectedKeys = new List<string>();
                lookup.IsMultiSelection = true;

                // The handler configures this lookup's parameters; it is detached in the finally
                // block so it does not stay on the lookup's events even if the dialog throws.
                Lanlavik.Compta.Common.DonneeParametrees.SelectionElementParametrableLookupModule.LookupEvents[lookup].Initialize += SaisieFormeModule_Initialize;

                if (lookup.ShowDialog() == DialogResult.OK && lookup.SelectedKeys.Count > 0)
                {
                    foreach (string selection in lookup.SelectedKeys)
                    {
                        // Classes already on the version are skipped: picking A and B when A
                        // exists adds only B.
                        if (e.EntityView.CurrentItem.Version.ClasseMetier.FirstOrDefault(cl => Object.Equals(cl.ClasseMetier, selection)) == null)
                        {
                            // Each new link gets a fresh id and starts as neither iterable nor
                            // multi-period iterable.
                            e.EntityView.CurrentItem.Version.ClasseMetier.AddEntity(new VersionFormeClasseMetier() { Id = Guid.NewGuid(), ClasseMetier = selection, EstIterable = false, EstIterableMultiPeriode = false });
                        }
                    }
                }
            }
            finally
            {
                Lanlavik.Compta.Common.DonneeParametrees.SelectionElementParametrableLookupModule.LookupEvents[lookup].Initialize -= SaisieFormeModule_Initialize;
            }
        }

        private static void SaisieFormeModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupSelectionElement> e)
        {
            // Limits the lookup to classes, without context or DP classes and without filter,
            // allowing single and multiple relations and singletons but not n-uple links.
            e.Params.TypeElementRecherche = TypeElementSelection.Classe;
            e.Params.ClassesRacine = null;
            e.Params.EstAvecClassesContexte = false;
            e.Params.EstAvecClassesDP = false;
            e.Params.TypeFiltre = TypeFiltreSelectionElement.Aucun;
            e.Params.EstRelationMultipleAutorise = true;
            e.Params.EstRelationSimpleAutorise = true;
            e.Params.EstAvecLiaisonsNuple = false;
            e.Params.EstAvecSingleton = true;
            e.Params.SelectionParDefaut = null;
        }

        /// <summary>
        /// Gets the classeMetierSupprime command.
        /// </summary>
        [DependOn("CurrentItem.Version.ClasseMetier.CurrentPosition")]
        public ViewCommand classeMetierSupprimeCommand => GetValue(classeMetierSupprimeCommandProperty);

        /// <summary>
        /// Descriptor of the classeMetierSupprime command.
        /// </summary>
        public static readonly new ViewCommandProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeModule> classeMetierSupprimeCommandProperty = new ViewCommandProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeModule>(
            "classeMetierSupprimeCommand", (sender, e) => classeMetierSupprimeCommandProperty_Execute(sender, e), (sender, e) => classeMetierSupprimeCommandProperty_CanExecute(sender, e));

        private static void classeMetierSupprimeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeModule> e)
        {
            // Removal needs ownership plus a selected class row on the current version; each link
            // in the chain is checked for null.
            e.CanExecute = e.EntityView.EstProprietaireRightType == RightType.Update
                && e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.Version != null
                && e.EntityView.CurrentItem.Version.ClasseMetier != null && e.EntityView.CurrentItem.Version.ClasseMetier.CurrentItem != null;
        }

        private static void classeMetierSupprimeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeModule> e)
        {
            // The selection is checked again here before removing it from the version's class
            // list.
            if (e.EntityView.CurrentItem.Version.ClasseMetier.CurrentItem != null)
            {
                e.EntityView.CurrentItem.Version.ClasseMetier.Remove(e.EntityView.CurrentItem.Version.ClasseMetier.CurrentItem);
            }
        }
    }
}
