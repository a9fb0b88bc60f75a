using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    /// <summary>
    /// Base des règles de migration des éléments d'informations du client permanent
    /// </summary>
    /// <typeparam name="TEntite">Entité d'informations client à migrer</typeparam>
    public abstract class MigrationInformationClientRulesBase<TEntite> where TEntite : class, new()
    {
        /// <summary>
        /// Cache for the lazily resolved active fiscal year, computed once per instance.
        /// </summary>
        private Exercice _exerciceActifLePlusAncien;

        #region Propriétés protected

        /// <summary>
        /// Entite
        /// </summary>
        protected TEntite Entite { get; set; }

        /// <summary>
        /// Exercices du dossier
        /// </summary>
        protected List<Exercice> Exercices { get; private set; }

        /// <summary>
        /// Exercice actif le plus ancien
        /// </summary>
        protected Exercice ExerciceActifLePlusAncien
        {
            get
            {
                // The lookup runs only once. Changes to the status of the fiscal years afterwards
                // are not reflected.
                if (_exerciceActifLePlusAncien == null)
                {
                    // Takes the first Actif element in list order, so "oldest" holds only if the
                    // list runs from oldest to newest. First throws InvalidOperationException when
                    // no fiscal year is active.
                    _exerciceActifLePlusAncien = Exercices.First(e => e.EtatExerciceId == EtatExercice.Ouvert);
                }
                return _exerciceActifLePlusAncien;
            }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Méthode qui assigne les valeurs de dictionnaires aux propriétés de l'entité concernée.
        /// </summary>
        /// <param name="dicos">Dictionnaires</param>
        protected abstract void AffecterValeurs(Dictionary<string, Dictionnaire> dicos);

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="exercices">Exercices</param>
        protected MigrationInformationClientRulesBase(List<Exercice> exercices)
        {
            // The list is kept by reference, so the indexes used by ObtenirExercicePrecedent
            // follow the caller's order.
            Exercices = exercices;
        }

        /// <summary>
        /// Méthode qui compare deux dates en ne prenant que leur partie date.
        /// </summary>
        /// <param name="date1">Date premier valeur</param>
        /// <param name="date2">Date deuxième valeur</param>
        /// <returns>Les dates sont égales</returns>
        protected static bool DatesEgales(DateTime date1, DateTime date2)
        {
            // Time components are ignored, so 1 Jan 10:00 and 1 Jan 18:00 compare as equal.
            return DateHelper.ComparesDates(date1, date2, DateComparisonType.DateOnly) == 0;
        }

        /// <summary>
        /// Obtenir une valeur de dico pour un exercice
        /// </summary>
        /// <param name="dicos">Dictionnaires</param>
        /// <param name="codeDico">Code dico</param>
        /// <param name="codeVariable">Code variable</param>
        /// <param name="exercice">Exercice</param>
        /// <returns>Valeur dico</returns>
        protected ValeurVariableDico ObtenirValeurDico(Dictionary<string, Dictionnaire> dicos, string codeDico, string codeVariable , Exercice exercice = null)
        {
            List<ValeurVariableDico> valeurs = ObtenirListeValeurDico(dicos, codeDico, codeVariable, exercice);
            // Absent dictionary, variable or value for the fiscal year all give null here rather
            // than an exception. When several values match, only the first is returned.
            if (valeurs == null || valeurs.Count == 0)
            {
                return null;
            }
            return valeurs[0];
        }

        /// <summary>
        /// Obtenir une liste de valeurs de dico
        /// </summary>
        /// <param name="dicos">Dictionnaires</param>
        /// <param name="codeDico">Code dico</param>
        /// <param name="codeVariable">Code variable</param>
        /// <param name="exercice">Exercice optionel</param>
        /// <returns>Liste valeurs dico</returns>
        protected List<ValeurVariableDico> ObtenirListeValeurDico(Dictionary<string, Dictionnaire> dicos, string codeDico, string codeVariable, Exercice exercice = null)
        {
            List<ValeurVariableDico> result = new List<ValeurVariableDico>();
            // A missing dictionary code gives an empty list instead of a KeyNotFoundException.
            Dictionnaire dictionnaire = dicos.ContainsKey(codeDico) ? dicos[codeDico] : null;
            if (dictionnaire != null)
            {
                List<Variable> variables = dictionnaire.ListeVariables;
                if (variables != null)
                {
                    // Variable codes are matched case-sensitively.
                    Variable variable = variables.Find(v => string.Equals(v.Code, codeVariable, System.StringComparison.Ordinal));
                    if (variable != null)
                    {
                        if (exercice != null)
                        {
                            // Values are filtered by fiscal year Id, and FindAll returns a new
                            // list.
                            result = variable.ListeValeurs.FindAll(x => GuidHelper.IsEqual(x.Exercice, exercice.Id));
                        }
                        else
                        {
                            // With no fiscal year, the variable's own value list is returned, so
                            // changes made by the caller alter the source dictionary.
                            result = variable.ListeValeurs;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Obtenir l'entité à migrer à partir des dictionnaires fournis.
        /// </summary>
        /// <param name="dicos">Dictionnaires</param>
        /// <returns>InformationClientAMigrer</returns>
        public TEntite ObtenirEntite(Dictionary<string, Dictionnaire> dicos)
        {
            // AffecterValeurs must assign Entite, otherwise null is returned. The entity is
            // rebuilt on every call from the dictionaries given.
            AffecterValeurs(dicos);
            return Entite as TEntite;
        }

        /// <summary>
        /// Méthode pour obtenir l'exercice précédent d'un exercice donné
        /// </summary>
        /// <param name="exercice">Exercice actuel</param>
        /// <returns>Exercice précédent ou null</returns>
        public Exercice ObtenirExercicePrecedent(Exercice exercice)
        {
            Exercice result = default(Exercice);
            // The fiscal years are compared by Id, not by reference.
            int exerciceIndex = Exercices.FindIndex(x => object.Equals(x.Id, exercice.Id));
            // Index 0 has no predecessor and an index of -1 means the year was not found; both
            // return null. The "previous" year is the element before it in list order.
            if (exerciceIndex > 0)
            {
                result = Exercices[exerciceIndex - 1];
            }

            return result;
        }

        /// <summary>
        /// Obtenir la liste des dictionnaires permanents pour la migration.
        /// </summary>
        /// <returns>Liste de dictionnaires permanents</returns>
        public abstract List<Dictionnaire> ObtenirListeDictionnairePermanents();

        /// <summary>
        /// Obtenir la liste des dictionnaires non permanents pour la migration.
        /// </summary>
        /// <returns>Liste de dictionnaires non permanents</returns>
        public abstract List<Dictionnaire> ObtenirListeDictionnaireLiesExercice();

        #endregion
    }
}
