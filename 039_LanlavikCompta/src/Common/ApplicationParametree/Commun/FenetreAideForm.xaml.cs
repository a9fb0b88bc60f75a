using Lanlavik.ComponentModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    [UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, "Unable to cast object of type 'FenetreAideForm' to type 'UserControl'. La form herite de Window et non de UIForm")]
    public partial class FenetreAideForm : Window
    {
        public DelegateCommand ValiderCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Commande exécutée pour ValiderCommand.
        /// </summary>
        /// <param name="sender">Expéditeur de l'événement.</param>
        private void ValiderCommand_Executed(object sender)
        {
            // Setting DialogResult closes the window opened by ShowDialog.
            this.DialogResult = true;
        }

        /// <summary>
        /// Initialise un nouvelle instance de la classe FenetreAideForm.
        /// </summary>
        public FenetreAideForm()
        {
            // The DataContext is the window itself, so the button's binding finds ValiderCommand.
            // The command is created before InitializeComponent, so the binding has a value as
            // soon as it is set up.
            DataContext = this;
            ValiderCommand = new DelegateCommand(ValiderCommand_Executed);
            InitializeComponent();
        }

        /// <summary>
        /// Initialise la fenetre
        /// </summary>
        /// <param name="message">Message à afficher</param>
        public void Initialiser(string message)
        {           
            // A null message, returned when the resource is not found, is passed on as is.
            xTxtMessage.FormatedText = message;
            // The page width is set to the box's fixed width, so the text wraps inside the box
            // instead of widening the window, which sizes itself to its content.
            this.xTxtMessage.Document.PageWidth = this.xTxtMessage.Width;
        }
    }
}
