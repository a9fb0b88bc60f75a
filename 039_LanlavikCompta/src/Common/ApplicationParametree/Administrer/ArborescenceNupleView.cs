namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region Using Directives
    using System;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    #endregion

    public class ArborescenceNupleView : EntityViewBase<ArborescenceNuple>
    {
        #region Constructor

        public ArborescenceNupleView()
        {
        }
        #endregion

        #region Properties description

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ArborescenceNuple, ArborescenceNupleView> ArborescenceNupleViewInstance = new EntityInstanceProperty<ArborescenceNuple, ArborescenceNupleView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ArborescenceNuple, ArborescenceNupleView, DonneeDefinition, DonneeDefinitionView> ListeDonneeDefinitionProperty = new EntityListProperty<ArborescenceNuple, ArborescenceNupleView, DonneeDefinition, DonneeDefinitionView>("ListeDonneeDefinition");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArborescenceNuple, ArborescenceNupleView, System.Guid> NupleIdProperty = new EntityValueProperty<ArborescenceNuple, ArborescenceNupleView, System.Guid>("NupleId");
        #endregion

        #region Accessors

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DonneeDefinitionView> ListeDonneeDefinition
        {
            get
            {
                return this.GetValue(ListeDonneeDefinitionProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid NupleId
        {
            get
            {
                return this.GetValue(NupleIdProperty);
            }
            set
            {
                SetValue(NupleIdProperty, value);
            }
        }
        #endregion
    }
}
