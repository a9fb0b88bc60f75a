using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    #region Classe

    /// <summary>
    /// Vue sur le modèle <see cref="PMoins1PMoins2UI"/>.
    /// </summary>
    /// <remarks>Ce fichier a été généré automatiquement.</remarks>
    public class PMoins1PMoins2UIView : Lanlavik.Windows.Data.EntityViewBase<PMoins1PMoins2UI>
    {
        #region Champs statiques

        #region Champs statiques des entités

        /// <summary>
        /// Instance de l'entité sur laquelle construire la vue.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView> PMoins1PMoins2UIViewInstance;

        #endregion

        #region Champs statiques d'attributs portés par l'entité

        /// <summary>
        /// Attribut <see cref="System.Guid"/> de l'entité PMoins1PMoins2UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Guid> KeyProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PMoins1PMoins2UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Nullable<decimal>> PourcentageDebutProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PMoins1PMoins2UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Nullable<decimal>> PourcentageFinProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PMoins1PMoins2UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Nullable<decimal>> ValeurDebutProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PMoins1PMoins2UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Nullable<decimal>> ValeurFinProperty;

        #endregion

        #endregion

        #region Constructeurs et destructeurs de la classe

        /// <summary>
        /// Constructeur statique.
        /// </summary>
        static PMoins1PMoins2UIView()
        {
            PMoins1PMoins2UIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView>();
            KeyProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Guid>("Key");
            PourcentageDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Nullable<decimal>>("PourcentageDebut");
            PourcentageFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Nullable<decimal>>("PourcentageFin");
            ValeurDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Nullable<decimal>>("ValeurDebut");
            ValeurFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PMoins1PMoins2UI, PMoins1PMoins2UIView, System.Nullable<decimal>>("ValeurFin");
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyDecimalPositif<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.PMoins1PMoins2UI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.PMoins1PMoins2UIView>(PourcentageDebutProperty);
            PourcentageDebutProperty.FormatText= Lanlavik.Compta.Common.FormatsHelper.AjouterDecimalesDansFormatText(Lanlavik.Compta.Common.FormatsHelper.FormatTextMontantPartieEntiere, 2);
            PourcentageDebutProperty.MinValue = 0m;
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyDecimalPositif<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.PMoins1PMoins2UI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.PMoins1PMoins2UIView>(PourcentageFinProperty);
            PourcentageFinProperty.FormatText= Lanlavik.Compta.Common.FormatsHelper.AjouterDecimalesDansFormatText(Lanlavik.Compta.Common.FormatsHelper.FormatTextMontantPartieEntiere, 2);
            PourcentageFinProperty.MinValue = 0m;
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<PMoins1PMoins2UI, PMoins1PMoins2UIView>(ValeurDebutProperty);
            ValeurDebutProperty.MaxValue = decimal.MaxValue;
            ValeurDebutProperty.MinValue = 0m;
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<PMoins1PMoins2UI, PMoins1PMoins2UIView>(ValeurFinProperty);
            ValeurFinProperty.MaxValue = decimal.MaxValue;
            ValeurFinProperty.MinValue = 0m;
        }

        #endregion

        #region Propriétés

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get { return GetValue<System.Guid>(KeyProperty); }
            set { SetValue<System.Guid>(KeyProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> PourcentageDebut
        {
            get { return GetValue<System.Nullable<decimal>>(PourcentageDebutProperty); }
            set { SetValue<System.Nullable<decimal>>(PourcentageDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> PourcentageFin
        {
            get { return GetValue<System.Nullable<decimal>>(PourcentageFinProperty); }
            set { SetValue<System.Nullable<decimal>>(PourcentageFinProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ValeurDebut
        {
            get { return GetValue<System.Nullable<decimal>>(ValeurDebutProperty); }
            set { SetValue<System.Nullable<decimal>>(ValeurDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ValeurFin
        {
            get { return GetValue<System.Nullable<decimal>>(ValeurFinProperty); }
            set { SetValue<System.Nullable<decimal>>(ValeurFinProperty, value); }
        }

        #endregion
    }
    #endregion
}
