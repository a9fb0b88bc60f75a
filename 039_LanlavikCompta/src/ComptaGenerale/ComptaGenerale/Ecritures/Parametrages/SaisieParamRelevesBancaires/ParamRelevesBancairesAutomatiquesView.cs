using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamLocalSynchroReleveBancaire;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires
{
	public class ParamRelevesBancairesAutomatiquesView : EntityViewBase<ParamRelevesBancairesAutomatiques>
	{
		public ParamRelevesBancairesAutomatiquesView()
		{
			ParamRelevesBancairesAutomatiquesViewInstance.Validating += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView>>(ParamRelevesBancairesAutomatiquesViewInstance_Validating);

			CorrespondanceLibellesProperty.AddItem += CorrespondanceLibellesProperty_AddItem;
			ExclusionLibellesProperty.AddItem += ExclusionLibellesProperty_AddItem;
			AjoutLibellesProperty.AddItem += AjoutLibellesProperty_AddItem;
			InversionLibellesProperty.AddItem += InversionLibellesProperty_AddItem;

			CorrespondanceLibellesProperty.DeleteItems += CorrespondanceLibellesProperty_DeleteItems;
			ExclusionLibellesProperty.DeleteItems += ExclusionLibellesProperty_DeleteItems;
			AjoutLibellesProperty.DeleteItems += AjoutLibellesProperty_DeleteItems;
			InversionLibellesProperty.DeleteItems += InversionLibellesProperty_DeleteItems;
		}
		#region GENERATEDCODE
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView> ParamRelevesBancairesAutomatiquesViewInstance = new EntityInstanceProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, int?> IdProperty = new EntityValueProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, int?>("Id");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, string> RepertoirePublicationProperty = new EntityValueProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, string>("RepertoirePublication");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireFrs, ParamReleveBancaireFrsView> ListeFournisseurProperty = new EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireFrs, ParamReleveBancaireFrsView>("ListeFournisseur");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView> ExclusionLibellesProperty = new EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView>("ExclusionLibelles");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView> PreferenceParametreProperty = new EntityReferenceProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBPrefDomaine, ParamReleveBancaireCFONBPrefDomaineView>("PreferenceParametre");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, ParamReleveBancaireCFONBAjoutLibView> AjoutLibellesProperty = new EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, ParamReleveBancaireCFONBAjoutLibView>("AjoutLibelles");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView> InversionLibellesProperty = new EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView>("InversionLibelles");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, ParamReleveBancaireCFONBCorrespondanceLibView> CorrespondanceLibellesProperty = new EntityListProperty<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, ParamReleveBancaireCFONBCorrespondanceLibView>("CorrespondanceLibelles");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Id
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
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string RepertoirePublication
		{
			get
			{
				return this.GetValue(RepertoirePublicationProperty);
			}
			set
			{
				this.SetValue(RepertoirePublicationProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamReleveBancaireFrsView> ListeFournisseur
		{
			get
			{
				return this.GetValue(ListeFournisseurProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamReleveBancairelCFONBExclusionLibCompView> ExclusionLibelles
		{
			get
			{
				return this.GetValue(ExclusionLibellesProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ParamReleveBancaireCFONBPrefDomaineView PreferenceParametre
		{
			get
			{
				return this.GetValue(PreferenceParametreProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamReleveBancaireCFONBAjoutLibView> AjoutLibelles
		{
			get
			{
				return this.GetValue(AjoutLibellesProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamReleveBancaireCFONBInversionLibView> InversionLibelles
		{
			get
			{
				return this.GetValue(InversionLibellesProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamReleveBancaireCFONBCorrespondanceLibView> CorrespondanceLibelles
		{
			get
			{
				return this.GetValue(CorrespondanceLibellesProperty);
			}
		}
		#endregion GENERATEDCODE

		private void ParamRelevesBancairesAutomatiquesViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView> e)
		{
			if (e.EntityView.UpdatingEntity.RepertoirePublication.IsNullOrEmpty())
			{
				var param = e.EntityView.UpdatingEntity;
				e.BusinessResult.AddError(() => param.RepertoirePublication, BusinessErrorKindsCompta.Common.DonneeObligatoire, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.RepertoirePublicationObligatoire"));
			}
		}

		[DependOn(nameof(CorrespondanceLibelles) + ".Count")]
		public Lanlavik.Rights.RightType ActivationTableauCorrespondanceLibelleRightType
		{
			get
			{
				if (CorrespondanceLibelles != null && CorrespondanceLibelles.Count > 0)
				{ return Lanlavik.Rights.RightType.Update; }
				else { return Lanlavik.Rights.RightType.ReadOnly; }
			}
		}

		[DependOn(nameof(ExclusionLibelles) + ".Count")]
		public Lanlavik.Rights.RightType ActivationTableauExclusionLibelleRightType
		{
			get
			{
				if (ExclusionLibelles != null && ExclusionLibelles.Count > 0)
				{ return Lanlavik.Rights.RightType.Update; }
				else { return Lanlavik.Rights.RightType.ReadOnly; }
			}
		}

		[DependOn(nameof(InversionLibelles) + ".Count")]
		public Lanlavik.Rights.RightType ActivationTableauInversionLibelleRightType
		{
			get
			{
				if (InversionLibelles != null && InversionLibelles.Count > 0)
				{ return Lanlavik.Rights.RightType.Update; }
				else { return Lanlavik.Rights.RightType.ReadOnly; }
			}
		}

		[DependOn(nameof(AjoutLibelles) + ".Count")]
		public Lanlavik.Rights.RightType ActivationTableauAjoutLibelleRightType
		{
			get
			{
				if (AjoutLibelles != null && AjoutLibelles.Count > 0)
				{ return Lanlavik.Rights.RightType.Update; }
				else { return Lanlavik.Rights.RightType.ReadOnly; }
			}
		}
		#region Méthodes

		private void InversionLibellesProperty_AddItem(object sender, AddItemEventArgs<ParamReleveBancaireCFONBInversionLibView> e)
		{

			if (this.InversionLibelles.Count == 2)
			{
				this.PreferenceParametre.BeginEdit();
				this.PreferenceParametre.EstActiveReleveBancaireCFONBInversionLib = true;
			}
		}

		private void AjoutLibellesProperty_AddItem(object sender, AddItemEventArgs<ParamReleveBancaireCFONBAjoutLibView> e)
		{
			if (this.AjoutLibelles.Count == 2)
			{
				this.PreferenceParametre.BeginEdit();
				this.PreferenceParametre.EstActiveReleveBancaireCFONBAjoutLib = true;
			}
		}

		private void ExclusionLibellesProperty_AddItem(object sender, AddItemEventArgs<ParamReleveBancairelCFONBExclusionLibCompView> e)
		{
			if (this.ExclusionLibelles.Count == 2)
			{
				this.PreferenceParametre.BeginEdit();
				this.PreferenceParametre.EstActiveReleveBancaireCFONBExclusionLibComplementaire = true;
			}
		}

		private void CorrespondanceLibellesProperty_AddItem(object sender, AddItemEventArgs<ParamReleveBancaireCFONBCorrespondanceLibView> e)
		{
			if (this.CorrespondanceLibelles.Count == 2)
			{
				this.PreferenceParametre.BeginEdit();
				this.PreferenceParametre.EstActiveReleveBancaireCFONBCorrespondanceLib = true;
			}
		}

		private void InversionLibellesProperty_DeleteItems(object sender, DeleteItemsEventArgs<ParamReleveBancaireCFONBInversionLibView> e)
		{
			if (this.InversionLibelles.Count == 0)
			{
				this.PreferenceParametre.BeginEdit();
				this.PreferenceParametre.EstActiveReleveBancaireCFONBInversionLib = false;
			}
		}

		private void AjoutLibellesProperty_DeleteItems(object sender, DeleteItemsEventArgs<ParamReleveBancaireCFONBAjoutLibView> e)
		{
			if (this.AjoutLibelles.Count == 0)
			{
				this.PreferenceParametre.BeginEdit();
				this.PreferenceParametre.EstActiveReleveBancaireCFONBAjoutLib = false;
			}
		}

		private void ExclusionLibellesProperty_DeleteItems(object sender, DeleteItemsEventArgs<ParamReleveBancairelCFONBExclusionLibCompView> e)
		{
			if (this.ExclusionLibelles.Count == 0)
			{
				this.PreferenceParametre.BeginEdit();
				this.PreferenceParametre.EstActiveReleveBancaireCFONBExclusionLibComplementaire = false;
			}
		}

		private void CorrespondanceLibellesProperty_DeleteItems(object sender, DeleteItemsEventArgs<ParamReleveBancaireCFONBCorrespondanceLibView> e)
		{
			if (this.CorrespondanceLibelles.Count == 0)
			{
				this.PreferenceParametre.BeginEdit();
				this.PreferenceParametre.EstActiveReleveBancaireCFONBCorrespondanceLib = false;
			}
		}
		#endregion
	}
}
