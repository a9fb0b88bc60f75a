using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    /// <summary>View associée à UIInstanceNuplePeriode</summary>
    /// <remarks>Ce code a été généré automatiquement par le développeur de chgts techniques. </remarks>
    public class UIInstanceNuplePeriodeView : EntityViewBase<UIInstanceNuplePeriode> {
        public static readonly ViewBase<UIInstanceNuplePeriode>.ViewValueProperty<UIInstanceNuplePeriodeView, System.Nullable<System.DateTime>> DateDebutApplicationPourAffichageProperty =
             new ViewBase<UIInstanceNuplePeriode>.ViewValueProperty<UIInstanceNuplePeriodeView, System.Nullable<System.DateTime>>("DateDebutApplicationPourAffichage");
        public System.Nullable<System.DateTime> DateDebutApplicationPourAffichage {
            get { return GetValue(DateDebutApplicationPourAffichageProperty); }
            set { SetValue(DateDebutApplicationPourAffichageProperty, value); }
        }

        public static readonly ViewBase<UIInstanceNuplePeriode>.ViewValueProperty<UIInstanceNuplePeriodeView, System.Nullable<System.DateTime>> DateFinApplicationProperty =
             new ViewBase<UIInstanceNuplePeriode>.ViewValueProperty<UIInstanceNuplePeriodeView, System.Nullable<System.DateTime>>("DateFinApplication");
        public System.Nullable<System.DateTime> DateFinApplication {
            get { return GetValue(DateFinApplicationProperty); }
            set { SetValue(DateFinApplicationProperty, value); }
        }

        public static readonly ViewBase<UIInstanceNuplePeriode>.ViewValueProperty<UIInstanceNuplePeriodeView, Lanlavik.Rights.RightType> DroitModificationDateApplicationProperty =
             new ViewBase<UIInstanceNuplePeriode>.ViewValueProperty<UIInstanceNuplePeriodeView, Lanlavik.Rights.RightType>("DroitModificationDateApplication");
        public Lanlavik.Rights.RightType DroitModificationDateApplication {
            get { return GetValue(DroitModificationDateApplicationProperty); }
            set { SetValue(DroitModificationDateApplicationProperty, value); }
        }

        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView>
        UIInstanceNuplePeriodeViewInstance = new EntityInstanceProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView>();
        
        /// <summary>Propriété associée à l'attribut InstanceNupleId de l'entité UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, System.Guid>
        InstanceNupleIdProperty = new EntityValueProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, System.Guid>("InstanceNupleId");
        
        /// <summary>Représente la valeur de la propriété InstanceNupleId de UIInstanceNuplePeriode attachée à la vue UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid InstanceNupleId
        {
            get { return this.GetValue<System.Guid>(InstanceNupleIdProperty); }
            set { this.SetValue<System.Guid>(InstanceNupleIdProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut DateDebutApplication de l'entité UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, System.Nullable<System.DateTime>>
        DateDebutApplicationProperty = new EntityValueProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, System.Nullable<System.DateTime>>("DateDebutApplication");
        
        /// <summary>Représente la valeur de la propriété DateDebutApplication de UIInstanceNuplePeriode attachée à la vue UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutApplication
        {
            get { return this.GetValue<System.Nullable<System.DateTime>>(DateDebutApplicationProperty); }
            set { this.SetValue<System.Nullable<System.DateTime>>(DateDebutApplicationProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut ListeUIInstanceNupleValeur de l'entité UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, UIInstanceNupleValeur, UIInstanceNupleValeurView>
        ListeUIInstanceNupleValeurProperty = new EntityListProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, UIInstanceNupleValeur, UIInstanceNupleValeurView>("ListeUIInstanceNupleValeur");
        
        /// <summary>Représente la valeur de la propriété ListeUIInstanceNupleValeur de UIInstanceNuplePeriode attachée à la vue UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<UIInstanceNupleValeurView> ListeUIInstanceNupleValeur
        {
            get { return this.GetValue<ListView<UIInstanceNupleValeurView>>(ListeUIInstanceNupleValeurProperty); }
        }
        
        /// <summary>Propriété associée à l'attribut Libelle de l'entité UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, string>
        LibelleProperty = new EntityValueProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, string>("Libelle");
        
        /// <summary>Représente la valeur de la propriété Libelle de UIInstanceNuplePeriode attachée à la vue UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return this.GetValue<string>(LibelleProperty); }
            set { this.SetValue<string>(LibelleProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut EstLivree de l'entité UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, System.Nullable<System.Boolean>>
        EstLivreeProperty = new EntityValueProperty<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, System.Nullable<System.Boolean>>("EstLivree");
        
        /// <summary>Représente la valeur de la propriété EstLivree de UIInstanceNuplePeriode attachée à la vue UIInstanceNuplePeriode</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstLivree
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstLivreeProperty); }
            set { this.SetValue<System.Nullable<System.Boolean>>(EstLivreeProperty, value); }
        }
        }
}
