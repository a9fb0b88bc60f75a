namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieActivite
{
	using System;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System.CodeDom.Compiler;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Ink;
	using System.Windows.Media.Animation;

	public class ActiviteQuantiteView : EntityViewBase<ActiviteQuantite>
	{
		/// <summary>
		/// Entity content instance descriptor
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ActiviteQuantite, ActiviteQuantiteView> ActiviteQuantiteViewInstance = new EntityInstanceProperty<ActiviteQuantite, ActiviteQuantiteView>();

		/// <summary>
		/// ExerciceId property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> ExerciceIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("ExerciceId");

		/// <summary>
		/// ActiviteId property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> ActiviteIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("ActiviteId");

		/// <summary>
		/// QuantiteId property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> QuantiteIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("QuantiteId");

		/// <summary>
		/// AxeId property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> AxeIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("AxeId");

		/// <summary>
		/// EstCumulAutoSousActivite property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, bool?> EstCumulAutoSousActiviteProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, bool?>("EstCumulAutoSousActivite");

		/// <summary>
		/// Ordre property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, int?> OrdreProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, int?>("Ordre");

		/// <summary>
		/// DossierId property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> DossierIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("DossierId");

		/// <summary>
		/// Valeur property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, decimal?> ValeurProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, decimal?>("Valeur");

		/// <summary>
		/// ExerciceId
		/// </summary>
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

		/// <summary>
		/// ActiviteId
		/// </summary>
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

		/// <summary>
		/// QuantiteId
		/// </summary>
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

		/// <summary>
		/// AxeId
		/// </summary>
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

		/// <summary>
		/// EstCumulAutoSousActivite
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCumulAutoSousActivite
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

		/// <summary>
		/// Ordre
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Ordre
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

		/// <summary>
		/// DossierId
		/// </summary>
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

		/// <summary>
		/// Valeur
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? Valeur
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
	}
}
