using System.CodeDom.Compiler;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Description d'une vue de la classe <see cref="ParamRegleSuppression"/>.
    /// </summary>
    public class ParamRegleSuppressionView : EntityViewBase<ParamRegleSuppression>
    {
        #region Déclaration des constantes (champs statiques readonly)

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamRegleSuppression, ParamRegleSuppressionView> ParamRegleSuppressionViewInstance = new EntityInstanceProperty<ParamRegleSuppression, ParamRegleSuppressionView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleSuppression, ParamRegleSuppressionView, System.Guid> IdProperty = new EntityValueProperty<ParamRegleSuppression, ParamRegleSuppressionView, System.Guid>("Id");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleSuppression, ParamRegleSuppressionView, System.Guid> RegleIdProperty = new EntityValueProperty<ParamRegleSuppression, ParamRegleSuppressionView, System.Guid>("RegleId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamRegleSuppression, ParamRegleSuppressionView, DonneeFormule, DonneeFormuleView> DonneeFormuleConditionProperty = new EntityReferenceProperty<ParamRegleSuppression, ParamRegleSuppressionView, DonneeFormule, DonneeFormuleView>("DonneeFormuleCondition");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamRegleSuppression, ParamRegleSuppressionView, DonneeFormule, DonneeFormuleView> DonneeFormuleObtentionProperty = new EntityReferenceProperty<ParamRegleSuppression, ParamRegleSuppressionView, DonneeFormule, DonneeFormuleView>("DonneeFormuleObtention");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleSuppression, ParamRegleSuppressionView, string> MessageConfirmationProperty = new EntityValueProperty<ParamRegleSuppression, ParamRegleSuppressionView, string>("MessageConfirmation");

        #endregion

        static ParamRegleSuppressionView()
        {
            ParamRegleSuppressionView.ParamRegleSuppressionViewInstance.SetDefaultValues += ParamRegleSuppressionViewInstance_SetDefaultValues;
        }

        private static void ParamRegleSuppressionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamRegleSuppression, ParamRegleSuppressionView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.MessageConfirmation = string.Empty;
            e.NewEntity.DonneeFormuleCondition = new DonneeFormule();
            e.NewEntity.DonneeFormuleObtention = new DonneeFormule();
        }

        #region Accesseurs

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return this.GetValue<System.Guid>(ParamRegleSuppressionView.IdProperty); }
            set { this.SetValue<System.Guid>(ParamRegleSuppressionView.IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid RegleId
        {
            get { return this.GetValue<System.Guid>(ParamRegleSuppressionView.RegleIdProperty); }
            set { this.SetValue<System.Guid>(ParamRegleSuppressionView.RegleIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DonneeFormuleView DonneeFormuleCondition
        {
            get { return this.GetValue<DonneeFormuleView>(ParamRegleSuppressionView.DonneeFormuleConditionProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DonneeFormuleView DonneeFormuleObtention
        {
            get { return this.GetValue<DonneeFormuleView>(ParamRegleSuppressionView.DonneeFormuleObtentionProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MessageConfirmation
        {
            get { return this.GetValue<string>(ParamRegleSuppressionView.MessageConfirmationProperty); }
            set { this.SetValue<string>(ParamRegleSuppressionView.MessageConfirmationProperty, value); }
        }

        #endregion
    }
}
