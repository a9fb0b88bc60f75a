/*
 * A user control wrapping a print-style lookup that sets EstStyleDossierUniquement to false when
 * the lookup initializes, and recolors its own foreground whenever the lookup loads or commits.
 * The color comes from a general-preferences rule queried with the selected text and the default
 * context's DossierId. A failed query shows an error dialog with all violation messages instead.
 */
using System;
using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
    /// <summary>
    /// Logique d'interaction pour StyleImpressionControl.xaml
    /// </summary>
    public partial class StyleImpressionControl : UIControl
    {
        public string Text
        {
            get { return (string)base.GetValue(TextProperty); }
            set { base.SetValue(TextProperty, value); }
        }
        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(StyleImpressionControl), new PropertyMetadata(""));
        public StyleImpressionControl()
        {
            this.InitializeComponent();
            // The handler is static, so this subscription through the shared LookupEvents table
            // does not capture the control instance.
            UILookupModuleBase<Lookup.StyleImpressionLookupModule, StyleImpression, EntityViewBase<StyleImpression>, string, StyleImpressionParam, EntityViewBase<StyleImpressionParam>>.LookupEvents[this.StyleImpressionControlLookup].Initialize += StyleImpressionControl_Initialize;
            this.StyleImpressionControlLookup.Commiting += StyleImpressionControlLookup_CouleurPolice;
            // The same handler runs on load and on commit, so the color follows both the initial
            // selection and each committed change.
            this.StyleImpressionControlLookup.Loaded += StyleImpressionControlLookup_CouleurPolice;
        }
        private static void StyleImpressionControl_Initialize(object sender, InitializeLookupModuleEventArgs<StyleImpressionParam> e)
        {
            e.Params.EstStyleDossierUniquement = false;
        }
        private void StyleImpressionControlLookup_CouleurPolice(object sender, EventArgs e)
        {
            var result = ComptaGenerale.PreferencesGenerales.Preferences.UIRules.PrefGeneraleUIRules.ObtenirCouleurStyleImpression(this.StyleImpressionControlLookup.SelectedText, UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
            if (result.IsSuccess)
            {
                Foreground = result.Value;
            }
            else
            {
                // On failure Foreground keeps its previous value.
                DialogBox.Error("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleUIRules.ErreurExiste", result.GetAllViolationMessages());
            }
        }
    }
}
