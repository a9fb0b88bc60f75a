/*
 * Hosts a two-tab editor for data definitions: tab 0 shows the create/modify form and tab 1 the
 * parametrage form, and each tab's module is read from that form's DataContext. A tab switch first
 * asks the tab being left to save by default, and is cancelled if that fails. Entering tab 1
 * pushes the definitions selected in tab 0 into the parametrage module. Returning to tab 0 hands
 * the edited, modified and deleted parametrage lists back. An incoming parameter reaches the tab-0
 * module only after the user has saved or discarded any pending edit in the selected tab, and
 * never if they cancel.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DonneeDefinitionAdministrerForm.xaml
    /// </summary>
    public partial class DonneeDefinitionAdministrerForm : UIForm
    {
        // CONSTRUCTEURS

        /// <summary>
        /// Initialise le composant.
        /// </summary>
        public DonneeDefinitionAdministrerForm()
        {
            ApplicationParametreeUIContext.CheckContext();

            this.InitializeComponent();
            this.InitializeModule();

            // Handlers are attached only after InitializeComponent, because the tab control field
            // is created there.
            this.Closing += new CancelEventHandler(this.DonneeDefinitionAdministrerForm_Closing);
            this.xTabControlDonneeDefinition.SelectionChanging += new SelectionChangingEventHandler(this.xTabControlDonneeDefinition_SelectionChanging);
            this.xTabControlDonneeDefinition.SelectionChanged += new SelectionChangedEventHandler(this.xTabControlDonneeDefinition_SelectionChanged);
            this.PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(this.DonneeDefinitionAdministrerForm_PrepareParamChanged);
        }

        /// <summary>
        /// Implementation de la récupération du paramétrage des filtres de la service request.
        /// Initialise le filtres en fonction de leurs valeurs
        /// </summary>
        /// <param name="sender"> Appelant </param>
        /// <param name="e">Argument decrivant la variable param , qui contient le filtre</param>
        private void DonneeDefinitionAdministrerForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Starts at None so that, when there is no parameter or no pending edit, the check at
            // the end still forwards the parameter.
            MessageBoxResult result = MessageBoxResult.None;

            if (e.Param != null)
            {
                IUIModule moduleEdition = ObtenirModuleDepuisForm<IUIModule>(this.xTabControlDonneeDefinition.SelectedContent as UIForm);

                // The user is prompted only when the selected tab's module is in the middle of an
                // edit; otherwise the parameter is forwarded straight away.
                if (moduleEdition != null && moduleEdition.EditState == Data.EditState.Editing)
                {
                    result = DialogBox.ShowApplyUpdates();

                    switch (result)
                    {
                        // Cancel keeps the edit open and, because result stays Cancel, the
                        // parameter is not forwarded.
                        case MessageBoxResult.Cancel:
                            break;

                        case MessageBoxResult.Yes:
                            // A failed save is turned into Cancel so that the new parameter does
                            // not replace an item that could not be saved.
                            if (moduleEdition.Manager.SaveExecutedDefault(moduleEdition) == false)
                            {
                                result = MessageBoxResult.Cancel;
                            }
                            break;

                        // No discards the pending edit through IEditableObject.CancelEdit, and the
                        // parameter is then forwarded.
                        case MessageBoxResult.No:
                            (moduleEdition as System.ComponentModel.IEditableObject).CancelEdit();
                            break;
                    }
                }
            }

            // f is null when Param is null or is not a ParamDonneeDefinitionAdministrerForm; it is
            // still passed to Initialiser, which always targets the tab-0 module whatever tab is
            // selected.
            if (result != MessageBoxResult.Cancel)
            {
                // Format demandé en arg
                var f = e.Param as ParamDonneeDefinitionAdministrerForm;
                ObtenirModuleDepuisForm<DonneeDefinitionCreerModifierModule>(this.xFrmDonneeCreerModifier).Initialiser(f);
            }
        }

        /// <summary>
        /// Initialisation du module associé à l'UIForm via le constructeur pour bénéficier du DataContext.
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new DonneeDefinitionAdministrerModule();
        }

        public DonneeDefinitionAdministrerModule Module { get => (DonneeDefinitionAdministrerModule)this.InternalModule; set => this.InternalModule = value; }

        private void xTabControlDonneeDefinition_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            // CurrentTabItem is the tab still selected while the change is pending, so its module
            // is the one asked to save.
            var module = ObtenirModuleDepuisForm<IUIModule>(e.CurrentTabItem.Content as UIForm);
            if (module != null)
            {
                e.Cancel = !module.Manager.SaveExecutedDefault(this);
            }

            // SelectedIndex still holds the old tab here, so this covers leaving tab 0. If it has
            // no current item, the switch is refused and AjouterElementSiNecessaire is called
            // instead. The proxy test flag skips this step.
            if (!e.Cancel && this.xTabControlDonneeDefinition.SelectedIndex == 0 && !_testUiFormProxy)
            {
                var m = module as DonneeDefinitionCreerModifierModule;
                if (m != null && m.CurrentItems.CurrentItem == null)
                {
                    e.Cancel = true;
                    m.AjouterElementSiNecessaire();
                }
            }
        }

        private void xTabControlDonneeDefinition_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 1 means the parametrage tab was just entered, and index 0 means a return to
            // the list; any other index does nothing.
            if (this.xTabControlDonneeDefinition.SelectedIndex == 1)
            {
                InitialiserSelection();
            }
            else if (this.xTabControlDonneeDefinition.SelectedIndex == 0)
            {
                RetourDepuisListeFormule();
            }
        }

        /// <summary>
        /// Contrôle à la fermeture.
        /// Si tabItem 2 UIform DonneeDefinitionParametrageHorsDossier -> méthode Close
        /// Si tabItem 1 UIform DonneeDefinitionCreerModifier -> méthode Close
        /// </summary>
        /// <param name="sender">Référence sur la form UIform appelante.</param>
        /// <param name="e">Evènement de fermeture</param>
        private void DonneeDefinitionAdministrerForm_Closing(object sender, CancelEventArgs e)
        {
            bool result = true;

            // Only the visible tab's form is asked to close. If its Close returns false, the
            // window stays open; any other index lets it close.
            if (this.xTabControlDonneeDefinition.SelectedIndex == 1)
            {
                result = xFrmDonneeParametrage.Close();
            }
            else if (this.xTabControlDonneeDefinition.SelectedIndex == 0)
            {
                result = xFrmDonneeCreerModifier.Close();
            }

            e.Cancel = !result;
        }

        /// <summary>
        /// Récupère le module associé à la form en paramètre.
        /// </summary>
        /// <typeparam name="T">Module maître.</typeparam>
        /// <param name="form">Form contenant le builder.</param>
        /// <returns>Retourne un Module</returns>
        private static T ObtenirModuleDepuisForm<T>(UIForm form) where T : class, IUIModule
        {
            // Returns null when the form is null or its DataContext is not a T, so every caller
            // checks for null before use.
            T currentModule = null;

            if (form != null)
            {
                // Récupération du Module contenu dans la Form.
                currentModule = form.DataContext as T;
            }

            return currentModule;
        }

        /// <summary>
        /// Initialiser le DataContext du module DonneeDefinitionParametrageHorsSelection en fonction de ce que l'utilisateur a sélectionné dans la première vue.
        /// </summary>      
        private void InitialiserSelection()
        {
            DonneeDefinitionCreerModifierModule moduleDonneeDefinition = ObtenirModuleDepuisForm<DonneeDefinitionCreerModifierModule>(xFrmDonneeCreerModifier);
            DonneeDefinitionParametrageHorsDossierModule moduleDonneeDefinitionParametrage = ObtenirModuleDepuisForm<DonneeDefinitionParametrageHorsDossierModule>(xFrmDonneeParametrage);

            if (moduleDonneeDefinitionParametrage != null && moduleDonneeDefinition != null)
            {
                // Called before the selection is read, so the parametrage data is reloaded first
                // if needed.
                moduleDonneeDefinition.VerifierRechargementParametrage();

                // Récupération des DonneesDefinition correspondant à la sélection.
                IEnumerable<DonneeDefinition> donneesDefinitionSelectionnees = moduleDonneeDefinition.CurrentItems.SelectedItems.Where(d => d.NupleId.IsNullOrEmpty()).Select(d => d.Entity);

                // Récupération de l'item courant s'il est contenu dans la selection, s'il ne l'est pas on positionne su le premier élement de la liste.
                Guid? currentItemId = null;
                // The selection query is lazy LINQ and is run again by each Any, First and
                // Initialiser call. Example: selected A and B with current item C gives A's Id; an
                // empty selection leaves currentItemId null.
                if (donneesDefinitionSelectionnees.Any(d => d.Id.IsEqual(moduleDonneeDefinition.CurrentItems.CurrentItem.Id)))
                {
                    currentItemId = moduleDonneeDefinition.CurrentItems.CurrentItem.Id;
                }
                else if (donneesDefinitionSelectionnees.Any())
                {
                    currentItemId = donneesDefinitionSelectionnees.First().Id;
                }

                moduleDonneeDefinitionParametrage.Initialiser(donneesDefinitionSelectionnees, currentItemId, moduleDonneeDefinition.LectureSeule);
                // These delegates let the parametrage module send duplicated parametrage back to
                // the tab-0 module.
                moduleDonneeDefinitionParametrage.MethodeRetourDupliquerDonneeCalculeeParametragePourModuleParent = moduleDonneeDefinition.MethodeRetourDupliquerParametrageDonneeCalculee;
                moduleDonneeDefinitionParametrage.MethodeRetourDupliquerDonneeSaisieParametragePourModuleParent = moduleDonneeDefinition.MethodeRetourDupliquerParametrageDonneeSaisie;
            }
        }

        private void RetourDepuisListeFormule()
        {
            DonneeDefinitionCreerModifierModule moduleDonneeDefinition = ObtenirModuleDepuisForm<DonneeDefinitionCreerModifierModule>(xFrmDonneeCreerModifier);
            DonneeDefinitionParametrageHorsDossierModule moduleDonneeDefinitionParametrage = ObtenirModuleDepuisForm<DonneeDefinitionParametrageHorsDossierModule>(xFrmDonneeParametrage);

            if (moduleDonneeDefinitionParametrage != null && moduleDonneeDefinition != null)
            {
                // The dictionary is keyed by DonneeDefinition.Id, so ToDictionary throws if two
                // items share an Id. Each value is the flattened entities of all calculated
                // parametrage groups.
                moduleDonneeDefinition.RetourParametrageDonneeCalculee(
                    moduleDonneeDefinitionParametrage.CurrentItems.ToDictionary(dd => dd.DonneeDefinition.Id,
                    dd => dd.ListeUIParametrageDonneeCalculee.SelectMany(df => df.ListeParametrage).Select(df => df.Entity)),
                    moduleDonneeDefinitionParametrage.ListeModificationParametrageCalculee,
                    moduleDonneeDefinitionParametrage.ListeSuppressionParametrageCalculee);

                // Same hand-back for entered data. Here the ?. operator makes a null list give a
                // null value for that key instead of an exception.
                moduleDonneeDefinition.RetourParametrageDonneeSaisie(
                    moduleDonneeDefinitionParametrage.CurrentItems.ToDictionary(dd => dd.DonneeDefinition.Id,
                    dd => dd.ListeUIParametrageDonneeSaisie?.SelectMany(df => df.ListeParametrage).Select(df => df.Entity)),
                    moduleDonneeDefinitionParametrage.ListeModificationParametrageSaisie,
                    moduleDonneeDefinitionParametrage.ListeSuppressionParametrageSaisie);
            }
        }

        #region Proxy

        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult ret = new BusinessResult();
            // Read in SelectionChanging to skip the automatic item creation when leaving tab 0.
            this._testUiFormProxy = true;
            return ret;
        }

        bool _testUiFormProxy;

        #endregion
    }
}
