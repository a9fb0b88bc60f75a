using Lanlavik.Windows.Data;
using System.ComponentModel.Design;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Collections.Generic;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views
{
    public class MesEditionsChapitreView : EntityViewBase<MesEditionsChapitre>
    {
        #region Code supplémentaire pour la classe de base
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<MesEditionsChapitre, MesEditionsChapitreView> MesEditionsChapitreViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, System.Nullable<bool>> EstFavoriDossierProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, System.Nullable<bool>> EstRepriseParamEtalonProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, System.Guid> IdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, string> LibelleProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, System.Nullable<int>> NoOrdreProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<MesEditionsChapitre, MesEditionsChapitreView, MesEditionsEtat, MesEditionsEtatView> ListeEtatProperty;

		static MesEditionsChapitreView()
		{
			MesEditionsChapitreViewInstance = new EntityInstanceProperty<MesEditionsChapitre, MesEditionsChapitreView>();
			EstFavoriDossierProperty = new EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, System.Nullable<bool>>(nameof(EstFavoriDossier));
			EstRepriseParamEtalonProperty = new EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, System.Nullable<bool>>(nameof(EstRepriseParamEtalon));
			IdProperty = new EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, System.Guid>(nameof(Id));
			LibelleProperty = new EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, string>(nameof(Libelle));
			NoOrdreProperty = new EntityValueProperty<MesEditionsChapitre, MesEditionsChapitreView, System.Nullable<int>>(nameof(NoOrdre));
			ListeEtatProperty = new EntityListProperty<MesEditionsChapitre, MesEditionsChapitreView, MesEditionsEtat, MesEditionsEtatView>(nameof(ListeEtat));
			
			MesEditionsChapitreViewInstance.SetDefaultValues += MesEditionsChapitreViewInstance_SetDefaultValues;
			
		}
		
		private static void MesEditionsChapitreViewInstance_SetDefaultValues(
        object sender,
        EntityInstancePropertySetDefaultValuesEventArgs<MesEditionsChapitre, MesEditionsChapitreView> e
    )
        {
            e.NewEntity.ListeEtat = new List<MesEditionsEtat>();
            e.NewEntity.Id = System.Guid.NewGuid();

        }
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstFavoriDossier
		{
			get { return GetValue<System.Nullable<bool>>(EstFavoriDossierProperty); }
			set { SetValue<System.Nullable<bool>>(EstFavoriDossierProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstRepriseParamEtalon
		{
			get { return GetValue<System.Nullable<bool>>(EstRepriseParamEtalonProperty); }
			set { SetValue<System.Nullable<bool>>(EstRepriseParamEtalonProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue<System.Guid>(IdProperty); }
			set { SetValue<System.Guid>(IdProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> NoOrdre
		{
			get { return GetValue<System.Nullable<int>>(NoOrdreProperty); }
			set { SetValue<System.Nullable<int>>(NoOrdreProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<MesEditionsEtatView> ListeEtat
		{
			get { return GetValue<Lanlavik.Windows.Data.ListView<MesEditionsEtatView>>(ListeEtatProperty); }
		}
		#endregion
    }
}
