using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    public partial class TerritoireTVAView : EntityViewBase<TerritoireTVA>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TerritoireTVA, TerritoireTVAView> TerritoireTVAViewInstance = new EntityInstanceProperty<TerritoireTVA, TerritoireTVAView>();

        static TerritoireTVAView()
        {
            TerritoireTVAViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<TerritoireTVA, TerritoireTVAView>>(TerritoireTVAViewInstance_SetDefaultValues);
            TerritoireTVAViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<TerritoireTVA, TerritoireTVAView>>(TerritoireTVAViewInstance_Validating);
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

        private static void TerritoireTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TerritoireTVA, TerritoireTVAView> e)
        {
            // Defaults values
            e.NewEntity.EstEnvoye = false;
        }

        private static void TerritoireTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TerritoireTVA, TerritoireTVAView> e)
        {
            BusinessResult l_Result = TerritoireTVARules.ControlerTerritoireTVA(e.EntityView.UpdatingEntity);
            e.BusinessResult.Merge(l_Result);
        }
    }
}
