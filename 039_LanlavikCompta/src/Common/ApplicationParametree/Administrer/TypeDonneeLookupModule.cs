using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// TypeDonneeLookupModule.
    /// </summary>
    public class TypeDonneeLookupModule : EnumLookupModule<TypeDonneeLookupModule, EnumTypeDonnee>
    {
        /// <summary>
        /// Charger la liste des types donnees.
        /// </summary>
        /// <returns>Retourne un <see cref="Enumerable{EnumTypeDonnee}"/> de type EnumTypeDonnee.</returns>
        protected override IEnumerable<EnumTypeDonnee> LoadValues()
        {
            // Values come out in the order Enum.GetValues gives them, which is the order of their
            // underlying values, not sorted by label.
            var listeTypes = new List<EnumTypeDonnee>();

            //iterons dans l'enum des types
            foreach (EnumTypeDonnee type in System.Enum.GetValues(typeof(EnumTypeDonnee)))
            {
                EnumValueDescriptionAttribute attribute;
                //si le type est marquée comme visible
                if (!type.TryGetAttribute(out attribute) || attribute.VisibleInLookup)
                {
                    listeTypes.Add(type);
                }
            }

            return listeTypes;
        }
    }
}
