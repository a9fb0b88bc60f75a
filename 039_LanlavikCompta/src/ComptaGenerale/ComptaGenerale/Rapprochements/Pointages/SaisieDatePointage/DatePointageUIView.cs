using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieDatePointage
{
	public class DatePointageUIView : EntityViewBase<DatePointageUI>
	{
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DatePointageUI, DatePointageUIView> DatePointageUIViewInstance 
			= new EntityInstanceProperty<DatePointageUI, DatePointageUIView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DatePointageUI, DatePointageUIView, System.Nullable<System.DateTime>> DatePointageProperty 
			= new EntityValueProperty<DatePointageUI, DatePointageUIView, System.Nullable<System.DateTime>>("DatePointage");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DatePointageUI, DatePointageUIView, System.Nullable<System.Boolean>> EstPointageTVAProperty 
			= new EntityValueProperty<DatePointageUI, DatePointageUIView, System.Nullable<System.Boolean>>("EstPointageTVA");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DatePointageUI, DatePointageUIView, System.Guid> KeyProperty 
			= new EntityValueProperty<DatePointageUI, DatePointageUIView, System.Guid>("Key");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.DateTime> DatePointage
		{
			get { return GetValue(DatePointageProperty); }
			set { SetValue(DatePointageProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.Boolean> EstPointageTVA
		{
			get { return GetValue(EstPointageTVAProperty); }
			set { SetValue(EstPointageTVAProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Key
		{
			get { return GetValue(KeyProperty); }
			set { SetValue(KeyProperty, value); }
		}

		private void DatePointageUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DatePointageUI, DatePointageUIView> e)
		{
            e.NewEntity.Key = Guid.NewGuid();
			e.IsRecordable = true;
		}
        
        public DatePointageUIView()
		{
			DatePointageUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<DatePointageUI, DatePointageUIView>>(DatePointageUIViewInstance_Validating);
			DatePointageUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<DatePointageUI, DatePointageUIView>>(DatePointageUIViewInstance_SetDefaultValues);
		}

		private void DatePointageUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DatePointageUI, DatePointageUIView> e)
		{
			var businessResult = new Lanlavik.Data.BusinessResult();

			businessResult = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules.PointageUIRules.ControlerSaisiePointage(
				e.EntityView.UpdatingEntity,
                Module.InstanceFor<ContextDossierCourant>().DateReferenceTVA,
                () => e.EntityView.UpdatingEntity.DatePointage);

			e.BusinessResult.Merge(businessResult);

		}
	}
}
