using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumération des différents modes d'ajout d'une feuille de travail
    /// </summary>
    [Flags]
    public enum ModeAjoutFeuilTrv
    {
        /// <summary>
        /// Mode création d'une feuille de travail
        /// </summary>
        Creation = 1,

        /// <summary>
        /// Mode recherche d'une feuille de travail déjà existante
        /// </summary>
        Recherche = 2
    }
}
