using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Rules to choose which migration scripts still need running and which fiscal years to handle.
    /// </summary>
    public static class MigrationGEVersBramerioRules
    {
        /// <summary>
        /// Méthode récupérant la liste de scripts (à exécuter) en fonction des scripts déjà exécuté et des scripts à exécuter
        /// </summary>
        /// <param name="listeGEMigrationValeurDicoHistoriqueATraiter">Liste des scripts à exécuter</param>
        /// <param name="listeGEMigrationValeurDicoHistorique">Liste des scripts déjà exécuté</param>
        /// <returns>Retourne la liste de scripts à exécuter</returns>
        public static List<GEMigrationValeurDicoHistorique> RecupererListeScriptAExecuter(List<GEMigrationValeurDicoHistorique> listeGEMigrationValeurDicoHistoriqueATraiter, List<GEMigrationValeurDicoHistorique> listeGEMigrationValeurDicoHistorique)
        {
            List<GEMigrationValeurDicoHistorique> listeGEMigrationValeurDicoHistoriqueResultat = new List<GEMigrationValeurDicoHistorique>();
            foreach (GEMigrationValeurDicoHistorique geMigrationValeurDicoHistoriqueATraiter in listeGEMigrationValeurDicoHistoriqueATraiter)
            {
                if (!listeGEMigrationValeurDicoHistorique.Exists(ge => ge.NomFichier.Equals(geMigrationValeurDicoHistoriqueATraiter.NomFichier) && ge.DateFichier.ComparesDates(geMigrationValeurDicoHistoriqueATraiter.DateFichier) == 0))
                {
                    listeGEMigrationValeurDicoHistoriqueResultat.Add(geMigrationValeurDicoHistoriqueATraiter);
                }
            }
            // Sorting by file name sets the execution order, so script names must sort in the
            // order they are meant to run.
            listeGEMigrationValeurDicoHistoriqueResultat = listeGEMigrationValeurDicoHistoriqueResultat.OrderBy(ge => ge.NomFichier).ToList();
            return listeGEMigrationValeurDicoHistoriqueResultat;
        }

        /// <summary>
        /// Méthode qui retourne l'exercice actif et les trois derniers exercices clos
        /// </summary>
        /// <param name="listeExercice">La liste des exercices</param>
        /// <returns>La liste des exercices avec l'exercice actif et les trois derniers exercices clos</returns>
        public static List<Exercice> RecupererExerciceActifEtTroisDerniersClos(List<Exercice> listeExercice)
        {
            const int NombreExerciceClos = 3;
            List<Exercice> listeExerciceReturn = new List<Exercice>();
            var listeExerciceActif = from exercice in listeExercice
                                     where exercice.EtatExerciceId == EtatExercice.Ouvert
                                     select exercice;
            // Take accepts fewer than three, so a history with one closed year returns only that
            // one.
            var listeTroisDerniersExercicesClos = (from exercice in listeExercice
                                                  where exercice.EtatExerciceId == EtatExercice.Clos
                                                  orderby exercice.DtFin descending
                                                  select exercice).Take(NombreExerciceClos);
            listeExerciceReturn.AddRange(listeExerciceActif);
            listeExerciceReturn.AddRange(listeTroisDerniersExercicesClos);
            return listeExerciceReturn;
        }
    }
}
