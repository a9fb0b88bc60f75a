/*
 * Builds, merges and converts records of created items, each holding an IdResultat plus seven
 * collections for Compte, Journal, TVA, Activite, Quantite, Axe and Categorie. Two shapes exist:
 * ResultatCreationService maps a string key to the created entity, and ResultatCreation maps each
 * entity's Id back to that key. TransformerResultatCreation turns the first shape into the second.
 * Both Fusionner overloads copy references from the first argument, fold in the second through
 * FusionnerDictionnaire, and then replace any collection that is still null with an empty one.
 * Each Initialiser overload is Fusionner with no second argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations
{
    public static class ResultatCreationRules
    {
        /// <summary>
        /// Merges the second dictionary into the first in place and returns the first, so the
        /// caller's first dictionary object gains the new entries. On a shared key, the first
        /// dictionary's value is kept. If the first is null, the second instance itself is
        /// returned; if the second is null, the first is returned unchanged, possibly null.
        /// Example: {a:1} with {a:2, b:3} gives {a:1, b:3}, held by the same object that was passed
        /// as dicSource1.
        /// </summary>
        private static Dictionary<TKey, TValue> FusionnerDictionnaire<TKey, TValue>(Dictionary<TKey, TValue> dicSource1, Dictionary<TKey, TValue> dicSource2)
        {
            Dictionary<TKey, TValue> dicResultat = dicSource1;

            if (dicResultat == null && dicSource2 != null)
            {
                dicResultat = dicSource2;
            }
            else if (dicResultat != null && dicSource2 != null)
            {
                foreach (var item in dicSource2)
                {
                    // Checking the key first keeps Add from throwing ArgumentException on keys
                    // that both dictionaries share.
                    if (!dicResultat.ContainsKey(item.Key))
                    {
                        dicResultat.Add(item.Key, item.Value);
                    }
                }
            }

            return dicResultat;
        }

        /// <summary>
        /// Converts the key-to-entity shape into the Id-to-key shape by swapping each pair: a key
        /// "A" whose entity has Id g1 becomes the entry g1 → "A". A null source returns a fresh
        /// ResultatCreation with nothing assigned. Each null source collection leaves the matching
        /// target collection unassigned rather than empty, so pass the result through Initialiser
        /// if empty collections are needed.
        /// </summary>
        public static ResultatCreation TransformerResultatCreation(ResultatCreationService resultatCreationServiceSource)
        {
            var resultatCreation = new ResultatCreation();

            if (resultatCreationServiceSource != null)
            {
                resultatCreation.IdResultat = resultatCreationServiceSource.IdResultat;

                if (resultatCreationServiceSource.ListeCompteCree != null)
                {
                    // ToDictionary throws ArgumentException if two entities in one collection
                    // share the same Id, and an entry whose entity value is null throws when its
                    // Id is read.
                    resultatCreation.ListeCompteCree = resultatCreationServiceSource.ListeCompteCree.ToDictionary(kvp => kvp.Value.Id, kvp => kvp.Key);
                }

                if (resultatCreationServiceSource.ListeJournalCree != null)
                {
                    resultatCreation.ListeJournalCree = resultatCreationServiceSource.ListeJournalCree.ToDictionary(kvp => kvp.Value.Id, kvp => kvp.Key);
                }

                if (resultatCreationServiceSource.ListeTvaCree != null)
                {
                    resultatCreation.ListeTvaCree = resultatCreationServiceSource.ListeTvaCree.ToDictionary(kvp => kvp.Value.Id, kvp => kvp.Key);
                }

                if (resultatCreationServiceSource.ListeActiviteCree != null)
                {
                    resultatCreation.ListeActiviteCree = resultatCreationServiceSource.ListeActiviteCree.ToDictionary(kvp => kvp.Value.Id, kvp => kvp.Key);
                }

                if (resultatCreationServiceSource.ListeQuantiteCree != null)
                {
                    resultatCreation.ListeQuantiteCree = resultatCreationServiceSource.ListeQuantiteCree.ToDictionary(kvp => kvp.Value.Id, kvp => kvp.Key);
                }

                if (resultatCreationServiceSource.ListeAxeCree != null)
                {
                    resultatCreation.ListeAxeCree = resultatCreationServiceSource.ListeAxeCree.ToDictionary(kvp => kvp.Value.Id, kvp => kvp.Key);
                }

                if (resultatCreationServiceSource.ListeCategorieCree != null)
                {
                    resultatCreation.ListeCategorieCree = resultatCreationServiceSource.ListeCategorieCree.ToDictionary(kvp => kvp.Value.Id, kvp => kvp.Key);
                }
            }

            return resultatCreation;
        }

        /// <summary>
        /// Normalizes a single result: the returned object shares the argument's dictionary
        /// instances, with null collections replaced by empty ones. A null argument yields an
        /// object whose collections are all new and empty.
        /// </summary>
        public static ResultatCreation Initialiser(ResultatCreation resultatCreation1)
        {
            return Fusionner(resultatCreation1, null);
        }

        /// <summary>
        /// Fusionne 2 resultats de creation passé en paramètre
        /// </summary>
        /// <param name="resultatCreation1">premier element</param>
        /// <param name="resultatCreation2">deuxième element</param>
        /// <returns>élement résultant de la fusion des 2 éléments passés en paramètre</returns>
        public static ResultatCreation Fusionner(ResultatCreation resultatCreation1, ResultatCreation resultatCreation2)
        {
            // The wrapper is always a new object, but its collections are the inputs' dictionary
            // instances, not copies.
            var resultatCreation = new ResultatCreation();

            if (resultatCreation1 != null)
            {
                // The first argument's IdResultat wins; the second's is used only when the first
                // argument is null.
                resultatCreation.IdResultat = resultatCreation1.IdResultat;
                resultatCreation.ListeCompteCree = resultatCreation1.ListeCompteCree;
                resultatCreation.ListeJournalCree = resultatCreation1.ListeJournalCree;
                resultatCreation.ListeTvaCree = resultatCreation1.ListeTvaCree;
                resultatCreation.ListeActiviteCree = resultatCreation1.ListeActiviteCree;
                resultatCreation.ListeQuantiteCree = resultatCreation1.ListeQuantiteCree;
                resultatCreation.ListeAxeCree = resultatCreation1.ListeAxeCree;
                resultatCreation.ListeCategorieCree = resultatCreation1.ListeCategorieCree;

                if (resultatCreation2 != null)
                {
                    // Each merge writes the second argument's missing keys into the first
                    // argument's dictionaries, so resultatCreation1 is modified as well as the
                    // returned object. Where the first argument's collection is null, the second
                    // argument's dictionary instance is adopted as is.
                    resultatCreation.ListeCompteCree = FusionnerDictionnaire(resultatCreation.ListeCompteCree, resultatCreation2.ListeCompteCree);
                    resultatCreation.ListeJournalCree = FusionnerDictionnaire(resultatCreation.ListeJournalCree, resultatCreation2.ListeJournalCree);
                    resultatCreation.ListeTvaCree = FusionnerDictionnaire(resultatCreation.ListeTvaCree, resultatCreation2.ListeTvaCree);
                    resultatCreation.ListeActiviteCree = FusionnerDictionnaire(resultatCreation.ListeActiviteCree, resultatCreation2.ListeActiviteCree);
                    resultatCreation.ListeQuantiteCree = FusionnerDictionnaire(resultatCreation.ListeQuantiteCree, resultatCreation2.ListeQuantiteCree);
                    resultatCreation.ListeAxeCree = FusionnerDictionnaire(resultatCreation.ListeAxeCree, resultatCreation2.ListeAxeCree);
                    resultatCreation.ListeCategorieCree = FusionnerDictionnaire(resultatCreation.ListeCategorieCree, resultatCreation2.ListeCategorieCree);
                }
            }
            else if (resultatCreation2 != null)
            {
                resultatCreation.ListeCompteCree = resultatCreation2.ListeCompteCree;
                resultatCreation.ListeJournalCree = resultatCreation2.ListeJournalCree;
                resultatCreation.ListeTvaCree = resultatCreation2.ListeTvaCree;                
                resultatCreation.ListeActiviteCree = resultatCreation2.ListeActiviteCree;
                resultatCreation.IdResultat = resultatCreation2.IdResultat;
                resultatCreation.ListeQuantiteCree = resultatCreation2.ListeQuantiteCree;
                resultatCreation.ListeAxeCree = resultatCreation2.ListeAxeCree;
                resultatCreation.ListeCategorieCree = resultatCreation2.ListeCategorieCree;
            }

            // These checks run after whichever branch was taken, including when both arguments are
            // null, so every collection of the result is non-null.
            if (resultatCreation.ListeCompteCree == null)
            {
                resultatCreation.ListeCompteCree = new Dictionary<Guid, string>();
            }

            if (resultatCreation.ListeJournalCree == null)
            {
                resultatCreation.ListeJournalCree = new Dictionary<Guid, string>();
            }

            if (resultatCreation.ListeTvaCree == null)
            {
                resultatCreation.ListeTvaCree = new Dictionary<Guid, string>();
            }

            if (resultatCreation.ListeActiviteCree == null)
            {
                resultatCreation.ListeActiviteCree = new Dictionary<Guid, string>();
            }

            if (resultatCreation.ListeQuantiteCree == null)
            {
                resultatCreation.ListeQuantiteCree = new Dictionary<Guid, string>();
            }

            if (resultatCreation.ListeAxeCree == null)
            {
                resultatCreation.ListeAxeCree = new Dictionary<Guid, string>();
            }

            if (resultatCreation.ListeCategorieCree == null)
            {
                resultatCreation.ListeCategorieCree = new Dictionary<Guid, string>();
            }

            return resultatCreation;
        }

        /// <summary>
        /// Does the same as the other Initialiser overload, but for the key-to-entity shape: the
        /// result shares the argument's dictionary instances, and null collections are replaced by
        /// empty ones.
        /// </summary>
        public static ResultatCreationService Initialiser(ResultatCreationService resultatCreation1)
        {
            return Fusionner(resultatCreation1, null);
        }

        /// <summary>
        /// Fusionne 2 resultats de creation passé en paramètre
        /// </summary>
        /// <param name="resultatCreation1">premier element</param>
        /// <param name="resultatCreation2">deuxième element</param>
        /// <returns>élement résultant de la fusion des 2 éléments passés en paramètre</returns>
        public static ResultatCreationService Fusionner(ResultatCreationService resultatCreation1, ResultatCreationService resultatCreation2)
        {
            var resultatCreation = new ResultatCreationService();

            if (resultatCreation1 != null)
            {
                resultatCreation.IdResultat = resultatCreation1.IdResultat;
                resultatCreation.ListeCompteCree = resultatCreation1.ListeCompteCree;
                resultatCreation.ListeJournalCree = resultatCreation1.ListeJournalCree;
                resultatCreation.ListeTvaCree = resultatCreation1.ListeTvaCree;
                resultatCreation.ListeActiviteCree = resultatCreation1.ListeActiviteCree;
                resultatCreation.ListeQuantiteCree = resultatCreation1.ListeQuantiteCree;
                resultatCreation.ListeAxeCree = resultatCreation1.ListeAxeCree;
                resultatCreation.ListeCategorieCree = resultatCreation1.ListeCategorieCree;

                if (resultatCreation2 != null)
                {
                    // As in the other overload, these merges add entries into resultatCreation1's
                    // own dictionaries rather than into copies.
                    resultatCreation.ListeCompteCree = FusionnerDictionnaire(resultatCreation.ListeCompteCree, resultatCreation2.ListeCompteCree);
                    resultatCreation.ListeJournalCree = FusionnerDictionnaire(resultatCreation.ListeJournalCree, resultatCreation2.ListeJournalCree);
                    resultatCreation.ListeTvaCree = FusionnerDictionnaire(resultatCreation.ListeTvaCree, resultatCreation2.ListeTvaCree);
                    resultatCreation.ListeActiviteCree = FusionnerDictionnaire(resultatCreation.ListeActiviteCree, resultatCreation2.ListeActiviteCree);
                    resultatCreation.ListeQuantiteCree = FusionnerDictionnaire(resultatCreation.ListeQuantiteCree, resultatCreation2.ListeQuantiteCree);
                    resultatCreation.ListeAxeCree = FusionnerDictionnaire(resultatCreation.ListeAxeCree, resultatCreation2.ListeAxeCree);
                    resultatCreation.ListeCategorieCree = FusionnerDictionnaire(resultatCreation.ListeCategorieCree, resultatCreation2.ListeCategorieCree);
                }
            }
            else if (resultatCreation2 != null)
            {
                resultatCreation.IdResultat = resultatCreation2.IdResultat;
                resultatCreation.ListeCompteCree = resultatCreation2.ListeCompteCree;
                resultatCreation.ListeJournalCree = resultatCreation2.ListeJournalCree;
                resultatCreation.ListeTvaCree = resultatCreation2.ListeTvaCree;
                resultatCreation.ListeActiviteCree = resultatCreation2.ListeActiviteCree;
                resultatCreation.ListeQuantiteCree = resultatCreation2.ListeQuantiteCree;
                resultatCreation.ListeAxeCree = resultatCreation2.ListeAxeCree;
                resultatCreation.ListeCategorieCree = resultatCreation2.ListeCategorieCree;
            }

            // After these checks ListeActiviteCree is non-null. ExisteActiviteCree and
            // ObtenirActiviteCree depend on this, since they index it without checking.
            if (resultatCreation.ListeCompteCree == null)
            {
                resultatCreation.ListeCompteCree = new Dictionary<string, Compte>();
            }

            if (resultatCreation.ListeJournalCree == null)
            {
                resultatCreation.ListeJournalCree = new Dictionary<string, Journal>();
            }

            if (resultatCreation.ListeTvaCree == null)
            {
                resultatCreation.ListeTvaCree = new Dictionary<string, TVA>();
            }

            if (resultatCreation.ListeActiviteCree == null)
            {
                resultatCreation.ListeActiviteCree = new Dictionary<string, Activite>();
            }

            if (resultatCreation.ListeQuantiteCree == null)
            {
                resultatCreation.ListeQuantiteCree = new Dictionary<string, Quantite>();
            }

            if (resultatCreation.ListeAxeCree == null)
            {
                resultatCreation.ListeAxeCree = new Dictionary<string, Axe>();
            }

            if (resultatCreation.ListeCategorieCree == null)
            {
                resultatCreation.ListeCategorieCree = new Dictionary<string, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>();
            }

            return resultatCreation;
        }

        /// <summary>
        /// Retourne un objet résultat de création normalisé par rapport à ComptaWeb
        /// </summary>
        /// <returns>Objet résultat de création normalisé par rapport à ComptaWeb</returns>
        public static ResultatCreationService InitialiserResultatCreationService()
        {
            // Gives the same collections as Fusionner(null, null) on this shape: all empty, each a
            // new instance, with IdResultat left unassigned.
            return new ResultatCreationService
            {
                ListeCompteCree = new Dictionary<string, Compte>(),
                ListeJournalCree = new Dictionary<string, Journal>(),
                ListeTvaCree = new Dictionary<string, TVA>(),
                ListeActiviteCree = new Dictionary<string, Activite>(),
                ListeQuantiteCree = new Dictionary<string, Quantite>(),
                ListeAxeCree = new Dictionary<string, Axe>(),
                ListeCategorieCree = new Dictionary<string, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>()
            };
        }

        /// <summary>
        /// Détermine si une activité a été crée
        /// </summary>
        /// <param name="resultatCreationService">Objet contenant toutes les créations</param>
        /// <param name="codeActivite">Code de l'activité sans le séparateur d'analytique</param>
        /// <returns>True si l'activité a été crée, False sinon</returns>
        public static bool ExisteActiviteCree(ResultatCreationService resultatCreationService, ICodeActivite codeActivite)
        {
            // Looks up by the string that CodeActiviteRules.AssemblerCodeActivite builds from the
            // code, so entries must have been added under keys built the same way. Throws if
            // resultatCreationService or its ListeActiviteCree is null; objects from Initialiser,
            // Fusionner or InitialiserResultatCreationService meet this.
            return resultatCreationService.ListeActiviteCree.ContainsKey(CodeActiviteRules.AssemblerCodeActivite(codeActivite));
        }

        /// <summary>
        /// Renvoi une activité crée
        /// </summary>
        /// <param name="resultatCreationService">Objet contenant toutes les créations</param>
        /// <param name="codeActivite">Code de l'activité sans le séparateur d'analytique</param>
        /// <returns>Activité crée</returns>
        public static Activite ObtenirActiviteCree(ResultatCreationService resultatCreationService, ICodeActivite codeActivite)
        {
            // The indexer throws KeyNotFoundException when the assembled code is absent, so call
            // ExisteActiviteCree first when the activity may not have been created.
            return resultatCreationService.ListeActiviteCree[CodeActiviteRules.AssemblerCodeActivite(codeActivite)];
        }
    }
}
