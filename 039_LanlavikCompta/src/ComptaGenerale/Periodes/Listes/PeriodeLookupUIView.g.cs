using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Listes
{
    public partial class PeriodeLookupUIView : EntityViewBase<PeriodeLookupUI>
    {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<PeriodeLookupUI, PeriodeLookupUIView> PeriodeLookupUIViewInstance = new EntityInstanceProperty<PeriodeLookupUI, PeriodeLookupUIView>();
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, System.Nullable<System.DateTime>> DateDebutProperty = new EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, System.Nullable<System.DateTime>>("DateDebut");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebut
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(DateDebutProperty);
            }
            set
            {
                this.SetValue(DateDebutProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, System.Nullable<System.DateTime>> DateFinProperty = new EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, System.Nullable<System.DateTime>>("DateFin");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFin
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(DateFinProperty);
            }
            set
            {
                this.SetValue(DateFinProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, System.Nullable<bool>> EstClosProperty = new EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, System.Nullable<bool>>("EstClos");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstClos
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstClosProperty);
            }
            set
            {
                this.SetValue(EstClosProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, string> LibelleProperty = new EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, string>("Libelle");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(LibelleProperty);
            }
            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, System.Guid> PeriodeIdProperty = new EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, System.Guid>("PeriodeId");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId
        {
            get
            {
                return this.GetValue<System.Guid>(PeriodeIdProperty);
            }
            set
            {
                this.SetValue(PeriodeIdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, EnumTypePeriode> TypePeriodeProperty = new EntityValueProperty<PeriodeLookupUI, PeriodeLookupUIView, EnumTypePeriode>("TypePeriode");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypePeriode TypePeriode
        {
            get
            {
                return this.GetValue<EnumTypePeriode>(TypePeriodeProperty);
            }
            set
            {
                this.SetValue(TypePeriodeProperty, value);
            }
        }
    }
}
