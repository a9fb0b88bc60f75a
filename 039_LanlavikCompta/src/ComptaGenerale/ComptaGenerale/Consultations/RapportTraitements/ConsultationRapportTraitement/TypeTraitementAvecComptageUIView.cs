using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using System.Windows;

#nullable disable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement
{
    /// <summary>L'objet view représente le contrôle utilisateur à transmettre au contrôle parent</summary>
    public class TypeTraitementAvecComptageUIView : EntityViewBase<TypeTraitementAvecComptageUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TypeTraitementAvecComptageUI, TypeTraitementAvecComptageUIView> TypeTraitementAvecComptageUIViewInstance = new EntityInstanceProperty<TypeTraitementAvecComptageUI, TypeTraitementAvecComptageUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTraitementAvecComptageUI, TypeTraitementAvecComptageUIView, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType> TypeTraitementProperty = new EntityValueProperty<TypeTraitementAvecComptageUI, TypeTraitementAvecComptageUIView, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType>("TypeTraitement");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTraitementAvecComptageUI, TypeTraitementAvecComptageUIView, int?> NbRapportsProperty = new EntityValueProperty<TypeTraitementAvecComptageUI, TypeTraitementAvecComptageUIView, int?>("NbRapports");

        [DependOn(nameof(TypeTraitement))]
        public string LibelleTypeTraitement => EnumHelper.GetResourceString<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType>(TypeTraitement);

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType TypeTraitement
        {
            get
            {
                return GetValue<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType>(TypeTraitementProperty);
            }

            set
            {
                SetValue<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType>(TypeTraitementProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NbRapports
        {
            get
            {
                return GetValue<int?>((IInputPropertyDescriptor<int?>)NbRapportsProperty);
            }

            set
            {
                SetValue<int?>((IInputPropertyDescriptor<int?>) NbRapportsProperty, value);
            }
        }
    }
}
