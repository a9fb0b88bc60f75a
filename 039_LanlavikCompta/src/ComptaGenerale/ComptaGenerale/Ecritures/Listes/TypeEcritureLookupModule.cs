namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Windows.Lookups;

    /// <summary>
    /// Module de gestion du Lookup Type d'écriture.
    /// </summary>
    public class TypeEcritureLookupModule : EnumLookupModule<TypeEcritureLookupModule, ClasseEcriture>
    {
        /// <summary>
        /// Obtient la liste des valeurs d'énumération.
        /// </summary>
        /// <returns>
        /// Liste des valeurs d'énumération.
        /// </returns>
        protected override IEnumerable<ClasseEcriture> LoadValues()
        {
            // Builds a new list from the base values, keeping their order; every value except
            // Virement and VirementIBAN is kept, so a value added to ClasseEcriture appears in the
            // lookup unless it is excluded here too.
            List<ClasseEcriture> typeEcritureParClasseEcritures = new List<ClasseEcriture>();
            foreach (ClasseEcriture classeEcriture in base.LoadValues())
            {
                // Ces types d'écriture ne sont pas gérés, on les retire du Lookup.
                if (classeEcriture != ClasseEcriture.Virement && classeEcriture != ClasseEcriture.VirementIBAN)
                {
                    typeEcritureParClasseEcritures.Add(classeEcriture);
                }
            }

            return typeEcritureParClasseEcritures;
        }
    }
}
