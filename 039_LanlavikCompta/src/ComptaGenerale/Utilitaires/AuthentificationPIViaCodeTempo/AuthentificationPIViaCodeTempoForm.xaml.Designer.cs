namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo {
    public partial class AuthentificationPIViaCodeTempoForm : Lanlavik.Progiciel.Windows.UIForm, System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
    
        internal Lanlavik.Windows.Controls.TableRow CodeRow;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBox CodeTextBox;
        
        internal Lanlavik.Windows.Controls.ExtendedButton CollerBouton;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CO.ComptaGenerale.UI;component/utilitaires/authentificationpiviacodetempo/authentif" +
                    "icationpiviacodetempoform.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\CO.ComptaGenerale\Ux\Utilitaires\AuthentificationPIViaCodeTempo\AuthentificationPIViaCodeTempoForm.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.CodeRow = ((Lanlavik.Windows.Controls.TableRow)(target));
            return;
            case 2:
            this.CodeTextBox = ((Lanlavik.Windows.Controls.ExtendedTextBox)(target));
            return;
            case 3:
            this.CollerBouton = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
