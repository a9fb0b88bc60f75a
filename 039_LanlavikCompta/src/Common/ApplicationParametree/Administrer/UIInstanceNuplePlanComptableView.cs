using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    /// <summary>View associée à UIInstanceNuplePlanComptable</summary>
    /// <remarks>Ce code a été généré automatiquement par le développeur de chgts techniques. </remarks>
    public class UIInstanceNuplePlanComptableView : EntityViewBase<UIInstanceNuplePlanComptable> {        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView>
        UIInstanceNuplePlanComptableViewInstance = new EntityInstanceProperty<UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView>();
        
        /// <summary>Propriété associée à l'attribut EstPlanComptableAgricole de l'entité UIInstanceNuplePlanComptable</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView, System.Nullable<System.Boolean>>
        EstPlanComptableAgricoleProperty = new EntityValueProperty<UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView, System.Nullable<System.Boolean>>("EstPlanComptableAgricole");
        
        /// <summary>Représente la valeur de la propriété EstPlanComptableAgricole de UIInstanceNuplePlanComptable attachée à la vue UIInstanceNuplePlanComptable</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstPlanComptableAgricole
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstPlanComptableAgricoleProperty); }
            set { this.SetValue<System.Nullable<System.Boolean>>(EstPlanComptableAgricoleProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut ListePeriode de l'entité UIInstanceNuplePlanComptable</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView, UIInstanceNuplePeriode, UIInstanceNuplePeriodeView>
        ListePeriodeProperty = new EntityListProperty<UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView, UIInstanceNuplePeriode, UIInstanceNuplePeriodeView>("ListePeriode");
        
        /// <summary>Représente la valeur de la propriété ListePeriode de UIInstanceNuplePlanComptable attachée à la vue UIInstanceNuplePlanComptable</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<UIInstanceNuplePeriodeView> ListePeriode
        {
            get { return this.GetValue<ListView<UIInstanceNuplePeriodeView>>(ListePeriodeProperty); }
        }
        }
}
