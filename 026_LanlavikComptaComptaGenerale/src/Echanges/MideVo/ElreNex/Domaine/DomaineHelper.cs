/*
 * Turns a raw integer type-structure code into the TypeStructure enumeration, wrapped in a
 * BusinessResult so that an unknown code is reported as a data error rather than thrown.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using EnumTypeStructure = Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations.TypeStructure;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public static class DomaineHelper
    {
        public static BusinessResult<EnumTypeStructure?> ObtenirTypeStructure(int? typeStructure)
        {
            var businessResult = new BusinessResult<EnumTypeStructure?>();

            // A null code is not an error: the result comes back with no error and its Value never
            // set.
            if (typeStructure.HasValue)
            {
                switch (typeStructure.Value)
                {
                    case (int)EnumTypeStructure.Udp:
                        businessResult.Value = EnumTypeStructure.Udp;
                        break;
                    case (int)EnumTypeStructure.CA:
                        businessResult.Value = EnumTypeStructure.CA;
                        break;
                    case (int)EnumTypeStructure.AgriEntreprise:
                        businessResult.Value = EnumTypeStructure.AgriEntreprise;
                        break;
                    // Any integer outside the three listed cases adds the invalid-type error and
                    // leaves Value unset.
                    default:
                        businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                            "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurTypeStructureInvalide");
                        break;
                }
            }

            return businessResult;
        }
    }
}
