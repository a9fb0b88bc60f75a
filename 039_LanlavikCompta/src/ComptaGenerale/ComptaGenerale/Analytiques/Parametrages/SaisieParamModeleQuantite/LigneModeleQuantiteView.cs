#region Usings

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamModeleQuantite
{
	/// <summary>
	/// Class LigneModeleQuantiteView.
	/// </summary>
	public class LigneModeleQuantiteView : EntityViewBase<LigneModeleQuantite>
	{
		#region PropertyDescription Présence de la vue Quantite
		/// <summary>
		/// Description of the LibelleQuantite property.
		/// </summary>
		public static readonly ViewValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, string> LibelleQuantiteProperty =
			new ViewValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, string>("LibelleQuantite");
		#endregion
		
		/// <summary>
		/// Gets the QuantiteProvider
		/// </summary>
		public QuantiteDataProvider QuantiteProvider
		{
			get { return this.Module.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description); }
		}
	
		/// <summary>
		/// Gets or sets the LibelleQuantite
		/// </summary>
		[Lanlavik.Data.DependOn("QuantiteId")]
		public string LibelleQuantite
		{
			get
			{
				if (!this.QuantiteId.IsEqual(Guid.Empty))
				{
					var parent = this.Module as ISaisieParamModeleQuantite;
					var parametres = this.QuantiteProvider.ChargerQuantite(parent.DossierId, parent.ExerciceId, this.QuantiteId);
					if (parametres.IsSuccess && parametres.Value != null && parametres.Value.Libelle != null)
					{
						return parametres.Value.Libelle;
					}
					return string.Empty;
				}
				return string.Empty;
			}
			set
			{
				this.SetValue(LibelleQuantiteProperty, value);
			}
		}
		
				/// <summary>
		/// Static constructor
		/// </summary>
		static LigneModeleQuantiteView()
		{
			QuantiteCodeProperty.Changed += QuantiteCodeProperty_Changed;
		}

		private static void QuantiteCodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneModeleQuantite, LigneModeleQuantiteView, string> e)
		{
		    if (e.EntityView.IsAdding)
		    {
		        var parent = e.EntityView.Module as ISaisieParamModeleQuantite;
		        var instance = e.EntityView.UpdatingEntity;
		        var parametres = parent.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerQuantiteParCode(parent.DossierId, parent.ExerciceId ,e.EntityView.QuantiteCode);

		        if (e.EntityView.CheckBusinessResult(parametres))
		        {
		            if (parametres.Value != null)
		            {
		                instance.QuantiteLibelle= parametres.Value.Libelle;
		                instance.QuantiteId = parametres.Value.Id;
		            }
		            else
		            {
		                instance.QuantiteLibelle = "";
		                instance.QuantiteId = Guid.Empty;
		            }

		            e.EntityView.SetValues(instance, false);
		        }
		    }
		}
		#region Generated Code
		
		/// <summary>
		/// Description of the LigneModeleQuantiteViewInstance instance event.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<LigneModeleQuantite, LigneModeleQuantiteView> LigneModeleQuantiteViewInstance =
			new EntityInstanceProperty<LigneModeleQuantite, LigneModeleQuantiteView>();
		
		/// <summary>
		/// Description of the EstModifiable property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, Boolean?> EstModifiableProperty =
			new EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, Boolean?>("EstModifiable");
		
		/// <summary>
		/// Description of the ModeleQuantiteId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, Guid> ModeleQuantiteIdProperty =
			new EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, Guid>("ModeleQuantiteId");
		
		/// <summary>
		/// Description of the Ordre property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, Int32?> OrdreProperty =
			new EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, Int32?>("Ordre");
		
		/// <summary>
		/// Description of the QuantiteCode property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, string> QuantiteCodeProperty =
			new EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, string>("QuantiteCode");
		
		/// <summary>
		/// Description of the QuantiteId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, Guid> QuantiteIdProperty =
			new EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, Guid>("QuantiteId");
		
		/// <summary>
		/// Description of the QuantiteLibelle property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, string> QuantiteLibelleProperty =
			new EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, string>("QuantiteLibelle");
		
		/// <summary>
		/// Description of the TypeExercice property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, TypeExercice> TypeExerciceProperty =
			new EntityValueProperty<LigneModeleQuantite, LigneModeleQuantiteView, TypeExercice>("TypeExercice");
		
		/// <summary>
		/// Gets or sets the EstModifiable
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstModifiable
		{
			get
			{
				return this.GetValue(EstModifiableProperty);
			}
			set
			{
				this.SetValue(EstModifiableProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the ModeleQuantiteId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ModeleQuantiteId
		{
			get
			{
				return this.GetValue(ModeleQuantiteIdProperty);
			}
			set
			{
				this.SetValue(ModeleQuantiteIdProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the Ordre
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Int32? Ordre
		{
			get
			{
				return this.GetValue(OrdreProperty);
			}
			set
			{
				this.SetValue(OrdreProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the QuantiteCode
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string QuantiteCode
		{
			get
			{
				return this.GetValue(QuantiteCodeProperty);
			}
			set
			{
				this.SetValue(QuantiteCodeProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the QuantiteId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid QuantiteId
		{
			get
			{
				return this.GetValue(QuantiteIdProperty);
			}
			set
			{
				this.SetValue(QuantiteIdProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the QuantiteLibelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string QuantiteLibelle
		{
			get
			{
				return this.GetValue(QuantiteLibelleProperty);
			}
			set
			{
				this.SetValue(QuantiteLibelleProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeExercice
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeExercice TypeExercice
		{
			get
			{
				return this.GetValue(TypeExerciceProperty);
			}
			set
			{
				this.SetValue(TypeExerciceProperty, value);
			}
		}
		#endregion
	}
}
