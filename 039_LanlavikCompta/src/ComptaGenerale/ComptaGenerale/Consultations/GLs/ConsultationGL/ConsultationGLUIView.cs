using System;
using System.Windows;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL
{
    /// <summary>
    /// La vue associée à l'entité ConsultationGLUI dans le composant "Consultations/GL".
    /// </summary>
    /// <remarks>
    /// Les propriétés de EntityView sont les représentations tabulaires des propriétés de l'entité ConsultationGLUI.
    /// Pour plus d'information voir la documentation de IEntityViewBase.
    /// </remarks>
    public class ConsultationGLUIView : EntityViewBase<ConsultationGLUI>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConsultationGLUI, ConsultationGLUIView>
          ConsultationGLUIViewInstance = new EntityInstanceProperty<ConsultationGLUI, ConsultationGLUIView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationGLUI, ConsultationGLUIView, System.Guid>
          KeyProperty = new EntityValueProperty<ConsultationGLUI, ConsultationGLUIView, System.Guid>("Key");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationGLUI, ConsultationGLUIView, System.Nullable<System.Decimal>>
          SoldePProperty = new EntityValueProperty<ConsultationGLUI, ConsultationGLUIView, System.Nullable<System.Decimal>>("SoldeP");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationGLUI, ConsultationGLUIView, System.Nullable<System.Decimal>>
          SoldePMoins1Property = new EntityValueProperty<ConsultationGLUI, ConsultationGLUIView, System.Nullable<System.Decimal>>("SoldePMoins1");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConsultationGLUI, ConsultationGLUIView, ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView>
          ParamAffichageProperty = new EntityReferenceProperty<ConsultationGLUI, ConsultationGLUIView, ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView>("ParamAffichage");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ConsultationGLUI, ConsultationGLUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView>
          ListeMvtProperty = new EntityListProperty<ConsultationGLUI, ConsultationGLUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView>("ListeMvt");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConsultationGLUI, ConsultationGLUIView, CommentairesCompteUI, CommentairesCompteUIView>
          CommentairesCompteProperty = new EntityReferenceProperty<ConsultationGLUI, ConsultationGLUIView, CommentairesCompteUI, CommentairesCompteUIView>("CommentairesCompte");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConsultationGLUI, ConsultationGLUIView, Rapprochement, RapprochementView>
          RapprochementProperty = new EntityReferenceProperty<ConsultationGLUI, ConsultationGLUIView, Rapprochement, RapprochementView>("Rapprochement");

        #region Constructeur

        /// <summary>
        /// Constructeur statique.
        /// </summary>
        static ConsultationGLUIView()
        {
            #region Format monetaire de la propriété

            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(ConsultationGLUIView.SoldePProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(ConsultationGLUIView.SoldePMoins1Property);
            #endregion Format monetaire de la propriété
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public ConsultationGLUIView()
        {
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
        public System.Nullable<System.Decimal> SoldeP
        {
            get { return GetValue<System.Nullable<System.Decimal>>(SoldePProperty); }
            set { SetValue<System.Nullable<System.Decimal>>(SoldePProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> SoldePMoins1
        {
            get { return GetValue<System.Nullable<System.Decimal>>(SoldePMoins1Property); }
            set { SetValue<System.Nullable<System.Decimal>>(SoldePMoins1Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamVisuelConsultationMvtUIView ParamAffichage
        {
            get { return GetValue<ParamVisuelConsultationMvtUIView>(ParamAffichageProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<LigneConsultationMvtUIView> ListeMvt
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<LigneConsultationMvtUIView>>(ListeMvtProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CommentairesCompteUIView CommentairesCompte
        {
            get { return GetValue<CommentairesCompteUIView>(CommentairesCompteProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public RapprochementView Rapprochement
        {
            get { return GetValue<RapprochementView>(RapprochementProperty); }
        }

        #endregion
    }
}
