using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA
{
    public class FiltreConsultationDetailJournalTVAUIView : EntityViewBase<FiltreConsultationDetailJournalTVAUI>
	{
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.FiltreConsultationDetailJournalTVAUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView, Lanlavik.Data.EntityKey> CodeTauxTvaKeyProperty = new  Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.FiltreConsultationDetailJournalTVAUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView, Lanlavik.Data.EntityKey>(nameof(CodeTauxTvaKey))  ;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView> FiltreConsultationDetailJournalTVAUIViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, bool?> EstAvecEcartProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, System.Guid?> IdTVAProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, decimal?> TauxTVAProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, CodeTauxTVA, CodeTauxTVAView> ListeCodeTauxTvaProperty;

		static FiltreConsultationDetailJournalTVAUIView()
		{
			FiltreConsultationDetailJournalTVAUIViewInstance = new EntityInstanceProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView>();
			EstAvecEcartProperty = new EntityValueProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, bool?>("EstAvecEcart");
			IdTVAProperty = new EntityValueProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, System.Guid?>("IdTVA");
			TauxTVAProperty = new EntityValueProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, decimal?>("TauxTVA");
			ListeCodeTauxTvaProperty = new EntityListProperty<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, CodeTauxTVA, CodeTauxTVAView>("ListeCodeTauxTva");
			CodeTauxTvaKeyProperty.Changed += CodeTauxTvaKeyProperty_Changed;
			IdTVAProperty.Changed += IdTVAProperty_Changed;
			TauxTVAProperty.Changed += TauxTVAProperty_Changed;
			CodeTauxTvaKeyProperty.IsNullable = false;
		}

		public FiltreConsultationDetailJournalTVAUIView()
		{
			ListeCodeTauxTvaProperty.CurrentItemChange += ListeCodeTauxTvaProperty_CurrentItemChange;
		}

		private static void TauxTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, decimal?> e)
		{
			e.EntityView.CodeTauxTvaKey = EntityKey.Create(new CodeTauxTVA {IdTVA = e.EntityView.IdTVA.GetValueOrDefault(), TauxTVA = e.EntityView.TauxTVA});
		}

		private static void IdTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, System.Guid?> e)
		{
			e.EntityView.TauxTVA = null;
		}

		private void ListeCodeTauxTvaProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<CodeTauxTVAView> e)
		{
            this.BeginEdit();
            CodeTauxTvaKey = EntityKey.Create(e.NewCurrentItem.Entity);
        }

		private static void CodeTauxTvaKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationDetailJournalTVAUI, FiltreConsultationDetailJournalTVAUIView, EntityKey> e)
		{
		    e.EntityView.BeginEdit();
		    e.EntityView.IdTVA = e.CurrentValue["IdTVA"] as Guid?;
		    e.EntityView.TauxTVA = e.CurrentValue["TauxTVA"] as decimal?;
			if (e.CurrentValue != null)
			{
				var codeTauxTvaView = e.EntityView.ListeCodeTauxTva.FirstOrDefault(entityView => e.CurrentValue.Match(entityView.Entity));
				if (codeTauxTvaView != null)
				{
					e.EntityView.ListeCodeTauxTva.MoveCurrentTo(codeTauxTvaView);
				}
			}
		}

		public EntityKey CodeTauxTvaKey
		{
			get
			{
				return this.GetValue<EntityKey>(CodeTauxTvaKeyProperty);
			}
			set
			{
				this.SetValue(CodeTauxTvaKeyProperty, value);
			}
		}

		/// <summary>
		/// Actualiser la liste des code taux TVA disponibles pour la déclaration TVA
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier courant</param>
		/// <param name="declarationTvaId">Identifiant de la déclaration</param>
		public BusinessResult ActualiserListeCodeTauxTva(Guid dossierId, Guid? declarationTvaId)
		{
			BusinessResult businessResult = new BusinessResult();
			if (declarationTvaId.HasValue)
			{
				BusinessResult<List<CodeTauxTVA>> listeCodesTauxTva = Module.InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description).ObtenirListeCodeTauxTva(dossierId, declarationTvaId.Value);
				businessResult.Merge(listeCodesTauxTva);
				if (listeCodesTauxTva.IsSuccess && listeCodesTauxTva.Value != null)
				{
					Guid? ancienIdTva = IdTVA;
					decimal? ancienTauxTva = TauxTVA;
					SetValueWithoutEdit(ListeCodeTauxTvaProperty, DeclarationTVAUIRules.TrierListeCodeTauxTVA(listeCodesTauxTva.Value));
					if (ancienIdTva.HasValue)
					{
						IdTVA = ancienIdTva;
						TauxTVA = ancienTauxTva;
					}
					return businessResult;
				}
			}
			SetValueWithoutEdit(ListeCodeTauxTvaProperty, new List<CodeTauxTVA>());
			return businessResult;
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstAvecEcart
		{
			get
			{
				return this.GetValue<bool?>(EstAvecEcartProperty);
			}
			set
			{
				this.SetValue(EstAvecEcartProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid? IdTVA
		{
			get
			{
				return this.GetValue<System.Guid?>(IdTVAProperty);
			}
			set
			{
				this.SetValue(IdTVAProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? TauxTVA
		{
			get
			{
				return this.GetValue<decimal?>(TauxTVAProperty);
			}
			set
			{
				this.SetValue(TauxTVAProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<CodeTauxTVAView> ListeCodeTauxTva
		{
			get
			{
				return this.GetValue<ListView<CodeTauxTVAView>>(ListeCodeTauxTvaProperty);
			}
		}
	}
}
