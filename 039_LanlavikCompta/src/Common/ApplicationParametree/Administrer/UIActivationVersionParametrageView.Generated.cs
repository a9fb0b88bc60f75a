#pragma warning disable

using System;
using System.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// This view is auto-generated and updated each time design is saved: do not changed it !<br/>
	/// Views are used by the UI: they enable functional code to run in almost any technology
	/// </summary>
	/// <seealso cref="Lanlavik.Windows.Data.EntityViewBase{UIActivationVersionParametrage}"/>
	public partial class UIActivationVersionParametrageView : EntityViewBase<UIActivationVersionParametrage>
	{
		/// <summary>
		/// Represents the UIActivationVersionParametrageViewInstance property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView> UIActivationVersionParametrageViewInstance =
			new EntityInstanceProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView>();
	
		/// <summary>
		/// Represents the EnteteVersionParametrageId property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView, System.Guid> EnteteVersionParametrageIdProperty =
			new EntityValueProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView, System.Guid>("EnteteVersionParametrageId");
		/// <summary>
		/// Get or sets the EnteteVersionParametrageId property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid EnteteVersionParametrageId
		{
			get
			{
				// Value stored through the entity view property system, so bindings and change
				// tracking see it.
				return GetValue(EnteteVersionParametrageIdProperty);
			}
			set
			{ 
				// Part of the key that matches a row to versions during refresh, validation and
				// activation.
				SetValue(EnteteVersionParametrageIdProperty, value);
			}
		}
	
		/// <summary>
		/// Represents the Statut property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumStatutVersion> StatutProperty =
			new EntityValueProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumStatutVersion>("Statut");
		/// <summary>
		/// Get or sets the Statut property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumStatutVersion Statut
		{
			get
			{
				// Status of the row, either Diffusion or Production, as built by Initialiser.
				return GetValue(StatutProperty);
			}
			set
			{ 
				// Sorting and lookup filtering both depend on this value, so changing it changes
				// which versions apply.
				SetValue(StatutProperty, value);
			}
		}
	
		/// <summary>
		/// Represents the PerimetreId property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView, System.Guid> PerimetreIdProperty =
			new EntityValueProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView, System.Guid>("PerimetreId");
		/// <summary>
		/// Get or sets the PerimetreId property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreId
		{
			get
			{
				// Scope of the versions shown in this row.
				return GetValue(PerimetreIdProperty);
			}
			set
			{ 
				// Changing it changes which versions the row matches in refresh and validation.
				SetValue(PerimetreIdProperty, value);
			}
		}
	
		/// <summary>
		/// Represents the VersionParametrageId property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView, System.Nullable<System.Guid>> VersionParametrageIdProperty =
			new EntityValueProperty<UIActivationVersionParametrage, UIActivationVersionParametrageView, System.Nullable<System.Guid>>("VersionParametrageId");
		/// <summary>
		/// Get or sets the VersionParametrageId property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> VersionParametrageId
		{
			get
			{
				// Nullable: null or empty means no version is selected for this header, status and
				// scope.
				return GetValue(VersionParametrageIdProperty);
			}
			set
			{ 
				// Setting this marks the row as modified, which is what includes it in the save.
				SetValue(VersionParametrageIdProperty, value);
			}
		}
	}
}

#pragma warning restore
