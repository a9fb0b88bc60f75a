using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    public partial class TypeOperationTVAView : EntityViewBase<TypeOperationTVA>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAViewInstance = new EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView>();

        static TypeOperationTVAView()
        {
            TypeOperationTVAViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<TypeOperationTVA, TypeOperationTVAView>>(TypeOperationTVAViewInstance_SetDefaultValues);
            TypeOperationTVAViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<TypeOperationTVA, TypeOperationTVAView>>(TypeOperationTVAViewInstance_Validating);
            CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            CodeProperty.FilterChar = " ";
            CodeProperty.FilterCharMode = Lanlavik.Windows.Controls.FilterCharMode.Unauthorized;
            CodeProperty.MaxLength = 10;

            LibelleProperty.MaxLength = 50;
        }

        [DependOn(nameof(IsAdding))]
        public RightType EstCodeModifiable
        {
            get { return RightTypeHelper.ReadOnlyToRightType(!this.IsAdding); }
        }

        private static void TypeOperationTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TypeOperationTVA, TypeOperationTVAView> e)
        {
            // Defaults values
            e.NewEntity.EstEnvoye = false;
        }

        private static void TypeOperationTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TypeOperationTVA, TypeOperationTVAView> e)
        {
            BusinessResult l_Result = TypeOperationTVARules.ControlerTypeOperationTVA(e.EntityView.UpdatingEntity);
            e.BusinessResult.Merge(l_Result);
        }
    }
}
