using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Noms des clés lues dans la section [STAT] du fichier ini de l'export des statistiques des écritures
    /// </summary>
    public static class IniParametres
    {
        /// <summary>
        /// Date de début de la période des statistiques
        /// </summary>
        public const String SECTION_DATE_DEBUT = "DATE_DEBUT";

        /// <summary>
        /// Date de fin de la période des statistiques
        /// </summary>
        public const String SECTION_DATE_FIN = "DATE_FIN";

        /// <summary>
        /// Filtre sur l'exercice (valeur de FiltreExerciceStatistiquesEcriture)
        /// </summary>
        public const String SECTION_FILTRE_EXERCICE = "FILTRE_EXERCICE";

        /// <summary>
        /// Fichier de sortie des statistiques
        /// </summary>
        public const String SECTION_FICHIER = "FICHIER";

        /// <summary>
        /// Codes des dossiers à traiter, séparés par des ';'
        /// </summary>
        public const String SECTION_DOSSIER = "DOSSIER";
    }
}
