/*
 * Hosts the memo entry dialog. OuvrirSaisieMemo passes the initial text and the modification right
 * to the module, shows the dialog modally, then returns the user's choice and the entity's
 * Contenu.
 */
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Interaction logic for SaisieMemoForm.xaml
    /// </summary>
    public partial class SaisieMemoForm : UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieMemoModule>();
        }

        public SaisieMemoModule Module
        {
            get { return (SaisieMemoModule)InternalModule; }

            set { InternalModule = value; }
        }

        public SaisieMemoForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        public DialogResult OuvrirSaisieMemo(string commentaire, RightType droitModificationMemo, out string contenu)
        {
            Module.InitialiserModule(commentaire, droitModificationMemo);

            var userResult = ShowDialog();
            // Contenu is read whatever the dialog result, so the caller decides from userResult
            // whether to keep it.
            contenu = Module.CurrentEntity.Contenu;

            return userResult;
        }
    }
}
