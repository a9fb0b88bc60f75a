using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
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

	public class LigneGroupeActiviteView : EntityViewBase<LigneGroupeActivite>
	{
		/// <summary>
		/// Entity content instance descriptor
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<LigneGroupeActivite, LigneGroupeActiviteView> LigneGroupeActiviteViewInstance = new EntityInstanceProperty<LigneGroupeActivite, LigneGroupeActiviteView>();

		/// <summary>
		/// ActiviteId property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Guid?> ActiviteIdProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Guid?>("ActiviteId");

		/// <summary>
		/// Pourcentage property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, decimal?> PourcentageProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, decimal?>("Pourcentage");

		/// <summary>
		/// Ordre property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, int?> OrdreProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, int?>("Ordre");

		/// <summary>
		/// RadicalCodeActivite property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<LigneGroupeActivite, LigneGroupeActiviteView, CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView> RadicalCodeActiviteProperty = new EntityReferenceProperty<LigneGroupeActivite, LigneGroupeActiviteView, CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>("RadicalCodeActivite");

		/// <summary>
		/// ActiviteId
		/// </summary>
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

		/// <summary>
		/// Pourcentage
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? Pourcentage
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
		/// RadicalCodeActivite
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView RadicalCodeActivite
		{
			get
			{
				return GetValue(RadicalCodeActiviteProperty);
			}
		}
	}
}
