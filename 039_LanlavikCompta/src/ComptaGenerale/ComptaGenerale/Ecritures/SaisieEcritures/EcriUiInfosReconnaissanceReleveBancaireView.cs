using System;
using System.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    public class EcriUiInfosReconnaissanceReleveBancaireView : EntityViewBase<EcriUiInfosReconnaissanceReleveBancaire>
    {
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityInstanceProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView> EcriUiInfosReconnaissanceReleveBancaireViewInstance = new EntityInstanceProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstLibelleAlimente
		{
			get
			{
				return this.GetValue<System.Nullable<System.Boolean>>(EstLibelleAlimenteProperty);
			}
			
			set
			{
				this.SetValue<System.Nullable<System.Boolean>>(EstLibelleAlimenteProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView, System.Nullable<System.Boolean>> EstLibelleAlimenteProperty = new EntityValueProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView, System.Nullable<System.Boolean>>("EstLibelleAlimente");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstCommentaireAlimente
		{
			get
			{
				return this.GetValue<System.Nullable<System.Boolean>>(EstCommentaireAlimenteProperty);
			}
			
			set
			{
				this.SetValue<System.Nullable<System.Boolean>>(EstCommentaireAlimenteProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView, System.Nullable<System.Boolean>> EstCommentaireAlimenteProperty = new EntityValueProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView, System.Nullable<System.Boolean>>("EstCommentaireAlimente");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstNoPieceAlimente
		{
			get
			{
				return this.GetValue<System.Nullable<System.Boolean>>(EstNoPieceAlimenteProperty);
			}
			
			set
			{
				this.SetValue<System.Nullable<System.Boolean>>(EstNoPieceAlimenteProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView, System.Nullable<System.Boolean>> EstNoPieceAlimenteProperty = new EntityValueProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView, System.Nullable<System.Boolean>>("EstNoPieceAlimente");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstCategorieAlimentee
		{
			get
			{
				return this.GetValue<System.Nullable<System.Boolean>>(EstCategorieAlimenteeProperty);
			}
			
			set
			{
				this.SetValue<System.Nullable<System.Boolean>>(EstCategorieAlimenteeProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView, System.Nullable<System.Boolean>> EstCategorieAlimenteeProperty = new EntityValueProperty<EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView, System.Nullable<System.Boolean>>("EstCategorieAlimentee");
	}
}
