/*
 * Loads forms through the form service using the current filter, and offers commands to edit,
 * duplicate, redesign, import a layout for, search uses of, and change the status of versions.
 * Edits end in the manager's save, where Manager_SaveExecuted makes one service call chosen first
 * by the status-change flag, then by a single added, modified or deleted form. Two flags link
 * handlers: _modificationStatutVersion is raised by status commands before saving, and
 * _suppressionEnCours mutes the leave-item prompt during a form deletion. Version editing and
 * status commands require the form's perimeter to equal the user's domain perimeter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Reporting.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Module gérant l'écran de paramétrage des formes.
    /// </summary>
    public class ConsultationFormeModule : COListAvecFiltreModule<ParamForme, ParamFormeView, FiltreParamForme, FiltreParamFormeView, ConsultationFormeModuleManager>
    {
        #region Constantes de filtre

        /// <summary>
        /// Filtre sur l'extension de fichier ".ifm"
        /// </summary>
        private const string ExtensionIfm = ".ifm";

        /// <summary>
        /// filtre String permettant d'ouvrir sur les fichier d'extension .ifm
        /// </summary>
        private const string FiltreExtensionIfm = "*.ifm";

        #endregion

        #region Variables

        /// <summary>
        /// Booléen ayant True en valeur si une suppression est en cours
        /// </summary>
        private bool _suppressionEnCours;

        /// <summary>
        /// Booléen pour savoir si on demande a modifier le statut des versions
        /// </summary>
        private bool _modificationStatutVersion;

        #endregion

        #region Propriétés

        /// <summary>
        /// Obtient les types de messages de notification écoutés par le module.
        /// </summary>
        protected override TypeMessageNotification TypesMessageAEcouter
        {
            // None means the module registers for no notification type, even though
            // Manager_SaveExecuted itself sends a Forme notification after each successful save.
            get
            {
                return TypeMessageNotification.None;
            }
        }

        /// <summary>
        /// Obtient le message demandant s'il faut sauvegarder les informations modifiées de la forme courante.
        /// </summary>
        public override string SaveRequestMessage
        {
            get
            {
                // Shown by CurrentItemsProperty_PreviewCurrentItemChange when the user leaves a
                // form that is being edited. It formats the resource text with the current form's
                // Libelle, so CurrentItem must be non-null whenever this is read.
                return ApplicationResources.Instance.GetString(
                                                    "ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.MessageSauvegarde",
                                                    CurrentItems.CurrentItem.Libelle);
            }
        }

        #endregion

        #region Propriétés de vue


        /// <summary>
        /// Obtient ou définit le statut appliqué par le filtre
        /// </summary>
        public StatutVersion? FiltreStatutVersionApplique
        {
            get
            {
                // Holds the version status of the last applied filter, not the value being typed
                // in the filter panel. AppliquerFiltresCommand_Execute writes it right after the
                // list is reloaded, and ModifierStatutListeFormeCommand depends on it to decide
                // whether bulk status changes are allowed.
                return (GetValue(FiltreStatutVersionAppliqueProperty));
            }
            set
            {
                SetValue(FiltreStatutVersionAppliqueProperty, value);
            }
        }

        /// <summary>
        /// Droit sur le filtre sur l'état cible.
        /// </summary>
        public RightType DroitFiltreEtatCible
        {
            get
            {
                // Starts as ReadOnly from OnInitialized and turns to Update only when
                // TypeFormeProperty_Changed sees the filter type ParamEtat. The target-state
                // filter can therefore be edited only for that form type.
                return (GetValue(DroitFiltreEtatCibleProperty));
            }
            set
            {
                SetValue(DroitFiltreEtatCibleProperty, value);
            }
        }
        

        /// <summary>
        /// Retourne la visiblité du splitter gauche de la vue Forme / Version si il existe une version
        /// </summary>
        public static Visibility VisibiliteSplitterFormeVersion
        {
            get
            {
                // The getter reads nothing and returns Hidden in every case, so the splitter's
                // visibility does not vary with the current form or its versions.
                return Visibility.Hidden;
            }
        }

        /// <summary>
        /// Droit sur le poste de la forme
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public RightType DroitProprietaire
        {
            get
            {
                // Update requires a current form whose PerimetreId equals the perimeter of the
                // user's domain. With no current form, or when the perimeter lookup fails, the
                // result is ReadOnly. The DependOn attribute makes bindings read it again each
                // time the selected form changes, and each read queries the perimeter provider
                // again.
                if (CurrentItems != null && CurrentItems.CurrentItem != null && EstProprietaireForme(CurrentItems.CurrentItem.PerimetreId))
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Combines ownership with the selected version's status: the result is Update only when
        /// DroitProprietaire is Update and the selected version is EnTest or EnCours. For example,
        /// an owned form whose selected version is EnProduction or ProductionEnCours gives
        /// ReadOnly, as does any form from another perimeter. Both DependOn attributes make
        /// bindings re-read it when the selected version or its status changes.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.Versions.CurrentItem.Statut")]
        [DependOn("CurrentItems.CurrentItem.Versions.CurrentPosition")]
        public RightType DroitModifVersion
        {
            get
            {
                // DroitProprietaire being Update already guarantees that CurrentItems and its
                // CurrentItem are non-null, which the version checks below rely on.
                if (DroitProprietaire == RightType.Update)
                {
                    // When the owner has no version selected, the versions stay read-only.
                    if (CurrentItems.CurrentItem.Versions.CurrentItem != null &&
                        (CurrentItems.CurrentItem.Versions.CurrentItem.Statut == StatutVersion.EnTest || 
                        CurrentItems.CurrentItem.Versions.CurrentItem.Statut == StatutVersion.EnCours))
                    {
                        return RightType.Update;
                    }                    
                }

                return RightType.ReadOnly;
            }
        }

        #endregion

        #region Propriétés de description

        /// <summary>
        /// Obtient la visibilité de l'option de sélection de l'état à afficher ou du poste
        /// selon si la personne est sur Lanlavik
        /// </summary>
        public static Visibility VisibilitePosteParametrageLanlavik
        {
            get
            {
                // The option is shown only for users working in the Lanlavik domain.
                if (!DomaineRules.EstDomaineLanlavik(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine))
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Prépare l'instance de la classe ConsultationFormeModule.
        /// </summary>
        public ConsultationFormeModule()
        {
            // Ajout des gestionnaire d'evenements
            Manager.SaveExecuted += Manager_SaveExecuted;
            // AfterSaveExecuted only refreshes the save and cancel commands, so their CanExecute
            // is evaluated again against the pending state left by the save.
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;

            // These are static property descriptors of the filter view. The type filter has its
            // own handler because it also toggles the target-state filter right, while the five
            // other filter fields share ValeurFiltreProperty_Changed.
            FiltreParamFormeView.TypeFormeProperty.Changed += TypeFormeProperty_Changed;
            FiltreParamFormeView.CategorieRevenuIdProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreParamFormeView.ContientChaineProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreParamFormeView.EtatCibleProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreParamFormeView.PerimetreProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreParamFormeView.StatutVersionFormeProperty.Changed += ValeurFiltreProperty_Changed;

            // Selection events: a change of current form repositions and re-sorts its versions and
            // histories, a form deletion triggers a save, and the preview of a selection change
            // asks whether to keep pending edits.
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
            CurrentItemsProperty.DeleteItems += CurrentItemsProperty_DeleteItems;
            CurrentItemsProperty.PreviewCurrentItemChange += CurrentItemsProperty_PreviewCurrentItemChange;
            // Evenement pour signaler qu'une suppression de forme est en cours.
            ParamFormeView.ParamFormeViewInstance.PreviewDelete += ParamFormeViewInstance_PreviewDelete;
            // Version collection events build the deletion prompt, refuse to delete a form's last
            // version, and save right after a version has been removed.
            ParamFormeView.VersionsProperty.DeleteRequestMessage += VersionsProperty_DeleteRequestMessage;
            ParamFormeView.VersionsProperty.PreviewDeleteItems += VersionsProperty_PreviewDeleteItems;
            ParamFormeView.VersionsProperty.DeleteItems += VersionsProperty_DeleteItems;

            // New history rows get their Id, date, author and version from
            // GEHistoriqueViewInstance_SetDefaultValues. VersionProperty is made non-nullable so
            // every history row must name a version. The version lookup is filled by
            // ConsultationFormeModule_Initialize with the current form's versions.
            GEHistoriqueView.GEHistoriqueViewInstance.SetDefaultValues += GEHistoriqueViewInstance_SetDefaultValues;
            GEHistoriqueView.VersionProperty.IsNullable = false;
            GEVersionBaseLookupModule.LookupEvents[GEHistoriqueView.VersionProperty].Initialize += ConsultationFormeModule_Initialize;
        }
        #endregion

        #region Initialisation de la vue

        /// <summary>
        /// Initialise le <see cref="UIModuleBase"/>.
        /// </summary>
        public override void OnInitialized()
        {
            // On appelle l'initilisation d'UI Module
            base.OnInitialized();

            // On refréner les droits
            DroitFiltreEtatCible = RightType.ReadOnly;

            // Both flags start cleared, so the first save is routed by entity counts and the first
            // selection change may prompt about unsaved edits.
            _suppressionEnCours = false;
            _modificationStatutVersion = false;
        }

        #endregion

        /// <summary>
        /// Accesseur sur PerimetreDataProvider contenant des méthodes client.
        /// </summary>
        public PerimetreDataProvider PerimetreDataProvider
        {
            // Resolved through InstanceFor on each access. Its lookup of the perimeter by domain
            // is what EstProprietaireForme, the designer and duplication use to find the user's
            // own perimeter.
            get { return InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription); }
        }

        /// <summary>
        /// Accesseur sur GEFormeVersionDescriptionDataProvider contenant des méthodes client.
        /// </summary>
        public GEFormeVersionDescriptionDataProvider FormeDescriptionDataProvider
        {
            // Gives the stored binary layout of one form version and holds a client cache.
            // OuvrirDescriptionForme and ChargerFluxFichierIfm update that cache after a layout
            // has been saved.
            get { return InstanceFor<GEFormeVersionDescriptionDataProvider>(GEFormeVersionDescriptionDataProvider.Description); }
        }

        #region Command d'Ouverture du Descripteur d'Etat

        /// <summary>
        /// Etat de la command visant a ouvrir le descripteur d'état
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand OuvrirDescripteurEtatCommand
        {
            get
            {
                // The DependOn attribute on CurrentPosition makes the command's CanExecute
                // re-evaluated when another form is selected.
                return GetValue(OuvrirDescripteurEtatCommandProperty);
            }
        }

        /// <summary>
        /// CanExecute de OuvrirDescripteurEtatCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void OuvrirDescripteurEtatCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationFormeModule> e)
        {
            // All three conditions are needed because OuvrirDescriptionForme reads
            // Versions.CurrentItem.NumeroVersion of the current form without checking it.
            e.CanExecute = (e.EntityView.CurrentItems.CurrentItem != null && 
                            e.EntityView.CurrentItems.CurrentItem.Versions != null &&
                            e.EntityView.CurrentItems.CurrentItem.Versions.CurrentItem != null);
        }

        /// <summary>
        /// Execute de OuvrirDescripteurEtatCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void OuvrirDescripteurEtatCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFormeModule> e)
        {
            // Runs the parameterless overload, which opens the designer for the currently selected
            // form and version.
            e.EntityView.OuvrirDescriptionForme();
        }

        /// <summary>
        /// Ouvrir la description de la forme.
        /// </summary>
        /// <param name="formeASelectionner">Param forme à sélectionner.</param>
        public void OuvrirDescriptionForme(ParamForme formeASelectionner)
        {
            // Entry point used from outside the list. It goes on only for a non-null form and only
            // when SauvegarderSiModification returns true, so pending edits of the current form
            // are handled before the list is replaced.
            if (formeASelectionner != null && SauvegarderSiModification())
            {
                // Replaces the loaded list with a one-item list, so the requested form is the only
                // candidate for CurrentItem and its displayed version becomes the selected
                // version.
                ChargerDonneesDansInterface(new List<ParamForme>() { formeASelectionner });
                if (CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    // Confirms that the form now current is the requested one, comparing
                    // perimeter, type and code (code without regard to case). If the reload left
                    // another form current, or none, the designer is not opened.
                    if (CurrentItems.CurrentItem.PerimetreId.IsEqual(formeASelectionner.PerimetreId) &&
                        CurrentItems.CurrentItem.TypeForme == formeASelectionner.TypeForme &&
                        CurrentItems.CurrentItem.Code.EqualsIgnoreCase(formeASelectionner.Code))
                    {
                        OuvrirDescriptionForme();
                    }
                }
            }
        }

        /// <summary>
        /// Ouvrir la description de la forme.
        /// </summary>
        public void OuvrirDescriptionForme()
        {
            // Four steps are chained through one BusinessResult: fetch the version layout, fetch
            // the user's domain perimeter, fetch the label of the form's perimeter, then open the
            // designer. Each step runs only if every earlier merged result succeeded and returned
            // a value, and CheckBusinessResult at the end reports whatever failed.
            BusinessResult resultat = new BusinessResult();
            // Builds a Forme from the current form entity, restricted to the selected version
            // number. The caller must have a selected version, which the command's CanExecute
            // ensures.
            Forme forme = FormeRules.ParamFormeVersForme(CurrentItems.CurrentItem.Entity, CurrentItems.CurrentItem.Versions.CurrentItem.NumeroVersion);

            // The layout bytes are looked up by perimeter, form type, code and version number of
            // the Forme just built.
            BusinessResult<GEFormeVersionDescription> brFormeDesc = FormeDescriptionDataProvider.ObtenirFormeVersionDescription(forme.PerimetreId, forme.TypeForme, forme.Code, forme.Version.NumeroVersion);
            resultat.Merge(brFormeDesc);

            if (resultat.IsSuccess && brFormeDesc.Value != null)
            {
                // The user's own perimeter Id is handed to the designer, separately from the
                // perimeter the form belongs to.
                BusinessResult<Perimetre> brPerimetre = PerimetreDataProvider.DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
                resultat.Merge(brPerimetre);
                if (resultat.IsSuccess && brPerimetre.Value != null)
                {
                    // The label of the form's perimeter is passed to OuvrirDescripteur. A null
                    // label skips the designer even when the call itself succeeded.
                    BusinessResult<string> br = PerimetreDataProvider.DonnerLibellePerimetre(forme.PerimetreId);
                    resultat.Merge(br);

                    if (resultat.IsSuccess && br.Value != null)
                    {
                        //Ouvre le descripteur d'état dans un a nouvelle fenetre
                        using (COFormeDesigner designer = new COFormeDesigner(forme, brFormeDesc.Value.Description, brPerimetre.Value.Id))
                        {
                            // The designer's own result is merged too, so an error while opening
                            // or saving in the designer is reported by the final
                            // CheckBusinessResult.
                            resultat.Merge(designer.OuvrirDescripteur(br.Value));

                            // The cache and the dates are touched only when the designer reports
                            // that the user saved; closing the designer without saving changes
                            // nothing here.
                            if (resultat.IsSuccess && designer.SauvegardeEffectuee)
                            {
                                // The new layout is copied into a fresh array sized to the
                                // designer's output, so the cached description keeps its own bytes
                                // after the designer is disposed at the end of the using block.
                                brFormeDesc.Value.Description = new byte[designer.DescriptionForme.Length];
                                designer.DescriptionForme.CopyTo(brFormeDesc.Value.Description, 0);

                                // Updates the provider's cache with the new layout. MAJDates then
                                // reloads the form, so its modification dates and displayed
                                // version match the stored state.
                                FormeDescriptionDataProvider.AjouterFormeVersionDescriptionDansCache(brFormeDesc.Value);
                                MAJDates(CurrentItems.CurrentItem);
                            }
                        }
                    }
                }
            }
            // Reports any failure merged from the four steps; the method does not return the
            // result to its callers.
            CheckBusinessResult(resultat);
        }

        #endregion

        #region Command de modification de la forme

        /// <summary>
        /// Etat de la command visant a modifier une forme
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand ModifierFormeCommand
        {
            get
            {
                // Re-evaluated on each change of selected form through its DependOn attribute.
                return GetValue(ModifierFormeCommandProperty);
            }
        }

        /// <summary>
        /// CanExecute de ModifierFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void ModifierFormeCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationFormeModule> e)
        {
            // Same conditions as the designer command. ModifierVersionForme needs both the form
            // and a selected version, and does nothing when either is null.
            e.CanExecute = (e.EntityView.CurrentItems.CurrentItem != null 
                            && e.EntityView.CurrentItems.CurrentItem.Versions != null
                            && e.EntityView.CurrentItems.CurrentItem.Versions.CurrentItem != null);
        }

        /// <summary>
        /// Execute de ModifierFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void ModifierFormeCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFormeModule> e)
        {
            var formeCourante = e.EntityView.CurrentItems.CurrentItem;
            
            if (formeCourante != null && formeCourante.Versions != null)
            {
                // Edits the version selected in the grid, unlike ModifierForme, which edits the
                // form's displayed version.
                e.EntityView.ModifierVersionForme(formeCourante, formeCourante.Versions.CurrentItem);
            }
        }

        /// <summary>
        /// Ouvre la fenetre de modification de la forme passee en paramètre
        /// </summary>
        /// <param name="formeASelectionner">Param forme à sélectionner.</param>
        public void ModifierForme(ParamForme formeASelectionner)
        {
            // Mirrors OuvrirDescriptionForme(ParamForme): it saves pending edits if needed,
            // reloads the list with only this form, and checks that this form became current
            // before opening the edit dialog.
            if (formeASelectionner != null && SauvegarderSiModification())
            {
                ChargerDonneesDansInterface(new List<ParamForme>() { formeASelectionner });
                if (CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    if (CurrentItems.CurrentItem.PerimetreId.IsEqual(formeASelectionner.PerimetreId) &&
                        CurrentItems.CurrentItem.TypeForme == formeASelectionner.TypeForme &&
                        CurrentItems.CurrentItem.Code.EqualsIgnoreCase(formeASelectionner.Code))
                    {
                        var formeCourante = CurrentItems.CurrentItem;
                        if (formeCourante != null && formeCourante.Versions != null)
                        {
                            // The version edited is the one whose number matches VersionCourante.
                            // When none matches, FirstOrDefault gives null and
                            // ModifierVersionForme does nothing.
                            ModifierVersionForme(formeCourante, formeCourante.Versions.FirstOrDefault(
                                version => version.NumeroVersion.Equals(formeCourante.VersionCourante.NumeroVersion)));  
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ouvrir la modification de la version de la forme passee en parametre
        /// </summary>
        /// <param name="formeAModifier">param forme a modifier</param>
        /// <param name="versionAModifier">La version a modifier</param>
        public void ModifierVersionForme(ParamFormeView formeAModifier, VersionFormeView versionAModifier)
        {
            // Nothing happens unless both arguments are present and the form view validates under
            // the current culture, so an invalid pending edit blocks the dialog.
            if (formeAModifier != null && versionAModifier != null
                && formeAModifier.Validate(CultureInfo.CurrentCulture))
            {
                // Closes the view's current edit before its Entity is converted for the dialog, so
                // the dialog starts from the values validated just above.
                formeAModifier.EndEdit();
                ParamSaisieFormeUI paramSaisie = new ParamSaisieFormeUI()
                {
                    ParentModule = this,
                    FormeCourante = FormeRules.ParamFormeVersForme(formeAModifier.Entity, versionAModifier.NumeroVersion),
                    EstCreation = false,
                    EstDuplication = false
                };

                // The modal returns the edited Forme, or null when the user cancels; only a
                // non-null result is written back.
                Forme formeRevenue = UIFormProxy<SaisieFormeFormProxy>.Instance.AfficherModale(paramSaisie);

                // Si on revient avec cliquer sur valider
                if (formeRevenue != null)
                {
                    // Converts the dialog result back to a ParamForme, so its values can be pushed
                    // into the existing view instead of replacing the view.
                    ParamForme formeMembreRevenu = FormeRules.FormeVersParamForme(formeRevenue);

                    // recupération des notes necessaires car notes pas présent dans l'objet forme.
                    formeMembreRevenu.Notes = formeAModifier.Notes;

                    // The values are written inside one BeginEdit/EndEdit pair.
                    // SaveExecutedDefault then triggers Manager_SaveExecuted, whose
                    // ModifiedEntities branch sends the form together with its version and history
                    // changes.
                    formeAModifier.BeginEdit();
                    formeAModifier.SetValues(formeMembreRevenu, false);
                    // The version view takes the returned version's values.
                    versionAModifier.SetValues(formeRevenue.Version, false);
                    // ClasseMetier is set on its own; the cast to object selects the SetValues
                    // overload that takes an object.
                    versionAModifier.ClasseMetier.SetValues((object)formeRevenue.Version.ClasseMetier, false);
                    formeAModifier.EndEdit();

                    // Saves at once, so confirming the dialog persists the edit without a separate
                    // click on the save command.
                    Manager.SaveExecutedDefault(this);
                }
            }
        }
        #endregion

        #region Command d'Impression

        /// <summary>
        /// Backing Member pour la commande d'impression
        /// </summary>
        private DelegateCommand _imprimerCommand;

        /// <summary>
        /// Commande d'impression des résultats
        /// </summary>
        public DelegateCommand ImprimerCommand
        {
            get
            {
                // Created on first access and reused afterwards; it is built without a CanExecute
                // delegate.
                if (this._imprimerCommand == null)
                {
                    this._imprimerCommand = new DelegateCommand("ImprimerCommand", typeof(ConsultationFormeModule), new Action<object>(this.ImprimerCommand_Execute));
                }

                return this._imprimerCommand;
            }
        }

        /// <summary>
        /// Ouvre la fenêtre d'impression
        /// </summary>
        /// <param name="parameter">Contrôle à imprimer</param>
        private void ImprimerCommand_Execute(object parameter)
        {
            // The command parameter must be the grid to print. Any other parameter, including
            // null, is ignored without a message.
            ExtendedDataGrid xdg = parameter as ExtendedDataGrid;

            if (xdg != null)
            {
                ExtendedDataGridReportHelper.ShowDialog(xdg);
            }
        } 
        #endregion

        #region Command Filtres

        /// <summary>
        /// Backing Member pour la commande d'application des filtres
        /// </summary>
        private DelegateCommand _appliquerFiltresCommand;

        /// <summary>
        /// Commande d'application des filtres
        /// </summary>
        public DelegateCommand AppliquerFiltresCommand
        {
            get
            {
                if (this._appliquerFiltresCommand == null)
                {
                    // Built once on first access, like the print command, and without a CanExecute
                    // delegate.
                    this._appliquerFiltresCommand = new DelegateCommand("AppliquerFiltresCommand", typeof(ConsultationFormeModule), new Action<object>(this.AppliquerFiltresCommand_Execute));
                }

                return this._appliquerFiltresCommand;
            }
        }
        
        /// <summary>
        /// Appelée quand la commande AppliquerFiltresCommand est exécutée
        /// </summary>
        /// <param name="parameter">Paramètre de commande</param>
        private void AppliquerFiltresCommand_Execute(object parameter)
        {
            // The list is reloaded first, and only then is the applied status recorded.
            // FiltreStatutVersionApplique thus describes the filter behind the list now shown;
            // editing the status in the filter panel alone does not change it.
            AppliquerFiltre();
            FiltreStatutVersionApplique = Filtres.StatutVersionForme;
        } 
        #endregion

        #region Command Duplication

        /// <summary>
        /// Both DependOn attributes re-evaluate CanExecute when the selected form or its selected
        /// version changes.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Versions.CurrentPosition")]
        public ViewCommand DupliquerFormeCommand
        {
            get
            {
                return GetValue(DupliquerFormeCommandProperty);
            }
        }

        /// <summary>
        /// CanExecute de DupliquerFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void DupliquerFormeCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationFormeModule> e)
        {
            // Execute reads the selected version, so both a form and a selected version are needed.
            e.CanExecute = (e.EntityView.CurrentItems != null
                && e.EntityView.CurrentItems.CurrentItem != null
                && e.EntityView.CurrentItems.CurrentItem.Versions.CurrentItem != null);
        }

        /// <summary>
        /// Execute de DupliquerFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void DupliquerFormeCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFormeModule> e)
        {
            // The source is the current form limited to its selected version, so the duplicate
            // starts from that single version's settings.
            Forme formeSource = FormeRules.ParamFormeVersForme(e.EntityView.CurrentItems.CurrentItem.Entity,
                e.EntityView.CurrentItems.CurrentItem.Versions.CurrentItem.NumeroVersion);

            // DupliquerForme builds the copy from that single-version source.
            Forme formeACreer = FormeRules.DupliquerForme(formeSource);
            // The code is cleared so the user must enter a new one in the dialog; the rest of the
            // source's settings are kept.
            formeACreer.Code = string.Empty;
            // La version de la forme dupliquée passe à l'état "En cours" (invalide par défaut).
            formeACreer.Version.Statut = StatutVersion.EnCours;

            // The duplicate is assigned the user's own perimeter and domain whatever perimeter the
            // source belongs to, so a form of another perimeter can be copied into the user's own
            // perimeter.
            BusinessResult<Perimetre> brPerimetre = e.EntityView.PerimetreDataProvider.DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
            if (e.EntityView.CheckBusinessResult(brPerimetre) && brPerimetre.Value != null)
            {
                formeACreer.PerimetreId = brPerimetre.Value.Id;
                formeACreer.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;

                // EstCreation and EstDuplication are both true here, while ModifierVersionForme
                // passes false for both.
                ParamSaisieFormeUI paramSaisie = new ParamSaisieFormeUI()
                {
                    ParentModule = e.EntityView,
                    FormeCourante = formeACreer,
                    EstCreation = true,
                    EstDuplication = true
                };

                // Ouvre la fenêtre de saisie des informations de la forme à créer
                Forme formeRevenue = UIFormProxy<SaisieFormeFormProxy>.Instance.AfficherModale(paramSaisie);

                // Si on revient avec cliquer sur valider
                if (formeRevenue != null)
                {
                    // The returned Forme becomes the new entity, starting with an empty history
                    // list.
                    ParamForme formeMembreRevenu = FormeRules.FormeVersParamForme(formeRevenue);
                    formeMembreRevenu.Historiques = new List<GEHistorique>();
                    // Adding it to CurrentItems makes it the single added entity, so the save
                    // below takes the AjouteGEParamForme branch of Manager_SaveExecuted.
                    e.EntityView.CurrentItems.AddEntity(formeMembreRevenu);

                    // Si la sauvegarde a été executée, copie de la description de la version source
                    if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                    {
                        // The layout is not part of Forme, so it is copied on the server from the
                        // source version to the new form's first version. The result of this copy
                        // is reported on its own, apart from the save's result.
                        e.EntityView.CheckBusinessResult(ServiceProviderHelper<IGEFormeService>.Instance.CopierVersionFormeDescription(
                          formeSource.PerimetreId, formeSource.TypeForme, formeSource.Code, formeSource.Version.NumeroVersion,
                          formeMembreRevenu.PerimetreId, formeMembreRevenu.TypeForme, formeMembreRevenu.Code, formeMembreRevenu.Versions[0].NumeroVersion));
                    }
                }
            }
        } 
        #endregion

        #region Command de recherche d'utilisation d'une forme
        
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand RechercherUtilisationFormeCommand
        {
            get
            {
                return GetValue(RechercherUtilisationFormeCommandProperty);
            }
        }

        /// <summary>
        /// CanExecute de RechercherUtilisationFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void RechercherUtilisationFormeCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationFormeModule> e)
        {
            // Only a current form is needed, since the search uses the form's code, label,
            // perimeter and type, not a version.
            e.CanExecute = (e.EntityView.CurrentItems.CurrentItem != null);
        }

        /// <summary>
        /// Execute de RechercherUtilisationFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void RechercherUtilisationFormeCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFormeModule> e)
        {
            ParamRechercheForme paramRechercheForme = new ParamRechercheForme
            {
                Code = e.EntityView.CurrentItems.CurrentItem.Code,
                Libelle = e.EntityView.CurrentItems.CurrentItem.Libelle,
                PerimetreId = e.EntityView.CurrentItems.CurrentItem.PerimetreId,
                TypeForme = e.EntityView.CurrentItems.CurrentItem.TypeForme
            };
            
            // The service returns the search parameters filled with the result. Nothing is shown
            // when the call fails or returns no value.
            BusinessResult<ParamRechercheForme> brLanceRechercheUtilisationForme = ServiceProviderHelper<IGEFormeService>.Instance.RechercherFormeUtilisation(paramRechercheForme);
            
            if (e.EntityView.CheckBusinessResult(brLanceRechercheUtilisationForme) && brLanceRechercheUtilisationForme.Value != null)
            {
                // Shows the result in a dialog that offers only the Cancel button.
                UIFormProxy<RechercheFormeFormProxy>.Instance.ShowDialog(brLanceRechercheUtilisationForme.Value, DialogHostButton.Cancel);
            }
        } 
        #endregion

        #region Command de sauvegarde des modifications des formés
        
        /// <summary>
        /// Etat de la command visant a sauvegarder les modifications faites dans le module
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.IsModifying")]
        public ViewCommand SauvegarderFormeCommand
        {
            get
            {
                return GetValue(SauvegarderFormeCommandProperty);
            }
        }

        /// <summary>
        /// CanExecute de SauvegarderFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void SauvegarderFormeCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationFormeModule> e)
        {
            // Enabled when a form is current and either an edit is open or the current form has
            // updates not yet committed. The DependOn attributes re-evaluate it on selection and
            // edit changes, and Manager_AfterSaveExecuted refreshes it after each save.
            e.CanExecute = (e.EntityView.CurrentItems != null 
                && e.EntityView.CurrentItems.CurrentItem != null 
                && (e.EntityView.CurrentItems.IsModifying || 
                    e.EntityView.CurrentItems.CurrentItem.UpdatesPendingState != UpdatesPendingState.Committed));
        }

        /// <summary>
        /// Execute de SauvegarderFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void SauvegarderFormeCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFormeModule> e)
        {
            // Runs the manager's standard save, which raises SaveExecuted and so reaches
            // Manager_SaveExecuted.
            e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
        }
        #endregion

        #region Command d'Annulaiton des modifications des formés
        
        /// <summary>
        /// Etat de la command visant a annuler les modifications faites dans le module
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.IsModifying")]
        public ViewCommand AnnulerModifFormeCommand
        {
            get
            {
                return GetValue(AnnulerModifFormeCommandProperty);
            }
        }

        /// <summary>
        /// CanExecute de AnnulerModifFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void AnnulerModifFormeCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationFormeModule> e)
        {
            // Same condition as the save command, so cancelling is offered exactly when saving is.
            e.CanExecute = (e.EntityView.CurrentItems != null  
                && e.EntityView.CurrentItems.CurrentItem != null 
                && (e.EntityView.CurrentItems.IsModifying || 
                    e.EntityView.CurrentItems.CurrentItem.UpdatesPendingState != UpdatesPendingState.Committed));
        }

        /// <summary>
        /// Execute de AnnulerModifFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void AnnulerModifFormeCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFormeModule> e)
        {
            // The manager's standard cancel, the same call used when the user answers No to the
            // leave-item prompt.
            e.EntityView.Manager.CancelExecutedDefault(e.EntityView);
        }
        #endregion
        
        #region Command d'ouverture du Paramétrage des états

        /// <summary>
        /// Etat de la command visant a ouvrir le paramétrage des états
        /// </summary>
        public ViewCommand OuvrirParametrageEtatsCommand
        {
            get
            {
                // This view command has no DependOn attribute and no CanExecute handler, unlike
                // the other view commands.
                return GetValue(OuvrirParametrageEtatsCommandProperty);
            }
        }

        /// <summary>
        /// Execute de OuvrirParametrageEtatsCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void OuvrirParametrageEtatsCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFormeModule> e)
        {
            // Opens the states configuration screen through its proxy with Show, not a modal call.
            UIFormProxy<ConsultationEtatFormProxy>.Instance.Show();
        }
        #endregion

        #region Command d'ouverture du fichier

        /// <summary>
        /// Etat de la command visant a ouvrir un fichier forme
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand OuvrirFichierFormeCommand
        {
            get
            {
                return GetValue(OuvrirFichierFormeCommandProperty);
            }
        }

        /// <summary>
        /// CanExecute de OuvrirFichierFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void OuvrirFichierFormeCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationFormeModule> e)
        {
            // The file replaces the layout of the current form, so a form must be selected.
            e.CanExecute = (e.EntityView.CurrentItems.CurrentItem != null);
        }
        
        /// <summary>
        /// Execute de OuvrirFichierFormeCommand
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument associé à l'évènement</param>
        private static void OuvrirFichierFormeCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFormeModule> e)
        {
            // A Windows Forms dialog is created inside a using block, so it is disposed when the
            // command ends.
            using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                // The filter text comes from a resource formatted with the *.ifm pattern.
                openFileDialog.Filter = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.FiltreExtensionFichierIfm", FiltreExtensionIfm); 
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The extension is compared without regard to case. A file named model.IFM is
                    // accepted, while model.txt leads to the critical error below.
                    if (Path.GetExtension(openFileDialog.FileName).Equals(ExtensionIfm, StringComparison.OrdinalIgnoreCase))
                    {
                        // The user confirms with the form code and the full file path shown; any
                        // answer other than OK leaves the form unchanged.
                        if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.MessageConfirmationChargerIfm",
                            e.EntityView.CurrentItems.CurrentItem.Code,
                            openFileDialog.FileName)) == MessageBoxResult.OK)
                        {
                            // Uploads the file as the layout of the current form's displayed
                            // version.
                            e.EntityView.ChargerFluxFichierIfm(openFileDialog.FileName);
                        }
                    }
                    else
                    {
                        DialogBox.ShowCriticalError(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.MessageErreurExtensionFichier", ExtensionIfm));
                    }
                }
            }
        }
        #endregion

        #region Command de Passage Statut en Cours

        /// <summary>
        /// Commande de passage du statut de la version en cours
        /// </summary>
        private DelegateCommand _passerStatutEnCoursCommand;

        [DependOn("CurrentItems.CurrentItem.Versions.CurrentPosition")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Versions.CurrentItem.Statut")]
        public DelegateCommand PasserStatutEnCoursCommand
        {
            get
            {
                if (this._passerStatutEnCoursCommand == null)
                {
                    // Built once with both delegates. The DependOn attributes re-evaluate
                    // CanExecute when the selected form, the selected version or its status
                    // changes.
                    this._passerStatutEnCoursCommand = new DelegateCommand("PasserStatutEnCoursCommand", typeof(ConsultationFormeModule), new Action<object>(this.PasserStatutEnCoursCommand_Execute), new Func<object, bool>(this.PasserStatutEnCoursCommand_CanExecute));
                }

                return this._passerStatutEnCoursCommand;
            }
        }

        /// <summary>
        /// Allowed only for the owner of the form and only when the selected version is EnTest or
        /// EnProduction. A version already EnCours, or one that is ProductionEnCours, is not
        /// offered this change.
        /// </summary>
        private bool PasserStatutEnCoursCommand_CanExecute(object parameter)
        {
            bool retour = false;

            if (CurrentItems.CurrentItem != null &&
                CurrentItems.CurrentItem.Versions != null &&
                CurrentItems.CurrentItem.Versions.CurrentItem != null &&
                EstProprietaireForme(CurrentItems.CurrentItem.PerimetreId))
            {
                if (CurrentItems.CurrentItem.Versions.CurrentItem.Statut == StatutVersion.EnTest ||
                    CurrentItems.CurrentItem.Versions.CurrentItem.Statut == StatutVersion.EnProduction)
                {
                    retour = true;
                }
            }

            return retour;
        }

        private void PasserStatutEnCoursCommand_Execute(object parameter)
        {
            // BeginEdit is called only when no edit is already open on the version, so an edit in
            // progress is reused instead of being started twice.
            if (!CurrentItems.CurrentItem.Versions.CurrentItem.IsEditing)
            {
                CurrentItems.CurrentItem.Versions.CurrentItem.BeginEdit();
            }

            CurrentItems.CurrentItem.Versions.CurrentItem.Statut = StatutVersion.EnCours;
            // The flag must be raised before the save. Manager_SaveExecuted checks it first and
            // sends only the changed version statuses through ModifierStatutVersion, instead of
            // the full form.
            _modificationStatutVersion = true;
            this.Manager.SaveExecutedDefault(this);
        }

        #endregion

        #region Command de Passage Statut en Production

        /// <summary>
        /// Commande de passage du statut de la version en production
        /// </summary>
        private DelegateCommand _passerStatutEnProductionCommand;

        [DependOn("CurrentItems.CurrentItem.Versions.CurrentPosition")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Versions.CurrentItem.Statut")]
        public DelegateCommand PasserStatutEnProductionCommand
        {
            get
            {
                if (this._passerStatutEnProductionCommand == null)
                {
                    // Built once with both delegates; the DependOn attributes above re-evaluate
                    // CanExecute on selection and status changes.
                    this._passerStatutEnProductionCommand = new DelegateCommand("PasserStatutEnProductionCommand", typeof(ConsultationFormeModule), new Action<object>(this.PasserStatutEnProductionCommand_Execute), new Func<object, bool>(this.PasserStatutEnProductionCommand_CanExecute));
                }

                return this._passerStatutEnProductionCommand;
            }
        }

        /// <summary>
        /// Offered to the owner when the selected version is EnCours, EnTest or EnProduction. A
        /// version already ProductionEnCours cannot be chosen, so the ProductionEnCours version
        /// found in Execute is another one.
        /// </summary>
        private bool PasserStatutEnProductionCommand_CanExecute(object parameter)
        {
            bool retour = false;

            if (CurrentItems.CurrentItem != null &&
                CurrentItems.CurrentItem.Versions != null &&
                CurrentItems.CurrentItem.Versions.CurrentItem != null &&
                EstProprietaireForme(CurrentItems.CurrentItem.PerimetreId))
            {
                if (CurrentItems.CurrentItem.Versions.CurrentItem.Statut == StatutVersion.EnCours ||
                    CurrentItems.CurrentItem.Versions.CurrentItem.Statut == StatutVersion.EnTest ||
                    CurrentItems.CurrentItem.Versions.CurrentItem.Statut == StatutVersion.EnProduction)
                {
                    retour = true;
                }
            }

            return retour;
        }

        private void PasserStatutEnProductionCommand_Execute(object parameter)
        {
            // FirstOrDefault takes the first ProductionEnCours version. After a Yes, it is set
            // back to EnProduction before the selected version takes its place; a No abandons the
            // whole change. Example: with version 1 ProductionEnCours and version 2 EnTest,
            // promoting 2 with Yes leaves 1 EnProduction and 2 ProductionEnCours, and both are
            // saved in one status call.
            bool res = true;
            //Recherche si une autre version est en production
            VersionFormeView versionEnCoursProduction = CurrentItems.CurrentItem.Versions.FirstOrDefault(version => version.Statut == StatutVersion.ProductionEnCours);
            if (versionEnCoursProduction != null)
            {
                if (DialogBox.ShowMessage("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.ConfirmationPassageEnProduction",
                    MessageBoxButton.YesNo,
                    CurrentItems.CurrentItem.Versions.CurrentItem.NumeroVersion,
                    versionEnCoursProduction.NumeroVersion) == MessageBoxResult.Yes)
                {
                    if (!versionEnCoursProduction.IsEditing)
                    {
                        versionEnCoursProduction.BeginEdit();
                    }

                    versionEnCoursProduction.Statut = StatutVersion.EnProduction;
                }
                else
                {
                    res = false;
                }
            }

            // Reached either when no version was ProductionEnCours or after the user agreed to
            // replace it.
            if (res)
            {
                if (!CurrentItems.CurrentItem.Versions.CurrentItem.IsEditing)
                {
                    CurrentItems.CurrentItem.Versions.CurrentItem.BeginEdit();
                }

                CurrentItems.CurrentItem.Versions.CurrentItem.Statut = StatutVersion.ProductionEnCours;
                this._modificationStatutVersion = true;
                // The flag routes the save to ModifierStatutVersion. That method sees
                // ProductionEnCours among the changed statuses and passes true for the production
                // change.
                this.Manager.SaveExecutedDefault(this);
            }
        }

        #endregion

        #region Command de Passage Statut en Test

        [DependOn("CurrentItems.CurrentItem.Versions.CurrentPosition")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Versions.CurrentItem.Statut")]
        public DelegateCommand PasserStatutEnTestCommand
        {
            get
            {
                if (this._passerStatutEnTestCommand == null)
                {
                    // Built once with both delegates; the DependOn attributes re-evaluate
                    // CanExecute on selection and status changes.
                    this._passerStatutEnTestCommand = new DelegateCommand("PasserStatutEnTestCommand", typeof(ConsultationFormeModule), new Action<object>(this.PasserStatutEnTestCommand_Execute), new Func<object, bool>(this.PasserStatutEnTestCommand_CanExecute));
                }

                return this._passerStatutEnTestCommand;
            }
        }

        /// <summary>
        /// Offered to the owner when the selected version is EnCours or EnProduction. A version
        /// that is EnTest or ProductionEnCours is not offered this change.
        /// </summary>
        private bool PasserStatutEnTestCommand_CanExecute(object parameter)
        {
            bool retour = false;

            if (CurrentItems.CurrentItem != null &&
                CurrentItems.CurrentItem.Versions != null &&
                CurrentItems.CurrentItem.Versions.CurrentItem != null &&
                EstProprietaireForme(CurrentItems.CurrentItem.PerimetreId))
            {
                if (CurrentItems.CurrentItem.Versions.CurrentItem.Statut == StatutVersion.EnCours ||
                    CurrentItems.CurrentItem.Versions.CurrentItem.Statut == StatutVersion.EnProduction)
                {
                    retour = true;
                }
            }

            return retour;
        }

        private void PasserStatutEnTestCommand_Execute(object parameter)
        {
            // Same pattern as the production command: an existing EnTest version, if any, goes
            // back to EnCours after a Yes, and a No abandons the change. Example: with version 3
            // EnTest and version 4 EnCours, moving 4 to test with Yes gives 3 EnCours and 4
            // EnTest.
            bool res = true;
            //Recherche si une autre version est en test
            VersionFormeView versionEnCoursTest = CurrentItems.CurrentItem.Versions.FirstOrDefault(version => version.Statut == StatutVersion.EnTest);
            if (versionEnCoursTest != null)
            {
                if (DialogBox.ShowMessage("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.ConfirmationPassageEnTest",
                    MessageBoxButton.YesNo,
                    CurrentItems.CurrentItem.Versions.CurrentItem.NumeroVersion,
                    versionEnCoursTest.NumeroVersion) == MessageBoxResult.Yes)
                {
                    if (!versionEnCoursTest.IsEditing)
                    {
                        versionEnCoursTest.BeginEdit();
                    }

                    versionEnCoursTest.Statut = StatutVersion.EnCours;
                }
                else
                {
                    res = false;
                }
            }

            if (res)
            {
                if (!CurrentItems.CurrentItem.Versions.CurrentItem.IsEditing)
                {
                    CurrentItems.CurrentItem.Versions.CurrentItem.BeginEdit();
                }

                CurrentItems.CurrentItem.Versions.CurrentItem.Statut = StatutVersion.EnTest;
                // Raised before saving, so Manager_SaveExecuted routes the save to
                // ModifierStatutVersion.
                _modificationStatutVersion = true;
                this.Manager.SaveExecutedDefault(this);
            }
        }

        /// <summary>
        /// Commande de passage du statut de la version en test
        /// </summary>
        private DelegateCommand _passerStatutEnTestCommand;

        #endregion

        #region Command de modification de Statut en Lot 

        /// <summary>
        /// Commande de modification du statut des versions en lot
        /// </summary>
        private DelegateCommand _modifierStatutListeFormeCommand;

        [DependOn("FiltreStatutVersionApplique")]
        public DelegateCommand ModifierStatutListeFormeCommand
        {
            get
            {
                if (this._modifierStatutListeFormeCommand == null)
                {
                    // The command depends only on FiltreStatutVersionApplique, so CanExecute
                    // changes when a filter is applied, not when rows are selected.
                    this._modifierStatutListeFormeCommand = new DelegateCommand("ModifierStatutListeFormeCommand", typeof(ConsultationFormeModule), new Action<object>(this.ModifierStatutListeFormeCommand_Execute), new Func<object, bool>(this.ModifierStatutListeFormeCommand_CanExecute));
                }

                return this._modifierStatutListeFormeCommand;
            }
        }

        /// <summary>
        /// Bulk status change is offered only when the last applied filter selected EnCours or
        /// EnTest. With no status filter applied, or with any other status, it stays disabled.
        /// </summary>
        private bool ModifierStatutListeFormeCommand_CanExecute(object parameter)
        {
            bool retour = false;

            if (FiltreStatutVersionApplique != null && (FiltreStatutVersionApplique == StatutVersion.EnCours || 
                                                        FiltreStatutVersionApplique == StatutVersion.EnTest))
            {
                retour = true;
            }

            return retour;
        }

        private void ModifierStatutListeFormeCommand_Execute(object parameter)
        {
            // Only forms of the user's perimeter are passed. EstProprietaireForme is called once
            // per listed form, and each call queries the perimeter provider.
            List<ParamForme> lsFormes = CurrentItems.Where(forme => EstProprietaireForme(forme.PerimetreId)).Select(forme => forme.Entity).ToList();
            // FiltreStatutVersionApplique.Value is read directly; CanExecute allows the command
            // only when it holds EnCours or EnTest.
            DialogResult dialogResult = UIFormProxy<ModificationStatutVersionFormeEnLotFormProxy>.Instance.OuvrirModale(lsFormes, FiltreStatutVersionApplique.Value);

            if (dialogResult == DialogResult.OK)
            {
                // After OK, the list is reloaded with the same filter so the changed statuses
                // appear; FiltreStatutVersionApplique keeps its value.
                AppliquerFiltre();
            }
        }

        #endregion

        #region Managers

        /// <summary>
        /// Routes one save to one service call. The status flag is checked first, because a status
        /// change also leaves the form among ModifiedEntities and would otherwise take the full
        /// modification branch. Then a single added, modified or deleted form is handled, in that
        /// order; when no branch matches, no service is called here.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Initialisation du BussnessResult pour les appels aux methodes de services.
            BusinessResult brSauvegarde = new BusinessResult();
            // Stays null for deletions and failed modifications, in which case no dates are
            // reloaded.
            ParamFormeView formeAMettreAJour = null;

            // S'il y'a une opération de modification de statut à enregistrer
            if (_modificationStatutVersion)
            {
               // ModifierStatutVersion merges its service result into brSauvegarde and returns the
               // form whose versions changed.
               formeAMettreAJour = ModifierStatutVersion(brSauvegarde);
            }
            // Sinon, S'il y'a une FormeView à créer
            else if (AddedEntities.Count == 1)
            {
                // The single added form, coming from duplication, is sent as a whole.
                brSauvegarde.Merge(ServiceProviderHelper<IGEFormeService>.Instance.AjouteGEParamForme(AddedEntities[0]));

                // The added form is found again in CurrentItems by perimeter, exact code and type,
                // so its dates can be refreshed; First throws if it is not there.
                formeAMettreAJour = CurrentItems.First(forme => forme.PerimetreId.IsEqual(AddedEntities[0].PerimetreId) &&
                                                                forme.Code.Equals(AddedEntities[0].Code) &&
                                                                forme.TypeForme == AddedEntities[0].TypeForme);
            }
            // Sinon s'il y'a une editionView à mettre a jour.
            else if (ModifiedEntities.Count == 1)
            {
                // Sends the form with lists of added, modified and removed versions and histories.
                // The returned view is kept only when the merged result is a success.
                var brModif = EnregistrerFormeModifiee();
                brSauvegarde.Merge(brModif);
                if (brSauvegarde.IsSuccess)
                {
                    formeAMettreAJour = brModif.Value;
                }
            }
            else if (DeletedEntities.Count == 1)
            {
                // Deletion needs only the perimeter, type and code of the single deleted form.
                brSauvegarde.Merge(ServiceProviderHelper<IGEFormeService>.Instance.SupprimeGEParamForme(DeletedEntities[0].PerimetreId, DeletedEntities[0].TypeForme, DeletedEntities[0].Code));
            }

            // The save counts as successful only if CheckBusinessResult accepts every merged
            // result; a failure leaves e.Success false for the manager.
            e.Success = CheckBusinessResult(brSauvegarde);

            // Si la sauvegarde c'est bien passé, la forme mise a jour n'est pas null
            // La modification des dates dans les versions et historique de la formeView n'a que peu d'interet si la sauvegarde en base ne c'est pas bien passée, vu que
            // l'utilisateur aura l'info.
            if (e.Success)
            {
                // Si la forme view mise a jour n'est pas null, modification de ses dates pour simulé qu'elle est en BD
                // cela evite des problemes de concurrence pour l'utilisateur lors d'une deuxième modification, le service étant en mode GCTS.
                if (formeAMettreAJour != null)
                {
                    // Reloads dates from the service into the saved view.
                    MAJDates(formeAMettreAJour);
                }
                
                // On invalide le cache du FormeEditionDataProvider
                InstanceFor<FormeEditionDataProvider>(FormeEditionDataProvider.DataProviderDescription).InvaliderCache();
                // Envoi d'une notification pour la mise a jour des formes dans le listes de formes.
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.Forme);
                // The messages queued just above are sent at once.
                NotificationManager.EnvoyerMessages();
            }
        }

        /// <summary>
        /// Builds the full modification request for the single modified form. Version changes are
        /// identified by number and history changes by Id, which is how they are passed to the
        /// service.
        /// </summary>
        private BusinessResult<ParamFormeView> EnregistrerFormeModifiee()
        {
            BusinessResult<ParamFormeView> resultatSauvegarde = new BusinessResult<ParamFormeView>();
            // Cherche la ParamFormeView correspondante à l'entité modifiée
            ParamFormeView formeAModifier = CurrentItems.First(forme => forme.PerimetreId.IsEqual(ModifiedEntities[0].PerimetreId) &&
                                                          forme.Code.Equals(ModifiedEntities[0].Code) &&
                                                          forme.TypeForme == ModifiedEntities[0].TypeForme);

            // Enreigistre les listes assez pour le service.
            List<Guid> lsHistoriqueAjoutes = null;
            // The history lists stay null when the form has no history collection, and are then
            // passed as null.
            List<Guid> lsHistoriqueModif = null;
            List<Guid> lsHistoriqueSupp = null;

            if(formeAModifier.Historiques != null)
            {
                // The three history lists come from the property descriptor's change tracking on
                // this form's history collection.
                lsHistoriqueAjoutes = ParamFormeView.HistoriquesProperty.GetAddedItems(formeAModifier.Historiques).Select(h => h.Id).ToList();
                lsHistoriqueModif = ParamFormeView.HistoriquesProperty.GetModifiedItems(formeAModifier.Historiques).Select(h => h.Id).ToList();
                lsHistoriqueSupp = ParamFormeView.HistoriquesProperty.GetRemovedItems(formeAModifier.Historiques).Select(h => h.Id).ToList();
            }

            // The version lists are computed inline, so the form must have a Versions collection
            // here.
            resultatSauvegarde.Merge(ServiceProviderHelper<IGEFormeService>.Instance.ModifieGEParamForme(ModifiedEntities[0],
                                                              ParamFormeView.VersionsProperty.GetAddedItems(formeAModifier.Versions).Select(f => f.NumeroVersion).ToList(),
                                                              ParamFormeView.VersionsProperty.GetModifiedItems(formeAModifier.Versions).Select(f => f.NumeroVersion).ToList(),
                                                              ParamFormeView.VersionsProperty.GetRemovedItems(formeAModifier.Versions).Select(f => f.NumeroVersion).ToList(),
                                                              lsHistoriqueAjoutes,
                                                              lsHistoriqueModif,
                                                              lsHistoriqueSupp));
            // Value is set whatever the service answered; Manager_SaveExecuted reads it only after
            // a success.
            resultatSauvegarde.Value = formeAModifier;

            return resultatSauvegarde;
        }

        /// <summary>
        /// Sends only status changes: the version statuses changed on the single modified form are
        /// gathered by version number and sent in one call.
        /// </summary>
        private ParamFormeView ModifierStatutVersion(BusinessResult brSauvegarde)
        {
            // The modified entity is matched back to its view by perimeter, exact code and type;
            // First throws if no view matches.
            ParamFormeView formeAModifier = CurrentItems.First(forme => forme.PerimetreId.IsEqual(ModifiedEntities[0].PerimetreId) &&
                                                                        forme.Code.Equals(ModifiedEntities[0].Code) &&
                                                                        forme.TypeForme == ModifiedEntities[0].TypeForme);
            
            // Keyed by version number; Add throws if two changed versions carry the same number.
            Dictionary<string, StatutVersion> dicoVersionsModifieesStatuts = new Dictionary<string, StatutVersion>();
            // Becomes true when any changed version is now ProductionEnCours, and is passed to the
            // service as the last argument.
            bool modificationStatutProd = false;
            foreach (VersionForme version in ParamFormeView.VersionsProperty.GetModifiedItems(formeAModifier.Versions))
            {
                dicoVersionsModifieesStatuts.Add(version.NumeroVersion, version.Statut);
                if (version.Statut == StatutVersion.ProductionEnCours)
                {
                    modificationStatutProd = true;
                }
            }
            
            // One call carries every changed status; for example, after a promotion it sends
            // version 1 EnProduction and version 2 ProductionEnCours, with true.
            brSauvegarde.Merge(ServiceProviderHelper<IGEFormeService>.Instance.ModifierStatutListeVersionForme(formeAModifier.PerimetreId, formeAModifier.TypeForme, formeAModifier.Code, dicoVersionsModifieesStatuts, modificationStatutProd));
            // Cleared whatever the service returned, so the next save is routed by entity counts
            // again.
            _modificationStatutVersion = false;
            return formeAModifier;
        }

        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Refreshes both commands so their CanExecute reflects the pending state once saving
            // has ended.
            SauvegarderFormeCommand.Refresh();
            AnnulerModifFormeCommand.Refresh();
        }

        #endregion

        #region EventHandler

        private void TypeFormeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreParamForme, FiltreParamFormeView, TypeForme?> e)
        {
            // Only the ParamEtat type allows a target state. Switching to any other type, or
            // clearing the type, empties Filtres.EtatCible, so a target state chosen earlier does
            // not stay in the filter.
            if (e.CurrentValue == TypeForme.ParamEtat)
            {
                DroitFiltreEtatCible = RightType.Update;
            }
            else
            {
                Filtres.EtatCible = null;
                DroitFiltreEtatCible = RightType.ReadOnly;
            }

            AfficherNotificationFiltreEnModification();
        }

        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ParamFormeView> e)
        {
            // On se positionne sur la version affichée puis on retrie les versions et les historiques
            if (e.NewCurrentItem != null &&
                e.NewCurrentItem.VersionCourante != null)
            {
                // Moves the version grid to the displayed version, matched by number. When none
                // matches, the selected version is left as it was.
                VersionFormeView versionFormeAffichee = e.NewCurrentItem.Versions.FirstOrDefault(version => version.NumeroVersion.Equals(e.NewCurrentItem.VersionCourante.NumeroVersion));
                if (versionFormeAffichee != null)
                {
                    e.NewCurrentItem.Versions.MoveCurrentTo(versionFormeAffichee);
                }
                
                // The sorts are set on the newly current form's own version and history
                // collections.
                AppliquerTrisVersions();
                AppliquerTrisHistoriques();
            }
        }

        private void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<ParamFormeView> e)
        {
            // Si une forme a ete supprimé, on sauvegarde
            this.Manager.SaveExecutedDefault(this);
            // Cleared only after the save, so the selection change caused by the deletion does not
            // raise the leave-item prompt.
            this._suppressionEnCours = false;
        }

        private void CurrentItemsProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<ParamFormeView> e)
        {
            // The prompt appears only while an edit is open and no form deletion is under way. Yes
            // saves and blocks the move if the save fails, No cancels the edit and lets the move
            // happen, and Cancel blocks the move.
            if (this.CurrentItems.IsModifying && !_suppressionEnCours)
            {
                switch (DialogBox.ShowMessage(this.SaveRequestMessage, MessageBoxButton.YesNoCancel))
                {
                    case MessageBoxResult.Yes:
                        e.Handled = !this.Manager.SaveExecutedDefault(sender);
                        break;
                    case MessageBoxResult.No:
                        this.Manager.CancelExecutedDefault(this);
                        break;
                    case MessageBoxResult.Cancel:
                        e.Handled = true;
                        break;
                }
            }
        }

        private void ParamFormeViewInstance_PreviewDelete(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyBaseEventArgs<ParamForme, ParamFormeView> e)
        {
            // Raised before a form is removed; the flag stays set until
            // CurrentItemsProperty_DeleteItems has saved.
            _suppressionEnCours = true;
        }
        
        /// <summary>
        /// Only the first deleted version is described, by its number, the current form's code and
        /// the resource text of its status.
        /// </summary>
        private void VersionsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<VersionFormeView> e)
        {
            // Construit le message de suppression pour les versions.
            e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.SuppressionVersion",
                e.DeleteItems[0].NumeroVersion,
                this.CurrentItems.CurrentItem.Code,
                EnumHelper.GetResourceString(e.DeleteItems[0].Statut));
        }

        /// <summary>
        /// With one version left, the deletion is refused and marked handled. For example, a form
        /// with versions 1 and 2 may lose one of them, but a second deletion would then be refused.
        /// </summary>
        private void VersionsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<VersionFormeView> e)
        {
            // Si il n'y a plus qu'une version, on empeche la suppression.
            if (this.CurrentItems.CurrentItem.Versions.Count == 1)
            {
                DialogBox.Warning("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.SuppressionVersionImpossible");
                e.Handled = true;
            }
        }

        /// <summary>
        /// The version deletion is saved at once, without waiting for the save command.
        /// </summary>
        private void VersionsProperty_DeleteItems(object sender, DeleteItemsEventArgs<VersionFormeView> e)
        {
            // On sauvegarde la suppression de la version
            this.Manager.SaveExecutedDefault(this);
        }

        /// <summary>
        /// The lookup shows only version numbers and lists every version of the current form's
        /// entity, not of the sorted view collection.
        /// </summary>
        private void ConsultationFormeModule_Initialize(object sender, InitializeLookupModuleEventArgs<GEVersionBaseLookupParams> e)
        {
            // Chargement des numéros de version de la forme en cours dans les paramètres de la lookup
            e.Params.AfficherUniquementNumeroVersion = true;
            // A new empty list is set on each initialization, so with no current form the lookup
            // offers no version.
            e.Params.ListeVersion = new List<GeVersionBase>();
            if (CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.Versions != null)
            {
                GeVersionBase geVersionBaseLookup;
                foreach (VersionForme entiteVersion in CurrentItems.CurrentItem.Entity.Versions)
                {
                    geVersionBaseLookup = new GeVersionBase()
                    {
                        NumeroVersion = entiteVersion.NumeroVersion,
                        Libelle = entiteVersion.Libelle,
                        Statut = entiteVersion.Statut
                    };
                    e.Params.ListeVersion.Add(geVersionBaseLookup);
                }
            }
        }

        private void GEHistoriqueViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<GEHistorique, GEHistoriqueView> e)
        {
            // Each new history row gets a fresh Id, the local current time, and the user's
            // collaborator code as author.
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.DateModification = DateTime.Now;
            e.NewEntity.Auteur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;

            // Affectation de la version courante intelligemment.
            if (CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.Versions != null &&
                CurrentItems.CurrentItem.Versions.CurrentItem != null)
            {
                // Defaults to the selected version; with no selected version, the entity keeps its
                // own default.
                e.NewEntity.Version = CurrentItems.CurrentItem.Versions.CurrentItem.NumeroVersion;
            }
        }

        #endregion

        /// <summary>
        /// Méthode permettant de créer un nouveau objet de filtre
        /// </summary>
        /// <returns>Nouvel objet filtre créé</returns>
        protected override FiltreParamForme CreerFiltreEntity()
        {
            return new FiltreParamForme();
        }

        /// <summary>
        /// Ownership test used by the rights, the status commands and the bulk change. It fetches
        /// the user's domain perimeter on each call and compares its Id to the given one; when the
        /// lookup fails, CheckBusinessResult reports it and the answer is false.
        /// </summary>
        public bool EstProprietaireForme(Guid perimetreFormeId)
        {
            bool retour = false;
            BusinessResult<Perimetre> brPerimetreId = PerimetreDataProvider.DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
            
            if (CheckBusinessResult(brPerimetreId) && brPerimetreId.Value != null)
            {
                retour = perimetreFormeId.IsEqual(brPerimetreId.Value.Id);
            }

            return retour;
        }

        /// <summary>
        /// Methode qui change les dates d'une formeView. (Dates valides après une forme passée en paramètre)
        /// </summary>
        /// <param name="formeModifiee">Forme à modifier.</param>
        private void MAJDates(ParamFormeView formeModifiee)
        {
            // Reloads the stored form and copies its creation and modification dates into the
            // view, and into each version view matched by number. The dates are written with
            // SetValueWithoutEdit instead of the property setters.
            BusinessResult<ParamForme> brFormeRecuperee = ServiceProviderHelper<IGEFormeService>.Instance.ChargerGeParamForme(formeModifiee.PerimetreId, formeModifiee.TypeForme, formeModifiee.Code);
            if (CheckBusinessResult(brFormeRecuperee) && brFormeRecuperee.Value != null)
            {
                formeModifiee.SetValueWithoutEdit(ParamFormeView.DateModifProperty, brFormeRecuperee.Value.DateModif);
                formeModifiee.SetValueWithoutEdit(ParamFormeView.DateCreationProperty, brFormeRecuperee.Value.DateCreation);
                foreach (VersionFormeView versionView in formeModifiee.Versions)
                {
                    // Versions absent from the reloaded form keep their dates.
                    VersionForme versionBD = brFormeRecuperee.Value.Versions.FirstOrDefault(version => version.NumeroVersion.Equals(versionView.NumeroVersion));
                    if (versionBD != null)
                    {
                        versionView.SetValueWithoutEdit(GeVersionBaseView<VersionForme>.DateModificationProperty, versionBD.DateModification);
                        versionView.SetValueWithoutEdit(GeVersionBaseView<VersionForme>.DateCreationProperty, versionBD.DateCreation);
                    }
                }
            }
            // Rafraichissement de la version courante affichée pour réfléter les dates modifiées
            formeModifiee.BeginEdit();
            // Runs even when the reload failed: the displayed version is recomputed from the
            // entity's versions within its own edit.
            formeModifiee.VersionCourante = FormeRules.DonnerVersionAAfficher(formeModifiee.Entity.Versions);
            formeModifiee.EndEdit();
        }

        /// <summary>
        /// Méthode appelée pour recharger les items dont les données ont changées
        /// </summary>
        protected override void ChargerDonneesInterne()
        {
            // Loads the forms matching the filter entity being edited. On failure, or on a null
            // list, the grid keeps its previous content.
            BusinessResult<List<ParamForme>> br = ServiceProviderHelper<IGEFormeService>.Instance.ChargerListeGEParamForme(this.Filtres.UpdatingEntity);

            if (this.CheckBusinessResult(br) && br.Value != null)
            {
                ChargerDonneesDansInterface(br.Value);
            }
        }

        protected void ChargerDonneesDansInterface(List<ParamForme> formesACharger)
        {
            // Replaces the whole list, then sorts the current form's versions and histories,
            // computes each form's displayed version, and moves the current form's version grid
            // onto that displayed version.
            CurrentEntities.LoadFrom(formesACharger);
            AppliquerTrisVersions();
            AppliquerTrisHistoriques();
            foreach (ParamFormeView formeView in this.CurrentItems)
            {
                // The displayed version is chosen by FormeRules.DonnerVersionAAfficher from each
                // entity's versions.
                formeView.VersionCourante = FormeRules.DonnerVersionAAfficher(formeView.Entity.Versions);
            }
            if (CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.VersionCourante != null)
            {
                VersionFormeView versionFormeAffichee = CurrentItems.CurrentItem.Versions.FirstOrDefault(
                    version => version.NumeroVersion.Equals(CurrentItems.CurrentItem.VersionCourante.NumeroVersion));
                CurrentItems.CurrentItem.Versions.MoveCurrentTo(versionFormeAffichee);
            }
            
        }

        /// <summary>
        /// Recupere  l'id de la fenetre du module
        /// </summary>
        /// <returns>Id de la fenetre du module</returns>
        protected override string ObtenirCodeFenetre()
        {
            return CstVueCodeFenetre.ConsultationForme;
        }

        /// <summary>
        /// Evenement déclenché après la construction de la disposition
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Argument</param>
        protected override void VueModuleConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
        {
            base.VueModuleConstruireMainFormatState(sender, e);

            // The default from ConsultationFormeUIRules is used only when the base leaves
            // FormatState null.
            if (e.FormatState == null)
            {
                e.FormatState = ConsultationFormeUIRules.DonnerFormatStateParDefaut();
            }
        }

        /// <summary>
        /// Permet aux enfants de réagir à la demande de réinitialisation de la vue.
        /// </summary>
        /// <param name="sender">Object à l'origine du message.</param>
        /// <param name="e">Argument associé au message.</param>
        /// <remarks>Avant de réagir, les enfants doivent appeler l'implémentation de la classe de base.</remarks>
        protected override void VueModuleFaireApresReinitialiserVue(object sender, EventArgs e)
        {
            // The base reset runs first, then the list is reloaded with the current filter;
            // FiltreStatutVersionApplique is not updated on this path.
            base.VueModuleFaireApresReinitialiserVue(sender, e);

            //charger la liste
            AppliquerFiltre();
        }

        /// <summary>
        /// Charge les notes de la forme courante (si necessaire).
        /// </summary>
        public void ChargeNotes()
        {
            // Notes are fetched lazily: only when a form is current and its Notes is still null.
            // The result is written with SetValueWithoutEdit, and ModifierVersionForme copies
            // these notes back into the form after editing.
            if (CurrentItems != null && CurrentItems.CurrentItem != null)
            {
                ParamFormeView formeCourante = CurrentItems.CurrentItem;
                if (formeCourante.Notes == null)
                {
                    BusinessResult<string> brNotes = ServiceProviderHelper<IGEFormeService>.Instance.ChargerFormeCommentaire(formeCourante.PerimetreId, formeCourante.TypeForme, formeCourante.Code);
                    if (CheckBusinessResult(brNotes))
                    {
                        formeCourante.SetValueWithoutEdit(ParamFormeView.NotesProperty, brNotes.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Methode permettant de trier la liste des historiques par date de modification décroissante
        /// </summary>
        private void AppliquerTrisHistoriques()
        {
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.Historiques != null)
            {
                // Histories are ordered by DateModification, newest first; the existing sort is
                // replaced, not added to.
                CurrentItems.CurrentItem.Historiques.SortDescriptions.Clear();
                CurrentItems.CurrentItem.Historiques.SortDescriptions.Add(new SortDescription("DateModification", ListSortDirection.Descending));
            }
        }

        private void AppliquerTrisVersions()
        {
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.Versions != null)
            {
                // Versions are ordered by NumeroVersion in descending order, replacing any earlier
                // sort.
                CurrentItems.CurrentItem.Versions.SortDescriptions.Clear();
                CurrentItems.CurrentItem.Versions.SortDescriptions.Add(new SortDescription("NumeroVersion", ListSortDirection.Descending));
            }
        }

        private void ChargerFluxFichierIfm(string cheminSauvegardeFichierIfm)
        {
            // Uploads a layout file for the current form's displayed version (VersionCourante, not
            // the version selected in the grid). On success, the same stream is rewound and read
            // into a new description placed in the provider's cache, then the dates are reloaded.
            // The streaming service is released in finally, also when opening the file or the
            // upload throws.
            IGEFormeStreamingService serviceIfm = ServiceProviderHelper<IGEFormeStreamingService>.Instance;

            try
            {
                using (FileStream stream = File.OpenRead(cheminSauvegardeFichierIfm))
                {
                    if (stream != null)
                    { 
                        ParametresEnvoieDescriptionForme parametresIfm = new ParametresEnvoieDescriptionForme
                        {
                            FormeCode = CurrentItems.CurrentItem.Code,
                            InStream = stream,
                            NumeroVersion = CurrentItems.CurrentItem.VersionCourante.NumeroVersion,
                            PerimetreId = CurrentItems.CurrentItem.PerimetreId,
                            TypeForme = CurrentItems.CurrentItem.TypeForme
                        };
                        // The service receives the open stream together with the perimeter, type,
                        // code and version number.
                        ResponseBase reponseIfm = serviceIfm.EnregistreFormeVersionDescriptionStream(parametresIfm);

                        if (CheckBusinessResult(reponseIfm.Br))
                        {
                            // Rewinds to position zero before reading, whatever position the
                            // upload left.
                            parametresIfm.InStream.Seek(0, SeekOrigin.Begin);
                            GEFormeVersionDescription descriptionForme = new GEFormeVersionDescription
                            {
                                Code = parametresIfm.FormeCode,
                                Description = new byte[parametresIfm.InStream.Length],
                                NumeroVersion = parametresIfm.NumeroVersion,
                                PerimetreId = parametresIfm.PerimetreId,
                                TypeForme = parametresIfm.TypeForme
                            };
                            // The array is sized to the file length and filled by a single Read
                            // call.
                            parametresIfm.InStream.Read(descriptionForme.Description, 0, (int)parametresIfm.InStream.Length);

                            // On met a jour le cache du FormeVersionDescriptionDataProvider
                            FormeDescriptionDataProvider.AjouterFormeVersionDescriptionDansCache(descriptionForme);
                            MAJDates(CurrentItems.CurrentItem);
                        }
                    }
                }
            }
            finally
            {
                // The release happens whether or not the upload succeeded.
                ServiceStreamingHelper.LibererServiceStreaming(serviceIfm);
            }
        }

        #region Descripteurs de propriétés

        /// <summary>
        /// Backing descriptors for the view properties and commands above; each one carries the
        /// name of the property that reads it through GetValue.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationFormeModule, StatutVersion?> FiltreStatutVersionAppliqueProperty =
            new ViewValueProperty<ConsultationFormeModule, StatutVersion?>("FiltreStatutVersionApplique");

        public static readonly ViewValueProperty<ConsultationFormeModule, RightType> DroitFiltreEtatCibleProperty =
            new ViewValueProperty<ConsultationFormeModule, RightType>("DroitFiltreEtatCible");

        /// <summary>
        /// Links the designer command to its static Execute and CanExecute handlers, which receive
        /// the module as e.EntityView.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationFormeModule> OuvrirDescripteurEtatCommandProperty =
            new ViewCommandProperty<ConsultationFormeModule>("OuvrirDescripteurEtatCommand", OuvrirDescripteurEtatCommandProperty_Execute, OuvrirDescripteurEtatCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<ConsultationFormeModule> ModifierFormeCommandProperty =
            new ViewCommandProperty<ConsultationFormeModule>("ModifierFormeCommand", ModifierFormeCommandProperty_Execute, ModifierFormeCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<ConsultationFormeModule> DupliquerFormeCommandProperty =
            new ViewCommandProperty<ConsultationFormeModule>("DupliquerFormeCommand", DupliquerFormeCommandProperty_Execute, DupliquerFormeCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<ConsultationFormeModule> RechercherUtilisationFormeCommandProperty =
            new ViewCommandProperty<ConsultationFormeModule>("RechercherUtilisationFormeCommand", RechercherUtilisationFormeCommandProperty_Execute, RechercherUtilisationFormeCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<ConsultationFormeModule> SauvegarderFormeCommandProperty =
            new ViewCommandProperty<ConsultationFormeModule>("SauvegarderFormeCommand", SauvegarderFormeCommandProperty_Execute, SauvegarderFormeCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<ConsultationFormeModule> AnnulerModifFormeCommandProperty =
            new ViewCommandProperty<ConsultationFormeModule>("AnnulerModifFormeCommand", AnnulerModifFormeCommandProperty_Execute, AnnulerModifFormeCommandProperty_CanExecute);

        /// <summary>
        /// Registered without a CanExecute handler, unlike the other command descriptors.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationFormeModule> OuvrirParametrageEtatsCommandProperty =
            new ViewCommandProperty<ConsultationFormeModule>("OuvrirParametrageEtatsCommand", OuvrirParametrageEtatsCommandProperty_Execute);

        public static readonly ViewCommandProperty<ConsultationFormeModule> OuvrirFichierFormeCommandProperty =
            new ViewCommandProperty<ConsultationFormeModule>("OuvrirFichierFormeCommand", OuvrirFichierFormeCommandProperty_Execute, OuvrirFichierFormeCommandProperty_CanExecute);

        #endregion
    }
}
