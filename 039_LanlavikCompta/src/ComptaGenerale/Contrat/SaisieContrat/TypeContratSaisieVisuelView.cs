/*
 * Exposes a contract type's identifier, an EnumTypeContrat value, and its label to the contract
 * entry screen through static descriptors. The two properties read and write their values through
 * those descriptors.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    public class TypeContratSaisieVisuelView : EntityViewBase<TypeContratSaisieVisuel>
    {
        /// <summary>
        /// Descriptors are created in field initialisers, because no handlers or rules are attached
        /// to them.
        /// </summary>
        public static readonly EntityInstanceProperty<TypeContratSaisieVisuel, TypeContratSaisieVisuelView> TypeContratSaisieVisuelViewInstance =
            new EntityInstanceProperty<TypeContratSaisieVisuel, TypeContratSaisieVisuelView>();
        public static readonly EntityValueProperty<TypeContratSaisieVisuel, TypeContratSaisieVisuelView, EnumTypeContrat> IdProperty =
            new EntityValueProperty<TypeContratSaisieVisuel, TypeContratSaisieVisuelView, EnumTypeContrat>("Id");
        public static readonly EntityValueProperty<TypeContratSaisieVisuel, TypeContratSaisieVisuelView, string> LibelleProperty =
            new EntityValueProperty<TypeContratSaisieVisuel, TypeContratSaisieVisuelView, string>("Libelle");

        /// <summary>
        /// The identifier is the enum value itself, not a Guid.
        /// </summary>
        public EnumTypeContrat Id
        {
            get
            {
                return this.GetValue<EnumTypeContrat>(IdProperty);
            }
            set
            {
                this.SetValue<EnumTypeContrat>(IdProperty, value);
            }
        }

        /// <summary>
        /// Display label shown for the contract type.
        /// </summary>
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(LibelleProperty);
            }
            set
            {
                this.SetValue<string>(LibelleProperty, value);
            }
        }

        #region Constructeurs

        /// <summary>
        /// No state of its own; all values are held by the base view.
        /// </summary>
        public TypeContratSaisieVisuelView()
            : base()
        { }
        #endregion
    }
}
