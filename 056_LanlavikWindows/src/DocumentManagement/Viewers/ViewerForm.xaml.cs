/*
 * Hosts the document viewer form: it creates its ViewerModule and, on each parameter change, may
 * pass a file name to the document manager before refreshing the module's FileName from its
 * ViewerContext.
 */
using System.Windows;

namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    public partial class ViewerForm : UIFormBase
    {
        #region Properties

        internal ViewerModule Module
        {
            get { return (ViewerModule)InternalModule; }
            private set { InternalModule = value; }
        }

        public override bool IsScrollableDefault
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Constructor

        public ViewerForm()
        {
            InitializeComponent();

            ParamChanged += UIFormBase_ParamChanged;

            Module = new ViewerModule();
        }

        private static void UIFormBase_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            ViewerForm form = (ViewerForm)sender;
            string fileName = e.Param as string;
            // The viewer is changed when no default context has been set up yet, or when a
            // non-blank file name is given; otherwise a blank parameter leaves the current file in
            // place.
            if (!ViewerContext.DefaultContextInitialized || !string.IsNullOrWhiteSpace(fileName))
            {
                DocumentManager.TryChangeViewer(fileName);
            }
            form.Module.InitializeContext();
        }
        #endregion
    }
}
