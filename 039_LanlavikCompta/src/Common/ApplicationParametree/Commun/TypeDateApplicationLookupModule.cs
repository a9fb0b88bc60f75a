using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Module du lookup affichant la liste des Types de date d'application gérés par l'Application Paramétrée.
    /// </summary>
    /// <remarks>H2-7178 PBI</remarks>
    public class TypeDateApplicationLookupModule : EnumLookupModule<TypeDateApplicationLookupModule, EnumTypeDateApplication, ParamLookupTypeDateApplication>
    {
        /// <summary>
        /// Charger les valeurs de l'énumération à afficher dans le lookup.
        /// </summary>
        /// <returns>La liste des types de date à afficher.</returns>
        protected override IEnumerable<EnumTypeDateApplication> LoadValues()
        {
            List<EnumTypeDateApplication> list = null;
            // When the element is subject to a book date, only the current type and DateLivre are
            // offered, so the user can keep the current choice or move to the book date.
            if (Params.Entity != null && Params.Entity.ElementSoumisADateLivre)
            {
                list = new List<EnumTypeDateApplication>();

                // Skipping DateLivre here avoids listing it twice when it is already the current
                // type.
                if (Params.Entity.TypeDateApplicationCourant != EnumTypeDateApplication.DateLivre)
                {
                    list.Add(Params.Entity.TypeDateApplicationCourant);
                }

                list.Add(EnumTypeDateApplication.DateLivre);
            }
            else
            {
                // Otherwise every type is offered except DateSaisie and the zero value of the
                // enumeration.
                list = new List<EnumTypeDateApplication>(((EnumTypeDateApplication[])Enum.GetValues(typeof(EnumTypeDateApplication))).Where(type => type != EnumTypeDateApplication.DateSaisie && type != default(EnumTypeDateApplication)));
            }

            return list;
        }
    }
}
