using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Lookup de la classe d'écriture
    /// </summary>
    public class ClasseEcritureLookupModule: EnumLookupModule<ClasseEcritureLookupModule, ClasseEcriture>
    {
        /// <summary>
        /// Chargement des valeurs du lookup, on filtre les communes
        /// <see cref="EnumLookupModule{TEnum}.LoadValues"/>
        /// </summary>
        protected override IEnumerable<ClasseEcriture> LoadValues()
        {
            var liste = new List<ClasseEcriture>();
            
            // Keeps the base order of the enum values and only drops Commune, so it can never be
            // chosen as an entry class.
            foreach (ClasseEcriture value in base.LoadValues())
            {
                if (value != ClasseEcriture.Commune)
                {
                    liste.Add(value);
                }
            }
            
            return liste;
        }
    }
}
