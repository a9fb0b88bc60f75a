namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;


    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class ElementAEmbarquerView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementAEmbarquer> {

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementAEmbarquer, ElementAEmbarquerView> ElementAEmbarquerViewInstance = new EntityInstanceProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementAEmbarquer, ElementAEmbarquerView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementAEmbarquer, ElementAEmbarquerView, object[]> CleDansTableProperty = new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementAEmbarquer, ElementAEmbarquerView, object[]>("CleDansTable");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementAEmbarquer, ElementAEmbarquerView, string> NomTableProperty = new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementAEmbarquer, ElementAEmbarquerView, string>("NomTable");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object[] CleDansTable {
            get {
                return base.GetValue(CleDansTableProperty);
            }
            set {
                base.SetValue(CleDansTableProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomTable {
            get {
                return base.GetValue(NomTableProperty);
            }
            set {
                base.SetValue(NomTableProperty, value);
            }
        }
    }
}
