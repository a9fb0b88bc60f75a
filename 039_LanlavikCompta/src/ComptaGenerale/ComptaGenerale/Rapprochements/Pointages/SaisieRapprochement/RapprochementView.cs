using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieRapprochement
{
	public class RapprochementView : EntityViewBase<Rapprochement>
	{
		#region Auto-generated view description

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Rapprochement, RapprochementView> RapprochementViewInstance 
			= new EntityInstanceProperty<Rapprochement, RapprochementView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.String> CommentaireProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.String>("Commentaire");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Guid>> CompteIdProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Guid>>("CompteId");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.DateTime>> DateModificationProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.DateTime>>("DateModification");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.DateTime>> DateRapprochementProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.DateTime>>("DateRapprochement");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Guid> DossierIdProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Guid>("DossierId");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Boolean>> EstRapprochementTVAProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Boolean>>("EstRapprochementTVA");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Guid> IdProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Guid>("Id");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Decimal>> SoldeCreditAObtenirProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Decimal>>("SoldeCreditAObtenir");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Decimal>> SoldeCreditCalculeProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Decimal>>("SoldeCreditCalcule");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Decimal>> SoldeDebitAObtenirProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Decimal>>("SoldeDebitAObtenir");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Decimal>> SoldeDebitCalculeProperty 
			= new EntityValueProperty<Rapprochement, RapprochementView, System.Nullable<System.Decimal>>("SoldeDebitCalcule");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<Rapprochement, RapprochementView, System.Guid> ListeMvtIdProperty 
			= new EntityListPrimitiveProperty<Rapprochement, RapprochementView, System.Guid>("ListeMvtId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Commentaire
		{
			get { return GetValue(CommentaireProperty); }
			set { SetValue(CommentaireProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.Guid> CompteId
		{
			get { return GetValue(CompteIdProperty); }
			set { SetValue(CompteIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.DateTime> DateModification
		{
			get { return GetValue(DateModificationProperty); }
			set { SetValue(DateModificationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.DateTime> DateRapprochement
		{
			get { return GetValue(DateRapprochementProperty); }
			set { SetValue(DateRapprochementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.Boolean> EstRapprochementTVA
		{
			get { return GetValue(EstRapprochementTVAProperty); }
			set { SetValue(EstRapprochementTVAProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.Decimal> SoldeCreditAObtenir
		{
			get { return GetValue(SoldeCreditAObtenirProperty); }
			set { SetValue(SoldeCreditAObtenirProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.Decimal> SoldeCreditCalcule
		{
			get { return GetValue(SoldeCreditCalculeProperty); }
			set { SetValue(SoldeCreditCalculeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.Decimal> SoldeDebitAObtenir
		{
			get { return GetValue(SoldeDebitAObtenirProperty); }
			set { SetValue(SoldeDebitAObtenirProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.Decimal> SoldeDebitCalcule
		{
			get { return GetValue(SoldeDebitCalculeProperty); }
			set { SetValue(SoldeDebitCalculeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.IList<System.Guid> ListeMvtId
		{
			get { return GetValue(ListeMvtIdProperty); }
			set { SetValue(ListeMvtIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static RapprochementView()
		{
			((ValuePropertyDescriptor<Rapprochement, RapprochementView, System.Nullable<System.Decimal>>)SoldeDebitAObtenirProperty).FixedDecimal = true;
			((ValuePropertyDescriptor<Rapprochement, RapprochementView, System.Nullable<System.Decimal>>)SoldeDebitAObtenirProperty).FormatText = Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.FormatTextMontantPositif;

			((ValuePropertyDescriptor<Rapprochement, RapprochementView, System.Nullable<System.Decimal>>)SoldeCreditAObtenirProperty).FixedDecimal = true;
			((ValuePropertyDescriptor<Rapprochement, RapprochementView, System.Nullable<System.Decimal>>)SoldeCreditAObtenirProperty).FormatText = Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.FormatTextMontantPositif;

		}
		#endregion
	}
}
