namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region Using Directives

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    #endregion

    public class ArborescenceRelationNupleView : EntityViewBase<ArborescenceRelationNuple>
    {
        #region Constructor

        public ArborescenceRelationNupleView()
        {
        }
        #endregion

        #region Properties description

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ArborescenceRelationNuple, ArborescenceRelationNupleView> ArborescenceRelationNupleViewInstance = new EntityInstanceProperty<ArborescenceRelationNuple, ArborescenceRelationNupleView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ArborescenceRelationNuple, ArborescenceRelationNupleView, ArborescenceNuple, ArborescenceNupleView> ArborescenceNupleProperty = new EntityReferenceProperty<ArborescenceRelationNuple, ArborescenceRelationNupleView, ArborescenceNuple, ArborescenceNupleView>("ArborescenceNuple");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArborescenceRelationNuple, ArborescenceRelationNupleView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite> CardinaliteUtiliseProperty = new EntityValueProperty<ArborescenceRelationNuple, ArborescenceRelationNupleView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>("CardinaliteUtilise");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArborescenceRelationNuple, ArborescenceRelationNupleView, string> NomRelationNupleProperty = new EntityValueProperty<ArborescenceRelationNuple, ArborescenceRelationNupleView, string>("NomRelationNuple");
        #endregion

        #region Accessors

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ArborescenceNupleView ArborescenceNuple
        {
            get
            {
                return this.GetValue(ArborescenceNupleProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite CardinaliteUtilise
        {
            get
            {
                return this.GetValue(CardinaliteUtiliseProperty);
            }
            set
            {
                SetValue(CardinaliteUtiliseProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomRelationNuple
        {
            get
            {
                return this.GetValue(NomRelationNupleProperty);
            }
            set
            {
                SetValue(NomRelationNupleProperty, value);
            }
        }
        #endregion
    }
}
