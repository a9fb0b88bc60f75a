/*
 * Drives the standard VAT parameter entry form, whose tab control moves between the lists of
 * operation natures, territories, operation types, rate types and forms. The constructor builds
 * the module through the factory, then wires the tab control's SelectionChanging event and two
 * module events. Before a tab is left, the form checks whether that tab's list holds a modified or
 * new row in edit; if so the user may be asked to apply updates, otherwise the current item's edit
 * is cancelled. When the module reports a tab change, the operation-type list is rebound to the
 * date grid of the control for the tab now shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIControls;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Saisie du paramétrage standard de TVA
    /// </summary>
    public partial class SaisieParametrageStandardTVAForm : UIForm
    {
        #region Private Methods

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieParametrageStandardTVAModule>();
        }

        #endregion Private Methods

        #region Public Methods

        public SaisieParametrageStandardTVAModule Module
        {
            // The as cast yields null rather than throwing when InternalModule holds any type
            // other than SaisieParametrageStandardTVAModule.
            get { return InternalModule as SaisieParametrageStandardTVAModule; }
            set { InternalModule = value; }
        }

        public SaisieParametrageStandardTVAForm()
        {
            InitializeComponent();
            // Must run before the subscriptions below, because they read Module, which stays null
            // until InternalModule is set.
            InitializeModule();

            xParametrageStdExtendedTabControl.SelectionChanging += new SelectionChangingEventHandler(xParametrageStdExtendedTabControl_SelectionChanging);
            Module.OnOngleSelectionneChanged += new EventHandler(Module_OnOngletTabControlChanged);
            Module.OnFormulaireAddItem += new EventHandler(Module_OnFormulaireAddItem);
        }

        private void Module_OnFormulaireAddItem(Object sender, EventArgs e)
        {
            // Selects the properties sub-tab first, then moves focus to the form code field of the
            // forms control.
            Module.OngletFormulaireSelectionne = EnumOngletFormulaireSelectionne.OngletProprietes;
            UIFocusManager.SetFocus(x_UIControlsFormulairesStdUIControl_1.xCodeFormulaire);
        }

        #endregion Public Methods

        #region Gestion des sorties d'onglet

        private void xParametrageStdExtendedTabControl_SelectionChanging(Object sender, SelectionChangingEventArgs e)
        {
            // Stays false for any tab not listed below, so leaving such a tab cancels the current
            // item's edit.
            Boolean aResultatVerifSortieOnglet = false;

            switch (Module.OngletSelectionne)
            {
                case EnumOngletSelectionne.OngletNatureOperations:
                    aResultatVerifSortieOnglet = VerifierAutorisationSortieOnglet(Module.CurrentItem.ListeNatureOperationTVA);
                    break;
                case EnumOngletSelectionne.OngletTerritoire:
                    aResultatVerifSortieOnglet = VerifierAutorisationSortieOnglet(Module.CurrentItem.ListeTerritoireTVA);
                    break;
                case EnumOngletSelectionne.OngletTypeOperation:
                    aResultatVerifSortieOnglet = VerifierAutorisationSortieOnglet(Module.CurrentItem.ListeTypeOperationTVA);
                    break;
                case EnumOngletSelectionne.OngletTypeTauxTVA:
                    aResultatVerifSortieOnglet = VerifierAutorisationSortieOnglet(Module.CurrentItem.ListeTypeTauxTVA);
                    break;
                case EnumOngletSelectionne.OngletFormulaires:
                    aResultatVerifSortieOnglet = VerifierAutorisationSortieOnglet(Module.CurrentItem.ListeFormulaireTVA);
                    break;
                default:
                    break;
            }

            // Example: on the territory tab with a new row in edit, the check is true and the user
            // may be prompted; with an unchanged existing row it is false and the edit is dropped
            // without asking.
            if (aResultatVerifSortieOnglet)
            {
                if (SortieOngletEnEdition(sender, e))
                {
                    // The tab is moved explicitly to the requested item; IndexOf gives -1 if the
                    // target is not among the control's items.
                    xParametrageStdExtendedTabControl.SelectedIndex = xParametrageStdExtendedTabControl.Items.IndexOf(e.TargetTabItem);
                }
            }
            else
            {
                Module.CurrentItem.CancelEdit();
            }
        }

        private void Module_OnOngletTabControlChanged(Object sender, EventArgs e)
        {
            // Both grids are cleared first so that at most one of them holds the operation-type
            // list after the switch.
            x_UIControlsFormulairesStdUIControl_1.TypeOperationDateExtendedGrid.ItemsSource = null;
            x_UIControlsTypesOperationTVAStdUIControl_1.TypeOperationDateExtendedGrid.ItemsSource = null;

            switch (Module.OngletSelectionne)
            {
                case EnumOngletSelectionne.OngletTypeOperation:
                    x_UIControlsTypesOperationTVAStdUIControl_1.TypeOperationDateExtendedGrid.ItemsSource = Module.CurrentItem.ListeTypeOperationTVA;
                    break;
                case EnumOngletSelectionne.OngletFormulaires:
                    x_UIControlsFormulairesStdUIControl_1.TypeOperationDateExtendedGrid.ItemsSource = Module.CurrentItem.ListeTypeOperationTVA;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Prompts only while the module is editing, and returns whether the tab may be left.
        /// Cancel keeps the tab by cancelling the event, No discards the module's edits, and Yes
        /// saves through the manager but keeps the tab if saving fails. Any other dialog result
        /// falls through to true without touching e.Cancel.
        /// </summary>
        private Boolean SortieOngletEnEdition(Object sender, SelectionChangingEventArgs e)
        {
            if (Module.IsEditing)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        return false;

                    case MessageBoxResult.No:
                        Module.CancelEdit();
                        e.Cancel = false;
                        return true;

                    case MessageBoxResult.Yes:
                        if (!Module.Manager.SaveExecutedDefault(sender))
                        {
                            e.Cancel = true;
                            return false;
                        }

                        return true;
                    default:
                        break;
                }
            }

            return true;
        }

        private static Boolean VerifierAutorisationSortieOnglet<T>(ListView<T> liste) where T : OwnedEditableObjectBase
        {
            // True only for a list in edit whose row is either modified or new; an edit on an
            // unchanged existing row returns false.
            if (liste.IsEditing && (liste.IsModified || liste.EditState == EditState.New))
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
