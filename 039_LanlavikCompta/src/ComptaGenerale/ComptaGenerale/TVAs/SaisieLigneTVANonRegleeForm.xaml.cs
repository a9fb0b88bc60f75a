using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Resources;

using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Data;

using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Saisie des éléments de répartition pour une compta non réglée par genre et code tva.
	/// </summary>
	public partial class SaisieLigneTVANonRegleeForm : UIForm
	{
        #region propertie(s)

        /// <summary>
        /// Getter & setter sur le module associé à l'interface graphique
        /// </summary>
        public new SaisieLigneTVANonRegleeModule Module
        {
            get
            {
                return (SaisieLigneTVANonRegleeModule)base.InternalModule;
            }
            set
            {
                base.InternalModule = value;
            }
        }

        #endregion

        #region accesseur(s)

        private void InitializeModule()
        {
            base.InternalModule = UIModuleFactory.CreateModule<SaisieLigneTVANonRegleeModule>();
        }

        #endregion

        /// <summary>
        /// Constructeur de la fenêtre
        /// </summary>
        public SaisieLigneTVANonRegleeForm()
        {
			InitializeComponent();
			// The module is created after InitializeComponent and before the handlers and
			// AfficherModale use the Module property, which would otherwise cast a null
			// InternalModule.
			InitializeModule();
            this.CreationSpecificButtons();
            // The handler is attached after the specific buttons are declared, so every click on
            // them, including Custom1, reaches it.
            base.DialogButtonClick += new DialogHostButtonClickEventHandler(this.SaisieLigneTVANonRegleeForm_DialogButtonClick);
        }
                
        #region methode(s) public(s)

        /// <summary>
        /// Met à jour le contexte et affiche la fenêtre de saisie de la répartition.
        /// </summary>
        /// <param name="ligneTvaATraiter">La ligneTva à répartir</param>
        /// <param name="exerciceId">La guid de l'exercice fiscal sur lequel le calcul de la TVA a été fait</param>
        /// <returns>Le résultat de la fermeture de la fenêtre</returns>
        public DialogResult AfficherModale(LigneTVANonReglee ligneTvaATraiter, Guid exerciceId)
        {
            // The context is set before ShowDialog, so the grid opens on the line being split and
            // its fiscal year.
            Module.MetAJourContexte(ligneTvaATraiter, exerciceId);
            return ShowDialog(DialogHostButton.OK);
        }

        #endregion

        #region methode(s) private(s)

        /// <summary>
        /// Création des boutons spécifiques de la fenêtre
        /// </summary>
        private void CreationSpecificButtons()
        {
            base.SpecificButtonDescriptions.Add
                (
                    new DialogButtonDescription()
                    {
                        Button = DialogHostFlags.Cancel
                    }
                );
            base.SpecificButtonDescriptions.Add
                (
                    new DialogButtonDescription()
                    {
                        Button = DialogHostFlags.OK,
                        IsCancel = false
                    }
                );
            // The delete button closes the window (WindowDialogResult = true) and is neither the
            // default nor the cancel button, so Enter and Escape never trigger a deletion.
            base.SpecificButtonDescriptions.Add
                (
                    new DialogButtonDescription()
                    {
                        Button = DialogHostFlags.Custom1,
                        Content = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.SaisieLigneTVANonRegleeForm.SupprimerRepartition"),
                        IsCancel = false,
                        IsDefault = false,
                        WindowDialogResult = true,
                        Icon = Lanlavik.Progiciel.Windows.Application.Current.Resources["IconeCorbeille"] as System.Windows.Media.ImageSource
                    }
                );
        }

        /// <summary>
        /// Evenement sur le clic d'un dialog action
        /// </summary>        
        private void SaisieLigneTVANonRegleeForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            switch (e.Action)
            {
                case DialogHostFlags.Custom1:
                    // Yes is returned only when SupprimerRepartition succeeds, and No when it
                    // fails, so the caller can tell a deleted split from a failed deletion.
                    if (Module.SupprimerRepartition())
                    {
                        // EndEdit runs only after a successful deletion, so a failed deletion
                        // leaves the edit open.
                        Module.EndEdit();
                        e.DialogResult = Lanlavik.Windows.DialogResult.Yes;
                    }
                    else
                    {
                        e.DialogResult = Lanlavik.Windows.DialogResult.No;
                    }
                    break;
                case DialogHostFlags.OK:
                    // OK is mapped to Abort here, so a caller of AfficherModale cannot read a Yes
                    // from this button as a deleted split.
                    e.DialogResult = Lanlavik.Windows.DialogResult.Abort;
                    break;
            }
        }

        #endregion

        #region fonction(s) UI handling

        /// <summary>
        /// Initialise la fenêtre pour un test d'ouverture par proxy
        /// </summary>
        /// <returns>Un résultat métier vide</returns>
        [UIFormProxyOpenerInitializeMethod]
		public BusinessResult UIFormProxyOpenerTest()
		{
			BusinessResult result = new BusinessResult();

			// This only sets the module's test flag. It leaves the context unset, so the window
			// can open without a line to split.
			Module.TestUiFormProxy = true;

			return result;
		}

		#endregion
	}
}
