/*
 * Code-behind for a dialog window: the constructor loads the XAML content, creates the window's
 * SaisieStyleImpressionModule through UIModuleFactory, then subscribes to dialog button clicks, of
 * which only Cancel closes the window here.
 */
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
    /// <summary>
    /// Logique d'interaction pour SaisieStyleImpressionForm.xaml
    /// </summary>
    public partial class SaisieStyleImpressionForm
    {
        /// <summary>
        /// constructeur du UIForm, permet de contruire le module lié au UIForm ainsi que l'interface graphique
        /// </summary>
        public SaisieStyleImpressionForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            this.DialogButtonClick += SaisieStyleImpressionForm_DialogButtonClick;
        }
        private void SaisieStyleImpressionForm_DialogButtonClick(object sender, Lanlavik.Windows.Host.DialogHostButtonClickEventArgs e)
        {
            // Any other DialogResult leaves the window open.
            if (e.DialogResult == Lanlavik.Windows.DialogResult.Cancel)
            {                
                this.Close();
            }            
        }
        #region InitializeModule
        
        private void InitializeModule()
        {
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieStyleImpressionModule>();
        }

        public SaisieStyleImpressionModule Module
        {
            get
            {
                // Casts the InternalModule set by InitializeModule; the constructor runs that
                // first, so the property is filled once construction finishes.
                return (SaisieStyleImpressionModule)InternalModule;
            }
        }

       
        #endregion

       
    }
}
