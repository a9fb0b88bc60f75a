using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views {
	public class LigneGroupeActiviteView : EntityViewBase<LigneGroupeActivite> {
		#region Properties

		#region Entity properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<LigneGroupeActivite, LigneGroupeActiviteView> LigneGroupeActiviteViewInstance = new EntityInstanceProperty<LigneGroupeActivite, LigneGroupeActiviteView>();

		#endregion // Entity properties

		#region Attribute properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Guid?>
		    ActiviteIdProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Guid?>("ActiviteId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Decimal?>
		    PourcentageProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Decimal?>("Pourcentage");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Int32?>
		    OrdreProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Int32?>("Ordre");


		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? ActiviteId
		{
			get
			{
				return GetValue(ActiviteIdProperty);
			}
			set
			{
				SetValue(ActiviteIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? Pourcentage
		{
			get
			{
				return GetValue(PourcentageProperty);
			}
			set
			{
				SetValue(PourcentageProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Int32? Ordre
		{
			get
			{
				return GetValue(OrdreProperty);
			}
			set
			{
				SetValue(OrdreProperty, value);
			}
		}

		#endregion // Attribute properties

		#region Reference properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<LigneGroupeActivite, LigneGroupeActiviteView, CodeActivite, CodeActiviteView>
		    RadicalCodeActiviteProperty = new EntityReferenceProperty<LigneGroupeActivite, LigneGroupeActiviteView, CodeActivite, CodeActiviteView>("RadicalCodeActivite");


		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CodeActiviteView RadicalCodeActivite
		{
			get
			{
				return GetValue(RadicalCodeActiviteProperty);
			}
		}

		#endregion // Reference properties

		#endregion // Properties
	}
}
