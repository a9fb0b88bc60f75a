using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    #region Classe

    /// <summary>
    /// Vue sur le modèle <see cref="PPMoins1UI"/>.
    /// </summary>
    /// <remarks>Ce fichier a été généré automatiquement.</remarks>
    public class PPMoins1UIView : Lanlavik.Windows.Data.EntityViewBase<PPMoins1UI>
    {
        #region Champs statiques

        #region Champs statiques des entités

        /// <summary>
        /// Instance de l'entité sur laquelle construire la vue.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PPMoins1UI, PPMoins1UIView> PPMoins1UIViewInstance;

        #endregion

        #region Champs statiques d'attributs portés par l'entité

        /// <summary>
        /// Attribut <see cref="System.Guid"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Guid> KeyProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> PourcentageDebutProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> PourcentageFinProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> ValeurDebutProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> ValeurFinProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> Qte1PourcentageDebutProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> Qte1PourcentageFinProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> Qte2PourcentageDebutProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> Qte2PourcentageFinProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> Qte1PxMPourcentageDebutProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> Qte1PxMPourcentageFinProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> Qte2PxMPourcentageDebutProperty;

        /// <summary>
        /// Attribut <see cref="System.Nullable{T}"/> de l'entité PPMoins1UI.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>> Qte2PxMPourcentageFinProperty;

        #endregion

        #endregion

        #region Constructeurs et destructeurs de la classe

        /// <summary>
        /// Constructeur statique.
        /// </summary>
        static PPMoins1UIView()
        {
            PPMoins1UIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PPMoins1UI, PPMoins1UIView>();
            KeyProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Guid>("Key");
            PourcentageDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("PourcentageDebut");
            PourcentageFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("PourcentageFin");
            ValeurDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("ValeurDebut");
            ValeurFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("ValeurFin");
            Qte1PourcentageDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("Qte1PourcentageDebut");
            Qte1PourcentageFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("Qte1PourcentageFin");
            Qte2PourcentageDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("Qte2PourcentageDebut");
            Qte2PourcentageFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("Qte2PourcentageFin");
            Qte1PxMPourcentageDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("Qte1PxMPourcentageDebut");
            Qte1PxMPourcentageFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("Qte1PxMPourcentageFin");
            Qte2PxMPourcentageDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("Qte2PxMPourcentageDebut");
            Qte2PxMPourcentageFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PPMoins1UI, PPMoins1UIView, System.Nullable<decimal>>("Qte2PxMPourcentageFin");
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyDecimalPositif<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.PPMoins1UI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.PPMoins1UIView>(PourcentageDebutProperty);
            PourcentageDebutProperty.FormatText= Lanlavik.Compta.Common.FormatsHelper.AjouterDecimalesDansFormatText(Lanlavik.Compta.Common.FormatsHelper.FormatTextMontantPartieEntiere, 2);
            PourcentageDebutProperty.MinValue = 0m;
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyDecimalPositif<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.PPMoins1UI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.PPMoins1UIView>(PourcentageFinProperty);
            PourcentageFinProperty.FormatText= PourcentageDebutProperty.FormatText;
            PourcentageFinProperty.MinValue = 0m;
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<PPMoins1UI, PPMoins1UIView>(ValeurDebutProperty);
            ValeurDebutProperty.MaxValue = decimal.MaxValue;
            ValeurDebutProperty.MinValue = 0m;
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<PPMoins1UI, PPMoins1UIView>(ValeurFinProperty);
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

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Qte1PourcentageDebut
        {
            get { return GetValue<System.Nullable<decimal>>(Qte1PourcentageDebutProperty); }
            set { SetValue<System.Nullable<decimal>>(Qte1PourcentageDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Qte1PourcentageFin
        {
            get { return GetValue<System.Nullable<decimal>>(Qte1PourcentageFinProperty); }
            set { SetValue<System.Nullable<decimal>>(Qte1PourcentageFinProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Qte2PourcentageDebut
        {
            get { return GetValue<System.Nullable<decimal>>(Qte2PourcentageDebutProperty); }
            set { SetValue<System.Nullable<decimal>>(Qte2PourcentageDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Qte2PourcentageFin
        {
            get { return GetValue<System.Nullable<decimal>>(Qte2PourcentageFinProperty); }
            set { SetValue<System.Nullable<decimal>>(Qte2PourcentageFinProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Qte1PxMPourcentageDebut
        {
            get { return GetValue<System.Nullable<decimal>>(Qte1PxMPourcentageDebutProperty); }
            set { SetValue<System.Nullable<decimal>>(Qte1PxMPourcentageDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Qte1PxMPourcentageFin
        {
            get { return GetValue<System.Nullable<decimal>>(Qte1PxMPourcentageFinProperty); }
            set { SetValue<System.Nullable<decimal>>(Qte1PxMPourcentageFinProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Qte2PxMPourcentageDebut
        {
            get { return GetValue<System.Nullable<decimal>>(Qte2PxMPourcentageDebutProperty); }
            set { SetValue<System.Nullable<decimal>>(Qte2PxMPourcentageDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Qte2PxMPourcentageFin
        {
            get { return GetValue<System.Nullable<decimal>>(Qte2PxMPourcentageFinProperty); }
            set { SetValue<System.Nullable<decimal>>(Qte2PxMPourcentageFinProperty, value); }
        }

        #endregion
    }
    #endregion
}
