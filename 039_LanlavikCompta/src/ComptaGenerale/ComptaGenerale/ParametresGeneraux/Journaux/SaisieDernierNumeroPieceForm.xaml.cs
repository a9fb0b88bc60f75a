/*
 * Hosts the dialog that shows and edits the last piece number of the current exercise. The form
 * creates its SaisieDernierNumeroPieceModule through UIModuleFactory at construction;
 * OuvrirSaisieDernierNumeroPiece then has the module load the stored number, shows the form
 * modally and returns the value the module holds once the dialog closes.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieDernierNumeroPiece;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Controls;
using Lanlavik.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Vue de saisie du dernier numéro de pièce.
    /// </summary>
    public partial class SaisieDernierNumeroPieceForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Constructeur par defaut.
        /// </summary>
        public SaisieDernierNumeroPieceForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
        }

        /// <summary>
        /// Permet d'initialiser le module.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieDernierNumeroPieceModule>();
        }

        /// <summary>
        /// Module de saisie.
        /// </summary>
        public SaisieDernierNumeroPieceModule Module
        {
            get
            {
                // Throws InvalidCastException if InternalModule was set to another module type.
                return (SaisieDernierNumeroPieceModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }


        public DialogResult OuvrirSaisieDernierNumeroPiece(out string dernierNumeroPiece)
        {
            this.Module.InitialiserModule();
            DialogResult result = this.ShowDialog();
            // Set whatever the dialog result is, so a caller should check the returned
            // DialogResult before using the number after a cancel.
            dernierNumeroPiece = Module.DernierNumeroPiece;
            return result;
        }
    }
}
