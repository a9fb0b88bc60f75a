/*
 * Code-behind for a bank statement entry grid. The constructor wires the grid's events: once
 * loaded, the saved column formatting is reapplied, and each column reorder sends the new column
 * order to the module. Key handling lets the module act on Down for the current entry, and makes
 * Tab in the two label columns go through a caret helper. The module is read from DataContext on
 * each use.
 */
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls;

public partial class ReleveBancaireControl
{
    public ReleveBancaireControl()
    {
        InitializeComponent();
        xListeReleveBancaire.BeginPreviewKeyDown += XListeReleveBancaire_BeginPreviewKeyDown;
        xListeReleveBancaire.ColumnReordered += xListeReleveBancaire_ColumnReordered;
        xListeReleveBancaire.Loaded += xListeReleveBancaire_Loaded;
    }

    void xListeReleveBancaire_Loaded(object sender, RoutedEventArgs e)
    {
        Lanlavik.Windows.UIFormatStateManager.GetAfterLoadFormatState(xListeReleveBancaire);
    }

    void MettreAJourOrdreColonnesGrilleEntete()
    {
        // Passes the grid's full current column collection, so the module sees the order after the
        // move.
        Module.MettreAJourListeColonnes(xListeReleveBancaire.Columns);
    }

    void xListeReleveBancaire_ColumnReordered(object sender, Microsoft.Windows.Controls.DataGridColumnEventArgs e)
    {
        MettreAJourOrdreColonnesGrilleEntete();
    }

    /// <summary>
    /// Null when DataContext is unset or is not a ReleveBancaireModuleBase.
    /// </summary>
    public ReleveBancaireModuleBase Module
    {
        get
        {
            return DataContext as ReleveBancaireModuleBase;
        }
    }

    void XListeReleveBancaire_BeginPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Down && e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.None))
        {
            // Down is left to a lookup column whose HasPopup is true; any other column continues
            // here.
            if (xListeReleveBancaire.CurrentColumn as Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn is not { HasPopup: true })
            {
                var currentItem = xListeReleveBancaire.CurrentItem as EcritureUIView;

                var ventilerFlecheBasResult = Module.VentilerFlecheBas(currentItem);
                // Down is consumed only when the call succeeds and returns true; otherwise the
                // grid's normal Down handling runs.
                if (ventilerFlecheBasResult.IsSuccess && ventilerFlecheBasResult.Value) e.Handled = true;
            }
        }

        if (e.Key == Key.Tab)
        {
            if (xListeReleveBancaire.CurrentColumn == xEcritureLibellePiece ||
                xListeReleveBancaire.CurrentColumn == xLibelleMouvement)
            {
                // Ctrl state is read live from the keyboard, so Ctrl+Tab with either Ctrl key
                // keeps default Tab handling.
                var _TabCtrlAltShift =
                    //  Les évènements _KeyUp et _KeyDown ne sont peut-être pas encore intervenus.
                    Keyboard.GetKeyStates(Key.LeftCtrl).HasFlag(KeyStates.Down) ||
                    Keyboard.GetKeyStates(Key.RightCtrl).HasFlag(KeyStates.Down);
                if (!_TabCtrlAltShift)
                {
                    var _FocusedElement = Keyboard.FocusedElement;
                    if (_FocusedElement is Lanlavik.Windows.Controls.ExtendedTextBox)
                    {
                        var _ExtendedTextBox = _FocusedElement as Lanlavik.Windows.Controls.ExtendedTextBox;
                        if (_ExtendedTextBox != null)
                        {
                            // The Tab is consumed only when the helper returns true for the '_'
                            // character.
                            e.Handled =
                                LibrairiesTechniques.UIControls.TextBoxHelper.PositionnerCaracSuivant(_ExtendedTextBox,
                                    '_');
                        }
                    }
                }
            }
        }
    }


    void xListeReleveBancairePreviousDataValueCopying(object sender, Lanlavik.Windows.Controls.PreviousDataValueCopyingEventArgs e)
    {
        if (e.CurrentColumn == xEcritureDateFacture)
        {
            var _EcriCommunUI = e.CurrentItem as EcritureUIView;
            // Unlike Module, this casts DataContext to SaisieEcrituresModuleBase; if it is not
            // one, nothing is copied and the event stays unhandled.
            var _Module = DataContext as SaisieEcrituresModuleBase;

            if (_EcriCommunUI != null && _Module != null)
            {
                _Module.RecopieDateFacture(_EcriCommunUI);
                e.Handled = true;
                // A simulated Tab moves input to the next cell after the copy.
                SaisieEcritureFormHelper.SimulerTabulation();
            }
        }
    }
}
