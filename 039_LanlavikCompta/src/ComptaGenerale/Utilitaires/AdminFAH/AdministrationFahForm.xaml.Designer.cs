namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.AdminFAH {
    public partial class AdministrationFahForm : Lanlavik.Progiciel.Windows.UIForm, System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
    
        internal Lanlavik.Windows.Controls.ExtendedTextBox xCodeDomainePrest;
        
        internal Lanlavik.Windows.Controls.ExtendedCheckBox xRemonterDossierEtalon;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBox xCodeDossierEtalonPrest;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBox xCheminSvgEtalon;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBoutonChoixSvgEtalon;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBoutonLancer;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBoutonActiverCoProfi;

        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CO.ComptaGenerale.UI;component/utilitaires/adminfah/administrationfahform.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\CO.ComptaGenerale\Ux\Utilitaires\AdminFAH\AdministrationFahForm.xaml"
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
            this.xCodeDomainePrest = ((Lanlavik.Windows.Controls.ExtendedTextBox)(target));
            return;
            case 2:
            this.xRemonterDossierEtalon = ((Lanlavik.Windows.Controls.ExtendedCheckBox)(target));
            
            #line 34 "..\..\..\..\..\CO.ComptaGenerale\Ux\Utilitaires\AdminFAH\AdministrationFahForm.xaml"
            this.xRemonterDossierEtalon.Checked += new System.Windows.RoutedEventHandler(this.xRemonterDossierEtalon_Checked);
            
            #line default
            #line hidden
            
            #line 36 "..\..\..\..\..\CO.ComptaGenerale\Ux\Utilitaires\AdminFAH\AdministrationFahForm.xaml"
            this.xRemonterDossierEtalon.Unchecked += new System.Windows.RoutedEventHandler(this.xRemonterDossierEtalon_Unchecked);
            
            #line default
            #line hidden
            return;
            case 3:
            this.xCodeDossierEtalonPrest = ((Lanlavik.Windows.Controls.ExtendedTextBox)(target));
            return;
            case 4:
            this.xCheminSvgEtalon = ((Lanlavik.Windows.Controls.ExtendedTextBox)(target));
            return;
            case 5:
            this.xBoutonChoixSvgEtalon = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            
            #line 51 "..\..\..\..\..\CO.ComptaGenerale\Ux\Utilitaires\AdminFAH\AdministrationFahForm.xaml"
            this.xBoutonChoixSvgEtalon.Click += new System.Windows.RoutedEventHandler(this.xBoutonChoixSvgEtalon_Click);
            
            #line default
            #line hidden
            return;
            case 6:
            this.xBoutonLancer = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            
            #line 56 "..\..\..\..\..\CO.ComptaGenerale\Ux\Utilitaires\AdminFAH\AdministrationFahForm.xaml"
            this.xBoutonLancer.Click += new System.Windows.RoutedEventHandler(this.xBoutonLancer_Click);
            
            #line default
            #line hidden
            return;
            case 7:
            this.xBoutonActiverCoProfi = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            
            #line 58 "..\..\..\..\..\CO.ComptaGenerale\Ux\Utilitaires\AdminFAH\AdministrationFahForm.xaml"
            this.xBoutonActiverCoProfi.Click += new System.Windows.RoutedEventHandler(this.xBoutonActiverCoProfi_Click);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
