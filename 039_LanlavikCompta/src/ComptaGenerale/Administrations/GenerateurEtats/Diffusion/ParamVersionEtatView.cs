using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion 
{
	/// <summary>
	/// View of the entity <see cref="ParamVersionEtat"/>.
	/// </summary>
	public class ParamVersionEtatView : GeVersionBaseView<ParamVersionEtat> 
	{
		#region Properties

		#region PropertyDescription ParamVersionEtatViewInstance
		///<summary>
		/// Property describing <see cref="ParamVersionEtatView"/>.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The type: <see cref="ParamVersionEtatView"/>.
		///	- The path: <see cref="Properties.Resources.ParamVersionEtatViewPath" text="ParamVersionEtatView" langword="ParamVersionEtatView" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityInstanceProperty<ParamVersionEtat, ParamVersionEtatView> ParamVersionEtatViewInstance
			= new EntityInstanceProperty<ParamVersionEtat, ParamVersionEtatView>();
		#endregion PropertyDescription ParamVersionEtatViewInstance
			#region PropertyDescription CaracteristiqueDomaineId
		///<summary>
		/// Property describing <see cref="ParamVersionEtatView"/>'s <see cref="  ParamVersionEtatView.CaracteristiqueDomaineId   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ParamVersionEtatView"/>.
		///	- The parameter type: <see cref="System.Guid"/>.
		///	- The property on <see cref="ParamVersionEtat"/>: <see cref="ParamVersionEtat.CaracteristiqueDomaineId"/>.
		///	- The view path: <see cref="Properties.Resources.ParamVersionEtatViewCaracteristiqueDomaineIdPath" text="CaracteristiqueDomaineId" langword="CaracteristiqueDomaineId" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityValueProperty<ParamVersionEtat, ParamVersionEtatView, System.Guid> CaracteristiqueDomaineIdProperty
			= new EntityValueProperty<ParamVersionEtat, ParamVersionEtatView, System.Guid>("CaracteristiqueDomaineId");
		#endregion PropertyDescription CaracteristiqueDomaineId
			#region PropertyDescription CaracteristiqueEtat
		///<summary>
		/// Property describing <see cref="ParamVersionEtatView"/>'s <see cref="  ParamVersionEtatView.CaracteristiqueEtat   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ParamVersionEtatView"/>.
		///	- The parameter type: <see cref="ParamCaracteristiqueEtatView"/>.
		///	- The property on <see cref="ParamVersionEtat"/>: <see cref="ParamVersionEtat.CaracteristiqueEtat"/>.
		///	- The view path: <see cref="Properties.Resources.ParamVersionEtatViewCaracteristiqueEtatPath" text="CaracteristiqueEtat" langword="CaracteristiqueEtat" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> CaracteristiqueEtatProperty
			= new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("CaracteristiqueEtat");
		#endregion PropertyDescription CaracteristiqueEtat
			#region PropertyDescription GenerationEtat
		///<summary>
		/// Property describing <see cref="ParamVersionEtatView"/>'s <see cref="  ParamVersionEtatView.GenerationEtat   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ParamVersionEtatView"/>.
		///	- The parameter type: <see cref="ParamCaracteristiqueEtatView"/>.
		///	- The property on <see cref="ParamVersionEtat"/>: <see cref="ParamVersionEtat.GenerationEtat"/>.
		///	- The view path: <see cref="Properties.Resources.ParamVersionEtatViewGenerationEtatPath" text="GenerationEtat" langword="GenerationEtat" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> GenerationEtatProperty
			= new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("GenerationEtat");
		#endregion PropertyDescription GenerationEtat
			#region PropertyDescription ListeConditionVisibiliteStandard
		///<summary>
		/// Property describing <see cref="ParamVersionEtatView"/>'s <see cref="  ParamVersionEtatView.ListeConditionVisibiliteStandard   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ParamVersionEtatView"/>.
		///	- The parameter type: <see cref="FilterElementView"/>.
		///	- The property on <see cref="ParamVersionEtat"/>: <see cref="ParamVersionEtat.ListeConditionVisibiliteStandard"/>.
		///	- The view path: <see cref="Properties.Resources.ParamVersionEtatViewListeConditionVisibiliteStandardPath" text="ListeConditionVisibiliteStandard" langword="ListeConditionVisibiliteStandard" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> ListeConditionVisibiliteStandardProperty
			= new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>("ListeConditionVisibiliteStandard");
		#endregion PropertyDescription ListeConditionVisibiliteStandard
			#region PropertyDescription ListeConditionVisibiliteDomaine
		///<summary>
		/// Property describing <see cref="ParamVersionEtatView"/>'s <see cref="  ParamVersionEtatView.ListeConditionVisibiliteDomaine   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ParamVersionEtatView"/>.
		///	- The parameter type: <see cref="FilterElementView"/>.
		///	- The property on <see cref="ParamVersionEtat"/>: <see cref="ParamVersionEtat.ListeConditionVisibiliteDomaine"/>.
		///	- The view path: <see cref="Properties.Resources.ParamVersionEtatViewListeConditionVisibiliteDomainePath" text="ListeConditionVisibiliteDomaine" langword="ListeConditionVisibiliteDomaine" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> ListeConditionVisibiliteDomaineProperty
			= new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>("ListeConditionVisibiliteDomaine");
		#endregion PropertyDescription ListeConditionVisibiliteDomaine
			#region PropertyDescription ListeEtatForme
		///<summary>
		/// Property describing <see cref="ParamVersionEtatView"/>'s <see cref="  ParamVersionEtatView.ListeEtatForme   "/> property.
		///</summary>
		///<remarks>
		///This description exposes:
		///	- The containing type: <see cref="ParamVersionEtatView"/>.
		///	- The parameter type: <see cref="EtatFormeView"/>.
		///	- The property on <see cref="ParamVersionEtat"/>: <see cref="ParamVersionEtat.ListeEtatForme"/>.
		///	- The view path: <see cref="Properties.Resources.ParamVersionEtatViewListeEtatFormePath" text="ListeEtatForme" langword="ListeEtatForme" />.
		///</remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Property count is beyond the limit due to auto generation of code")]
		public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, EtatForme, EtatFormeView> ListeEtatFormeProperty
			= new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, EtatForme, EtatFormeView>("ListeEtatForme");
		#endregion PropertyDescription ListeEtatForme

		/// <summary>
		/// CaracteristiqueDomaineId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid CaracteristiqueDomaineId
		{
			get => GetValue<System.Guid>(CaracteristiqueDomaineIdProperty);
			set => SetValue<System.Guid>(CaracteristiqueDomaineIdProperty, value);
		}

		/// <summary>
		/// CaracteristiqueEtat
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamCaracteristiqueEtatView> CaracteristiqueEtat
		{
			get => GetValue<Lanlavik.Windows.Data.ListView<ParamCaracteristiqueEtatView>>(CaracteristiqueEtatProperty);
		}

		/// <summary>
		/// GenerationEtat
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamCaracteristiqueEtatView> GenerationEtat
		{
			get => GetValue<Lanlavik.Windows.Data.ListView<ParamCaracteristiqueEtatView>>(GenerationEtatProperty);
		}

		/// <summary>
		/// ListeConditionVisibiliteStandard
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<FilterElementView> ListeConditionVisibiliteStandard
		{
			get => GetValue<Lanlavik.Windows.Data.ListView<FilterElementView>>(ListeConditionVisibiliteStandardProperty);
		}

		/// <summary>
		/// ListeConditionVisibiliteDomaine
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<FilterElementView> ListeConditionVisibiliteDomaine
		{
			get => GetValue<Lanlavik.Windows.Data.ListView<FilterElementView>>(ListeConditionVisibiliteDomaineProperty);
		}

		/// <summary>
		/// ListeEtatForme
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<EtatFormeView> ListeEtatForme
		{
			get => GetValue<Lanlavik.Windows.Data.ListView<EtatFormeView>>(ListeEtatFormeProperty);
		}
		#endregion Properties
		#region Constructor

		#endregion Constructor
	}
}
