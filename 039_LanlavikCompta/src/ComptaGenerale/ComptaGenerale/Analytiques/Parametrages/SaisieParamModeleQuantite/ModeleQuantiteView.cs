#region Usings

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamModeleQuantite
{
	/// <summary>
	/// Class ModeleQuantiteView.
	/// </summary>
	public class ModeleQuantiteView : EntityViewBase<ModeleQuantite>
	{
		/// <summary>
		/// Gets the QuantiteProvider
		/// </summary>
		public QuantiteDataProvider QuantiteProvider
		{
			get { return this.Module.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description); }
		}

		#region InstanceEventCallBacks

		private static void ModeleQuantiteViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ModeleQuantite, ModeleQuantiteView> e)
		{
			var parent = e.EntityView.Module as ISaisieParamModeleQuantite;

			e.NewEntity.Id = Guid.NewGuid();
			e.NewEntity.ListeModeleActivite = new List<LigneModeleActivite>();
			e.NewEntity.ListeModeleQuantite = new List<LigneModeleQuantite>();
			e.NewEntity.DossierId = parent.DossierId;
			e.NewEntity.ExerciceId = parent.ExerciceId;

			e.IsRecordable = false;
		}
		#endregion

		// Appliquer la valeur par défault à l'ajout dans la liste
		private static void ListeModeleQuantiteProperty_AddItem(object sender, AddItemEventArgs<LigneModeleQuantiteView> e)
		{
			if (e.NewItem != null)
				e.NewItem.Ordre = e.ListView.Count;

			e.NewItem.TypeExercice =  Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeExercice.N;
		}

		private static void IdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModeleQuantite, ModeleQuantiteView, Guid> e)
		{
			var parent =  e.EntityView.Module as ISaisieParamModeleQuantite;
			var quantite = e.EntityView.QuantiteProvider.ChargerQuantite(parent.DossierId, parent.ExerciceId, e.CurrentValue);
			if (e.EntityView.CheckBusinessResult(quantite))
			{
				if (quantite.Value != null)
				{
					e.EntityView.Libelle = quantite.Value.Libelle;
				}
			}
		}

		private static void ModeleQuantiteViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ModeleQuantite, ModeleQuantiteView> e)
		{
			var br = ModeleQuantiteRules.ControlerModeleQuantite( e.EntityView.UpdatingEntity);

			e.BusinessResult.Merge(br);
		}
		
		/// <summary>
		/// Static constructor
		/// </summary>
		static ModeleQuantiteView()
		{
			CodeProperty.MaxLength = 15;
			CodeProperty.FilterChar = ModeleQuantiteRules.CaracteresAlphaNumeriques;
			CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
			LibelleProperty.MaxLength = 80;
			ModeleQuantiteViewInstance.SetDefaultValues += ModeleQuantiteViewInstance_SetDefaultValues;
			ListeModeleQuantiteProperty.AddItem += ListeModeleQuantiteProperty_AddItem;
			IdProperty.Changed += IdProperty_Changed;
			ModeleQuantiteViewInstance.Validating += ModeleQuantiteViewInstance_Validating;
		}
		#region Generated Code
		
		/// <summary>
		/// Description of the ModeleQuantiteViewInstance instance event.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ModeleQuantite, ModeleQuantiteView> ModeleQuantiteViewInstance =
			new EntityInstanceProperty<ModeleQuantite, ModeleQuantiteView>();
		
		/// <summary>
		/// Description of the DomaineId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Int32?> DomaineIdProperty =
			new EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Int32?>("DomaineId");
		
		/// <summary>
		/// Description of the DossierId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Guid> DossierIdProperty =
			new EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Guid>("DossierId");
		
		/// <summary>
		/// Description of the Id property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Guid> IdProperty =
			new EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Guid>("Id");
		
		/// <summary>
		/// Description of the ExerciceId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Guid> ExerciceIdProperty =
			new EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Guid>("ExerciceId");
		
		/// <summary>
		/// Description of the Code property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ModeleQuantite, ModeleQuantiteView, string> CodeProperty =
			new EntityValueProperty<ModeleQuantite, ModeleQuantiteView, string>("Code");
		
		/// <summary>
		/// Description of the Libelle property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ModeleQuantite, ModeleQuantiteView, string> LibelleProperty =
			new EntityValueProperty<ModeleQuantite, ModeleQuantiteView, string>("Libelle");
		
		/// <summary>
		/// Description of the Ordre property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Int32?> OrdreProperty =
			new EntityValueProperty<ModeleQuantite, ModeleQuantiteView, Int32?>("Ordre");
		
		/// <summary>
		/// Description of the ListeModeleActivite property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ModeleQuantite, ModeleQuantiteView, LigneModeleActivite, LigneModeleActiviteView> ListeModeleActiviteProperty =
			new EntityListProperty<ModeleQuantite, ModeleQuantiteView, LigneModeleActivite, LigneModeleActiviteView>("ListeModeleActivite");
		
		/// <summary>
		/// Description of the ListeModeleQuantite property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ModeleQuantite, ModeleQuantiteView, LigneModeleQuantite, LigneModeleQuantiteView> ListeModeleQuantiteProperty =
			new EntityListProperty<ModeleQuantite, ModeleQuantiteView, LigneModeleQuantite, LigneModeleQuantiteView>("ListeModeleQuantite");
		
		/// <summary>
		/// Gets or sets the DomaineId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Int32? DomaineId
		{
			get
			{
				return this.GetValue(DomaineIdProperty);
			}
			set
			{
				this.SetValue(DomaineIdProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the DossierId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get
			{
				return this.GetValue(DossierIdProperty);
			}
			set
			{
				this.SetValue(DossierIdProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the Id
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return this.GetValue(IdProperty);
			}
			set
			{
				this.SetValue(IdProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the ExerciceId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get
			{
				return this.GetValue(ExerciceIdProperty);
			}
			set
			{
				this.SetValue(ExerciceIdProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the Code
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue(CodeProperty);
			}
			set
			{
				this.SetValue(CodeProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the Libelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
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
		/// Gets or sets the ListeModeleActivite
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<LigneModeleActiviteView> ListeModeleActivite
		{
			get
			{
				return this.GetValue(ListeModeleActiviteProperty);
			}
		}
		
		/// <summary>
		/// Gets or sets the ListeModeleQuantite
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<LigneModeleQuantiteView> ListeModeleQuantite
		{
			get
			{
				return this.GetValue(ListeModeleQuantiteProperty);
			}
		}
		#endregion
	}
}
