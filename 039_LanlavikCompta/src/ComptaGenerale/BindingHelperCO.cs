using Lanlavik.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Helper pour le binding dans les vues xaml du module Comptabilité
    /// </summary>
    public static class BindingHelperCO
    {
        #region Public methods

        /// <summary>
        /// Gérer les KeyBindings en évitant l'ajout des KeyBinding sur l'onglet outils
        /// </summary>
        /// <param name="inputBindings">InputBindingCollection</param>
        public static void DesactiverKeyBindingF5Outils(InputBindingCollection inputBindings)
        {
            // Si modification de ce type est nécessaire => faire une demande à l'équipe infra
            // KeyBinding le plus speécifique en premier
            InputBinding inputBinding;
            // Walks from the end so the last-added refresh binding is the one found, and so
            // removing an item never shifts an index still to be visited.
            for (int i = inputBindings.Count - 1; i >= 0 ; i--)
            {
                 inputBinding = inputBindings[i];
                 // Matches on the command, whatever key or gesture it is bound to.
                 if (Equals(inputBinding.Command, UIModuleManager.RefreshCommand))
                 {
                     inputBindings.Remove(inputBinding);
                     // Stops after one removal; any earlier refresh bindings in the collection are
                     // kept.
                     break;
                 }
            }

        }

        #endregion

    }
}
