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


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage{
	#region ProgTrvDiffusionUIView class 
	
	/// <summary>
	/// Vue d'edition pour la classe ProgTrvDiffusionUI
	/// </summary>
	public class ProgTrvDiffusionUIView : EntityViewBase<ProgTrvDiffusionUI>
	{
		#region EntityInstanceProperty
		
		/// <summary>
		/// Signification de la propriété d'instance ProgTrvDiffusionUIViewInstance.
		/// Propriété d'instance de cet objet ProgTrvDiffusionUIView.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView> ProgTrvDiffusionUIViewInstance = new EntityInstanceProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView>();
		#endregion // EntityInstanceProperty

		#region EntityPropertyDescriptor
		
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.Actif<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, System.Nullable<bool>> ActifProperty
			= new EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, System.Nullable<bool>>("Actif");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.Code<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, string> CodeProperty
			= new EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, string>("Code");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.DateMAJ<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, System.Nullable<System.DateTime>> DateMAJProperty
			= new EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, System.Nullable<System.DateTime>>("DateMAJ");
		/// <summary>
		/// Signification de la propriété Id.
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.Id<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, System.Guid> IdProperty
			= new EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, System.Guid>("Id");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.Libelle<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, string> LibelleProperty
			= new EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, string>("Libelle");
		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.PerimetreId<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, System.Guid> PerimetreIdProperty
			= new EntityValueProperty<ProgTrvDiffusionUI, ProgTrvDiffusionUIView, System.Guid>("PerimetreId");


		#endregion // EntityPropertyDescriptor

		#region GetValue/SetValue Datapart pour property EntityProperty Actif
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
		///   Récupère ou modifie la valeur de ProgTrvDiffusionUIView.Actif. <br/>
		///   Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.Actif
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> Actif
		{
			get
			{
				return GetValue(ProgTrvDiffusionUIView.ActifProperty);
			}
			
			set
			{
				SetValue(ProgTrvDiffusionUIView.ActifProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.Code<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return GetValue(ProgTrvDiffusionUIView.CodeProperty);
			}
			
			set
			{
				SetValue(ProgTrvDiffusionUIView.CodeProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.DateMAJ<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateMAJ
		{
			get
			{
				return GetValue(ProgTrvDiffusionUIView.DateMAJProperty);
			}
			
			set
			{
				SetValue(ProgTrvDiffusionUIView.DateMAJProperty, value);
			}
		}

		/// <summary>
		///   Récupère ou modifie la valeur de ProgTrvDiffusionUIView.Id. <br/>
		///   Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.Id
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return GetValue(ProgTrvDiffusionUIView.IdProperty);
			}
			
			set
			{
				SetValue(ProgTrvDiffusionUIView.IdProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.Libelle<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return GetValue(ProgTrvDiffusionUIView.LibelleProperty);
			}
			
			set
			{
				SetValue(ProgTrvDiffusionUIView.LibelleProperty, value);
			}
		}

		/// <summary>
		/// <br/>Attention, cette propriété a été renommée. Voir la description de la propriété dans ProgTrvDiffusionUI.PerimetreId<br/>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreId
		{
			get
			{
				return GetValue(ProgTrvDiffusionUIView.PerimetreIdProperty);
			}
			
			set
			{
				SetValue(ProgTrvDiffusionUIView.PerimetreIdProperty, value);
			}
		}

		#endregion // GetValue/SetValue Datapart pour property EntityProperty Actif

	
	}  // End of class ProgTrvDiffusionUIView

	#endregion // ProgTrvDiffusionUIView class

}//end of namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage
