using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
    public class ProgTravailDomaineView : EntityViewBase<ProgTravailDomaine>
    {
		public ProgTravailDomaineView()
        {
            ProgTravailDomaineViewInstance.Validating += ProgTravailDomaineViewInstance_Validating;
		}

        private void ProgTravailDomaineViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ProgTravailDomaine, ProgTravailDomaineView> e)
        {
			ProgTravailDomaine entite = this.UpdatingEntity;
            BusinessResult resultat_controle = ProgTravailRules.ControlerProgrammeTravail(entite, () => entite.Infos.Libelle, () => entite.Infos.Code);

			if (resultat_controle.IsSuccess)
            {
                base.Entity.ProgTravailId = Guid.NewGuid();
                base.Entity.ListeVersion[0].Id = Guid.NewGuid();
                base.Entity.ActivationDomaineId = ClientContext.Current.DomainId;
            }

            e.BusinessResult.Merge(resultat_controle);
        }

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ProgTravailDomaine, ProgTravailDomaineView> ProgTravailDomaineViewInstance = new EntityInstanceProperty<ProgTravailDomaine, ProgTravailDomaineView>();
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<int>> ActivationDomaineIdProperty = new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<int>>("ActivationDomaineId");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<bool>> EstActifSurDomaineProperty = new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<bool>>("EstActifSurDomaine");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<int>> ProgTravailDomaineIdProperty = new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<int>>("ProgTravailDomaineId");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Guid> ProgTravailIdProperty = new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Guid>("ProgTravailId");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ProgTravailDomaine, ProgTravailDomaineView, VersionProgTravail, VersionProgTravailView> ListeVersionProperty = new EntityListProperty<ProgTravailDomaine, ProgTravailDomaineView, VersionProgTravail, VersionProgTravailView>("ListeVersion");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTravailDomaine, ProgTravailDomaineView, InfosProgTravail, InfosProgTravailView> InfosProperty = new EntityReferenceProperty<ProgTravailDomaine, ProgTravailDomaineView, InfosProgTravail, InfosProgTravailView>("Infos");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> ActivationDomaineId
		{
			get
			{
				return base.GetValue<System.Nullable<int>>(ActivationDomaineIdProperty);
			}
			set
			{
				base.SetValue(ActivationDomaineIdProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifSurDomaine
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifSurDomaineProperty);
			}
			set
			{
				base.SetValue(EstActifSurDomaineProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> ProgTravailDomaineId
		{
			get
			{
				return base.GetValue<System.Nullable<int>>(ProgTravailDomaineIdProperty);
			}
			set
			{
				base.SetValue(ProgTravailDomaineIdProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid ProgTravailId
		{
			get
			{
				return base.GetValue<System.Guid>(ProgTravailIdProperty);
			}
			set
			{
				base.SetValue(ProgTravailIdProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<VersionProgTravailView> ListeVersion
		{
			get
			{
				return base.GetValue<ListView<VersionProgTravailView>>(ListeVersionProperty);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public InfosProgTravailView Infos
		{
			get
			{
				return base.GetValue<InfosProgTravailView>(InfosProperty);
			}
		}
	}
}
