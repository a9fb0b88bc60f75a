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
    /// Interaction logic for TypesTauxTVAStdUIControl.xaml
    /// </summary>
    public class TypesTauxTVAStdUIControl : Lanlavik.Windows.UIControl, System.Windows.Markup.IComponentConnector {
        
        private bool _contentLoaded;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid TypeTauxDateExtendedGrid;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn xCodeTerritoireTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn xDateDebutValidite;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn xDateFinValidite;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridColumnGroup xDatesValiditeDataGridColumnGroup;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid ValeurTauxTVADateExtendedGrid;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn xDateDebutValiditeValeurTaux;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn xDateFinValiditeValeurTaux;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xTaux;
        
        public TypesTauxTVAStdUIControl() {
            this.InitializeComponent();
            this.TypeTauxDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            this.ValeurTauxTVADateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"DateDebutOfficielle", System.ComponentModel.ListSortDirection.Ascending));
            this.ValeurTauxTVADateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"DateFinOfficielle", System.ComponentModel.ListSortDirection.Ascending));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CO.ComptaGenerale.UI;component/administrations/parametragesstandards/tvas/uicont" +
                    "rols/typestauxtvastduicontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\Administrations\ParametragesStandards\TVAs\UIControls\TypesTauxTVAStdUIControl.xaml"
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
            this.TypeTauxDateExtendedGrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 2:
            this.xCodeTerritoireTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            case 3:
            this.xDateDebutValidite = ((Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn)(target));
            return;
            case 4:
            this.xDateFinValidite = ((Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn)(target));
            return;
            case 5:
            this.xDatesValiditeDataGridColumnGroup = ((Lanlavik.Windows.Controls.ExtendedDataGridColumnGroup)(target));
            return;
            case 6:
            this.ValeurTauxTVADateExtendedGrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 7:
            this.xDateDebutValiditeValeurTaux = ((Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn)(target));
            return;
            case 8:
            this.xDateFinValiditeValeurTaux = ((Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn)(target));
            return;
            case 9:
            this.xTaux = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
