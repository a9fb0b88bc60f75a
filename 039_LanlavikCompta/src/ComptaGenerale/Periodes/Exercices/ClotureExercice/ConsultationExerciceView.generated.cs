namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureExercice
{
    using System;
    using System.Globalization;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    ///     Vue wrapper de l'entité <see cref="ConsultationExercice" />.
    /// </summary>
    public class ConsultationExerciceView : EntityViewBase<ConsultationExercice>
    {
        #region Méthodes

        #region Libellés

        /// <summary>
        /// Retourner la chaîne résultat "Bénéfice" ou "Perte".
        /// </summary>
        /// <returns>"Bénéfice" ou "Perte".</returns>
        [DependOn("ResultatExerciceVVP")]
        public string ResultatExerciceVVPStatut
        {
            get
            {
                return this.ResultatExerciceVVP < 0
                           ? ApplicationResources.Instance.GetString(
                               "ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.LibellePerte")
                           : ApplicationResources.Instance.GetString(
                               "ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.LibelleBenefice");

            }
            set
            {
                this.SetValue(ResultatExerciceVVPStatutProperty, value);
            }
        }

        /// <summary>
        /// Retourner la chaîne résultat "Bénéfice" ou "Perte".
        /// </summary>
        /// <returns>"Bénéfice" ou "Perte".</returns>
        [DependOn("ResultatGestionVVP")]
        public string ResultatGestionVVPStatut
        {
            get
            {
                return this.ResultatGestionVVP < 0
                           ? ApplicationResources.Instance.GetString(
                               "ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.LibellePerte")
                           : ApplicationResources.Instance.GetString(
                               "ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.LibelleBenefice");

            }
            set
            {
                this.SetValue(ResultatGestionVVPStatutProperty, value);
            }
        }

        /// <summary>
        /// Retourner le libellé résultat de l'exercice
        /// </summary>
        /// <returns>Le libellé résultat de l'exercice.</returns>
        [DependOn("Exercice.Code")]
        public string LibelleResultatExercice
        {
            get
            {
                string codeExercice = string.Empty;

                if (this.Entity.Exercice != null)
                {
                    codeExercice += this.Entity.Exercice.CodeAlpha;
                }
                return string.Format(
                    CultureInfo.CurrentCulture,
                    ApplicationResources.Instance.GetString(
                        "ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.LibelleResultatExercice"),
                    codeExercice);

            }
        }
        #endregion

        /// <summary>Initilisateur statique.</summary>
        static ConsultationExerciceView()
        {
            ComptaViewHelper.Numerique.ParametrerPropertyDecimal<ConsultationExercice, ConsultationExerciceView>(ResultatExerciceVVPProperty);
            ResultatExerciceVVPProperty.FormatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, 2);
            ComptaViewHelper.Numerique.ParametrerPropertyDecimal<ConsultationExercice, ConsultationExerciceView>(ResultatGestionVVPProperty);
            ResultatGestionVVPProperty.FormatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, 2);
        }

        #endregion

        #region Accesseurs pour les ViewValueProperty

        /// <summary>
        /// Valeur de la propriété additionnelle de view 'ResultatExerciceVVP'
        /// </summary>
        public static readonly ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, decimal>
        ResultatExerciceVVPProperty = new ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, decimal>("ResultatExerciceVVP");
        /// <summary>
        /// Valeur de la propriété additionnelle de view 'ResultatExerciceVVPStatut'
        /// </summary>
        public static readonly ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, string>
        ResultatExerciceVVPStatutProperty = new ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, string>("ResultatExerciceVVPStatut");
        /// <summary>
        /// Valeur de la propriété additionnelle de view 'ResultatGestionVVP'
        /// </summary>
        public static readonly ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, decimal>
        ResultatGestionVVPProperty = new ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, decimal>("ResultatGestionVVP");
        /// <summary>
        /// Valeur de la propriété additionnelle de view 'ResultatGestionVVPStatut'
        /// </summary>
        public static readonly ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, string>
        ResultatGestionVVPStatutProperty = new ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, string>("ResultatGestionVVPStatut");
        /// <summary>
        /// Valeur de la propriété additionnelle de view 'EstVisibleResultatGestionVVP'
        /// </summary>
        public static readonly ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, bool>
        EstVisibleResultatGestionVVPProperty = new ViewBase<ConsultationExercice>.ViewValueProperty<ConsultationExerciceView, bool>("EstVisibleResultatGestionVVP");

        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        public decimal ResultatExerciceVVP
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(ResultatExerciceVVPProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(ResultatExerciceVVPProperty, value);
            }
        }

        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        public decimal ResultatGestionVVP
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(ResultatGestionVVPProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(ResultatGestionVVPProperty, value);
            }
        }
        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        public bool EstVisibleResultatGestionVVP
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(EstVisibleResultatGestionVVPProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(EstVisibleResultatGestionVVPProperty, value);
            }
        }
        #endregion

        #region Accesseurs pour les EntityInstanceProperty

        /// <summary>
        /// Propriété instance 'ConsultationExerciceViewInstance'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConsultationExercice, ConsultationExerciceView>
        ConsultationExerciceViewInstance = new EntityInstanceProperty<ConsultationExercice, ConsultationExerciceView>();
        #endregion

        #region Accesseurs pour les EntityReferenceProperty

        /// <summary>
        /// Propriété référence 'Exercice'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConsultationExercice, ConsultationExerciceView, Exercice, ExerciceView>
        ExerciceProperty = new EntityReferenceProperty<ConsultationExercice, ConsultationExerciceView, Exercice, ExerciceView>("Exercice");

        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public ExerciceView Exercice
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(ExerciceProperty);
            }
        }
        #endregion

        #region Accesseurs pour les EntityValueProperty

        /// <summary>
        /// Propriété valeur 'EstExerciceParDefaut'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>>
        EstExerciceParDefautProperty = new EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>>("EstExerciceParDefaut");
        /// <summary>
        /// Propriété valeur 'NbEcritures'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<int>>
        NbEcrituresProperty = new EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<int>>("NbEcritures");
        /// <summary>
        /// Propriété valeur 'NbMouvements'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<int>>
        NbMouvementsProperty = new EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<int>>("NbMouvements");
        /// <summary>
        /// Propriété valeur 'EstANouveauGenere'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>>
        EstANouveauGenereProperty = new EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>>("EstANouveauGenere");
        /// <summary>
        /// Propriété valeur 'EstVisa'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>>
        EstVisaProperty = new EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>>("EstVisa");
        /// <summary>
        /// Propriété valeur 'PeriodeId'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<System.Guid>>
        PeriodeIdProperty = new EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<System.Guid>>("PeriodeId");
        /// <summary>
        /// Propriété valeur 'Commentaire'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationExercice, ConsultationExerciceView, string>
        CommentaireProperty = new EntityValueProperty<ConsultationExercice, ConsultationExerciceView, string>("Commentaire");
        /// <summary>
        /// Propriété valeur 'InfoVisa'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationExercice, ConsultationExerciceView, string>
        InfoVisaProperty = new EntityValueProperty<ConsultationExercice, ConsultationExerciceView, string>("InfoVisa");

        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public System.Nullable<bool> EstExerciceParDefaut
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(EstExerciceParDefautProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(EstExerciceParDefautProperty, value);
            }
        }
        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public System.Nullable<int> NbEcritures
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(NbEcrituresProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(NbEcrituresProperty, value);
            }
        }
        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public System.Nullable<int> NbMouvements
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(NbMouvementsProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(NbMouvementsProperty, value);
            }
        }
        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public System.Nullable<bool> EstANouveauGenere
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(EstANouveauGenereProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(EstANouveauGenereProperty, value);
            }
        }
        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public System.Nullable<bool> EstVisa
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(EstVisaProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(EstVisaProperty, value);
            }
        }
        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public System.Nullable<System.Guid> PeriodeId
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(PeriodeIdProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(PeriodeIdProperty, value);
            }
        }
        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public string Commentaire
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(CommentaireProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(CommentaireProperty, value);
            }
        }
        /// <summary>
        /// Accesseur vers la base.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode(
            "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator",
            "12.33.0.0")]
        public string InfoVisa
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.GetValue(InfoVisaProperty);
            }
            [System.Diagnostics.DebuggerNonUserCode]
            set
            {
                this.SetValue(InfoVisaProperty, value);
            }
        }
        #endregion
    }
}
