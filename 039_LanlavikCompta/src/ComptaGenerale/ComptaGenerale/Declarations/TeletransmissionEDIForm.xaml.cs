/*
 * Code-behind for the EDI teletransmission form, which is registered through its attribute with
 * identifiers, a title resource key and a further key. The constructor builds the XAML content,
 * then has the module factory create a TeletransmissionEDIModule. Module exposes that module with
 * its concrete type.
 */
using System.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Logique d'interaction pour TeletransmissionEDIForm.xaml
    /// </summary>
    [UIFormArbreProcess("076488a2-e505-4dd8-841e-50200d4f3fa5", "ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.FormTitle", "Edi_Teletransmission", "C64A4AFA-CB9F-4B46-A546-5DA7124EC88B")]
    public partial class TeletransmissionEDIForm : UIForm
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TeletransmissionEDIForm"/>
        /// </summary>
        public TeletransmissionEDIForm()
        {
            InitializeComponent();
            // The module is created only after the XAML components exist.
            InitializeModule();
        }

        #endregion Constructeurs

        #region Private-Methodes

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<TeletransmissionEDIModule>();
        }

        #endregion Private-Methodes

        #region Public-Proprietes
        /// <summary>
        /// Hides the base Module with a typed view, cast from InternalModule as set in
        /// InitializeModule.
        /// </summary>
        public new TeletransmissionEDIModule Module => (TeletransmissionEDIModule)InternalModule;

        #endregion Public-Proprietes
    }
}
