/*
 * A WPF grid control for consulting movements that decides, column by column, what happens when
 * the user asks to copy the previous row's value into the current cell, and turns double-clicks
 * into one of two viewer requests. On load it hides the content shown above the column headers.
 * Copy requests for the consumed, in-progress and in-store ventilation columns and the analytic
 * activity column are carried out through the row's general-ledger analytic module, followed by a
 * simulated Tab. Label copies depend on a UI rule, a fixed set of columns is left unhandled, and
 * all other columns are blocked.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls
{
    using System;
    using Windows = global::System.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;
    using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;

    public partial class ConsultationMvtGrilleControl : UIControl
    {
        #region Definition des constantes

        /// <summary>
        /// String names of the grid and its columns, exposed as internal constants so other code in
        /// the assembly can refer to them by name.
        /// </summary>
        internal const string NomColonneIndicateurLettrage = "xColonneIndicateurLettrage";
        internal const string NomColonneP = "xColonnePointage";
        internal const string NomColonneDatePointage = "xColonneDatePointage";
        internal const string NomColonneCodeLettrage = "xColonneCodeLettrage";
        internal const string NomGrilleMouvements = "xGrilleMouvements";

        #region Multidevises

        /// <summary>
        /// Names of the multi-currency columns: debit and credit amounts in currency, currency code
        /// and exchange rate.
        /// </summary>
        internal const string NomColonneMontantDebitDevise = "xColonneMontantDebitDevise";
        internal const string NomColonneMontantCreditDevise = "xColonneMontantCreditDevise";
        internal const string NomColonneCodeDevise = "xColonneCodeDevise";
        internal const string NomColonneTauxChange = "xColonneTauxChange";

        #endregion

        #endregion

        #region Evenements

        /// <summary>
        /// Both events carry empty EventArgs, so subscribers must read the current row from the
        /// grid or its data themselves.
        /// </summary>
        public event EventHandler<EventArgs> OnDemandeAfficherVisionneuseEcritureRecusEvent;

        public event EventHandler<EventArgs> OnDemandeAfficherVisionneuseDocumentGEDEvent;

        #endregion

        #region Constructeur

        public ConsultationMvtGrilleControl()
        {
            this.InitializeComponent();
            this.Loaded += new Windows.RoutedEventHandler(this.ConsultationMvtGrilleControl_Loaded);
        }

        #endregion

        private void ConsultationMvtGrilleControl_Loaded(object sender, Windows.RoutedEventArgs e)
        {
            // The handler unsubscribes itself so that hiding the header content runs once, even if
            // Loaded fires again when the control re-enters the visual tree.
            this.Loaded -= new Windows.RoutedEventHandler(this.ConsultationMvtGrilleControl_Loaded);

            // Masquage du contenu de l'en-tête des colonnes
            xGrilleMouvements.OverColumnsContent.Visibility = Windows::Visibility.Collapsed;
        }

        /// <summary>
        /// Recopie de la valeur des colonnes, à l'entrée dans une cellule.
        /// </summary>
        /// <param name="sender">
        /// Le DataGrid.
        /// </param>
        /// <param name="e">
        /// Evènement généré.
        /// </param>
        private void xGrilleMouvements_PreviousDataValueCopying(object sender, PreviousDataValueCopyingEventArgs e)
        {
            // On the first row there is no previous item, so nothing is copied and Handled is left
            // unchanged.
            if (e.PreviousItem != null)
            {
                var ligneConsultationMvtUIView = (LigneConsultationMvtUIView)e.CurrentItem;
                var ligneConsultationMvtUIViewPrec = (LigneConsultationMvtUIView)e.PreviousItem;
                // The cast yields null when the row's module is not a
                // ConsultationGLAnalytiqueModule. The ventilation branches then copy nothing, yet
                // they still simulate Tab and mark the event handled.
                var consultationGLAnalytiqueModule = ligneConsultationMvtUIView.Module as ConsultationGLAnalytiqueModule;
                // Activity, base and percentage columns of the same stock movement type share one
                // branch, which copies the whole ventilation for that type.
                if (e.CurrentColumn == xColonneActiviteConsomme || e.CurrentColumn == xColonneAssietteConsomme || e.CurrentColumn == xColonnePourcentageConsomme)
                {
                    RecopieDonneesVentilation(consultationGLAnalytiqueModule, ligneConsultationMvtUIView, ligneConsultationMvtUIViewPrec, TypeMouvementStockAppro.Consomme);
                    // After the custom copy, focus moves to the next cell as if Tab had been
                    // pressed, and Handled stops any further copying by the grid.
                    SaisieEcritureFormHelper.SimulerTabulation();
                    e.Handled = true;
                }
                else if (e.CurrentColumn == xColonneActiviteEnCours || e.CurrentColumn == xColonneAssietteEnCours || e.CurrentColumn == xColonnePourcentageEnCours)
                {
                    RecopieDonneesVentilation(consultationGLAnalytiqueModule, ligneConsultationMvtUIView, ligneConsultationMvtUIViewPrec, TypeMouvementStockAppro.EnCours);
                    SaisieEcritureFormHelper.SimulerTabulation();
                    e.Handled = true;
                }
                else if (e.CurrentColumn == xColonneActiviteEnMagasin || e.CurrentColumn == xColonneAssietteEnMagasin || e.CurrentColumn == xColonnePourcentageEnMagasin)
                {
                    RecopieDonneesVentilation(consultationGLAnalytiqueModule, ligneConsultationMvtUIView, ligneConsultationMvtUIViewPrec, TypeMouvementStockAppro.EnMagasin);
                    SaisieEcritureFormHelper.SimulerTabulation();
                    e.Handled = true;
                }
                else if (e.CurrentColumn == xColonneLibelle)
                {
                    // The event is handled, which blocks the copy, only when the rule refuses to
                    // copy the label from the previous row to the current one.
                    e.Handled = !ConsultationMvtUIRules.AutoriserRecopieLibelle(ligneConsultationMvtUIViewPrec, ligneConsultationMvtUIView);
                }
                else if (e.CurrentColumn == xColonneQuantite1 ||
                         e.CurrentColumn == xColonneQuantite2 ||
                         e.CurrentColumn == xColonneDate1 ||
                         e.CurrentColumn == xColonneDate2 ||
                         e.CurrentColumn == xColonneNumero ||
                         e.CurrentColumn == xColonneTypeQualifiant)
                {
                    // These columns stay unhandled, so the grid's own previous-value copy goes
                    // ahead.
                    e.Handled = false;
                }
                else if (e.CurrentColumn == xColonneActiviteAnalytique)
                {
                    // When the row has no analytic module, Handled is left untouched for this
                    // column.
                    if (consultationGLAnalytiqueModule != null)
                    {
                        // The assignment is copied, and Tab simulated, only when the check passes.
                        // Either way the event is marked handled.
                        if (ConsultationGLAnalytiqueModule.VerifierRecopierAffectationAnalytiqueLignePrecedente(ligneConsultationMvtUIView, ligneConsultationMvtUIViewPrec))
                        {
                            ConsultationGLAnalytiqueModule.RecopierAffectationAnalytiqueLignePrecedente(ligneConsultationMvtUIView, ligneConsultationMvtUIViewPrec);
                            SaisieEcritureFormHelper.SimulerTabulation();
                        }

                        e.Handled = true;
                    }
                }
                else
                {
                    // Any column not named above is blocked from previous-value copying.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Copies the previous row's ventilation for one stock movement type. It does nothing when
        /// the module or the previous row is null.
        /// </summary>
        private static void RecopieDonneesVentilation(ConsultationGLAnalytiqueModule consultationGLAnalytiqueModule, LigneConsultationMvtUIView ligneConsultationMvtUIView, LigneConsultationMvtUIView ligneConsultationMvtUIViewPrec, TypeMouvementStockAppro typeMouvement)
        {
            if (consultationGLAnalytiqueModule != null && ligneConsultationMvtUIViewPrec != null)
            {
                consultationGLAnalytiqueModule.RecopierVentilationLignePrecedente(ligneConsultationMvtUIView, ligneConsultationMvtUIViewPrec, typeMouvement);
            }
        }

        private void xGrilleMouvements_MouseDoubleClick_1(object sender, Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click on the document-indicator image column asks for the document viewer.
            // A double-click on any other cell asks for the entry viewer. With no subscriber,
            // nothing happens.
            if (xGrilleMouvements.CurrentCell.Column is ExtendedDataGridImageColumn && xGrilleMouvements.CurrentColumn == xColonneIndicateurDocumentGED)
            {
                if (this.OnDemandeAfficherVisionneuseDocumentGEDEvent != null)
                {
                    OnDemandeAfficherVisionneuseDocumentGEDEvent.Invoke(this, new EventArgs());
                }
            }
            else if (this.OnDemandeAfficherVisionneuseEcritureRecusEvent != null)
            {
                OnDemandeAfficherVisionneuseEcritureRecusEvent.Invoke(this, new EventArgs());
            }
        }

    }
}
