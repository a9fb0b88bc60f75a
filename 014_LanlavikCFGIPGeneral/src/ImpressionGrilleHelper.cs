using System;
using System.Windows.Forms;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.GridPrinting;

namespace Lanlavik.CFGIP.General
{
    /// <summary>
    /// Arguments pour l'impression d'une grille.
    /// </summary>
    public class ImprimmeGrilleEventArgs : EventArgs
    {
        /// <summary>
        /// Grille à imprimer.
        /// </summary>
        public ExtendedDataGrid Grid { get; private set; }

        /// <summary>
        /// Titre de l'impression.
        /// </summary>
        public string TitreImpression { get; private set; }

        /// <summary>
        /// Créé une nouvelle instance.
        /// </summary>
        /// <param name="grid">Grille à imprimer.</param>
        /// <param name="titreImpression">Titre de l'impression.</param>
        public ImprimmeGrilleEventArgs(ExtendedDataGrid grid, string titreImpression)
        {
            Grid = grid;
            TitreImpression = titreImpression;
        }
    }

    /// <summary>
    /// Helper d'impression.
    /// </summary>
    public static class ImpressionGrilleHelper
    {
        /// <summary>
        /// Evènement appelé lors qu'une grille est à imprimer.
        /// </summary>
        /// <remarks>
        /// Permet de surcharger la méthode d'affichage de l'aperçu avant impression.
        /// </remarks>
        public static event EventHandler<ImprimmeGrilleEventArgs> OnImprimeGrille;

        /// <summary>
        /// Imprime la grille passée en paramètre.
        /// </summary>
        /// <param name="grid">Grille à imprimer.</param>
        /// <param name="titreImpression">Titre de l'impression.</param>
        public static void ImprimeGrille(ExtendedDataGrid grid, string titreImpression)
        {
            // If any handler is subscribed, the standard printer is skipped entirely. The handlers
            // then own the preview and printing.
            if (OnImprimeGrille != null)
            {
                // The sender is null because the event is static and there is no instance to pass.
                // Every subscribed handler runs.
                OnImprimeGrille(null, new ImprimmeGrilleEventArgs(grid, titreImpression));
            }
            else
            {
                // The printer is disposed after the single print, even if PrintGrid throws.
                using (var printer = new DataGridPrinting())
                {
                    printer.PrintGrid(grid);
                }
            }
        }
    }
}
