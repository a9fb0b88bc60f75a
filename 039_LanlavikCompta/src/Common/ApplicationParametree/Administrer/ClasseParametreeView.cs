namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region Using Directives
    using System;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    #endregion

    public class ClasseParametreeView : EntityViewBase<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree>
    {
        #region Constructor

        public ClasseParametreeView()
        {
        }
        #endregion

        #region Properties description

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView> ClasseParametreeViewInstance = new EntityInstanceProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, System.Guid>("Id");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, string> CodeClasseProperty = new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, string>("CodeClasse");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, string> PerimetreProperty = new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, string>("Perimetre");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeClasseMappage>> TypeClasseMappageProperty = new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeClasseMappage>>("TypeClasseMappage");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication> PeriodiciteProperty = new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication>("Periodicite");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, Nullable<bool>> EstSingletonProperty = new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, Nullable<bool>>("EstSingleton");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, Nullable<bool>> EstEtalonProperty = new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree, ClasseParametreeView, Nullable<bool>>("EstEtalon");
        #endregion

        #region Accessors

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeClasse
        {
            get
            {
                return this.GetValue(CodeClasseProperty);
            }
            set
            {
                SetValue(CodeClasseProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Perimetre
        {
            get
            {
                return this.GetValue(PerimetreProperty);
            }
            set
            {
                SetValue(PerimetreProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeClasseMappage> TypeClasseMappage
        {
            get
            {
                return this.GetValue(TypeClasseMappageProperty);
            }
            set
            {
                SetValue(TypeClasseMappageProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication Periodicite
        {
            get
            {
                return this.GetValue(PeriodiciteProperty);
            }
            set
            {
                SetValue(PeriodiciteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstSingleton
        {
            get
            {
                return this.GetValue(EstSingletonProperty);
            }
            set
            {
                SetValue(EstSingletonProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstEtalon
        {
            get
            {
                return this.GetValue(EstEtalonProperty);
            }
            set
            {
                SetValue(EstEtalonProperty, value);
            }
        }
        #endregion
    }
}
