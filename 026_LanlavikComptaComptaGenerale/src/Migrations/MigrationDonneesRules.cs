/*
 * Decides whether a folder must be migrated and which existing major versions to run on it, based
 * on the versions recorded for the folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Moulinette;

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    public static class MigrationDonneesRules
    {
        public static IEnumerable<Version> DonnerVersionsMigrationAJouer(VersionsDossier versionDossier)
        {
            return DonnerVersionsMigrationAJouerInternal(versionDossier, VersionMigrationDonnees.VersionMoulzenmeDex, VersionMigrationDonnees.VersionsMajeuresExistantes);
        }



        /// <summary>
        /// The starting version is DerniereManipulation. DerniereMoulinette replaces it when it is
        /// lower at level 2 and also lower than versionMoulzenmedex at level 4.
        /// </summary>
        private static IEnumerable<Version> DonnerVersionsMigrationAJouerInternal(VersionsDossier versionDossier, Version versionMoulzenmedex, List<Version> versionsMajeuresExistantes)
        {
            var versionMajeureDossier = versionDossier.DerniereManipulation;
            

            if (versionDossier.DerniereMoulinette.CompareTo(versionMajeureDossier, 2) < 0 && versionDossier.DerniereMoulinette.CompareTo(versionMoulzenmedex, 4) < 0)
            {
                versionMajeureDossier = versionDossier.DerniereMoulinette;
            }

            int niveauComparaison = 2;
            // From major 15 on, versions are compared only at level 1 instead of level 2.
            if (versionDossier.DerniereManipulation.Major >= 15)
            {
                niveauComparaison = 1;
            }
            
            // Keeps the existing versions at or above the starting version and returns them in
            // ascending order.
            return versionsMajeuresExistantes.Where(v => v.CompareTo(versionMajeureDossier, niveauComparaison) >= 0).OrderBy(vtriee => vtriee);
        }

        public static bool EstDossierAMigrer(VersionsDossier versionDossier, Version versionApplicationCourante)
        {
            // True only when Compare returns exactly -1.
            var isDossierAMigrer = VersionUtils.Compare(versionDossier.DerniereManipulation, versionApplicationCourante) == -1;
            return isDossierAMigrer;
        }
    }
}
