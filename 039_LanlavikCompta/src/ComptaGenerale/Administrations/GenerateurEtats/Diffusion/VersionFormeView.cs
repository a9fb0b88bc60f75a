using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion 
{
	/// <summary>
	/// View of the entity <see cref="VersionForme"/>.
	/// </summary>
	public class VersionFormeView : GeVersionBaseView<VersionForme> 
	{
		#region Properties

		#region PropertyDescription VersionFormeViewInstance
		///<summary>
		/// Property describing <see cref="VersionFormeView"/>.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The type: <see cref="VersionFormeView"/>.
		///	- The path: <see cref="Properties.Resources.VersionFormeViewPath" text="VersionFormeView" langword="VersionFormeView" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityInstanceProperty<VersionForme, VersionFormeView> VersionFormeViewInstance
			= new EntityInstanceProperty<VersionForme, VersionFormeView>();
		#endregion PropertyDescription VersionFormeViewInstance
			#region PropertyDescription AccepteHautDocument
		///<summary>
		/// Property describing <see cref="VersionFormeView"/>'s <see cref="  VersionFormeView.AccepteHautDocument   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="VersionFormeView"/>.
		///	- The parameter type: <see cref="System.Nullable&lt;System.Boolean&gt;"/>.
		///	- The property on <see cref="VersionForme"/>: <see cref="VersionForme.AccepteHautDocument"/>.
		///	- The view path: <see cref="Properties.Resources.VersionFormeViewAccepteHautDocumentPath" text="AccepteHautDocument" langword="AccepteHautDocument" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>> AccepteHautDocumentProperty
			= new EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>>("AccepteHautDocument");
		#endregion PropertyDescription AccepteHautDocument
			#region PropertyDescription AccepteBasDocument
		///<summary>
		/// Property describing <see cref="VersionFormeView"/>'s <see cref="  VersionFormeView.AccepteBasDocument   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="VersionFormeView"/>.
		///	- The parameter type: <see cref="System.Nullable&lt;System.Boolean&gt;"/>.
		///	- The property on <see cref="VersionForme"/>: <see cref="VersionForme.AccepteBasDocument"/>.
		///	- The view path: <see cref="Properties.Resources.VersionFormeViewAccepteBasDocumentPath" text="AccepteBasDocument" langword="AccepteBasDocument" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>> AccepteBasDocumentProperty
			= new EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>>("AccepteBasDocument");
		#endregion PropertyDescription AccepteBasDocument
			#region PropertyDescription EstSommaire
		///<summary>
		/// Property describing <see cref="VersionFormeView"/>'s <see cref="  VersionFormeView.EstSommaire   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="VersionFormeView"/>.
		///	- The parameter type: <see cref="System.Nullable&lt;System.Boolean&gt;"/>.
		///	- The property on <see cref="VersionForme"/>: <see cref="VersionForme.EstSommaire"/>.
		///	- The view path: <see cref="Properties.Resources.VersionFormeViewEstSommairePath" text="EstSommaire" langword="EstSommaire" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>> EstSommaireProperty
			= new EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>>("EstSommaire");
		#endregion PropertyDescription EstSommaire
			#region PropertyDescription Image1
		///<summary>
		/// Property describing <see cref="VersionFormeView"/>'s <see cref="  VersionFormeView.Image1   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="VersionFormeView"/>.
		///	- The parameter type: <see cref="System.String"/>.
		///	- The property on <see cref="VersionForme"/>: <see cref="VersionForme.Image1"/>.
		///	- The view path: <see cref="Properties.Resources.VersionFormeViewImage1Path" text="Image1" langword="Image1" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<VersionForme, VersionFormeView, string> Image1Property
			= new EntityValueProperty<VersionForme, VersionFormeView, string>("Image1");
		#endregion PropertyDescription Image1
			#region PropertyDescription Image2
		///<summary>
		/// Property describing <see cref="VersionFormeView"/>'s <see cref="  VersionFormeView.Image2   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="VersionFormeView"/>.
		///	- The parameter type: <see cref="System.String"/>.
		///	- The property on <see cref="VersionForme"/>: <see cref="VersionForme.Image2"/>.
		///	- The view path: <see cref="Properties.Resources.VersionFormeViewImage2Path" text="Image2" langword="Image2" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<VersionForme, VersionFormeView, string> Image2Property
			= new EntityValueProperty<VersionForme, VersionFormeView, string>("Image2");
		#endregion PropertyDescription Image2
			#region PropertyDescription LangueId
		///<summary>
		/// Property describing <see cref="VersionFormeView"/>'s <see cref="  VersionFormeView.LangueId   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="VersionFormeView"/>.
		///	- The parameter type: <see cref="System.Nullable&lt;Lanlavik.Compta.ComptaGenerale.Common.LangueApplication&gt;"/>.
		///	- The property on <see cref="VersionForme"/>: <see cref="VersionForme.LangueId"/>.
		///	- The view path: <see cref="Properties.Resources.VersionFormeViewLangueIdPath" text="LangueId" langword="LangueId" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.LangueApplication>> LangueIdProperty
			= new EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.LangueApplication>>("LangueId");
		#endregion PropertyDescription LangueId
		#region PropertyDescription DroitModule
		///<summary>
		/// Property describing <see cref="VersionFormeView"/>'s <see cref="  VersionFormeView.DroitModule   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="VersionFormeView"/>.
		///	- The parameter type: <see cref="System.String"/>.
		///	- The property on <see cref="VersionForme"/>: <see cref="VersionForme.DroitModule"/>.
		///	- The view path: <see cref="Properties.Resources.VersionFormeViewDroitModulePath" text="DroitModule" langword="DroitModule" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityListPrimitiveProperty<VersionForme, VersionFormeView, string> DroitModuleProperty
			= new EntityListPrimitiveProperty<VersionForme, VersionFormeView, string>("DroitModule");
		#endregion PropertyDescription DroitModule
			#region PropertyDescription ClasseMetier
		///<summary>
		/// Property describing <see cref="VersionFormeView"/>'s <see cref="  VersionFormeView.ClasseMetier   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="VersionFormeView"/>.
		///	- The parameter type: <see cref="VersionFormeClasseMetierView"/>.
		///	- The property on <see cref="VersionForme"/>: <see cref="VersionForme.ClasseMetier"/>.
		///	- The view path: <see cref="Properties.Resources.VersionFormeViewClasseMetierPath" text="ClasseMetier" langword="ClasseMetier" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityListProperty<VersionForme, VersionFormeView, VersionFormeClasseMetier, VersionFormeClasseMetierView> ClasseMetierProperty
			= new EntityListProperty<VersionForme, VersionFormeView, VersionFormeClasseMetier, VersionFormeClasseMetierView>("ClasseMetier");
		#endregion PropertyDescription ClasseMetier

		/// <summary>
		/// AccepteHautDocument
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> AccepteHautDocument
		{
			get => GetValue<System.Nullable<bool>>(AccepteHautDocumentProperty);
			set => SetValue<System.Nullable<bool>>(AccepteHautDocumentProperty, value);
		}

		/// <summary>
		/// AccepteBasDocument
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> AccepteBasDocument
		{
			get => GetValue<System.Nullable<bool>>(AccepteBasDocumentProperty);
			set => SetValue<System.Nullable<bool>>(AccepteBasDocumentProperty, value);
		}

		/// <summary>
		/// EstSommaire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstSommaire
		{
			get => GetValue<System.Nullable<bool>>(EstSommaireProperty);
			set => SetValue<System.Nullable<bool>>(EstSommaireProperty, value);
		}

		/// <summary>
		/// Image1
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Image1
		{
			get => GetValue<string>(Image1Property);
			set => SetValue<string>(Image1Property, value);
		}

		/// <summary>
		/// Image2
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Image2
		{
			get => GetValue<string>(Image2Property);
			set => SetValue<string>(Image2Property, value);
		}

		/// <summary>
		/// LangueId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.LangueApplication> LangueId
		{
			get => GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.LangueApplication>>(LangueIdProperty);
			set => SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.LangueApplication>>(LangueIdProperty, value);
		}

		/// <summary>
		/// DroitModule
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.IList<string> DroitModule
		{
			get => GetValue<System.Collections.Generic.IList<string>>(DroitModuleProperty);
			set => SetValue<System.Collections.Generic.IList<string>>(DroitModuleProperty, value);
		}

		/// <summary>
		/// ClasseMetier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<VersionFormeClasseMetierView> ClasseMetier
		{
			get => GetValue<Lanlavik.Windows.Data.ListView<VersionFormeClasseMetierView>>(ClasseMetierProperty);
		}
		#endregion Properties
		#region Constructor

		#endregion Constructor
	}
}
