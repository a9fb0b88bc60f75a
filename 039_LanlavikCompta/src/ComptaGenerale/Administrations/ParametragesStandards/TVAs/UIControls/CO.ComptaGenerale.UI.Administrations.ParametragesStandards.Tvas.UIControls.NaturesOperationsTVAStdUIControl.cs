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
    /// Interaction logic for NaturesOperationsTVAStdUIControl.xaml
    /// </summary>
    public class NaturesOperationsTVAStdUIControl : Lanlavik.Windows.UIControl, System.Windows.Markup.IComponentConnector {
        
        private bool _contentLoaded;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid NatureOpetationDateExtendedGrid;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn xTypeCodeTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid NatureOperationTypeDossierFaitTVADateExtendedGrid;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn xTypeDossier;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn xFaitGenerateurTVA;

        public NaturesOperationsTVAStdUIControl() {
            this.InitializeComponent();
            this.NatureOpetationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            this.NatureOperationTypeDossierFaitTVADateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"TypeDossier", System.ComponentModel.ListSortDirection.Ascending));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CO.ComptaGenerale.UI;component/administrations/parametragesstandards/tvas/uicont" +
                    "rols/naturesoperationstvastduicontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\Administrations\ParametragesStandards\TVAs\UIControls\NaturesOperationsTVAStdUIControl.xaml"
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
            this.NatureOpetationDateExtendedGrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 2:
            this.xTypeCodeTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            case 3:
            this.NatureOperationTypeDossierFaitTVADateExtendedGrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 4:
            this.xTypeDossier = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            case 5:
            this.xFaitGenerateurTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
