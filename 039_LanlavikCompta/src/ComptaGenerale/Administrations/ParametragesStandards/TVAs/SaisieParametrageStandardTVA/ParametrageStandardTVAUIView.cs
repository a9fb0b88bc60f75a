using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
	public class ParametrageStandardTVAUIView : EntityViewBase<ParametrageStandardTVAUI>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView> ParametrageStandardTVAUIViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, NatureOperationTVA, NatureOperationTVAView> ListeNatureOperationTVAProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, TerritoireTVA, TerritoireTVAView> ListeTerritoireTVAProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, TypeOperationTVA, TypeOperationTVAView> ListeTypeOperationTVAProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, TypeTauxTVA, TypeTauxTVAView> ListeTypeTauxTVAProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, FormulaireTVA, FormulaireTVAView> ListeFormulaireTVAProperty;

		static ParametrageStandardTVAUIView()
		{
			ParametrageStandardTVAUIViewInstance = new EntityInstanceProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView>();
			ListeNatureOperationTVAProperty = new EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, NatureOperationTVA, NatureOperationTVAView>("ListeNatureOperationTVA");
			ListeTerritoireTVAProperty = new EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, TerritoireTVA, TerritoireTVAView>("ListeTerritoireTVA");
			ListeTypeOperationTVAProperty = new EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, TypeOperationTVA, TypeOperationTVAView>("ListeTypeOperationTVA");
			ListeTypeTauxTVAProperty = new EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, TypeTauxTVA, TypeTauxTVAView>("ListeTypeTauxTVA");
			ListeFormulaireTVAProperty = new EntityListProperty<ParametrageStandardTVAUI, ParametrageStandardTVAUIView, FormulaireTVA, FormulaireTVAView>("ListeFormulaireTVA");
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<NatureOperationTVAView> ListeNatureOperationTVA
		{
			get { return GetValue<ListView<NatureOperationTVAView>>(ListeNatureOperationTVAProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<TerritoireTVAView> ListeTerritoireTVA
		{
			get { return GetValue<ListView<TerritoireTVAView>>(ListeTerritoireTVAProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<TypeOperationTVAView> ListeTypeOperationTVA
		{
			get { return GetValue<ListView<TypeOperationTVAView>>(ListeTypeOperationTVAProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<TypeTauxTVAView> ListeTypeTauxTVA
		{
			get { return GetValue<ListView<TypeTauxTVAView>>(ListeTypeTauxTVAProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FormulaireTVAView> ListeFormulaireTVA
		{
			get { return GetValue<ListView<FormulaireTVAView>>(ListeFormulaireTVAProperty); }
		}

		public ParametrageStandardTVAUIView()
		{
		}
	}
}
