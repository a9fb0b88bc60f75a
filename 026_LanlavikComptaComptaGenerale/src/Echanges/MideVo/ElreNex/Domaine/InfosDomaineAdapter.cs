/*
 * Converts domain data between the shape read from the ElreNex API, the internal InfosDomaine and
 * the shape posted back. The type structure travels as text: AGRI-ENTREPRISE stands for
 * AgriEntreprise, and the other values use the enumeration member name.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;
using EnumTypeStructure = Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations.TypeStructure;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public static class InfosDomaineAdapter
    {
        private const string TypeStructureAgriEntrepriseConstante = "AGRI-ENTREPRISE";

        public static InfosDomaine ConvertirDepuisInfosDomaineGet(InfosDomaineGet infosDomaineGet)
        {
            InfosDomaine infosDomaine = null;

            // A null input yields null; otherwise only the first detail, at index 0 of
            // ListeDetailDomaineReponse, is read.
            if (infosDomaineGet != null)
            {
                // An absent SIRET becomes an empty string, which ConvertirEnInfosDomainePost
                // cannot parse back.
                string siret = infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.Siret.HasValue ? infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.Siret.ToString() : string.Empty;

                // EstPfdActive is true only when the API value equals 1; any other number gives
                // false.
                infosDomaine = new InfosDomaine()
                {
                    ClientId = infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.ClientId,
                    PossedeUtilisateurAdmin = infosDomaineGet.ListeDetailDomaineReponse[0].PossedeUtilisateurAdmin,
                    NomEntite = infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.NomEntite,
                    Siret = siret,
                    TypeStructure = ObtenirTypeStructureEnumeration(infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.TypeStructure),
                    EstPfdActive = infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.EstPfdActive == 1
                };
            }

            return infosDomaine;
        }

        public static InfosDomainePost ConvertirEnInfosDomainePost(InfosDomaine infosDomaine)
        {
            InfosDomainePost infosDomainePost = null;

            if (infosDomaine != null)
            {
                // A null TypeStructure goes through the nullable's ToString, which gives an empty
                // string; Udp gives "Udp".
                string typeStructure = infosDomaine.TypeStructure == EnumTypeStructure.AgriEntreprise
                    ? TypeStructureAgriEntrepriseConstante
                    : infosDomaine.TypeStructure.ToString();

                // ulong.Parse throws FormatException for an empty or non-numeric Siret, such as
                // the empty string built when the API returned none.
                infosDomainePost = new InfosDomainePost()
                {
                    ClientId = infosDomaine.ClientId,
                    DomaineId = infosDomaine.DomaineId,
                    NomEntite = infosDomaine.NomEntite,
                    Siret = ulong.Parse(infosDomaine.Siret),
                    TypeStructure = typeStructure
                };
            }

            return infosDomainePost;
        }

        private static EnumTypeStructure ObtenirTypeStructureEnumeration(string typeStructure)
        {
            Requires.NotNullOrEmpty(typeStructure, "typeStructure");
            EnumTypeStructure result;

            // The hyphenated constant cannot be an enumeration member name, so it is matched
            // first, ignoring case.
            if (typeStructure.Equals(TypeStructureAgriEntrepriseConstante, StringComparison.InvariantCultureIgnoreCase))
            {
                result = EnumTypeStructure.AgriEntreprise;
            }
            else
            {
                // Other names parse ignoring case, so "udp" gives Udp; a name matching no member
                // makes Enum.Parse throw ArgumentException.
                result = (EnumTypeStructure)Enum.Parse(typeof(EnumTypeStructure), typeStructure, true);
            }

            return result;
        }
    }
}
