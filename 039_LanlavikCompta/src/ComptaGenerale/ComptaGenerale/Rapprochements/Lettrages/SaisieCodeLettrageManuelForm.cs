using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Saisie du code lettrage pour le lettrage manuel.
    /// </summary>
    public partial class SaisieCodeLettrageManuelForm : ContexteFormBase
    {
        /// <summary>
        /// Instancie le module.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieCodeLettrageManuelModule>();
        }

        /// <summary>
        /// Module en cours.
        /// </summary>
        public SaisieCodeLettrageManuelModule Module
        {
            get { return (SaisieCodeLettrageManuelModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Cree une nouvelle instance de la classe SaisieCodeLettrageManuelForm.
        /// </summary>
        public SaisieCodeLettrageManuelForm()
            : base()
        {
            this.InitializeComponent();

            this.InitializeModule();
        }

        /// <summary>
        /// Ouverture du formulaire.
        /// </summary>
        /// <param name="contexte">Contexte d'entrée.</param>
        /// <returns>DialogResult en retour de la boite de dialogue.</returns>
        public DialogResult OuvrirSaisieModale(ContexteSaisieLettrageManuelUI contexte)
        {
            ContexteInformationLettrageManuelUI contexteInformations = new ContexteInformationLettrageManuelUI(contexte);

            // code lettrage par défaut précisé en contexte d'entree
            if (contexte != null && !string.IsNullOrEmpty(contexte.CodeLettrageParDefaut))
            {
                // When a default code is supplied, the dialog's default result becomes Cancel.
                this.DefaultResult = DialogHostFlags.Cancel;
            }

            // The context is wrapped so that the form receives it as its input information.
            DialogResult result = this.ShowDialog(contexteInformations);
            // The entered code is copied back only on OK, and only into a non-null context.
            // Otherwise CodeLettrageEnRetour is left as it was.
            if (result == DialogResult.OK && contexte != null)
            {
                // renseigner le code de lettrage en retour
                contexte.CodeLettrageEnRetour = this.Module.InfosSaisieEnRetour.CodeLettrageEnRetour;
            }

            return result;
        }
    }
}
