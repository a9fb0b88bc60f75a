using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
	public class RubriqueFormulaireTVAView : EntityViewBase<RubriqueFormulaireTVA>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView> RubriqueFormulaireTVAViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string> CodeProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string> LibelleProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, int?> OrdreProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, LigneFormulaireTVA, LigneFormulaireTVAView> ListeLigneFormulaireTVAProperty;

		static RubriqueFormulaireTVAView()
		{
			RubriqueFormulaireTVAViewInstance = new EntityInstanceProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView>();
			CodeProperty = new EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string>("Code");
			LibelleProperty = new EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string>("Libelle");
			OrdreProperty = new EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, int?>("Ordre");
			ListeLigneFormulaireTVAProperty = new EntityListProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, LigneFormulaireTVA, LigneFormulaireTVAView>("ListeLigneFormulaireTVA");
			RubriqueFormulaireTVAViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<RubriqueFormulaireTVA, RubriqueFormulaireTVAView>>(RubriqueFormulaireTVAViewInstance_SetDefaultValues);
			RubriqueFormulaireTVAViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<RubriqueFormulaireTVA, RubriqueFormulaireTVAView>>(RubriqueFormulaireTVAViewInstance_Validating);
			RubriqueFormulaireTVAViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<RubriqueFormulaireTVA, RubriqueFormulaireTVAView>>(RubriqueFormulaireTVAViewInstance_Initialized);
			CodeProperty.CharacterCasing = CharacterCasing.Upper;
			CodeProperty.FilterChar = " ";
			CodeProperty.FilterCharMode = FilterCharMode.Unauthorized;
			CodeProperty.MaxLength = 10;
			LibelleProperty.MaxLength = 50;
		}

		public RubriqueFormulaireTVAView()
		{
		}

		#region Logique sur Initialized
		private static void RubriqueFormulaireTVAViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<RubriqueFormulaireTVA, RubriqueFormulaireTVAView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}
			//Tri de la liste des lignes par leur ordre
			e.EntityView.ListeLigneFormulaireTVA.SortDescriptions.Add(new SortDescription("Ordre", ListSortDirection.Ascending));
			e.EntityView.ListeLigneFormulaireTVA.MoveCurrentToFirst();
		}
		#endregion
        
		#region Logique sur Validating
		private static void RubriqueFormulaireTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<RubriqueFormulaireTVA, RubriqueFormulaireTVAView> e)
		{
			BusinessResult br = RubriqueFormulaireTVARules.ControlerRubriqueFormulaireTVA(e.EntityView.UpdatingEntity);
			e.BusinessResult.Merge(br);
		}
		#endregion
        
		#region Logique sur SetDefaultValues
		private static void RubriqueFormulaireTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RubriqueFormulaireTVA, RubriqueFormulaireTVAView> e)
		{
			e.NewEntity.ListeLigneFormulaireTVA = new List<LigneFormulaireTVA>();
		}
		#endregion

		#region Logique Complémentaire

		[DependOn("IsAdding")]
		public RightType EstCodeModifiable
		{
			get 
			{
				//Valeur en lecture seule pour pouvoir être modifiée en mode saisie
				return RightTypeHelper.ReadOnlyToRightType(!this.IsAdding);
			}
		}
        
		#endregion

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get { return GetValue<string>(CodeProperty); }
			set { SetValue<string>(CodeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Ordre
		{
			get { return GetValue<int?>(OrdreProperty); }
			set { SetValue<int?>(OrdreProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<LigneFormulaireTVAView> ListeLigneFormulaireTVA
		{
			get { return GetValue<ListView<LigneFormulaireTVAView>>(ListeLigneFormulaireTVAProperty); }
		}
	}
}
