using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    /// <summary>
    /// Classe de base des classes chargée de d'obtenir les entités dossier permanents à créer ou modifier
    /// </summary>
    /// <typeparam name="I">interface des entres à migrer</typeparam>
    /// <typeparam name="T">type concret de l'entité à migrer</typeparam>
    public abstract class MigrationDPRulesBase<I, T> : IMigrationDPRules<I>
            where T : class, I, new()
            where I : IEntiteDPIdentifiable
    {
        /// <summary>
        /// Code Nguid
        /// </summary>
        protected static readonly string NGUID = "NGUID";

        /// <summary>
        /// Affecte la valeur sur l'entite source
        /// </summary>
        /// <param name="entite"></param>
        /// <param name="codeDictionnaire"></param>
        /// <param name="codeVariable"></param>
        /// <param name="valeurVariable"></param>
        protected abstract void AffecterValeur(T entite, string codeDictionnaire, string codeVariable, ValeurVariableDico valeurVariable);

        /// <summary>
        /// Filtre variables identifiante
        /// </summary>
        /// <param name="dictionnaire"></param>
        /// <returns></returns>
        protected abstract Func<Variable, bool> FiltreVariablesIdentifiantes(Dictionnaire dictionnaire);

        /// <summary>
        /// Recherche de l'entité correspondante
        /// </summary>
        /// <param name="dictionnaire"></param>
        /// <param name="valeurIdentifiante"></param>
        /// <returns></returns>
        protected abstract Func<I, bool> RechercheEntiteCorrespondante(Dictionnaire dictionnaire, ValeurVariableDico valeurIdentifiante);

        /// <summary>
        /// Liste des exercices
        /// </summary>
        protected List<Exercice> Exercices { get; private set; }

        /// <summary>
        /// Obtient une valeur depuis un dictionary ou ajoute une nouvelle valeur
        /// </summary>
        /// <typeparam name="K"></typeparam>
        /// <typeparam name="V"></typeparam>
        /// <param name="dictionary"></param>
        /// <param name="cle"></param>
        /// <returns></returns>
        private static V ObtenirDepuisDictionary<K, V>(Dictionary<K, V> dictionary, K cle)
            where V : class, new()
        {
            V valeur;

            // When the key is missing, a fresh instance is created and stored, so later values
            // with the same key fill that same object instead of making a second one.
            if (!dictionary.TryGetValue(cle, out valeur))
            {
                valeur = new V();
                dictionary.Add(cle, valeur);
            }

            return valeur;
        }

        /// <summary>
        /// Obtient le code Siren
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        protected static string ObtenirCodeSiren(string code)
        {
            string codeSiren = null;
            if (!string.IsNullOrEmpty(code))
            {
                // A 14-character code is split as SIREN plus NIC, so the first 9 characters are
                // the SIREN. For example, a code of 14 digits yields its first 9 digits.
                if (code.Length == 14)
                {
                    codeSiren = code.Substring(0, 9);
                }
                else if (code.Length == 9)
                {
                    codeSiren = code;
                }
            }

            return codeSiren;
        }

        /// <summary>
        /// Obtient le code Nic
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        protected static string ObtenirCodeNic(string code)
        {
            string codeNic = null;
            if (!string.IsNullOrEmpty(code))
            {
                // For a 14-character code, the last 5 characters (from index 9) are the NIC. A
                // 5-character code is returned as it is, and any other length gives null.
                if (code.Length == 14)
                {
                    codeNic = code.Substring(9);
                }
                else if (code.Length == 5)
                {
                    codeNic = code;
                }
            }

            return codeNic;
        }

        /// <summary>
        /// Obtient le code Nic maximum passée à 5 caractéres
        /// </summary>
        /// <param name="siret"></param>
        /// <param name="codeNic"></param>
        /// <returns></returns>
        protected static string ObtenirCodeNic(string siret, string codeNic)
        {
            string codeNicFinal = string.Empty;
            // A 14-character SIRET takes priority over the NIC passed in. Otherwise the NIC is
            // returned unchanged with no length check, and the result is empty, never null, when
            // both inputs are missing.
            if (!string.IsNullOrEmpty(siret) && siret.Length == 14)
            {
                codeNicFinal = siret.Substring(9, 5);
            }
            else
            {
                if (!string.IsNullOrEmpty(codeNic))
                {
                    codeNicFinal = codeNic;
                }
            }

            return codeNicFinal;
        }

        /// <summary>
        /// Créé une instance de la variable NGUID
        /// </summary>
        /// <param name="codeDictionnaire"></param>
        /// <returns></returns>
        protected static Variable CreerInstanceVariableNGuid(string codeDictionnaire)
        {
            return new Variable
            {
                Code = NGUID,
                CodeDico = codeDictionnaire,
                ListeValeurs = new List<ValeurVariableDico>(),
                Structure = new StructureVariable { TypeVariable = TypeVariable.Simple }
            };
        }

        /// <summary>
        /// Créé une instance du dictionnaire avec les variables données en paramètes
        /// </summary>
        /// <param name="codeDictionnaire"></param>
        /// <param name="variables"></param>
        /// <returns></returns>
        protected static Dictionnaire CreerInstanceDictionnaire(string codeDictionnaire, params Variable[] variables)
        {
            return new Dictionnaire
            {
                Code = codeDictionnaire,
                ListeVariables = new List<Variable>(variables)
            };
        }

        /// <summary>
        /// Obtient une liste d'entités depuis un dictionnaire
        /// </summary>
        /// <param name="dictionnaire"></param>
        /// <returns></returns>
        private IEnumerable<T> DepuisDictionnaire(Dictionnaire dictionnaire)
        {
            // Only array dictionaries produce entities. A non-array dictionary contributes an
            // empty list rather than null, so callers can always AddRange the result.
            if (dictionnaire.Structure.EstTableau)
            {
                return dictionnaire.Structure.EstPeriodique
                    ? DepuisDictionnaireTableauPeriodique(dictionnaire)
                    : DepuisDictionnaireTableau(dictionnaire);
            }
            else
            {
                return new List<T>();
            }
        }

        /// <summary>
        /// Obtient une liste d'entités depuis un dictionnaire de type tableau périodique
        /// </summary>
        /// <param name="dictionnaire"></param>
        /// <returns></returns>
        private IEnumerable<T> DepuisDictionnaireTableauPeriodique(Dictionnaire dictionnaire)
        {
            // Entities are keyed first by fiscal year and then by row index. Values sharing the
            // same year and index are therefore assigned onto one entity, and each variable fills
            // one property of it.
            Dictionary<Guid, Dictionary<int, T>> dictionnairePeriodiqueEntites = new Dictionary<Guid, Dictionary<int, T>>();

            T etablissement;
            foreach (var variable in dictionnaire.ListeVariables)
            {
                foreach (var valeur in variable.ListeValeurs)
                {
                    // A value with no fiscal year or no index cannot be placed in a row, so it is
                    // skipped.
                    if (valeur.Exercice.HasValue && valeur.Indice.HasValue)
                    {
                        etablissement = ObtenirDepuisDictionary(
                            ObtenirDepuisDictionary(dictionnairePeriodiqueEntites, valeur.Exercice.Value),
                            valeur.Indice.Value);

                        AffecterValeur(etablissement, dictionnaire.Code, variable.Code, valeur);
                    }
                }
            }

            List<T> entites = new List<T>();
            foreach (var item in dictionnairePeriodiqueEntites)
            {
                entites.AddRange(item.Value.Values);
            }

            // The order is reversed so that entities added later come first. Because the later
            // merge keeps the first entity per NIC, the last values win.
            return entites.Reverse<T>();// On retourne dans l'ordre inverse, pour récupérer les dernières valeurs
        }

        /// <summary>
        /// Obtient une liste d'entités depuis un dictionnaire de type tableau
        /// </summary>
        /// <param name="dictionnaire"></param>
        /// <returns></returns>
        private IEnumerable<T> DepuisDictionnaireTableau(Dictionnaire dictionnaire)
        {
            Dictionary<int, T> entites = new Dictionary<int, T>();

            T etablissement;
            foreach (var variable in dictionnaire.ListeVariables)
            {
                foreach (var valeur in variable.ListeValeurs)
                {
                    // In a non-periodic array the row index alone identifies the entity. A value
                    // without an index is ignored.
                    if (valeur.Indice.HasValue)
                    {
                        etablissement = ObtenirDepuisDictionary(entites, valeur.Indice.Value);

                        AffecterValeur(etablissement, dictionnaire.Code, variable.Code, valeur);
                    }
                }
            }

            return entites.Values;
        }

        /// <summary>
        /// Fusion des entités à migrer à la fin de la migration
        /// </summary>
        /// <param name="entites"></param>
        /// <returns></returns>
        protected virtual List<I> FusionnerEntitesAMigrer(List<I> entites)
        {
            return entites;
        }

        /// <summary>
        /// Obtient une liste d'entités depuis une liste de dictionnaires
        /// </summary>
        /// <param name="dictionnaires"></param>
        /// <returns></returns>
        public List<I> ObtenirEntitesAMigrer(List<Dictionnaire> dictionnaires)
        {
            List<I> entites = new List<I>();

            foreach (var dictionnaire in dictionnaires)
            {
                // Entities from every dictionary are gathered into one list before merging, so
                // duplicates that span dictionaries can be merged together.
                entites.AddRange(DepuisDictionnaire(dictionnaire));
            }

            return FusionnerEntitesAMigrer(entites);
        }

        /// <summary>
        /// Obtient la définition du dictionnaire à migrer pour la variable NGUID pour un dictionnaire donné
        /// </summary>
        /// <param name="dictionnaire"></param>
        /// <param name="entites"></param>
        /// <param name="exercices"></param>
        /// <returns></returns>
        private Dictionnaire ObtenirDictionnairePourVariableNGUID(Dictionnaire dictionnaire, List<I> entites, List<Exercice> exercices)
        {
            // A NGUID dictionary is built only for array dictionaries that yield at least one
            // NGUID value. Otherwise the result is null, and the caller skips it.
            if (dictionnaire.Structure.EstTableau)
            {
                Variable variable = ObtenirVariableNGUIDDepuisDictionnaire(dictionnaire, entites, exercices);
                if (variable != null)
                {
                    return CreerInstanceDictionnaire(dictionnaire.Code, variable);
                }
            }

            return null;
        }

        /// <summary>
        /// Tentatives de récupération de l'entite source (exemple : Etablissement) en utilisant l'entité cible (exemple : l'EtablissementAMigre) et d'identifier la valeur ValeurVariableDico permettant
        /// de saisir l'identitifiant de l'entité source (exemple : Etablissement) correspondant en NGUID
        /// </summary>
        /// <param name="entites"></param>
        /// <param name="dictionnaire"></param>
        /// <param name="valeurIdentifiante"></param>
        /// <param name="valeurNGUID"></param>
        /// <returns></returns>
        private bool TryGetValeurVariableNGUID(List<I> entites, Dictionnaire dictionnaire, ValeurVariableDico valeurIdentifiante, out ValeurVariableDico valeurNGUID)
        {
            // The first entity matching the derived-class predicate is used. Its identifier
            // becomes the NGUID value, placed in the same folder, fiscal year, index and
            // subdivision as the identifying value.
            I entiteCible = entites.FirstOrDefault(RechercheEntiteCorrespondante(dictionnaire, valeurIdentifiante));

            if (entiteCible != null)
            {
                valeurNGUID = new ValeurVariableDico
                {
                    Dossier = valeurIdentifiante.Dossier,
                    Exercice = valeurIdentifiante.Exercice,
                    Indice = valeurIdentifiante.Indice,
                    Subdivision = valeurIdentifiante.Subdivision,
                    Valeur = entiteCible.Identifiant
                };

                return true;
            }

            valeurNGUID = null;
            return false;
        }

        private static bool ValeurValide(Dictionnaire dictionnaire, ValeurVariableDico valeur, List<Exercice> exercices = null)
        {
            // Only array values with an index and a non-null value are usable. For periodic
            // dictionaries, the fiscal year must also belong to the given list, which must then
            // not be null.
            if (dictionnaire.Structure.EstTableau)
            {
                bool valeurValide = true;

                if (dictionnaire.Structure.EstPeriodique)
                {
                    valeurValide = valeur.Exercice.HasValue && exercices.Exists(e => GuidHelper.IsEqual(e.Id, valeur.Exercice));
                }

                if (valeurValide && valeur.Indice.HasValue)
                {
                    return valeur.Valeur != null;
                }
            }

            return false;
        }

        private static bool ValeurExiste(Dictionnaire dictionnaire, ValeurVariableDico valeurRecherchee, List<ValeurVariableDico> valeursCreees)
        {
            // Two values count as the same row when they share the index, and for periodic
            // dictionaries the fiscal year as well. This prevents a second NGUID for one row when
            // both NIC and SIRET identify it.
            return dictionnaire.Structure.EstTableau
                && valeursCreees.Exists(valeurCreee =>
                {
                    bool valeurExiste = true;
                    if (dictionnaire.Structure.EstPeriodique)
                    {
                        valeurExiste = GuidHelper.IsEqual(valeurCreee.Exercice, valeurRecherchee.Exercice);
                    }

                    if (valeurExiste)
                    {
                        return valeurCreee.Indice == valeurRecherchee.Indice;
                    }

                    return false;
                });
        }

        private Variable ObtenirVariableNGUIDDepuisDictionnaire(Dictionnaire dictionnaire, List<I> entites, List<Exercice> exercices)
        {
            var valeursCreees = new List<ValeurVariableDico>();

            ValeurVariableDico valeurNGUID;
            foreach (Variable variableIdentifiante in dictionnaire.ListeVariables.FindAll(new Predicate<Variable>(FiltreVariablesIdentifiantes(dictionnaire))))
            {
                foreach (ValeurVariableDico valeurIdentifiante in variableIdentifiante.ListeValeurs)
                {
                    // The checks run in this order so that the entity lookup happens only for
                    // valid rows that do not yet have a NGUID. The first identifying variable that
                    // matches wins for each row.
                    if (ValeurValide(dictionnaire, valeurIdentifiante, exercices) && !ValeurExiste(dictionnaire, valeurIdentifiante, valeursCreees)
                        && TryGetValeurVariableNGUID(entites, dictionnaire, valeurIdentifiante, out valeurNGUID))
                    {
                        valeursCreees.Add(valeurNGUID);
                    }
                }
            }

            // A variable is returned only when at least one value was created. Null tells the
            // caller to produce no dictionary.
            if (valeursCreees.Count > 0)
            {
                Variable variableNGUID = CreerInstanceVariableNGuid(dictionnaire.Code);
                variableNGUID.ListeValeurs.AddRange(valeursCreees);
                return variableNGUID;
            }

            return null;
        }

        /// <summary>
        /// Obtient la liste des dictionnaires à migrer pour la variable NGUID
        /// </summary>
        /// <param name="dictionnaires"></param>
        /// <param name="entites"></param>
        /// <param name="exercices"></param>
        /// <returns></returns>
        public List<Dictionnaire> ObtenirDictionnairesNGUID(List<Dictionnaire> dictionnaires, List<I> entites, List<Exercice> exercices)
        {
            List<Dictionnaire> dictionnairesPourMigration = new List<Dictionnaire>();

            Dictionnaire dictionnairePourVariableNGUID;
            foreach (var dictionnaire in dictionnaires)
            {
                dictionnairePourVariableNGUID = ObtenirDictionnairePourVariableNGUID(dictionnaire, entites, exercices);
                if (dictionnairePourVariableNGUID != null)
                {
                    dictionnairesPourMigration.Add(dictionnairePourVariableNGUID);
                }
            }

            return dictionnairesPourMigration;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="exercices"></param>
        protected MigrationDPRulesBase(List<Exercice> exercices)
        {
            Exercices = exercices;
        }
    }
}
