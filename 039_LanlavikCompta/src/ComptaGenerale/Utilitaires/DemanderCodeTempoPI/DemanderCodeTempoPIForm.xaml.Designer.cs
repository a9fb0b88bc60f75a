namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI {
    public partial class DemanderCodeTempoPIForm : Lanlavik.Progiciel.Windows.UIForm, System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
    
        internal Lanlavik.Windows.Controls.TableRow ObtenirCodeRow;
        
        internal Lanlavik.Windows.Controls.ExtendedButton ObtenirCodeBouton;
        
        internal Lanlavik.Windows.Controls.TableRow CodeRow;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBox CodeTextBox;
        
        internal Lanlavik.Windows.Controls.ExtendedButton CopierBouton;
        
        internal Lanlavik.Windows.Controls.TableRow DureeValiditeRow;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBlock DureeTextBlock;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CO.ComptaGenerale.UI;component/utilitaires/demandercodetempopi/demandercodetempopif" +
                    "orm.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\CO.ComptaGenerale\Ux\Utilitaires\DemanderCodeTempoPI\DemanderCodeTempoPIForm.xaml"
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
            this.ObtenirCodeRow = ((Lanlavik.Windows.Controls.TableRow)(target));
            return;
            case 2:
            this.ObtenirCodeBouton = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            case 3:
            this.CodeRow = ((Lanlavik.Windows.Controls.TableRow)(target));
            return;
            case 4:
            this.CodeTextBox = ((Lanlavik.Windows.Controls.ExtendedTextBox)(target));
            return;
            case 5:
            this.CopierBouton = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            case 6:
            this.DureeValiditeRow = ((Lanlavik.Windows.Controls.TableRow)(target));
            return;
            case 7:
            this.DureeTextBlock = ((Lanlavik.Windows.Controls.ExtendedTextBlock)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
