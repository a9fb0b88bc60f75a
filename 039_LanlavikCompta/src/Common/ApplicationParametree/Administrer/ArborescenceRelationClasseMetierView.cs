namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region Using Directives
    using System;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    #endregion

    public class ArborescenceRelationClasseMetierView : EntityViewBase<ArborescenceRelationClasseMetier>
    {
        #region Constructor

        public ArborescenceRelationClasseMetierView()
        {
        }
        #endregion

        #region Properties description

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView> ArborescenceRelationClasseMetierViewInstance = new EntityInstanceProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView, System.Guid> IdRelationProperty = new EntityValueProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView, System.Guid>("IdRelation");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView, ArborescenceClasseMetier, ArborescenceClasseMetierView> ArborescenceClasseMetierProperty = new EntityReferenceProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView, ArborescenceClasseMetier, ArborescenceClasseMetierView>("ArborescenceClasseMetier");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite> CardinaliteUtiliseProperty = new EntityValueProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>("CardinaliteUtilise");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView, string> NomRelationClasseMetierVersionneProperty = new EntityValueProperty<ArborescenceRelationClasseMetier, ArborescenceRelationClasseMetierView, string>("NomRelationClasseMetierVersionne");
        #endregion

        #region Accessors

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdRelation
        {
            get
            {
                return this.GetValue(IdRelationProperty);
            }
            set
            {
                SetValue(IdRelationProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ArborescenceClasseMetierView ArborescenceClasseMetier
        {
            get
            {
                return this.GetValue(ArborescenceClasseMetierProperty);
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
        public string NomRelationClasseMetierVersionne
        {
            get
            {
                return this.GetValue(NomRelationClasseMetierVersionneProperty);
            }
            set
            {
                SetValue(NomRelationClasseMetierVersionneProperty, value);
            }
        }
        #endregion
    }
}
