using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup
{
    public class FeuilTrvVersionLookupEntiteView : EntityViewBase<FeuilTrvVersionLookupEntite>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityInstanceProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView> FeuilTrvVersionLookupEntiteViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, byte[]> ClasseurProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, string> CodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, EntityKey> FeuilTrvVersionKeyProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, string> NumVersionProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, TypeFeuilTrv> TypeFeuilleProperty;

        static FeuilTrvVersionLookupEntiteView()
        {
            FeuilTrvVersionLookupEntiteViewInstance = new EntityInstanceProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView>();
            ClasseurProperty = new EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, byte[]>("Classeur");
            CodeProperty = new EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, string>("Code");
            FeuilTrvVersionKeyProperty = new EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, EntityKey>("FeuilTrvVersionKey");
            LibelleProperty = new EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, string>("Libelle");
            NumVersionProperty = new EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, string>("NumVersion");
            TypeFeuilleProperty = new EntityValueProperty<FeuilTrvVersionLookupEntite, FeuilTrvVersionLookupEntiteView, TypeFeuilTrv>("TypeFeuille");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Classeur
        {
            get
            {
                return base.GetValue(ClasseurProperty);
            }
            set
            {
                base.SetValue(ClasseurProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue(CodeProperty);
            }
            set
            {
                base.SetValue(CodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntityKey FeuilTrvVersionKey
        {
            get
            {
                return base.GetValue(FeuilTrvVersionKeyProperty);
            }
            set
            {
                base.SetValue(FeuilTrvVersionKeyProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumVersion
        {
            get
            {
                return base.GetValue(NumVersionProperty);
            }
            set
            {
                base.SetValue(NumVersionProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeFeuilTrv TypeFeuille
        {
            get
            {
                return base.GetValue(TypeFeuilleProperty);
            }
            set
            {
                base.SetValue(TypeFeuilleProperty, value);
            }
        }

        public FeuilTrvVersionLookupEntiteView()
        {
        }
    }
}
