/*
 * Builds the default column layouts of the account balance grid for two tabs, Variations and
 * Quantités, and exposes getters for the Quantités and Gestion layouts. Each builder replaces its
 * field with a new MainFormatState holding exactly one ExtendedDataGridFormatState named
 * NomFormatStateComptes. That grid state's column list is filled in a fixed order, each column
 * getting a name, a visibility level and a width. Account-code and amount widths are read from
 * application resources on every build; the other widths are literals. The two layouts list the
 * same columns in the same order with the same widths and differ only in which columns are marked
 * preferably visible. The getters never build a layout themselves: when their field is null they
 * call VueModule.DonnerVueParDefaut, then return whatever the field holds.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Module de la consultation de la balance des comptes
    /// </summary>
    public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>
        , IContexteInitialiseur<ContexteInformationBal>
        , ISelectionPeriodeTravail
        , IVueModule

        , INotificationModule
        , IConsultationBalanceModule
        , ICtrlCommentaire
    {
        #region VOnglet Variations

        /// <summary>
        /// Rebuilds the Variations tab layout from scratch. Each call assigns a new MainFormatState
        /// instead of editing the existing one, so code still holding the previous instance keeps
        /// the previous layout.
        /// </summary>
        private void CreerFormatStateOngletVariations()
        {
            _formatStateOngletVariations = new MainFormatState();
            // The list is created before anything else because the single grid state is appended
            // to it at the end of the method.
            _formatStateOngletVariations.FormatStates = new List<FormatStateElementBase>();

            // Both tabs give their grid state the same name, NomFormatStateComptes, so the two
            // layouts target the same grid and differ only in their column settings. The column
            // list starts empty and is filled below.
            ExtendedDataGridFormatState datagrid = new ExtendedDataGridFormatState
            {
                Name = NomFormatStateComptes,
                ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>()
            };

            // FindResource searches the application resources and throws if the key is missing.
            // The resource's text is parsed with the invariant culture, so the result does not
            // depend on the user's regional settings. For example, text "90" yields 90, while text
            // such as "90.5" makes int.Parse throw a FormatException.
            int largeurCompte = int.Parse(System.Windows.Application.Current.FindResource("xKeyDataGridLengthCompte").ToString(), CultureInfo.InvariantCulture);
            // This single width is used by every debit, credit, balance, variation, quantity,
            // unit, average-price, fiscal and gestion column below, so changing this one resource
            // resizes all of them at once.
            int largeurMontant = int.Parse(System.Windows.Application.Current.FindResource("xKeyDataGridLengthMontant").ToString(), CultureInfo.InvariantCulture);

            // A local alias for the grid's own column list: each Add below appends directly to
            // datagrid.ColumnFormatStates, and the order of the calls is the order of the columns
            // in the layout.
            List<ExtendedDataGridColumnFormatState> columnStates = datagrid.ColumnFormatStates;

            // Colonne V Colla
            columnStates.Add("xColonneVisaColla", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            // Together with the line above, each visa is a pair: a 25-wide column followed by a
            // 75-wide Colla column. The same pair pattern repeats for the client and supervisor
            // visas.
            columnStates.Add("xColonneCollaVisaColla", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 75);
            columnStates.Add("xColonneVisaClient", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            columnStates.Add("xColonneCollaVisaClient", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 75);
            columnStates.Add("xColonneVisaSuperviseur", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            columnStates.Add("xColonneCollaVisaSuperviseur", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 75);

            // The account column is the only one in the layout marked AffichableNonSelectionnable;
            // every other column has a Selectionnable level. The code and centralisateur columns
            // after it reuse the account width.
            columnStates.Add("xColonneCompte", EnumVisibiliteColonne.AffichableNonSelectionnable, largeurCompte);
            columnStates.Add("xColonneCodeAlpha", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurCompte);
            columnStates.Add("xColonneCentralisateur", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurCompte);
            // Libellé is preferably visible in both tabs. Its width is the literal 200 rather than
            // a resource value.
            columnStates.Add("xColonneLibelle", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, 200);
            // From here on, the amount columns take largeurMontant. In this tab, SoldeP is the
            // only one of these period columns raised to the preferably-visible level.
            columnStates.Add("xColonneANDebitP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneANCreditP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneANSoldeP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneMvtsDebitP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneMvtsCreditP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulDebitP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeDebitP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeCreditP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeP", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);

            // The PPlus1 and PMoins1 group repeats the cumulative debit, cumulative credit, debit
            // balance, credit balance and balance pattern of the P columns above. For PMoins2 to
            // PMoins5, only the balance is listed.
            columnStates.Add("xColonneCumulDebitPPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditPPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeDebitPPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeCreditPPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldePPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulDebitPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeDebitPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeCreditPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            // SoldePMoins1 and SoldePMoins2 are preferably visible in this tab, alongside SoldeP.
            // In the Quantités builder, these same three columns drop to the plain selectable
            // level.
            columnStates.Add("xColonneSoldePMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);
            columnStates.Add("xColonneSoldePMoins2", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);
            columnStates.Add("xColonneSoldePMoins3", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldePMoins4", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldePMoins5", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);

            // In this tab, the six quantity, unit and average-price columns stay plain selectable.
            // The Quantités builder raises exactly these six to preferably visible.
            columnStates.Add("xColonneQuantite1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneUnite1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonnePrixMoyen1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneQuantite2", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneUnite2", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonnePrixMoyen2", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);

            columnStates.Add("xColonneVarPPlus1PVal", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneVarPPlus1PPrc", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            // The variation columns are highlighted in this tab: both the value and the percentage
            // of VarPPMoins1 are preferably visible, as is the percentage of VarPMoins1PMoins2.
            // VarPPlus1P and the VarPMoins1PMoins2 value stay plain selectable.
            columnStates.Add("xColonneVarPPMoins1Val", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);
            columnStates.Add("xColonneVarPPMoins1Prc", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);
            columnStates.Add("xColonneVarPMoins1PMoins2Val", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneVarPMoins1PMoins2Prc", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);

            // The fiscal and gestion columns have identical settings in both tabs: all plain
            // selectable at the amount width.
            columnStates.Add("xColonneCumulDebitFiscalP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditFiscalP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeFiscalP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeFiscalPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);

            columnStates.Add("xColonneCumulDebitGestionP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditGestionP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeGestionP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeGestionPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneEcartFiscalGestionP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneEcartFiscalGestionPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);

            // The document and comment-count columns are fixed at width 25, and the comment text
            // column at 200. These three close the column list in both layouts.
            columnStates.Add("xColonneDocumentAssocie", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            columnStates.Add("xColonneCommentaires", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            columnStates.Add("xColonneCommentaire", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 200);

            // The grid state is attached only after all of its columns are added. If reading a
            // width resource throws earlier, _formatStateOngletVariations is left holding a layout
            // whose FormatStates list is empty.
            _formatStateOngletVariations.FormatStates.Add(datagrid);

        }
        #endregion

        /// <summary>
        /// Getter for the Quantités layout. It does not call CreerFormatStateOngletQuantites
        /// directly; a null field is its only trigger for calling VueModule.DonnerVueParDefaut.
        /// </summary>
        public MainFormatState FormatStateOngletQuantites
        {
            get
            {
                if (_formatStateOngletQuantites == null)
                {
                    // The getter never assigns the field itself. If this call leaves
                    // _formatStateOngletQuantites unset, the property returns null, and every
                    // later access will make the call again.
                    VueModule.DonnerVueParDefaut();
                }

                // Returns the field directly, so every caller shares one instance until a builder
                // replaces it. Once the field is non-null, even a layout left empty by a failed
                // build, the getter stops calling DonnerVueParDefaut.
                return _formatStateOngletQuantites;
            }
        }

        #region Onglet Quantités
        /// <summary>
        /// Follows the same construction as the Variations builder, with identical column names,
        /// order and widths. Only the visibility levels differ, so quantities and units are the
        /// columns put forward here. Each call replaces _formatStateOngletQuantites.
        /// </summary>
        private void CreerFormatStateOngletQuantites()
        {
            // The field is assigned before the width resources are read. A missing or non-integer
            // resource therefore leaves it holding a layout with an empty FormatStates list rather
            // than null, and the getter above will not retry the build.
            _formatStateOngletQuantites = new MainFormatState();
            _formatStateOngletQuantites.FormatStates = new List<FormatStateElementBase>();

            ExtendedDataGridFormatState datagrid = new ExtendedDataGridFormatState
            {
                Name = NomFormatStateComptes,
                ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>()
            };

            int largeurCompte = int.Parse(System.Windows.Application.Current.FindResource("xKeyDataGridLengthCompte").ToString(), CultureInfo.InvariantCulture);
            // Parsed exactly as in the Variations builder, so both tabs always use the same amount
            // width for the same resource value.
            int largeurMontant = int.Parse(System.Windows.Application.Current.FindResource("xKeyDataGridLengthMontant").ToString(), CultureInfo.InvariantCulture);

            List<ExtendedDataGridColumnFormatState> columnStates = datagrid.ColumnFormatStates;

            // Colonne V Colla
            columnStates.Add("xColonneVisaColla", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            columnStates.Add("xColonneCollaVisaColla", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 75);
            columnStates.Add("xColonneVisaClient", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            columnStates.Add("xColonneCollaVisaClient", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 75);
            columnStates.Add("xColonneVisaSuperviseur", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            columnStates.Add("xColonneCollaVisaSuperviseur", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 75);

            // As in the Variations tab, the account column is the only one that is not selectable.
            columnStates.Add("xColonneCompte", EnumVisibiliteColonne.AffichableNonSelectionnable, largeurCompte);
            columnStates.Add("xColonneCodeAlpha", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurCompte);
            columnStates.Add("xColonneCentralisateur", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurCompte);
            // Libellé stays preferably visible here too. It is one of the only seven columns at
            // that level in this tab, the other six being the quantity group below.
            columnStates.Add("xColonneLibelle", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, 200);
            columnStates.Add("xColonneANDebitP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneANCreditP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneANSoldeP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneMvtsDebitP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneMvtsCreditP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulDebitP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeDebitP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeCreditP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            // Unlike the Variations layout, SoldeP is plain selectable here.
            columnStates.Add("xColonneSoldeP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);

            columnStates.Add("xColonneCumulDebitPPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditPPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeDebitPPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeCreditPPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldePPlus1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulDebitPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeDebitPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeCreditPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            // SoldePMoins1 and SoldePMoins2 are also plain selectable here, whereas the Variations
            // layout marks them preferably visible.
            columnStates.Add("xColonneSoldePMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldePMoins2", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldePMoins3", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldePMoins4", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldePMoins5", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);

            // All six quantity, unit and average-price columns are preferably visible in this tab.
            // Apart from Libellé, they are the only columns at that level.
            columnStates.Add("xColonneQuantite1", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);
            columnStates.Add("xColonneUnite1", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);
            columnStates.Add("xColonnePrixMoyen1", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);
            columnStates.Add("xColonneQuantite2", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);
            columnStates.Add("xColonneUnite2", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);
            columnStates.Add("xColonnePrixMoyen2", EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible, largeurMontant);

            columnStates.Add("xColonneVarPPlus1PVal", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneVarPPlus1PPrc", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            // Every variation column, value and percentage alike, drops to the plain selectable
            // level in this tab.
            columnStates.Add("xColonneVarPPMoins1Val", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneVarPPMoins1Prc", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneVarPMoins1PMoins2Val", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneVarPMoins1PMoins2Prc", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);

            columnStates.Add("xColonneCumulDebitFiscalP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditFiscalP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeFiscalP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeFiscalPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);

            columnStates.Add("xColonneCumulDebitGestionP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneCumulCreditGestionP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeGestionP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneSoldeGestionPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneEcartFiscalGestionP", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);
            columnStates.Add("xColonneEcartFiscalGestionPMoins1", EnumVisibiliteColonne.AffichableModifiableSelectionnable, largeurMontant);

            // The closing document and comment columns keep the same widths and levels as in the
            // Variations layout.
            columnStates.Add("xColonneDocumentAssocie", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            columnStates.Add("xColonneCommentaires", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 25);
            columnStates.Add("xColonneCommentaire", EnumVisibiliteColonne.AffichableModifiableSelectionnable, 200);

            // As in the Variations builder, the layout ends up with exactly one element, this grid
            // state.
            _formatStateOngletQuantites.FormatStates.Add(datagrid);
        }
        #endregion

        /// <summary>
        /// Getter for the Gestion layout. It works like FormatStateOngletQuantites: a null field
        /// triggers VueModule.DonnerVueParDefaut, and the field is returned as it stands
        /// afterwards.
        /// </summary>
        public MainFormatState FormatStateOngletGestion
        {
            get
            {
                if (_formatStateOngletGestion == null)
                {
                    // Like the Quantités getter, this does not assign _formatStateOngletGestion.
                    // The property yields null if the field is still unset after the call.
                    VueModule.DonnerVueParDefaut();
                }

                return _formatStateOngletGestion;
            }
        }
    }
}
