namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion {
    public partial class DefusionDossierGCForm : Lanlavik.Progiciel.Windows.UIForm, System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
    
        internal Lanlavik.Compta.Common.Controls.AideEnLigneButtonControl x_ToolBarButtonActionAideEnLigne_1;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBlock x_CodeDossier;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBlock x_RepertoireBaseParadoxGC;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBoutonRepertoireBaseParadoxGC;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBlock x_RepertoireBaseParadoxCoIndivr;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBoutonRepertoireBaseParadoxCoIndiv;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBlock x_FichierEchangePrest;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBoutonFichierEchangePrest;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBlock x_NomBaseGC;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBlock x_CodeUtiGC;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CO.ComptaGenerale.UI;component/utilitaires/defusion/defusiondossiergcform.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\CO.ComptaGenerale\Ux\Utilitaires\Defusion\DefusionDossierGCForm.xaml"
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
            this.x_ToolBarButtonActionAideEnLigne_1 = ((Lanlavik.Compta.Common.Controls.AideEnLigneButtonControl)(target));
            return;
            case 2:
            this.x_CodeDossier = ((Lanlavik.Windows.Controls.ExtendedTextBlock)(target));
            return;
            case 3:
            this.x_RepertoireBaseParadoxGC = ((Lanlavik.Windows.Controls.ExtendedTextBlock)(target));
            return;
            case 4:
            this.xBoutonRepertoireBaseParadoxGC = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            case 5:
            this.x_RepertoireBaseParadoxCoIndivr = ((Lanlavik.Windows.Controls.ExtendedTextBlock)(target));
            return;
            case 6:
            this.xBoutonRepertoireBaseParadoxCoIndiv = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            case 7:
            this.x_FichierEchangePrest = ((Lanlavik.Windows.Controls.ExtendedTextBlock)(target));
            return;
            case 8:
            this.xBoutonFichierEchangePrest = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            case 9:
            this.x_NomBaseGC = ((Lanlavik.Windows.Controls.ExtendedTextBlock)(target));
            return;
            case 10:
            this.x_CodeUtiGC = ((Lanlavik.Windows.Controls.ExtendedTextBlock)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
