/*
 * Maps a string to a transfer folder type. "Copie" in any letter case gives Copie, and anything
 * else, including an empty string, gives Original. A null value throws.
 */
using System;

namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    public static class TypeDossierTransfertConverter
    {
        public static TypeDossierTransfert GetEnumValue(string value)
        {
            if (value.Equals("Copie", StringComparison.InvariantCultureIgnoreCase))
                return TypeDossierTransfert.Copie;
            return TypeDossierTransfert.Original;
        }
    }
}
