using System;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;


using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using  Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage;
using  Lanlavik.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage{
	#region DiffusionParametrageUIView class 
	
	/// <summary>
	/// Vue d'edition pour la classe DiffusionParametrageUI
	/// </summary>
	public class DiffusionParametrageUIView : EntityViewBase<DiffusionParametrageUI>
	{
		#region EntityInstanceProperty
		
		/// <summary>
		/// Signification de la propriété d'instance DiffusionParametrageUIViewInstance.
		/// Propriété d'instance de cet objet DiffusionParametrageUIView.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DiffusionParametrageUI, DiffusionParametrageUIView> DiffusionParametrageUIViewInstance = new EntityInstanceProperty<DiffusionParametrageUI, DiffusionParametrageUIView>();
		#endregion // EntityInstanceProperty

		#region EntityPropertyDescriptor
		
		/// <summary>
		/// Signification de la propriété Id.
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.Id<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DiffusionParametrageUI, DiffusionParametrageUIView, System.Guid> IdProperty
			= new EntityValueProperty<DiffusionParametrageUI, DiffusionParametrageUIView, System.Guid>("Id");

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.DomaineDestinataireId<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DiffusionParametrageUI, DiffusionParametrageUIView, System.Nullable<int>> DomaineDestinataireIdProperty
			= new EntityValueProperty<DiffusionParametrageUI, DiffusionParametrageUIView, System.Nullable<int>>("DomaineDestinataireId");

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.PerimetreIdFichierSauvegarde<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DiffusionParametrageUI, DiffusionParametrageUIView, System.Guid> PerimetreIdFichierSauvegardeProperty
			= new EntityValueProperty<DiffusionParametrageUI, DiffusionParametrageUIView, System.Guid>("PerimetreIdFichierSauvegarde");


		#endregion // EntityPropertyDescriptor

		#region EntityListPropertyDescriptor
		
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.Programmes<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, ProgTrvDiffusionUI, ProgTrvDiffusionUIView> ProgrammesProperty
			= new EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, ProgTrvDiffusionUI, ProgTrvDiffusionUIView>("Programmes");


		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.Feuilles<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView> FeuillesProperty
			= new EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView>("Feuilles");


		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.ListePerimetre<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, DiffusionPerimetre, DiffusionPerimetreView> ListePerimetreProperty
			= new EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, DiffusionPerimetre, DiffusionPerimetreView>("ListePerimetre");


		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.ListeDroitPerimetre<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, Lanlavik.CFGIP.Common.DroitPerimetre, DroitPerimetreView> ListeDroitPerimetreProperty
			= new EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, Lanlavik.CFGIP.Common.DroitPerimetre, DroitPerimetreView>("ListeDroitPerimetre");


		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.ListeDomaineAutorise<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView> ListeDomaineAutoriseProperty
			= new EntityListProperty<DiffusionParametrageUI, DiffusionParametrageUIView, Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView>("ListeDomaineAutorise");


		#endregion // EntityListPropertyDescriptor

		#region GetValue/SetValue Datapart pour property EntityProperty Id
		/// <summary>
		///   Récupère ou modifie la valeur de DiffusionParametrageUIView.Id. <br/>
		///   Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.Id
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return GetValue(DiffusionParametrageUIView.IdProperty);
			}
			
			set
			{
				SetValue(DiffusionParametrageUIView.IdProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.DomaineDestinataireId<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> DomaineDestinataireId
		{
			get
			{
				return GetValue(DiffusionParametrageUIView.DomaineDestinataireIdProperty);
			}
			
			set
			{
				SetValue(DiffusionParametrageUIView.DomaineDestinataireIdProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.PerimetreIdFichierSauvegarde<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreIdFichierSauvegarde
		{
			get
			{
				return GetValue(DiffusionParametrageUIView.PerimetreIdFichierSauvegardeProperty);
			}
			
			set
			{
				SetValue(DiffusionParametrageUIView.PerimetreIdFichierSauvegardeProperty, value);
			}
		}


		#endregion // GetValue/SetValue Datapart pour property EntityProperty Id

		#region GetValue/SetValue Datapart pour property EntityListProperty Programmes
		/// <summary>
		///   Récupère ou modifie la valeur de DiffusionParametrageUIView.Programmes. <br/>
		///   Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.Programmes
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ProgTrvDiffusionUIView> Programmes
		{
			get
			{
				return GetValue(DiffusionParametrageUIView.ProgrammesProperty);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.Feuilles<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FeuilTrvDiffusionUIView> Feuilles
		{
			get
			{
				return GetValue(DiffusionParametrageUIView.FeuillesProperty);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.ListePerimetre<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DiffusionPerimetreView> ListePerimetre
		{
			get
			{
				return GetValue(DiffusionParametrageUIView.ListePerimetreProperty);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.ListeDroitPerimetre<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DroitPerimetreView> ListeDroitPerimetre
		{
			get
			{
				return GetValue(DiffusionParametrageUIView.ListeDroitPerimetreProperty);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans DiffusionParametrageUI.ListeDomaineAutorise<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DomaineAutoriseParametrageView> ListeDomaineAutorise
		{
			get
			{
				return GetValue(DiffusionParametrageUIView.ListeDomaineAutoriseProperty);
			}
		}

		#endregion // GetValue/SetValue Datapart pour property EntityListProperty Programmes

	
	}  // End of class DiffusionParametrageUIView

	#endregion // DiffusionParametrageUIView class

}//end of namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage
