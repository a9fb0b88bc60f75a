/*
 * Supplies the cell elements of a dynamic preference grid. For each generated cell whose row is an
 * IFournisseurInfosPreferenceCompta and whose DataContext is an IPreferenceModuleBase, the handler
 * compares the column name with the view model's NiveauModifiable level. The one matching column
 * gets an editor chosen by the row's TypeCelluleCustom, and every other column gets a read-only
 * text block. Both use the column's binding on the cell's real property, so edits flow back to
 * that property.
 */
#region namespace
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions;
using Lanlavik.Compta.ComptaGenerale.Common.UIControls;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Interaction logic for PreferenceControl.xaml
    /// </summary>
    public partial class PreferenceControl : UIControl
    {
        public PreferenceControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised once per dynamic cell; when the row or the DataContext has another type,
        /// e.CustomElement is left unset and this handler supplies no element.
        /// </summary>
        private void xPreferenceEsclave_GeneratingCustomElement(object sender, DynamicColumnCustomElementEventArgs e)
        {
            IFournisseurInfosPreferenceCompta preferenceItem = e.DataItem as IFournisseurInfosPreferenceCompta;
            IPreferenceModuleBase xVm = this.DataContext as IPreferenceModuleBase;

            if (preferenceItem != null && xVm != null)
            {
                // Only one level column is editable: with NiveauModifiable = Maitre, the
                // "xPreferenceMaitre" cell gets an editor while "xPreferenceEsclave" and
                // "xPreferenceStandard" go to the read-only branch. These strings must match the
                // XAML column names exactly.
                if ((xVm.NiveauModifiable == Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeNiveauPreference.Esclave && e.Column.Name == "xPreferenceEsclave") ||
                    (xVm.NiveauModifiable == Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeNiveauPreference.Maitre && e.Column.Name == "xPreferenceMaitre") ||
                    (xVm.NiveauModifiable == Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeNiveauPreference.Standard && e.Column.Name == "xPreferenceStandard"))
                {
                    // Created before the switch so every editor kind targets the same underlying
                    // property.
                    Binding boundPropertyBinding = e.Column.CreateBindingOnRealProperty(e.DynamicCell);

                    switch (preferenceItem.TypeCelluleCustom)
                    {
                        case Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCellulePref.Impression:
                            JokerCheminFichierControl docD = new JokerCheminFichierControl();
                            docD.SetBinding(Lanlavik.Compta.ComptaGenerale.Common.UIControls.JokerCheminFichierControl.CheminFichierProperty, boundPropertyBinding);

                            // Differs from the Deploiement case only by EstDialogFichier = false
                            // and by leaving EstSeulementNomFichier unset.
                            docD.EstDialogFichier = false;

                            // The same sizing and alignment are repeated for the Deploiement
                            // editor; change both together to keep the two cell kinds alike.
                            docD.Height = 15;
                            docD.ButtonSizeKind = ExtendedButtonSizeKind.Small;
                            docD.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                            docD.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;

                            e.CustomElement = docD;
                            break;
                        case Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCellulePref.Deploiement:
                            JokerCheminFichierControl jokerControl = new JokerCheminFichierControl();
                            jokerControl.SetBinding(Lanlavik.Compta.ComptaGenerale.Common.UIControls.JokerCheminFichierControl.CheminFichierProperty, boundPropertyBinding);

                            jokerControl.EstDialogFichier = true;
                            jokerControl.EstSeulementNomFichier = true;

                            jokerControl.Height = 15;
                            jokerControl.ButtonSizeKind = ExtendedButtonSizeKind.Small;
                            jokerControl.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                            jokerControl.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;

                            e.CustomElement = jokerControl;
                            break;
                        case Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCellulePref.StyleImpression:
                            StyleImpressionControl styleImprControl = new StyleImpressionControl();
                            // The binding targets the inner lookup's SelectedKey rather than the
                            // StyleImpressionControl itself, so the stored preference is the
                            // selected key.
                            styleImprControl.StyleImpressionControlLookup.SetBinding(Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty, boundPropertyBinding);


                            e.CustomElement = styleImprControl;
                            break;
                        case Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCellulePref.TexteAvecCommande:
                            ExtendedTextBox safeTextBox = new ExtendedTextBox();
                            safeTextBox.SetBinding(TextBox.TextProperty, boundPropertyBinding);

                            safeTextBox.ButtonKinds = ButtonKinds.Complement;
                            // The complement button runs the row's own
                            // CommandeDePreferenceCommand, so each preference row can supply a
                            // different action.
                            safeTextBox.ComplementCommand = preferenceItem.CommandeDePreferenceCommand;

                            // Reuses the grid's default editing style so this box matches the
                            // plain text columns.
                            safeTextBox.Style = ExtendedDataGridTextColumn.DefaultEditingElementStyle;

                            e.CustomElement = safeTextBox;
                            break;

                        case Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCellulePref.TexteCache:
                            ExtendedTextBox cachedTextBox = new ExtendedTextBox();
                            cachedTextBox.PasswordChar = '*';
                            // Bound to PasswordValueProperty rather than TextProperty, with '*' as
                            // PasswordChar, so the value reaches the real property while the box
                            // shows masking characters.
                            cachedTextBox.SetBinding(ExtendedTextBox.PasswordValueProperty, boundPropertyBinding);

                            e.CustomElement = cachedTextBox;
                            break;
                        // Any other TypeCelluleCustom gets a text box with no style, button or
                        // command.
                        default:
                            ExtendedTextBox noContraintTextBox = new ExtendedTextBox();
                            noContraintTextBox.SetBinding(TextBox.TextProperty, boundPropertyBinding);

                            e.CustomElement = noContraintTextBox;
                            break;
                    }
                }
                else
                {
                    // Read-only branch for the level columns that do not match NiveauModifiable.
                    ExtendedTextBlock textBlock = new ExtendedTextBlock();
                    textBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    Binding boundPropertyBinding = e.Column.CreateBindingOnRealProperty(e.DynamicCell);

                    // A TexteCache value is never bound here; a fixed asterisk string replaces it,
                    // so the real value cannot appear in non-editable columns.
                    if (preferenceItem.TypeCelluleCustom == Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCellulePref.TexteCache)
                        textBlock.Text = "***************";
                    else
                        textBlock.SetBinding(TextBlock.TextProperty, boundPropertyBinding);


                    e.CustomElement = textBlock;
                }
            }
        }
    }
}
