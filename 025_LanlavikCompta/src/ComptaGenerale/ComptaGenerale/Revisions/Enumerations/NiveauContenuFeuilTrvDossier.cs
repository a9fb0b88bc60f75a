using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour la liste de feuilles de travail du dossier
    /// </summary>
    [Flags]
    public enum NiveauContenuFeuilTrvDossier
    {
        /// <summary>
        /// Données de base de la feuille de travail
        /// </summary>
        Base = 1,

        /// <summary>
        /// Critères de la feuille de travail
        /// </summary>
        Criteres = 2,

        /// <summary>
        /// Tableur de la feuille de travail
        /// </summary>
        Tableur = 4,
        /// <summary>
        /// Contenu spécifique pour la mise à jour des constatations
        /// </summary>
        SpecifiqueMAJProgTrv = 8,

        /// <summary>
        /// Contenu complet de la feuille de travail (données de base, critères et tableur)
        /// </summary>
        Complet = Base | Criteres | Tableur
    }
}
