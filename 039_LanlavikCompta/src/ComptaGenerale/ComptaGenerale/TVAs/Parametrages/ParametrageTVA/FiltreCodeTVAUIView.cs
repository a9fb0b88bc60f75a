#region Utilisations

using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA
{
	public class FiltreCodeTVAUIView : EntityViewBase<FiltreCodeTVAUI>
	{
		#region Membres statiques

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView> FiltreCodeTVAUIViewInstance = new EntityInstanceProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, Nullable<DateTime>> DateCodeTVAActifProperty = new EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, Nullable<DateTime>>("DateCodeTVAActif");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, Nullable<DateTime>> DateTauxActifProperty = new EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, Nullable<DateTime>>("DateTauxActif");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, Nullable<bool>> EstCodeTVAActifCocheProperty = new EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, Nullable<bool>>("EstCodeTVAActifCoche");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, Nullable<bool>> EstTauxActifCocheProperty = new EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, Nullable<bool>>("EstTauxActifCoche");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, ClasseTVA> ClasseTVAProperty = new EntityValueProperty<FiltreCodeTVAUI, FiltreCodeTVAUIView, ClasseTVA>("ClasseTVA");

		#endregion Membres statiques
        #region Propriétés publiques

        public bool DroitAffichageLibelleTypeDeCode { get { return false; } }

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<DateTime> DateCodeTVAActif
		{
			get
			{
				return this.GetValue(DateCodeTVAActifProperty);
			}
			set
			{
				this.SetValue(DateCodeTVAActifProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<DateTime> DateTauxActif
		{
			get
			{
				return this.GetValue(DateTauxActifProperty);
			}
			set
			{
				this.SetValue(DateTauxActifProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstCodeTVAActifCoche
		{
			get
			{
				return this.GetValue(EstCodeTVAActifCocheProperty);
			}
			set
			{
				this.SetValue(EstCodeTVAActifCocheProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstTauxActifCoche
		{
			get
			{
				return this.GetValue(EstTauxActifCocheProperty);
			}
			set
			{
				this.SetValue(EstTauxActifCocheProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ClasseTVA ClasseTVA
		{
			get
			{
				return this.GetValue(ClasseTVAProperty);
			}
			set
			{
				this.SetValue(ClasseTVAProperty, value);
			}
		}

		#endregion Propriétés publiques
	}
}
