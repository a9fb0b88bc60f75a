/*
 * Converts the publication content levels chosen for a scheduled task to and from a command-line
 * style argument. Writing combines the levels as bit flags and outputs the prefix followed by
 * their integer value. Parsing reverses this, returning each named non-empty level whose bits are
 * present. The class also supplies the default levels and decides, from two optional dates,
 * whether a folder changed since its last publication.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    public static class TachePlanifieeElreNexRules
    {
        /// <summary>
        /// Used by both the writer and the parser, so the parser strips exactly the text the writer
        /// added.
        /// </summary>
        private const string prefixeParamPublication = "/ParamPublicationParamElreNex=";
        public static string ListeTypePublicationElreNexVersChaine(
            IEnumerable<TypePublicationParametrageElreNex> niveauxContenuPublication)
        {
            // Starts from AucuneValeur and ORs in each level. Null or empty input gives the prefix
            // followed by the integer value of AucuneValeur.
            var niveauxCombines = TypePublicationParametrageElreNex.AucuneValeur;
            if (niveauxContenuPublication != null)
            {
                niveauxContenuPublication.ForEach(
                    niveauSelectionne => niveauxCombines |= niveauSelectionne);
            }

            // The invariant culture keeps the number free of culture-specific formatting, so it
            // parses back the same way.
            return prefixeParamPublication + ((int)niveauxCombines)
                .ToString(CultureInfo.InvariantCulture);
        }

        public static IEnumerable<TypePublicationParametrageElreNex>
            ChaineVersListeTypePublicationElreNex(string chaine)
        {
            var listeNiveauSelectionnes = new List<TypePublicationParametrageElreNex>();
            // Replace removes the prefix wherever it occurs. If the remaining text is not an
            // integer, for example with null input or other text, the result is an empty list.
            if(int.TryParse(chaine?.Replace(prefixeParamPublication, ""), out var valeurNiveauxContenusSelectionnes))
            {
                var niveauxContenu = (TypePublicationParametrageElreNex)valeurNiveauxContenusSelectionnes;
                var typesPublication =
                    Enum.GetValues(
                        typeof(TypePublicationParametrageElreNex)) as TypePublicationParametrageElreNex[];
                foreach (var niveauDuTypePublication in typesPublication)
                {
                    // AucuneValeur is excluded, so only named levels whose bits are all set in the
                    // number are returned. Bits that match no defined level are dropped.
                    if (niveauDuTypePublication != TypePublicationParametrageElreNex.AucuneValeur &&
                        niveauxContenu.HasFlag(niveauDuTypePublication))
                    {
                        listeNiveauSelectionnes.Add(niveauDuTypePublication);
                    }
                }
            }

            return listeNiveauSelectionnes;
        }
        
        /// <summary>
        /// Builds a new list of the two levels Clients and Fournisseurs on each call, so callers
        /// may change it freely.
        /// </summary>
        public static List<TypePublicationParametrageElreNex> ChargerListeTypePublicationParametrageElreNex()
        {
            return new List<TypePublicationParametrageElreNex>
            {
                TypePublicationParametrageElreNex.Clients,
                TypePublicationParametrageElreNex.Fournisseurs
            };
        }

        /// <summary>
        /// The publication date is checked first, so a missing publication date counts as modified
        /// even when the entry date is also missing. A missing entry date counts as unchanged.
        /// Otherwise, the date-and-time comparison decides, and a result of zero also counts as
        /// modified.
        /// </summary>
        public static bool EstDossierModifieDepuisDernierePublication(DateTime? dateDerniereEntreeDossier,
            DateTime? dateDernierePublicationDossier)
        {
            if (!dateDernierePublicationDossier.HasValue)
            {
                return true;
            }

            if (!dateDerniereEntreeDossier.HasValue)
            {
                return false;
            }

            return DateHelper.ComparesDates(dateDerniereEntreeDossier, dateDernierePublicationDossier, DateComparisonType.DateAndTime) >= 0;
        }


    }
}
