namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    using System;

    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;

    public partial class SaisieDatePointageForm : UIForm
    {
        /// <summary>
        /// Initialisation du module
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieDatePointageModule>();
        }

        /// <summary>
        /// Module M2 du form.
        /// </summary>
        public new SaisieDatePointageModule Module
        {
            // Hides the base Module with a typed view over the same InternalModule field, so
            // assigning either one replaces both.
            get { return (SaisieDatePointageModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieDatePointageForm"/>.
        /// </summary>
        public SaisieDatePointageForm()
        {
#pragma warning disable IDE0017 // Simplifier l'initialisation d'objet
            this.InitializeComponent();
#pragma warning restore IDE0017 // Simplifier l'initialisation d'objet
            // The module is created after InitializeComponent, so the XAML is loaded before
            // InternalModule is assigned.
            this.InitializeModule();
        }

        /// <summary>
        /// Méthode pour ouvrir la saisie pour les dates de pointage
        /// </summary>
        public DialogResult OuvrirSaisieDatePointage(out Nullable<DateTime> datePointage, bool estPointageTVA)
        {
            // The out value stays null unless the dialog returns OK, so Cancel or closing yields
            // null.
            datePointage = null;

            // Must run before ShowDialog so the new item and its VAT flag exist when the form
            // binds.
            this.Module.InitialiserContexte(estPointageTVA);

            DialogResult resultDialog = this.ShowDialog();

            if (resultDialog == DialogResult.OK)
            {
                // Only read after OK, because the item may hold an unvalidated date otherwise.
                datePointage = this.Module.CurrentItem.DatePointage;
            }

            return resultDialog;
        }
    }
}
