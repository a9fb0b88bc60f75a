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
    /// Interaction logic for TypesOperationTVAStdUIControl.xaml
    /// </summary>
    public class TypesOperationTVAStdUIControl : Lanlavik.Windows.UIControl, System.Windows.Markup.IComponentConnector {
        
        private bool _contentLoaded;
        
        internal System.Windows.Controls.StackPanel StackPanel;
        
        internal Lanlavik.Windows.Controls.Navigator Navigator1;
        
        internal Lanlavik.Windows.Controls.Navigator Navigator2;
        
        internal Lanlavik.Windows.Controls.Navigator Navigator3;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid TypeOperationDateExtendedGrid;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn xCodeNatureOperationTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn xTerritoireTypeOperationTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xLibelleTypeOperationTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn xEstExcluDeclarationTypeOperationTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn xEsAutoliquidationTypeOperationTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn xNecessiteAutoliquidationnTypeOperationTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn xEstTVA0TypeOperationTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn xDateDebutValiditeTypeOperationTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn xDateFinValiditeTypeOperationTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridColumnGroup xDatesValiditTypeOperationeDataGridColumnGroup;
        
        public TypesOperationTVAStdUIControl() {
            this.InitializeComponent();
            this.TypeOperationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            this.TypeOperationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"CodeNatureOperationTVA", System.ComponentModel.ListSortDirection.Ascending));
            this.TypeOperationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"CodeTerritoireTVA", System.ComponentModel.ListSortDirection.Ascending));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CO.ComptaGenerale.UI;component/administrations/parametragesstandards/tvas/uicont" +
                    "rols/typesoperationtvastduicontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\Administrations\ParametragesStandards\TVAs\UIControls\TypesOperationTVAStdUIControl.xaml"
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
            this.StackPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 2:
            this.Navigator1 = ((Lanlavik.Windows.Controls.Navigator)(target));
            return;
            case 3:
            this.Navigator2 = ((Lanlavik.Windows.Controls.Navigator)(target));
            return;
            case 4:
            this.Navigator3 = ((Lanlavik.Windows.Controls.Navigator)(target));
            return;
            case 5:
            this.TypeOperationDateExtendedGrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 6:
            this.xCodeNatureOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            case 7:
            this.xTerritoireTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            case 8:
            this.xLibelleTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 9:
            this.xEstExcluDeclarationTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 10:
            this.xEsAutoliquidationTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 11:
            this.xNecessiteAutoliquidationnTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 12:
            this.xEstTVA0TypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 13:
            this.xDateDebutValiditeTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn)(target));
            return;
            case 14:
            this.xDateFinValiditeTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn)(target));
            return;
            case 15:
            this.xDatesValiditTypeOperationeDataGridColumnGroup = ((Lanlavik.Windows.Controls.ExtendedDataGridColumnGroup)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
