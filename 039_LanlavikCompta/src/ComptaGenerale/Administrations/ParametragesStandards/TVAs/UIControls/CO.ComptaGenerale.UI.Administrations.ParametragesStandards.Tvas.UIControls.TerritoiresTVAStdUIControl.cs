namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIControls {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Ink;
    using System.Windows.Controls.Primitives;
    using Lanlavik.Windows.Controls;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Interaction logic for TerritoiresTVAStdUIControl.xaml
    /// </summary>
    [Lanlavik.ComponentModel.UIFormProxyOpenerCategoryAttribute(Lanlavik.ComponentModel.UIFormProxyOpenerCategory.Ignored, "probleme de fermeture: herite de UIControl")]
    public class TerritoiresTVAStdUIControl : Lanlavik.Windows.UIControl, System.Windows.Markup.IComponentConnector {
        
        private bool _contentLoaded;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid TerritoireDateExtendedGrid;
        
        public TerritoiresTVAStdUIControl() {
            this.InitializeComponent();
            this.TerritoireDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            this.TerritoireDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Libelle", System.ComponentModel.ListSortDirection.Ascending));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CO.ComptaGenerale.UI;component/administrations/parametragesstandards/tvas/uicont" +
                    "rols/territoirestvastduicontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\Administrations\ParametragesStandards\TVAs\UIControls\TerritoiresTVAStdUIControl.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            if ((connectionId == 1)) {
                this.TerritoireDateExtendedGrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            }
            else {
                this._contentLoaded = true;
            }
        }
    }
}
