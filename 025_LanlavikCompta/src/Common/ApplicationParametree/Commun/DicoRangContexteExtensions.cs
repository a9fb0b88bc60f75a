using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Lecture et décalage des dictionnaires de rangs du contexte (exercices et périodes de travail) : le rang 0 est
    /// l'exercice courant, -1 le précédent, 1 le suivant...
    /// </summary>
    public static class DicoRangContexteExtensions
    {
        /// <summary>
        /// Donne l'identifiant de l'exercice du rang ; null si le rang est absent.
        /// </summary>
        /// <param name="dicoRangExercice">Exercices par rang</param>
        /// <param name="rang">Rang recherché</param>
        /// <returns>L'identifiant de l'exercice, ou null</returns>
        public static Guid? TryGetExerciceId(this Dictionary<int, ExerciceContexte> dicoRangExercice, int rang)
        {
            ExerciceContexte exercice;
            if (dicoRangExercice != null && dicoRangExercice.TryGetValue(rang, out exercice) && exercice != null)
            {
                return exercice.Id;
            }

            return null;
        }

        /// <summary>
        /// Donne le rang de l'exercice qui contient la date : celui de plus petite date de fin qui ne la précède pas ;
        /// null si la date est nulle ou postérieure à tous les exercices.
        /// </summary>
        /// <param name="dicoRangExercice">Exercices par rang</param>
        /// <param name="date">Date recherchée</param>
        /// <returns>Le rang, ou null</returns>
        public static int? TryGetRangPourDate(this Dictionary<int, ExerciceContexte> dicoRangExercice, DateTime? date)
        {
            if (dicoRangExercice == null || date == null)
            {
                return null;
            }

            KeyValuePair<int, ExerciceContexte> rangExercice = dicoRangExercice
                .Where(r => r.Value != null && r.Value.DateFin.Date >= date.Value.Date)
                .OrderBy(r => r.Value.DateFin)
                .FirstOrDefault();
            return rangExercice.Value == null ? (int?)null : rangExercice.Key;
        }

        /// <summary>
        /// Décale les rangs des exercices pour que l'exercice du rang donné devienne le rang 0.
        /// </summary>
        /// <param name="dicoRangExercice">Exercices par rang</param>
        /// <param name="rang">Rang qui devient le rang 0</param>
        /// <returns>Un nouveau dictionnaire des exercices par rang</returns>
        public static Dictionary<int, ExerciceContexte> ReOrdonnerDicoRangExercice(this Dictionary<int, ExerciceContexte> dicoRangExercice, int rang)
        {
            return Decaler(dicoRangExercice, rang);
        }

        /// <summary>
        /// Décale les rangs des périodes de travail pour que la période du rang donné devienne le rang 0.
        /// </summary>
        /// <param name="dicoRangPeriodeTravail">Périodes de travail par rang</param>
        /// <param name="rang">Rang qui devient le rang 0</param>
        /// <returns>Un nouveau dictionnaire des périodes de travail par rang</returns>
        public static Dictionary<int, PeriodeContexte> ReOrdonnerDicoRangPeriodeTravail(this Dictionary<int, PeriodeContexte> dicoRangPeriodeTravail, int rang)
        {
            return Decaler(dicoRangPeriodeTravail, rang);
        }

        private static Dictionary<int, T> Decaler<T>(Dictionary<int, T> dicoRang, int rang)
        {
            if (dicoRang == null)
            {
                return null;
            }

            return dicoRang.ToDictionary(r => r.Key - rang, r => r.Value);
        }
    }
}
