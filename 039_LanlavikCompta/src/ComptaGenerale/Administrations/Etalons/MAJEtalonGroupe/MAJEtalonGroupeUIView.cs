using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale;
using System.Linq.Expressions;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.MAJEtalonGroupe
{
    public class MAJEtalonGroupeUIView : Lanlavik.Windows.Data.EntityViewBase<MAJEtalonGroupeUI>
    {
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<MAJEtalonGroupeUI>.ViewValueProperty<MAJEtalonGroupeUIView, int> CadreEditProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<MAJEtalonGroupeUI, MAJEtalonGroupeUIView> MAJEtalonGroupeUIViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<MAJEtalonGroupeUI, MAJEtalonGroupeUIView, LienDossierEtalonUI, LienDossierEtalonUIView> ListeLienDossierEtalonProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<MAJEtalonGroupeUI, MAJEtalonGroupeUIView, DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView> ListeEntrepriseProperty;

        static MAJEtalonGroupeUIView()
        {
            CadreEditProperty = new ViewValueProperty<MAJEtalonGroupeUIView, int>("CadreEdit", ViewPropertyOptions.None);
            MAJEtalonGroupeUIViewInstance = new EntityInstanceProperty<MAJEtalonGroupeUI, MAJEtalonGroupeUIView>();
            ListeLienDossierEtalonProperty = new EntityListProperty<MAJEtalonGroupeUI, MAJEtalonGroupeUIView, LienDossierEtalonUI, LienDossierEtalonUIView>("ListeLienDossierEtalon");
            ListeEntrepriseProperty = new EntityListProperty<MAJEtalonGroupeUI, MAJEtalonGroupeUIView, DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView>("ListeEntreprise");
        }

        public MAJEtalonGroupeUIView()
        {
            MAJEtalonGroupeUIViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<MAJEtalonGroupeUI, MAJEtalonGroupeUIView>>(MAJEtalonGroupeUIViewInstance_SetDefaultValues);
            MAJEtalonGroupeUIViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<MAJEtalonGroupeUI, MAJEtalonGroupeUIView>>(MAJEtalonGroupeUIViewInstance_Validating);
        }

        private void MAJEtalonGroupeUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<MAJEtalonGroupeUI, MAJEtalonGroupeUIView> e)
        {
            e.IsRecordable = true;
            e.NewEntity.ListeEntreprise = new List<DossierCodeIdentifiantUI>();
            e.NewEntity.ListeLienDossierEtalon = new List<LienDossierEtalonUI>();
        }

        private void MAJEtalonGroupeUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<MAJEtalonGroupeUI, MAJEtalonGroupeUIView> e)
        {
            if (!e.EntityView.Entity.ListeEntreprise.HasElement())
            {
                e.BusinessResult.AddError(() => e.EntityView.ListeEntreprise, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.MAJEtalonGroupeForm.ListeEntrepriseIdObligatoire");
                e.Handled = true;
            }
            if (!e.EntityView.Entity.ListeLienDossierEtalon.HasElement())
            {
                e.BusinessResult.AddError(() => e.EntityView.ListeLienDossierEtalon, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.MAJEtalonGroupeForm.ListeLienDossierEtalonObligatoire");
                e.Handled = true;
            }
        }
        public int CadreEdit
        {
            get { return GetValue<int>(CadreEditProperty); }
            set { SetValue<int>(CadreEditProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LienDossierEtalonUIView> ListeLienDossierEtalon
        {
            get
            {
                return GetValue(ListeLienDossierEtalonProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DossierCodeIdentifiantUIView> ListeEntreprise
        {
            get
            {
                return GetValue(ListeEntrepriseProperty);
            }
        }
    }
}
