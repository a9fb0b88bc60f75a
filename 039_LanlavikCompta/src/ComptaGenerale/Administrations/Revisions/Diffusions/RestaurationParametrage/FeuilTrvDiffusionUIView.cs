using System;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using System.Reflection;


using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using  Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage;
using  Lanlavik.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage{
	#region FeuilTrvDiffusionUIView class 
	
	/// <summary>
	/// Vue d'edition pour la classe FeuilTrvDiffusionUI
	/// </summary>
	public class FeuilTrvDiffusionUIView : EntityViewBase<FeuilTrvDiffusionUI>
	{
		#region EntityInstanceProperty
		
		/// <summary>
		/// Signification de la propriété d'instance FeuilTrvDiffusionUIViewInstance.
		/// Propriété d'instance de cet objet FeuilTrvDiffusionUIView.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView> FeuilTrvDiffusionUIViewInstance = new EntityInstanceProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView>();
		#endregion // EntityInstanceProperty

		#region EntityPropertyDescriptor
		
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.Actif<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Nullable<bool>> ActifProperty
			= new EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Nullable<bool>>("Actif");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.Code<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, string> CodeProperty
			= new EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, string>("Code");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.DateMAJ<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Nullable<System.DateTime>> DateMAJProperty
			= new EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Nullable<System.DateTime>>("DateMAJ");
		/// <summary>
		/// Signification de la propriété Id.
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.Id<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Guid> IdProperty
			= new EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Guid>("Id");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.IdFonctionnel<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Guid> IdFonctionnelProperty
			= new EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Guid>("IdFonctionnel");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.Libelle<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, string> LibelleProperty
			= new EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, string>("Libelle");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.PerimetreId<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Guid> PerimetreIdProperty
			= new EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, System.Guid>("PerimetreId");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.TypeFeuille<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv> TypeFeuilleProperty
			= new EntityValueProperty<FeuilTrvDiffusionUI, FeuilTrvDiffusionUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>("TypeFeuille");


		#endregion // EntityPropertyDescriptor

		#region GetValue/SetValue Datapart pour property EntityProperty Libelle
		/// <summary>
		/// Donne le libelle du perimetre passé en id
		/// </summary>
		public string LibellePerimetre
		{
			get
			{
				RestaurationParametrageModule restaurationParametrage = (RestaurationParametrageModule)Module;
				return restaurationParametrage.DonnerLibellePerimetreParametrage(this.PerimetreId);
			}
		}
		/// <summary>
		///   Récupère ou modifie la valeur de FeuilTrvDiffusionUIView.Actif. <br/>
		///   Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.Actif
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> Actif
		{
			get
			{
				return GetValue(FeuilTrvDiffusionUIView.ActifProperty);
			}
			
			set
			{
				SetValue(FeuilTrvDiffusionUIView.ActifProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.Code<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return GetValue(FeuilTrvDiffusionUIView.CodeProperty);
			}
			
			set
			{
				SetValue(FeuilTrvDiffusionUIView.CodeProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.DateMAJ<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateMAJ
		{
			get
			{
				return GetValue(FeuilTrvDiffusionUIView.DateMAJProperty);
			}
			
			set
			{
				SetValue(FeuilTrvDiffusionUIView.DateMAJProperty, value);
			}
		}

		/// <summary>
		///   Récupère ou modifie la valeur de FeuilTrvDiffusionUIView.Id. <br/>
		///   Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.Id
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return GetValue(FeuilTrvDiffusionUIView.IdProperty);
			}
			
			set
			{
				SetValue(FeuilTrvDiffusionUIView.IdProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.IdFonctionnel<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdFonctionnel
		{
			get
			{
				return GetValue(FeuilTrvDiffusionUIView.IdFonctionnelProperty);
			}
			
			set
			{
				SetValue(FeuilTrvDiffusionUIView.IdFonctionnelProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.Libelle<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return GetValue(FeuilTrvDiffusionUIView.LibelleProperty);
			}
			
			set
			{
				SetValue(FeuilTrvDiffusionUIView.LibelleProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.PerimetreId<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreId
		{
			get
			{
				return GetValue(FeuilTrvDiffusionUIView.PerimetreIdProperty);
			}
			
			set
			{
				SetValue(FeuilTrvDiffusionUIView.PerimetreIdProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans FeuilTrvDiffusionUI.TypeFeuille<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv TypeFeuille
		{
			get
			{
				return GetValue(FeuilTrvDiffusionUIView.TypeFeuilleProperty);
			}
			
			set
			{
				SetValue(FeuilTrvDiffusionUIView.TypeFeuilleProperty, value);
			}
		}

		#endregion // GetValue/SetValue Datapart pour property EntityProperty Libelle

	
	}  // End of class FeuilTrvDiffusionUIView

	#endregion // FeuilTrvDiffusionUIView class

}//end of namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage
