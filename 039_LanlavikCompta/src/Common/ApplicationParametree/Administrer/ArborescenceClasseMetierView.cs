namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region Using Directives
    using System;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    #endregion

    public class ArborescenceClasseMetierView : EntityViewBase<ArborescenceClasseMetier>
    {
        #region Constructor

        public ArborescenceClasseMetierView()
        {
        }
        #endregion

        #region Properties description

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView> ArborescenceClasseMetierViewInstance = new EntityInstanceProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView, System.Guid> ClasseMetierIdProperty = new EntityValueProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView, System.Guid>("ClasseMetierId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView, ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView> ListeArborescenceRelationClasseMetierProperty = new EntityListProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView, ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView>("ListeArborescenceRelationClasseMetier");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView, ArborescenceRelationNuple, ArborescenceRelationNupleView> ListeArborescenceRelationNupleProperty = new EntityListProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView, ArborescenceRelationNuple, ArborescenceRelationNupleView>("ListeArborescenceRelationNuple");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView, DonneeDefinition, DonneeDefinitionView> ListeDonneeDefinitionProperty = new EntityListProperty<ArborescenceClasseMetier, ArborescenceClasseMetierView, DonneeDefinition, DonneeDefinitionView>("ListeDonneeDefinition");
        #endregion

        #region Accessors

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ClasseMetierId
        {
            get
            {
                return this.GetValue(ClasseMetierIdProperty);
            }
            set
            {
                SetValue(ClasseMetierIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ArborescenceRelationClasseMetierView> ListeArborescenceRelationClasseMetier
        {
            get
            {
                return this.GetValue(ListeArborescenceRelationClasseMetierProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ArborescenceRelationNupleView> ListeArborescenceRelationNuple
        {
            get
            {
                return this.GetValue(ListeArborescenceRelationNupleProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DonneeDefinitionView> ListeDonneeDefinition
        {
            get
            {
                return this.GetValue(ListeDonneeDefinitionProperty);
            }
        }
        #endregion
    }
}
