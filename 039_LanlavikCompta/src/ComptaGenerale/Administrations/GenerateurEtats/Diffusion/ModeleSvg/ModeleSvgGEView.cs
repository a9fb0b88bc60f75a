using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvg 
{
	/// <summary>
	/// View of the entity <see cref="ModeleSvgGE"/>.
	/// </summary>
	public class ModeleSvgGEView : PanierSvgGEView<ModeleSvgGE> 
	{
		#region Properties
		/// <summary>
		/// EstVersionEnCoursSauvegardee
		/// </summary>
		///<example>
		///this.EstVersionEnCoursSauvegardee
		///</example>
		public static readonly ViewBase<ModeleSvgGE>.ViewValueProperty<ModeleSvgGEView, bool> EstVersionEnCoursSauvegardeeProperty =
			new ViewValueProperty<ModeleSvgGEView, bool>("EstVersionEnCoursSauvegardee", ViewPropertyOptions.None);

		/// <summary>
		/// EstVersionEnTestSauvegardee
		/// </summary>
		///<example>
		///this.EstVersionEnTestSauvegardee
		///</example>
		public static readonly ViewBase<ModeleSvgGE>.ViewValueProperty<ModeleSvgGEView, bool> EstVersionEnTestSauvegardeeProperty =
			new ViewValueProperty<ModeleSvgGEView, bool>("EstVersionEnTestSauvegardee", ViewPropertyOptions.None);

		/// <summary>
		/// EstVersionEnProductionSauvegardee
		/// </summary>
		///<example>
		///this.EstVersionEnProductionSauvegardee
		///</example>
		public static readonly ViewBase<ModeleSvgGE>.ViewValueProperty<ModeleSvgGEView, bool> EstVersionEnProductionSauvegardeeProperty =
			new ViewValueProperty<ModeleSvgGEView, bool>("EstVersionEnProductionSauvegardee", ViewPropertyOptions.None);

		/// <summary>
		/// EstVersionArchiveeSauvegardee
		/// </summary>
		///<example>
		///this.EstVersionArchiveeSauvegardee
		///</example>
		public static readonly ViewBase<ModeleSvgGE>.ViewValueProperty<ModeleSvgGEView, bool> EstVersionArchiveeSauvegardeeProperty =
			new ViewValueProperty<ModeleSvgGEView, bool>("EstVersionArchiveeSauvegardee", ViewPropertyOptions.None);
			/// <summary>
		/// EstVersionEnCoursSauvegardee
		/// </summary>
		///<example>
		///this.EstVersionEnCoursSauvegardee
		///</example>
		public bool EstVersionEnCoursSauvegardee
		{
			get => GetValue(EstVersionEnCoursSauvegardeeProperty);
			set => SetValue(EstVersionEnCoursSauvegardeeProperty, value);
		}
				/// <summary>
		/// EstVersionEnTestSauvegardee
		/// </summary>
		///<example>
		///this.EstVersionEnTestSauvegardee
		///</example>
		public bool EstVersionEnTestSauvegardee
		{
			get => GetValue(EstVersionEnTestSauvegardeeProperty);
			set => SetValue(EstVersionEnTestSauvegardeeProperty, value);
		}
				/// <summary>
		/// EstVersionEnProductionSauvegardee
		/// </summary>
		///<example>
		///this.EstVersionEnProductionSauvegardee
		///</example>
		public bool EstVersionEnProductionSauvegardee
		{
			get => GetValue(EstVersionEnProductionSauvegardeeProperty);
			set => SetValue(EstVersionEnProductionSauvegardeeProperty, value);
		}
				/// <summary>
		/// EstVersionArchiveeSauvegardee
		/// </summary>
		///<example>
		///this.EstVersionArchiveeSauvegardee
		///</example>
		public bool EstVersionArchiveeSauvegardee
		{
			get => GetValue(EstVersionArchiveeSauvegardeeProperty);
			set => SetValue(EstVersionArchiveeSauvegardeeProperty, value);
		}
		#region PropertyDescription ModeleSvgGEViewInstance
		///<summary>
		/// Property describing <see cref="ModeleSvgGEView"/>.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The type: <see cref="ModeleSvgGEView"/>.
		///	- The path: <see cref="Properties.Resources.ModeleSvgGEViewPath" text="ModeleSvgGEView" langword="ModeleSvgGEView" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityInstanceProperty<ModeleSvgGE, ModeleSvgGEView> ModeleSvgGEViewInstance
			= new EntityInstanceProperty<ModeleSvgGE, ModeleSvgGEView>();
		#endregion PropertyDescription ModeleSvgGEViewInstance
			#region PropertyDescription DomaineId
		///<summary>
		/// Property describing <see cref="ModeleSvgGEView"/>'s <see cref="  ModeleSvgGEView.DomaineId   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ModeleSvgGEView"/>.
		///	- The parameter type: <see cref="System.Nullable&lt;System.Int32&gt;"/>.
		///	- The property on <see cref="ModeleSvgGE"/>: <see cref="ModeleSvgGE.DomaineId"/>.
		///	- The view path: <see cref="Properties.Resources.ModeleSvgGEViewDomaineIdPath" text="DomaineId" langword="DomaineId" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<ModeleSvgGE, ModeleSvgGEView, System.Nullable<int>> DomaineIdProperty
			= new EntityValueProperty<ModeleSvgGE, ModeleSvgGEView, System.Nullable<int>>("DomaineId");
		#endregion PropertyDescription DomaineId
		#region PropertyDescription Code
		///<summary>
		/// Property describing <see cref="ModeleSvgGEView"/>'s <see cref="  ModeleSvgGEView.Code   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ModeleSvgGEView"/>.
		///	- The parameter type: <see cref="System.String"/>.
		///	- The property on <see cref="ModeleSvgGE"/>: <see cref="ModeleSvgGE.Code"/>.
		///	- The validation: The value is mandatory.
		///	- The max length: 20.
		///	- The view path: <see cref="Properties.Resources.ModeleSvgGEViewCodePath" text="Code" langword="Code" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<ModeleSvgGE, ModeleSvgGEView, string> CodeProperty
			= new EntityValueProperty<ModeleSvgGE, ModeleSvgGEView, string>("Code");
		#endregion PropertyDescription Code
		#region PropertyDescription Libelle
		///<summary>
		/// Property describing <see cref="ModeleSvgGEView"/>'s <see cref="  ModeleSvgGEView.Libelle   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ModeleSvgGEView"/>.
		///	- The parameter type: <see cref="System.String"/>.
		///	- The property on <see cref="ModeleSvgGE"/>: <see cref="ModeleSvgGE.Libelle"/>.
		///	- The max length: 30.
		///	- The view path: <see cref="Properties.Resources.ModeleSvgGEViewLibellePath" text="Libelle" langword="Libelle" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<ModeleSvgGE, ModeleSvgGEView, string> LibelleProperty
			= new EntityValueProperty<ModeleSvgGE, ModeleSvgGEView, string>("Libelle");
		#endregion PropertyDescription Libelle
		#region PropertyDescription DtModif
		///<summary>
		/// Property describing <see cref="ModeleSvgGEView"/>'s <see cref="  ModeleSvgGEView.DtModif   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ModeleSvgGEView"/>.
		///	- The parameter type: <see cref="System.Nullable&lt;System.DateTime&gt;"/>.
		///	- The property on <see cref="ModeleSvgGE"/>: <see cref="ModeleSvgGE.DtModif"/>.
		///	- The view path: <see cref="Properties.Resources.ModeleSvgGEViewDtModifPath" text="DtModif" langword="DtModif" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<ModeleSvgGE, ModeleSvgGEView, System.Nullable<System.DateTime>> DtModifProperty
			= new EntityValueProperty<ModeleSvgGE, ModeleSvgGEView, System.Nullable<System.DateTime>>("DtModif");
		#endregion PropertyDescription DtModif

		/// <summary>
		/// DomaineId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> DomaineId
		{
			get => GetValue<System.Nullable<int>>(DomaineIdProperty);
			set => SetValue<System.Nullable<int>>(DomaineIdProperty, value);
		}

		/// <summary>
		/// Code
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get => GetValue<string>(CodeProperty);
			set => SetValue<string>(CodeProperty, value);
		}

		/// <summary>
		/// Libelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get => GetValue<string>(LibelleProperty);
			set => SetValue<string>(LibelleProperty, value);
		}

		/// <summary>
		/// DtModif
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtModif
		{
			get => GetValue<System.Nullable<System.DateTime>>(DtModifProperty);
			set => SetValue<System.Nullable<System.DateTime>>(DtModifProperty, value);
		}
		#endregion Properties
		#region Constructor
		static ModeleSvgGEView()
		{
			// Setting max length on properties with validation
			LibelleProperty.MaxLength = 30;
			PanierSvgGEView<ModeleSvgGE>.NomFichierProperty.MaxLength = 255;
			CodeProperty.MaxLength = 20;
		}
		#endregion Constructor
	}
}
