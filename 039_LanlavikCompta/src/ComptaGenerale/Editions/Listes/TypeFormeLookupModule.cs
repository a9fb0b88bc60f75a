/*
 * Provides the TypeForme values for a drop-down lookup, ordered alphabetically by their display
 * text. LoadValues maps each value's resource string to the value and drops any type named in the
 * exclusion list. It then sorts the remaining display strings and yields the matching values in
 * that order. The exclusion list is read from Params.Entity, so it must be set before the values
 * are enumerated; a null list keeps every value.
 */
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Lookups;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Listes
{
    /// <summary>
    /// Paramètres de la lookup Liste type forme.
    /// </summary>
    public class TypeFormeLookupParams
    {
        /// <summary>
        /// Liste des types de forme à exclure de la liste déroulante
        /// </summary>
        public List< TypeForme > ListeTypeFormeExclu { get; set; }
    }
    /// <summary>
    /// Exposes TypeForme as an enum lookup whose parameter object is TypeFormeLookupParams; only
    /// LoadValues and CreateParams are overridden here.
    /// </summary>
    public class TypeFormeLookupModule : EnumLookupModule< TypeFormeLookupModule, TypeForme, TypeFormeLookupParams >
    {
        /// <summary>
        /// Retourne l'ensemble des valeurs disponibles.
        /// </summary>
        protected override IEnumerable<TypeForme> LoadValues()
        {
            // The keys are the localized display strings, used both to match exclusions and to
            // sort. Two values sharing the same resource string would make this initializer throw
            // on the duplicate key. A TypeForme value missing from this list never appears in the
            // lookup, whatever the exclusions.
            var dicoTypeFormeTrie = new Dictionary<string, TypeForme>
                                        {
                                            { EnumHelper.GetResourceString( TypeForme.Saisie ), TypeForme.Saisie },
                                            { EnumHelper.GetResourceString( TypeForme.Journal ), TypeForme.Journal },
                                            { EnumHelper.GetResourceString( TypeForme.DeclarationTVA ), TypeForme.DeclarationTVA },
                                            { EnumHelper.GetResourceString( TypeForme.ContrelettrageBanque ), TypeForme.ContrelettrageBanque },
                                            { EnumHelper.GetResourceString( TypeForme.Traitement ), TypeForme.Traitement },
                                            { EnumHelper.GetResourceString( TypeForme.Balance ), TypeForme.Balance },
                                            { EnumHelper.GetResourceString( TypeForme.Versement ), TypeForme.Versement },
                                            { EnumHelper.GetResourceString( TypeForme.Bilan ), TypeForme.Bilan },
                                            { EnumHelper.GetResourceString( TypeForme.CegEG ), TypeForme.CegEG },
                                            { EnumHelper.GetResourceString( TypeForme.BalAgee), TypeForme.BalAgee },
                                            { EnumHelper.GetResourceString( TypeForme.GrandLivreCla ), TypeForme.GrandLivreCla },
                                            { EnumHelper.GetResourceString( TypeForme.CaseMemoireCap ), TypeForme.CaseMemoireCap },
                                            { EnumHelper.GetResourceString( TypeForme.CaseMemoireKpi ), TypeForme.CaseMemoireKpi },
                                            { EnumHelper.GetResourceString( TypeForme.ScriptMecanise ), TypeForme.ScriptMecanise },
                                            { EnumHelper.GetResourceString( TypeForme.PseudoGeneral ), TypeForme.PseudoGeneral },
                                            { EnumHelper.GetResourceString( TypeForme.JournalPseudoGeneral ), TypeForme.JournalPseudoGeneral },
                                            { EnumHelper.GetResourceString( TypeForme.GrandLivreProtege ), TypeForme.GrandLivreProtege },
                                            { EnumHelper.GetResourceString( TypeForme.EtatLettre ), TypeForme.EtatLettre },
                                            { EnumHelper.GetResourceString( TypeForme.FicheSaisie ), TypeForme.FicheSaisie },
                                            { EnumHelper.GetResourceString( TypeForme.LivreAchats ), TypeForme.LivreAchats },
                                            { EnumHelper.GetResourceString( TypeForme.LivreVentes ), TypeForme.LivreVentes },
                                            { EnumHelper.GetResourceString( TypeForme.GLCha ), TypeForme.GLCha },
                                            { EnumHelper.GetResourceString( TypeForme.RecapitulatifDeCodesTVA ), TypeForme.RecapitulatifDeCodesTVA }
                                        };

            if (Params.Entity.ListeTypeFormeExclu != null)
            {
                foreach (TypeForme aTypeForme in Params.Entity.ListeTypeFormeExclu)
                {
                    TypeForme findValue;

                    // The key is recomputed from the excluded value's resource string; a type
                    // absent from the dictionary, or listed twice in the exclusions, is simply
                    // skipped.
                    if (dicoTypeFormeTrie.TryGetValue(EnumHelper.GetResourceString(aTypeForme), out findValue))
                    {
                        dicoTypeFormeTrie.Remove(EnumHelper.GetResourceString(aTypeForme));
                    }
                }
            }

            // Sorting the keys sets the display order. List<string>.Sort uses the default
            // culture-aware string comparer, so the order follows the text shown, not the enum
            // declaration order.
            List<string> listTypeFormeSorted = dicoTypeFormeTrie.Keys.ToList();
            listTypeFormeSorted.Sort();

            // Because the method uses yield return, building, filtering and sorting run only when
            // the caller enumerates the result, and again each time it does so.
            foreach (string sCleTri in listTypeFormeSorted)
            {
                yield return dicoTypeFormeTrie[ sCleTri ];
            }
        }

        /// <summary>
        /// Retourne l'ensemble des paramètres du Module sous forme de dictionnaire.
        /// </summary>
        /// <returns>Les paramètres du Module.</returns>
        public override object CreateParams()
        {
            // Adds nothing to the base parameters; the base object is returned as is.
            return base.CreateParams();
        }

    }
}
