using System;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class DonneeCalculeeParametrageView
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView> DonneeCalculeeParametrageViewInstance = new EntityInstanceProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView>();
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Guid> IdProperty = new EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Guid>("Id");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Nullable<System.DateTime>> DateDebutApplicationProperty = new EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Nullable<System.DateTime>>("DateDebutApplication");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Guid> DonneeDefinitionIdProperty = new EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Guid>("DonneeDefinitionId");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Nullable<System.Boolean>> EstPlanComptableAgricoleProperty = new EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Nullable<System.Boolean>>("EstPlanComptableAgricole");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Guid> PerimetreIdProperty = new EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Guid>("PerimetreId");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisie, Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisieView> ControleSaisieProperty = new EntityReferenceProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisie, Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisieView>("ControleSaisie");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView> DonneeFormuleProperty = new EntityReferenceProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>("DonneeFormule");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.String> LoginUtilisateurProperty = new EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.String>("LoginUtilisateur");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Nullable<System.DateTime>> DateModificationProperty = new EntityValueProperty<DonneeCalculeeParametrage, DonneeCalculeeParametrageView, System.Nullable<System.DateTime>>("DateModification");

        static DonneeCalculeeParametrageView()
        {
            DonneeCalculeeParametrageViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<DonneeCalculeeParametrage, DonneeCalculeeParametrageView>>(DonneeCalculeeParametrageViewInstance_SetDefaultValues);
            DonneeCalculeeParametrageViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<DonneeCalculeeParametrage, DonneeCalculeeParametrageView>>(DonneeCalculeeParametrageViewInstance_Validating);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        private static void DonneeCalculeeParametrageViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DonneeCalculeeParametrage, DonneeCalculeeParametrageView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.DonneeFormule = new Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule();
            e.NewEntity.ControleSaisie = new Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisie();
            e.NewEntity.PerimetreId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.ApplicationParametree.Commun.ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif;
            e.NewEntity.LoginUtilisateur = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.ApplicationParametree.Commun.ApplicationParametreeUIContext>.DefaultContext.CodeUtilisateur;
            e.NewEntity.DateModification = DateTime.Now;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        private static void DonneeCalculeeParametrageViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DonneeCalculeeParametrage, DonneeCalculeeParametrageView> e)
        {
            e.BusinessResult.Merge(Analyser(e.EntityView));
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutApplication
        {
            get { return GetValue(DateDebutApplicationProperty); }
            set { SetValue(DateDebutApplicationProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DonneeDefinitionId
        {
            get { return GetValue(DonneeDefinitionIdProperty); }
            set { SetValue(DonneeDefinitionIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstPlanComptableAgricole
        {
            get { return GetValue(EstPlanComptableAgricoleProperty); }
            set { SetValue(EstPlanComptableAgricoleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get { return GetValue(PerimetreIdProperty); }
            set { SetValue(PerimetreIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisieView ControleSaisie
        {
            get { return GetValue(ControleSaisieProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView DonneeFormule
        {
            get { return GetValue(DonneeFormuleProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LoginUtilisateur
        {
            get { return GetValue(LoginUtilisateurProperty); }
            set { SetValue(LoginUtilisateurProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModification
        {
            get { return GetValue(DateModificationProperty); }
            set { SetValue(DateModificationProperty, value); }
        }
    }
}
