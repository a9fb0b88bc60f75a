#region Usings

using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Enumerations;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Domaine
{
    /// <summary>
    /// Classe permettant d'effectuer la conversion entre les différents objets en provenance ou à destination de ElreNex.
    /// </summary>
    public static class InfosDomaineAdapter
    {
        #region Déclaration des constantes

        /// <summary>
        /// The service spells this type with a hyphen, which cannot be an enum member name. It is
        /// therefore mapped explicitly in both directions.
        /// </summary>
        private const string TypeStructureAgriEntrepriseConstante = "AGRI-ENTREPRISE";

        #endregion

        #region Déclaration des méthodes

        /// <summary>
        /// Méthode de conversion des informations du domaine avant envoi vers ElreNex.
        /// </summary>
        /// <param name="infosDomaine">Informations du domaine à convertir.</param>
        /// <returns>Informations du domaine correctement formatées avant envoi à l'API ElreNex.</returns>
        public static InfosDomainePost ConvertirEnInfosDomainePost(InfosDomaine infosDomaine)
        {
            InfosDomainePost infosDomainePostConvert = null;

            if (infosDomaine != null)
            {
                // Other types are sent as the enum member name. A null TypeStructure becomes an
                // empty string.
                string typeStructure = infosDomaine.TypeStructure == TypeStructure.AgriEntreprise ? TypeStructureAgriEntrepriseConstante : infosDomaine.TypeStructure.ToString();

                infosDomainePostConvert = new InfosDomainePost()
                {
                    ClientId = infosDomaine.ClientId,
                    DomaineId = infosDomaine.DomaineId,
                    NomEntite = infosDomaine.NomEntite,
                    Siret = ulong.Parse(infosDomaine.Siret),
                    TypeStructure = typeStructure,
                };
            }

            return infosDomainePostConvert;
        }

        /// <summary>
        /// Méthode de conversion des informations du domaine récupérées depuis ElreNex.
        /// </summary>
        /// <param name="infosDomaineGet">Informations du domaine récupérées depuis ElreNex à convertir.</param>
        /// <returns>Informations du domaine correctement formatées.</returns>
        public static InfosDomaine ConvertirDepuisInfosDomaineGet(InfosDomaineGet infosDomaineGet)
        {
            InfosDomaine infosDomaine = null;

            if (infosDomaineGet != null)
            {
                // Only the first detail entry is read. An empty list throws, and a null Siret
                // becomes an empty string.
                string siret = infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.Siret.HasValue ? infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.Siret.ToString() : string.Empty;
                
                infosDomaine = new InfosDomaine()
                {
                    ClientId = infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.ClientId,
                    PossedeUtilisateurAdmin = infosDomaineGet.ListeDetailDomaineReponse[0].PossedeUtilisateurAdmin,
                    NomEntite = infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.NomEntite,
                    Siret = siret,
                    TypeStructure = ObtenirTypeStructureEnumeration(infosDomaineGet.ListeDetailDomaineReponse[0].InfosDomaine.TypeStructure),
                };
            }

            return infosDomaine;
        }

        /// <summary>
        /// Méthode de conversion de la valeur du type de structure récupérée depuis ElreNex.
        /// </summary>
        /// <param name="typeStructure">Type de structure à convertir.</param>
        /// <returns>Type de structure correctement formaté.</returns>
        private static TypeStructure ObtenirTypeStructureEnumeration(string typeStructure)
        {
            // The service must always return a structure type. Null or empty fails here instead of
            // falling through to Enum.Parse.
            Requires.NotNullOrEmpty(typeStructure, nameof(typeStructure));

            TypeStructure typeStructureEnum;
            // The special value is compared without regard to case, matching the case-insensitive
            // Enum.Parse used for the other values.
            if (typeStructure.Equals(TypeStructureAgriEntrepriseConstante, StringComparison.InvariantCultureIgnoreCase))
            {
                typeStructureEnum = TypeStructure.AgriEntreprise;
            }
            else
            {
                // An unknown name throws ArgumentException. A numeric string parses even when it
                // matches no defined member.
                typeStructureEnum = (TypeStructure)Enum.Parse(typeof(TypeStructure), typeStructure, true);
            }         

            return typeStructureEnum;
        }

        #endregion
    }
}
