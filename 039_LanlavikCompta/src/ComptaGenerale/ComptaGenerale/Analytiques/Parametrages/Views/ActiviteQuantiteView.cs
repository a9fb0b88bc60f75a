using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views {
	public class ActiviteQuantiteView : EntityViewBase<ActiviteQuantite> {
		#region Properties

		#region Entity properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ActiviteQuantite, ActiviteQuantiteView> ActiviteQuantiteViewInstance = new EntityInstanceProperty<ActiviteQuantite, ActiviteQuantiteView>();

		#endregion // Entity properties

		#region Attribute properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>
		    ExerciceIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("ExerciceId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>
		    ActiviteIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("ActiviteId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>
		    QuantiteIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("QuantiteId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>
		    AxeIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("AxeId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Boolean?>
		    EstCumulAutoSousActiviteProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Boolean?>("EstCumulAutoSousActivite");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Int32?>
		    OrdreProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Int32?>("Ordre");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>
		    DossierIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("DossierId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Decimal?>
		    ValeurProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Decimal?>("Valeur");


		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get
			{
				return GetValue(ExerciceIdProperty);
			}
			set
			{
				SetValue(ExerciceIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ActiviteId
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
		public Guid QuantiteId
		{
			get
			{
				return GetValue(QuantiteIdProperty);
			}
			set
			{
				SetValue(QuantiteIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid AxeId
		{
			get
			{
				return GetValue(AxeIdProperty);
			}
			set
			{
				SetValue(AxeIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstCumulAutoSousActivite
		{
			get
			{
				return GetValue(EstCumulAutoSousActiviteProperty);
			}
			set
			{
				SetValue(EstCumulAutoSousActiviteProperty, value);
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

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get
			{
				return GetValue(DossierIdProperty);
			}
			set
			{
				SetValue(DossierIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? Valeur
		{
			get
			{
				return GetValue(ValeurProperty);
			}
			set
			{
				SetValue(ValeurProperty, value);
			}
		}

		#endregion // Attribute properties

		#endregion // Properties
	}
}
