using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls;

/// <summary>
/// Saisie des écritures comptables.
/// </summary>
public partial class EcritureControl
{
    #region Constructeur

    public EcritureControl()
    {
        InitializeComponent();
        xListeEcriture.BeginPreviewKeyDown += new EventHandler<BeginPreviewKeyDownEventArgs>(xListeEcriture_BeginPreviewKeyDown);
    }

    /// <summary>
    /// Module
    /// </summary>
    public SaisieEcrituresModuleBase Module
    {
        get
        {
            return DataContext as SaisieEcrituresModuleBase;
        }
    }
    #endregion

    #region Evènements

    /// <summary>
    /// Gestion de la recopie de valeurs dans certaines colonnes à partir des valeurs précédentes :
    /// date facture, montant débit et montant crédit de la contrepartie.
    /// </summary>
    public void xListeEcriturePreviousDataValueCopying(object sender, PreviousDataValueCopyingEventArgs e)
    {
        // Si il s'agit de la date facture, on recopie automatiquement la date facture.
        if (e.CurrentColumn == xEcritureDateFacture)
        {
            var _EcriCommunUI = e.CurrentItem as EcritureUIView;

            if (_EcriCommunUI != null)
            {
                // Module comes from the DataContext, so a DataContext that is not a
                // SaisieEcrituresModuleBase makes these calls throw.
                Module.RecopieDateFacture(_EcriCommunUI);
                e.Handled = true;
                SaisieEcritureFormHelper.SimulerTabulation();
            }
        }
        else if (e.CurrentColumn == xEcritureCreditContrepartie)
        {
            // Each counterpart column copies only its own amount type, credit here and debit
            // below, and the cell is then left with a simulated Tab.
            Module.RecopieMontantContrepartie(TypeMontant.Credit);
            e.Handled = true;
            SaisieEcritureFormHelper.SimulerTabulation();
        }
        else if (e.CurrentColumn == xEcritureDebitContrepartie)
        {
            Module.RecopieMontantContrepartie(TypeMontant.Debit);
            e.Handled = true;
            SaisieEcritureFormHelper.SimulerTabulation();
        }
    }

    /// <summary>
    /// Raccourcis clavier : F7 (ou CTRL+F7) sur la date facture de la première écriture pour la recopier,
    /// SHIFT+F4 pour charger ou créer une écriture modèle.
    /// </summary>
    void xListeEcriture_BeginPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (xListeEcriture.CurrentColumn == xEcritureDateFacture && e.Key == Key.F7)
        {
            if (e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.None) ||
                e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Control))
            {
                var _Ecri = xListeEcriture.CurrentItem as EcritureUIView;
                // F7 acts only on the first row, SelectedIndex 0; on other rows the key passes
                // through.
                if (_Ecri != null && xListeEcriture.SelectedIndex == 0)
                {
                    Module.RecopieDateFacture(_Ecri);
                    e.Handled = true;
                    // With Ctrl the caret stays in the date cell; with no modifier a Tab is
                    // simulated to move on.
                    if (e.KeyboardDevice.Modifiers == ModifierKeys.None)
                        SaisieEcritureFormHelper.SimulerTabulation();
                }
            }
        }

        if (e.Key == Key.F4
            && e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
        {
            // Shift+F4 prefers loading a template and creates one only when loading cannot
            // execute. The key is consumed even when neither command can run, so F4 never reaches
            // the grid.
            if (Module.ChargerModeleEcritureCommand.CanExecute(this))
                Module.ChargerModeleEcritureCommand.Execute(this);
            else if (Module.CreerModeleEcritureCommand.CanExecute(this))
                Module.CreerModeleEcritureCommand.Execute(this);

            e.Handled = true;
        }
    }
    #endregion
}
