/*
 * Lookup parameter carrying a list of TypeAdresseCorrespondance values; null until assigned.
 */
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    public class TypeAdresseCorrespondanceParams
    {
        public List<TypeAdresseCorrespondance> TypeAdresseCorrespondance { get; set; }
    }
}
