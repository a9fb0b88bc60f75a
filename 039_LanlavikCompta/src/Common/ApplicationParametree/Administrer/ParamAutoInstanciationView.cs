namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using Lanlavik.ComponentModel;

    public class ParamAutoInstanciationView : EntityViewBase<ParamAutoInstanciation>
    {
        public static readonly ViewValueProperty<ParamAutoInstanciationView, DateTime?> DateFinApplicationProperty = new ViewValueProperty<ParamAutoInstanciationView, DateTime?>(nameof(DateFinApplication));

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamAutoInstanciation, ParamAutoInstanciationView> ParamAutoInstanciationViewInstance = new EntityInstanceProperty<ParamAutoInstanciation, ParamAutoInstanciationView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAutoInstanciation, ParamAutoInstanciationView, Guid> IdProperty = new EntityValueProperty<ParamAutoInstanciation, ParamAutoInstanciationView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAutoInstanciation, ParamAutoInstanciationView, Guid> AutoInstanciationIdProperty = new EntityValueProperty<ParamAutoInstanciation, ParamAutoInstanciationView, Guid>("AutoInstanciationId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamAutoInstanciation, ParamAutoInstanciationView, DonneeFormule, DonneeFormuleView> ConditionDonneeFormuleProperty = new EntityReferenceProperty<ParamAutoInstanciation, ParamAutoInstanciationView, DonneeFormule, DonneeFormuleView>("ConditionDonneeFormule");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamAutoInstanciation, ParamAutoInstanciationView, DonneeFormule, DonneeFormuleView> CheminDonneeFormuleProperty = new EntityReferenceProperty<ParamAutoInstanciation, ParamAutoInstanciationView, DonneeFormule, DonneeFormuleView>("CheminDonneeFormule");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAutoInstanciation, ParamAutoInstanciationView, DateTime?> DateDebutApplicationProperty = new EntityValueProperty<ParamAutoInstanciation, ParamAutoInstanciationView, DateTime?>("DateDebutApplication");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAutoInstanciation, ParamAutoInstanciationView, bool?> EstLivreProperty = new EntityValueProperty<ParamAutoInstanciation, ParamAutoInstanciationView, bool?>("EstLivre");

        public DateTime? DateFinApplication
        {
            get { return this.GetValue(DateFinApplicationProperty); }
            set { this.SetValue(DateFinApplicationProperty, value); }
        }

        public bool CheminValide { get; set; }

        public bool ConditionValide { get; set; }

        public Noeud CheminExpressionCompilee { get; set; }

        public Noeud ConditionExpressionCompilee { get; set; }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return this.GetValue(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid AutoInstanciationId
        {
            get { return this.GetValue(AutoInstanciationIdProperty); }
            set { this.SetValue(AutoInstanciationIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DonneeFormuleView ConditionDonneeFormule
        {
            get { return this.GetValue<DonneeFormuleView>(ConditionDonneeFormuleProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DonneeFormuleView CheminDonneeFormule
        {
            get { return this.GetValue<DonneeFormuleView>(CheminDonneeFormuleProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutApplication
        {
            get { return this.GetValue(DateDebutApplicationProperty); }
            set { this.SetValue(DateDebutApplicationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLivre
        {
            get { return this.GetValue(EstLivreProperty); }
            set { this.SetValue(EstLivreProperty, value); }
        }
    }
}
