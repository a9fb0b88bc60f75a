using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls;

/// <summary>
/// Méthodes utilitaires pour la saisie des écritures.
/// </summary>
public static class SaisieEcritureFormHelper
{
    private const int WM_KEYDOWN = 0x0100;

    public static void SimulerTabulation()
    {
        // frappe clavier de la touche "tabulation" simulée et envoyée à la fenêtre Windows principale
        MSG _Message = new MSG
        {
            message = WM_KEYDOWN,
            wParam = new IntPtr(KeyInterop.VirtualKeyFromKey(Key.Tab))
        };

        // Only a WM_KEYDOWN is raised, with no key-up and no window handle; wParam holds the
        // virtual-key code for Tab.
        ComponentDispatcher.RaiseThreadMessage(ref _Message);   // Déclenche l'événement PreviewKeyDown ou KeyDown.
    }

    /// <summary>
    /// Vérifier si la touche "TAB" est saisie avec une touche "CTRL"
    /// </summary>
    /// <returns>Vrai si une touche "CTRL" est enfoncée</returns>
    public static bool EstToucheTABAIgnorerPourTraitement()
    {
        // Les évènements _KeyUp et _KeyDown ne sont peut-être pas encore intervenus.
        return
            Keyboard.GetKeyStates(Key.LeftCtrl).HasFlag(KeyStates.Down) ||
            Keyboard.GetKeyStates(Key.RightCtrl).HasFlag(KeyStates.Down);
    }
}
