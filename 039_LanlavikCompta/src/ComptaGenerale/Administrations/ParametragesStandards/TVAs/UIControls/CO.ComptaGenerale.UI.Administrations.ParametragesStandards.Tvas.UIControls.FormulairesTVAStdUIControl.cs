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
    /// Interaction logic for FormulairesTVAStdUIControl.xaml
    /// </summary>
    public class FormulairesTVAStdUIControl : Lanlavik.Windows.UIControl, System.Windows.Markup.IComponentConnector {
        
        private bool _contentLoaded;
        
        internal Lanlavik.Windows.Controls.Lookup xFormulaireTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedTabControl xFormulairesTVAExtendedTabControl;
        
        internal Lanlavik.Windows.Controls.ExtendedTextBox xCodeFormulaire;
        
        internal Lanlavik.Windows.Controls.Lookup xTypeDossier;
        
        internal Lanlavik.Windows.Controls.Lookup xPeriodicitesTVA;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid AcomptesExtendedGrid;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBtnMonterRubrique;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBtnDescendreRubrique;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid xRubriqueDatagrid;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xCodeRubrique;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xLibelleRubrique;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBtnMonterLigne;
        
        internal Lanlavik.Windows.Controls.ExtendedButton xBtnDescendreLigne;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid xLigneFormulaireDatagrid;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xCodeLigneFormulaire;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xLibelleLigneFormulaire;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xDonneeHTLigneFormulaire;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xDonneeTVALigneFormulaire;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn xArrondiLigneFormulaire;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn xTypeDeSoldeLigneFormulaire;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn xRecalculTVALigneFormulaire;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xTauxTVALigneFormulaire;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn xEstGenereEcriture;
        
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
        
        internal Lanlavik.Windows.Controls.ExtendedDataGrid xEmplDatagrid;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridTextColumn xCodeTaux;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn xAutresTaux;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn xTousLesTaux;
        
        internal Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn xLigneDeFormulaireTVA;
        
        public FormulairesTVAStdUIControl() {
            this.InitializeComponent();
            this.AcomptesExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Ordre", System.ComponentModel.ListSortDirection.Ascending));
            this.TypeOperationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            this.xEmplDatagrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"TauxTVA", System.ComponentModel.ListSortDirection.Ascending));
            this.xEmplDatagrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"AutresTaux", System.ComponentModel.ListSortDirection.Ascending));
            this.xEmplDatagrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"TousTaux", System.ComponentModel.ListSortDirection.Ascending));
            this.xRubriqueDatagrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Ordre", System.ComponentModel.ListSortDirection.Ascending));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CO.ComptaGenerale.UI;component/administrations/parametragesstandards/" +
                    "tvas/uicontrols/formulairestvastduicontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\Administrations\ParametragesStandards\TVAs\UIControls\FormulairesTVAStdUIControl.xaml"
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
            this.xFormulaireTVA = ((Lanlavik.Windows.Controls.Lookup)(target));
            return;
            case 2:
            this.xFormulairesTVAExtendedTabControl = ((Lanlavik.Windows.Controls.ExtendedTabControl)(target));
            return;
            case 3:
            this.xCodeFormulaire = ((Lanlavik.Windows.Controls.ExtendedTextBox)(target));
            return;
            case 4:
            this.xTypeDossier = ((Lanlavik.Windows.Controls.Lookup)(target));
            return;
            case 5:
            this.xPeriodicitesTVA = ((Lanlavik.Windows.Controls.Lookup)(target));
            return;
            case 6:
            this.AcomptesExtendedGrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 7:
            this.xBtnMonterRubrique = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            case 8:
            this.xBtnDescendreRubrique = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            case 9:
            this.xRubriqueDatagrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 10:
            this.xCodeRubrique = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 11:
            this.xLibelleRubrique = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 12:
            this.xBtnMonterLigne = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            case 13:
            this.xBtnDescendreLigne = ((Lanlavik.Windows.Controls.ExtendedButton)(target));
            return;
            case 14:
            this.xLigneFormulaireDatagrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 15:
            this.xCodeLigneFormulaire = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 16:
            this.xLibelleLigneFormulaire = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 17:
            this.xDonneeHTLigneFormulaire = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 18:
            this.xDonneeTVALigneFormulaire = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 19:
            this.xArrondiLigneFormulaire = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            case 20:
            this.xTypeDeSoldeLigneFormulaire = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            case 21:
            this.xRecalculTVALigneFormulaire = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 22:
            this.xTauxTVALigneFormulaire = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 23:
            this.xEstGenereEcriture = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 24:
            this.TypeOperationDateExtendedGrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 25:
            this.xCodeNatureOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            case 26:
            this.xTerritoireTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            case 27:
            this.xLibelleTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 28:
            this.xEstExcluDeclarationTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 29:
            this.xEsAutoliquidationTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 30:
            this.xNecessiteAutoliquidationnTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 31:
            this.xEstTVA0TypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 32:
            this.xDateDebutValiditeTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn)(target));
            return;
            case 33:
            this.xDateFinValiditeTypeOperationTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridDatePickerColumn)(target));
            return;
            case 34:
            this.xDatesValiditTypeOperationeDataGridColumnGroup = ((Lanlavik.Windows.Controls.ExtendedDataGridColumnGroup)(target));
            return;
            case 35:
            this.xEmplDatagrid = ((Lanlavik.Windows.Controls.ExtendedDataGrid)(target));
            return;
            case 36:
            this.xCodeTaux = ((Lanlavik.Windows.Controls.ExtendedDataGridTextColumn)(target));
            return;
            case 37:
            this.xAutresTaux = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 38:
            this.xTousLesTaux = ((Lanlavik.Windows.Controls.ExtendedDataGridCheckBoxColumn)(target));
            return;
            case 39:
            this.xLigneDeFormulaireTVA = ((Lanlavik.Windows.Controls.ExtendedDataGridLookupColumn)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
