/*
 * Drives a dialog for entering or editing a single free movement line, with its ledger parameters
 * supplied through a ContexteSaisieMouvementLibre. InitialiserContexte must run first: it stores
 * the parameter object, creates a fresh line, and then either leaves it as a new entry or copies
 * an existing line into it, choosing the window title to match. Static handlers attached in the
 * constructor react to edits on the line's view. A quantity change updates Quantite1, Quantite2
 * and the unit price, a debit change recomputes the unit price, and validation merges the
 * free-movement rules checked against the parameter's period. Each handler reaches the module
 * through the view's Module, so the stored parameter object is the state they all share.
 */
using System;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique
{
    /// <summary>
    /// Module de saisie de mouvement libre Gestion des stocks analytique
    /// </summary>
    public class SaisieMouvementLibreGLAnalytiqueModule : UIItemModule<LigneConsultationMvtUI, LigneConsultationMvtUIView>, IContexteInitialiseur<ContexteSaisieMouvementLibre>
    {
        #region Port
        /// <summary>
        /// Holds the parameters read by every handler and by InitialiserContexte; it is a
        /// registered view property, so the wrapper below reads and writes it through GetValue and
        /// SetValue instead of a field.
        /// </summary>
        public static readonly ViewValueProperty<SaisieMouvementLibreGLAnalytiqueModule, ParametreSaisieMouvementLibreUI> ParamMouvementLibreGLAnalytiqueUIProperty;
        public static readonly ViewValueProperty<SaisieMouvementLibreGLAnalytiqueModule, string> TitreFenetreProperty;
        #endregion

        #region Fields
        #endregion

        #region Constructors
        /// <summary>
        /// Initialise les propriétés de vue de Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique.SaisieMouvementLibreGLAnalytiqueModule.
        /// </summary>
        static SaisieMouvementLibreGLAnalytiqueModule()
        {
            // The names passed here match the C# property names declared in the Properties region.
            SaisieMouvementLibreGLAnalytiqueModule.ParamMouvementLibreGLAnalytiqueUIProperty = new ViewValueProperty<SaisieMouvementLibreGLAnalytiqueModule, ParametreSaisieMouvementLibreUI>("ParamMouvementLibreGLAnalytiqueUI");
            SaisieMouvementLibreGLAnalytiqueModule.TitreFenetreProperty = new ViewValueProperty<SaisieMouvementLibreGLAnalytiqueModule, string>("TitreFenetre");

        }


        /// <summary>
        /// Initialise une nouvelle instance de Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique.SaisieMouvementLibreGLAnalytiqueModule.
        /// </summary>
        public SaisieMouvementLibreGLAnalytiqueModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // These subscriptions are made on static members with static handlers, detached first
            // so that a single subscription remains however many modules are constructed.
            LigneConsultationMvtUIView.QuantiteSaisieProperty.Changed -= QuantiteSaisieProperty_Changed;
            LigneConsultationMvtUIView.QuantiteSaisieProperty.Changed += QuantiteSaisieProperty_Changed;
            LigneConsultationMvtUIView.MontantDebitProperty.Changed -= MontantDebitProperty_Changed;
            LigneConsultationMvtUIView.MontantDebitProperty.Changed += MontantDebitProperty_Changed;
            LigneConsultationMvtUIView.LigneConsultationMvtUIViewInstance.Validating -= LigneConsultationMvtUIViewInstance_Validating;
            LigneConsultationMvtUIView.LigneConsultationMvtUIViewInstance.Validating += LigneConsultationMvtUIViewInstance_Validating;
            // Quantity and unit price entries both use fixed decimals and the positive-amount
            // display format from ComptaViewHelper.
            LigneConsultationMvtUIView.QuantiteSaisieProperty.FixedDecimal = true;
            LigneConsultationMvtUIView.QuantiteSaisieProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
            LigneConsultationMvtUIView.PUSaisieProperty.FixedDecimal = true;
            LigneConsultationMvtUIView.PUSaisieProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;


        }
        #endregion

        #region Methods
        /// <summary>
        /// Only a debit change triggers this; the unit price is derived from the entered quantity
        /// together with both the debit and credit amounts.
        /// </summary>
        private static void MontantDebitProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView, decimal?> e)
        {
            e.EntityView.PUSaisie = ConsultationMvtRules.ObtenirMontantPUMoyen(e.EntityView.QuantiteSaisie, e.EntityView.MontantDebit, e.EntityView.MontantCredit);
        }



        private static void LigneConsultationMvtUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView> e)
        {
            // The handler is static and shared, so the cast skips any view whose module is not
            // this type, and then no rule is applied.
            SaisieMouvementLibreGLAnalytiqueModule module = e.EntityView.Module as SaisieMouvementLibreGLAnalytiqueModule;
            // The rule result is merged into the existing business result, so these errors add to
            // any already collected rather than replacing them.
            if (module != null) e.BusinessResult.Merge(ConsultationGLAnalytiqueUIRules.EstMvtLibreValide(e.EntityView.UpdatingEntity, module.ParamMouvementLibreGLAnalytiqueUI.DateDebutPeriode, module.ParamMouvementLibreGLAnalytiqueUI.DateFinPeriode));
        }

        private static void QuantiteSaisieProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView, decimal?> e)
        {
            SaisieMouvementLibreGLAnalytiqueModule module = e.EntityView.Module as SaisieMouvementLibreGLAnalytiqueModule;
            if (module != null)
            {
                // The rules receive the entered quantity, the stock parameter line and the
                // account, and fill the entity's quantities; the next two lines carry those values
                // back to the view.
                ConsultationGLAnalytiqueUIRules.AffecterMvtLibreQuantiteSaisie(e.EntityView.UpdatingEntity,
                    module.ParamMouvementLibreGLAnalytiqueUI.LigneParamStocksApproGL,
                    module.ParamMouvementLibreGLAnalytiqueUI.Compte, e.EntityView.QuantiteSaisie);
                // The derived quantities go through SetValueWithoutEdit, unlike PUSaisie below,
                // which is assigned through its property setter.
                e.EntityView.SetValueWithoutEdit(LigneConsultationMvtUIView.Quantite1Property, e.EntityView.UpdatingEntity.Quantite1);
                e.EntityView.SetValueWithoutEdit(LigneConsultationMvtUIView.Quantite2Property, e.EntityView.UpdatingEntity.Quantite2);
                // Recomputed after the quantity is applied, so the unit price reflects the newly
                // entered quantity.
                e.EntityView.PUSaisie = ConsultationMvtRules.ObtenirMontantPUMoyen(e.EntityView.QuantiteSaisie, e.EntityView.MontantDebit, e.EntityView.MontantCredit);
            }
        }

        /// <summary>
        /// Initialiser le contexte
        /// </summary>
        /// <param name="contexte">Contexte de recherche</param>
        public void InitialiserContexte(ContexteSaisieMouvementLibre contexte)
        {
            // A null context leaves the module unchanged: no parameter, no entity and no title are
            // set.
            if (contexte != null)
            {
                ParamMouvementLibreGLAnalytiqueUI = contexte.Parametre;
                // A new line is created even when editing; the existing data is copied into it
                // below, so the dialog works on this line rather than on the one held by the
                // parameter.
                this.CurrentEntity = new LigneConsultationMvtUI();
                // Seeded with the parameter's account and with the date of the parameter's line.
                ConsultationGLAnalytiqueUIRules.InitialiseMvtLibreStockApproCree(this.CurrentEntity, ParamMouvementLibreGLAnalytiqueUI.Compte, ParamMouvementLibreGLAnalytiqueUI.LigneConsultationMvtUI.Date);
                string title;
                // A newly created line gets the add title and no copied data, so it keeps only
                // what the initialisation above set.
                if (ConsultationGLAnalytiqueUIRules.EstMvtLibreToutJusteCree(ParamMouvementLibreGLAnalytiqueUI.LigneConsultationMvtUI))
                    title = "TitreFenetreAjout";
                else
                {
                    title = "TitreFenetreModification";
                    ConsultationGLAnalytiqueUIRules.CopierDonneesMvtLibre(ParamMouvementLibreGLAnalytiqueUI.LigneConsultationMvtUI, this.CurrentEntity);
                    // These two entry fields are set on the view (CurrentItem) after the copy. The
                    // quantity is recovered with the same stock parameter line and account that
                    // the quantity handler uses, and the unit price is then derived from it.
                    this.CurrentItem.QuantiteSaisie = ConsultationGLAnalytiqueUIRules.ObtenirQuantiteSaisieMouvementLibre(this.CurrentEntity, ParamMouvementLibreGLAnalytiqueUI.LigneParamStocksApproGL, ParamMouvementLibreGLAnalytiqueUI.Compte);
                    this.CurrentItem.PUSaisie = ConsultationMvtRules.ObtenirMontantPUMoyen(this.CurrentItem.QuantiteSaisie, this.CurrentItem.MontantDebit, this.CurrentItem.MontantCredit);
                }
                // The resource key is the form prefix followed by either TitreFenetreAjout or
                // TitreFenetreModification.
                TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique.SaisieMouvementLibreGLAnalytiqueForm." + title);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Obtient ou définit ParamMouvementLibreGLAnalytiqueUI.
        /// </summary>
        public ParametreSaisieMouvementLibreUI ParamMouvementLibreGLAnalytiqueUI
        {
            get { return this.GetValue<ParametreSaisieMouvementLibreUI>(ParamMouvementLibreGLAnalytiqueUIProperty); }
            set { this.SetValue<ParametreSaisieMouvementLibreUI>(ParamMouvementLibreGLAnalytiqueUIProperty, value); }
        }

        /// <summary>
        /// Read from the default EntreeComptaUIContext on each access; the module keeps no copy.
        /// </summary>
        public Guid DossierId
        {
            get
            {
                return EntreeComptaUIContext.DefaultContext.DossierId;
            }
        }

        /// <summary>
        /// Obtient ou définit TitreFenetre.
        /// </summary>
        public string TitreFenetre
        {
            get { return this.GetValue<string>(TitreFenetreProperty); }
            set { this.SetValue<string>(TitreFenetreProperty, value); }
        }
        #endregion
    }
}
