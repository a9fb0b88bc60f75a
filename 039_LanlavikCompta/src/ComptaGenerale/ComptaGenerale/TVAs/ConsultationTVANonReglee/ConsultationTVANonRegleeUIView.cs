using System;
using System.Linq.Expressions;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee;
using System.CodeDom.Compiler;
using System.Linq;

namespace  Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee {

   /// <summary>
   /// Ecran de consultation des TVAs des comptes tiers non réglées
   /// </summary>
   public class ConsultationTVANonRegleeUIView : EntityViewBase<ConsultationTVANonRegleeUI> {
      [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityInstanceProperty<ConsultationTVANonRegleeUI, ConsultationTVANonRegleeUIView> ConsultationTVANonRegleeUIViewInstance = new EntityInstanceProperty<ConsultationTVANonRegleeUI, ConsultationTVANonRegleeUIView>();
      [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<ConsultationTVANonRegleeUI, ConsultationTVANonRegleeUIView, Guid> CompteTiersIdProperty = new EntityValueProperty<ConsultationTVANonRegleeUI, ConsultationTVANonRegleeUIView, Guid>("CompteTiersId");
      [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public Guid CompteTiersId {
         get { return GetValue<Guid>(CompteTiersIdProperty); }
         set { SetValue(CompteTiersIdProperty, value); }
      }
      [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityListProperty<ConsultationTVANonRegleeUI, ConsultationTVANonRegleeUIView, DeclTVATiersNonReglee, DeclTVATiersNonRegleeView> ListeTVATiersNonRegleeProperty = new EntityListProperty<ConsultationTVANonRegleeUI, ConsultationTVANonRegleeUIView, DeclTVATiersNonReglee, DeclTVATiersNonRegleeView>("ListeTVATiersNonReglee");
      [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public ListView<DeclTVATiersNonRegleeView> ListeTVATiersNonReglee {
         get { return GetValue<ListView<DeclTVATiersNonRegleeView>>(ListeTVATiersNonRegleeProperty); }
      }
      [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityListProperty<ConsultationTVANonRegleeUI, ConsultationTVANonRegleeUIView, DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView> ListeDeclTVATiersMvtDetailProperty = new EntityListProperty<ConsultationTVANonRegleeUI, ConsultationTVANonRegleeUIView, DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView>("ListeDeclTVATiersMvtDetail");
      [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public ListView<DeclarationTVATiersMvtDetailUIView> ListeDeclTVATiersMvtDetail {
         get { return GetValue<ListView<DeclarationTVATiersMvtDetailUIView>>(ListeDeclTVATiersMvtDetailProperty); }
      }

      public ConsultationTVANonRegleeUIView() {
         DeclarationTVATiersMvtDetailUIView.DeclarationTVATiersMvtDetailUIViewInstance.Initialized += DeclarationTVATiersMvtDetailUIViewInstance_Initialized;
      }

      private void DeclarationTVATiersMvtDetailUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView> e) {
         if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load) {
            return;
         }

         ActualiserEstTVATiersMvtDetailEstLigneRepartie(e.EntityView);
      }

      /// <summary>
      /// Met à jour le bool indiquant si la ligne détail TVA est une ligne répartie (cad qu'elle est référencée plusieurs fois)
      /// </summary>
      private void ActualiserEstTVATiersMvtDetailEstLigneRepartie(DeclarationTVATiersMvtDetailUIView declarationTVATiersMvtDetailUIView) {
         declarationTVATiersMvtDetailUIView.EstLigneRepartie = (Module as ConsultationTVANonRegleeModule).CurrentEntity.ListeDeclTVATiersMvtDetail.Count(ligne => Lanlavik.GuidHelper.IsEqual(ligne.DeclTVATiersMvtId, declarationTVATiersMvtDetailUIView.DeclTVATiersMvtId)) > 1;
      }
   }
}
