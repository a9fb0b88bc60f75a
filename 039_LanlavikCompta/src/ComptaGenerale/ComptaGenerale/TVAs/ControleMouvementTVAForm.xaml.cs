using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Contexte de la liste des écritures sans code tva.
    /// </summary>
    public partial class ControleMouvementTVAForm
    {
        /// <summary>
        /// Gestion du double clic sur la grille
        /// </summary>
        /// <param name="sender">Contrôle émetteur</param>
        /// <param name="e">Argument</param>
        private void xKeyDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking anywhere on the grid runs the edit command with the form as its
            // parameter; the row to open is found through the form, not through the click.
            this.Module.ModifierEcritureCommand.Execute(this);
        }
    }
}
