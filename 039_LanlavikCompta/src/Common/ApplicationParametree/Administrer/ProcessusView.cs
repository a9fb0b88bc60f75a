using System;
using System.CodeDom.Compiler;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class ProcessusView : EntityViewBase<Processus>
	{

        #region Property descriptors

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Processus, ProcessusView> ProcessusViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Processus, ProcessusView, Guid> IdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Processus, ProcessusView, Guid> PerimetreIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Processus, ProcessusView, string> LibelleProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Processus, ProcessusView, EnumTypeDateApplication> TypeDateApplicationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Processus, ProcessusView, EnumTypeProcessus> TypeProcessusProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Processus, ProcessusView, EnumEvenementFigeageDonnee> EvenementFigeageDonneeProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Processus, ProcessusView, bool?> EstLivreeProperty;

        #endregion

        #region Constructors

        static ProcessusView()
        {
            ProcessusViewInstance = new EntityInstanceProperty<Processus, ProcessusView>();
            IdProperty = new EntityValueProperty<Processus, ProcessusView, Guid>("Id");
            PerimetreIdProperty = new EntityValueProperty<Processus, ProcessusView, Guid>("PerimetreId");
            LibelleProperty = new EntityValueProperty<Processus, ProcessusView, string>("Libelle");
            TypeDateApplicationProperty = new EntityValueProperty<Processus, ProcessusView, EnumTypeDateApplication>("TypeDateApplication");
            TypeProcessusProperty = new EntityValueProperty<Processus, ProcessusView, EnumTypeProcessus>("TypeProcessus");
            EvenementFigeageDonneeProperty = new EntityValueProperty<Processus, ProcessusView, EnumEvenementFigeageDonnee>("EvenementFigeageDonnee");
            EstLivreeProperty = new EntityValueProperty<Processus, ProcessusView, bool?>("EstLivree");

            ProcessusViewInstance.SetDefaultValues += ProcessusViewInstance_SetDefaultValues;
            ProcessusViewInstance.Validating += ProcessusViewInstance_Validating;

            LibelleProperty.MaxLength = 80;
        }

        public ProcessusView()
        {
        }

        #endregion

        #region Event handlers

        private static void ProcessusViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Processus, ProcessusView> e)
        {
            Processus processus = e.EntityView.Entity;
            if (string.IsNullOrWhiteSpace(e.EntityView.Libelle))
            {
                e.BusinessResult.AddError(() => processus.Libelle,
                    BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                    BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
        }

        private static void ProcessusViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Processus, ProcessusView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
            e.NewEntity.TypeProcessus = EnumTypeProcessus.ReferentielServices;
            e.NewEntity.EvenementFigeageDonnee = default(EnumEvenementFigeageDonnee);
            e.NewEntity.TypeDateApplication = EnumTypeDateApplication.DateEcriture;
        }

        #endregion

	    #region Properties

        [DependOn("PerimetreId")]
        public RightType DroitModificationProcessus
        {
            get
            {
                if (!GuidHelper.IsEqual(this.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif))
                    return RightType.ReadOnly;
                else
                {
                    return RightType.Update;
                }

            }
        }

        public RightType DroitModificationProcessusArbre
        {
            get
            {
                if (!GuidHelper.IsEqual(this.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) || this.TypeProcessus != EnumTypeProcessus.ReferentielServices)
                    return RightType.ReadOnly;
                else
                {
                    return RightType.Update;
                }

            }
        }

        [DependOn("DroitModificationProcessusArbre")]
        public RightType DroitModificationProcessusArbreNonVersionne
        {
            get
            {
                if (this.EstLivree == true)
                    return RightType.ReadOnly;
                else
                    return this.DroitModificationProcessusArbre;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return base.GetValue(IdProperty); }
            set { base.SetValue(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return base.GetValue(PerimetreIdProperty); }
            set { base.SetValue(PerimetreIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return base.GetValue(LibelleProperty); }
            set { base.SetValue(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeDateApplication TypeDateApplication
        {
            get { return base.GetValue(TypeDateApplicationProperty); }
            set { base.SetValue(TypeDateApplicationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeProcessus TypeProcessus
        {
            get { return base.GetValue(TypeProcessusProperty); }
            set { base.SetValue(TypeProcessusProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumEvenementFigeageDonnee EvenementFigeageDonnee
        {
            get { return base.GetValue(EvenementFigeageDonneeProperty); }
            set { base.SetValue(EvenementFigeageDonneeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLivree
        {
            get { return base.GetValue(EstLivreeProperty); }
            set { base.SetValue(EstLivreeProperty, value); }
        }

        #endregion
    
	}
}
