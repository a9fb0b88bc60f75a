using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Xml.Serialization;

using Lanlavik.Data;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA
{
	public class TVAExoView : EntityViewBase<TVAExo>
	{
		#region Properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<TVAExo, TVAExoView> TVAExoViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TVAExo, TVAExoView, Guid> TVAIdProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TVAExo, TVAExoView, Guid> ExerciceIdProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TVAExo, TVAExoView, Guid> CompteIdProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TVAExo, TVAExoView, decimal?> TauxLibreProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid TVAId
		{
			get { return GetValue<Guid>(TVAIdProperty); }
			set { SetValue<Guid>(TVAIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get { return GetValue<Guid>(ExerciceIdProperty); }
			set { SetValue<Guid>(ExerciceIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid CompteId
		{
			get { return GetValue<Guid>(CompteIdProperty); }
			set { SetValue<Guid>(CompteIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? TauxLibre
		{
			get { return GetValue<decimal?>(TauxLibreProperty); }
			set { SetValue<decimal?>(TauxLibreProperty, value); }
		}
		#endregion

		#region Construction

		static TVAExoView()
		{
			TVAExoViewInstance = new EntityInstanceProperty<TVAExo, TVAExoView>();
			TVAIdProperty = new EntityValueProperty<TVAExo, TVAExoView, Guid>("TVAId");
			ExerciceIdProperty = new EntityValueProperty<TVAExo, TVAExoView, Guid>("ExerciceId");
			CompteIdProperty = new EntityValueProperty<TVAExo, TVAExoView, Guid>("CompteId");
			TauxLibreProperty = new EntityValueProperty<TVAExo, TVAExoView, decimal?>("TauxLibre");

			ComptaViewHelper.Numerique.ParametrerPropertyTaux<TVAExo, TVAExoView>(TauxLibreProperty, 2);

			TVAExoViewInstance.Validating += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<TVAExo, TVAExoView>>(TVAExoViewInstance_Validating);
		}

		public TVAExoView()
		{
		}

		private static void TVAExoViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<TVAExo, TVAExoView> e)
		{
			BusinessResult lResult = new BusinessResult();
			lResult = ParametrageTVARules.ControlerCompteTVA(e.EntityView.UpdatingEntity);

			e.BusinessResult.Merge(lResult);
		}
		#endregion
	}
}
