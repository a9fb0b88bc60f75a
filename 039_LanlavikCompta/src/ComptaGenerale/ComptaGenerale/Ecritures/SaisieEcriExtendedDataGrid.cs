using System;
using System.Windows.Controls;
using System.Windows.Input;

using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
    /// Evenement RoutedEvent pour retarder  la gestion de la colonne suivante
	/// </summary>
    public class PreviewTabFocusChangingEventArgs : System.Windows.RoutedEventArgs
    {
        #region Propriétés publiques
        /// <summary>
        /// Nom de la colonne à l'origine du Tab
        /// </summary>
        public string NomColonne { get; set; }
        /// <summary>
        /// Si true, annule le Tab et empêche la colonne suivant d'etre active
        /// </summary>
        public bool Annuler { get; set; }
        #endregion
    }

    /// <summary>
    /// Evenement RoutedEvent pour interuttpe un KeyDown dés le déclenchement
    /// </summary>
    public class PreviewKeyDownEventArgs : System.Windows.RoutedEventArgs
    {
        #region Propriétés publiques
        /// <summary>false == evenement avant le keyDown, true == evenement apres le keyDown
        /// </summary>
        public bool IsKeyDownExecuted { get; set; }

        /// <summary>
        /// laquelle des touches correspond aux PreviewKeyDownExecuted
        /// </summary>
        public Key CurrentKey { get; set; }
        #endregion
    }

    /// <summary>
    /// ExtendedDataGrid de la saisie des ecritures:
    /// Permet de gérer le Tab différement de la gestion par défaut
    /// </summary>
    /// <remarks>utilisation de l'evenement PreviewTabFocusChanging</remarks>
    public class SaisieEcriExtendedDataGrid : Lanlavik.Windows.Controls.ExtendedDataGrid
    {
        /// <summary>
        /// Evenement RoutedEvent routé avant que la colonne courante ne change et avant le tabstop
        /// </summary>
        public event EventHandler<PreviewTabFocusChangingEventArgs> PreviewTabFocusChanging;

        /// <summary>
        /// Evenement RoutedEvent routé de validation de cellule
        /// </summary>
        public event EventHandler<PreviewKeyDownEventArgs> PreviewKeyDownExecuted;

        /// <summary>
        /// Gestion du Tab (interception du Tab avant l'appel à la méthode de base)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Non-Tab keys always go through the base handling. Tab goes through it only when no
            // subscriber cancels.
            bool isOkForTab = true;
            if (e.Key == Key.Tab)
            {
                // Only lookup and text columns have a name. For any other column type, or when
                // there is no current column, subscribers get an empty name.
                string curentColName = string.Empty;
                
                if (this.CurrentColumn is ExtendedDataGridLookupColumn)
                {
                    curentColName = (this.CurrentColumn as ExtendedDataGridLookupColumn).Name;
                }
                else if (this.CurrentColumn is ExtendedDataGridTextColumn)
                {
                    curentColName = (this.CurrentColumn as ExtendedDataGridTextColumn).Name;
                }
                PreviewTabFocusChangingEventArgs previewArgs = new PreviewTabFocusChangingEventArgs() { NomColonne = curentColName, Annuler = false };
                this.RaisePreviewTabFocusChangingEvent(this, previewArgs);
                isOkForTab = !previewArgs.Annuler;
                if (!isOkForTab)
                {
                    // Marking the event handled stops the Tab from moving focus. Base handling and
                    // the two PreviewKeyDownExecuted notifications are then skipped as well.
                    e.Handled = true;
                }
            }

            if (isOkForTab)
            {
                // Subscribers get a "before" notification and then an "after" notification around
                // the base handling of the key.
                this.RaisePreviewKeyDownExecutedEvent(this, new PreviewKeyDownEventArgs() { IsKeyDownExecuted = false, CurrentKey = e.Key });
                try
                {
                    base.OnPreviewKeyDown(e);
                }
                finally
                {
                    // The finally block makes sure the "after" notification is sent even when the
                    // base handler throws.
                    this.RaisePreviewKeyDownExecutedEvent(this, new PreviewKeyDownEventArgs() { IsKeyDownExecuted = true, CurrentKey = e.Key });
                }
            }
        }

        private void RaisePreviewTabFocusChangingEvent(Control sender, PreviewTabFocusChangingEventArgs e)
        {
            if (this.PreviewTabFocusChanging != null)
            {
                this.PreviewTabFocusChanging(sender, e);
            }
        }

        private void RaisePreviewKeyDownExecutedEvent(Control sender, PreviewKeyDownEventArgs e)
        {
            if (this.PreviewKeyDownExecuted != null)
            {
                this.PreviewKeyDownExecuted(sender, e);
            }
        }
    }
}
