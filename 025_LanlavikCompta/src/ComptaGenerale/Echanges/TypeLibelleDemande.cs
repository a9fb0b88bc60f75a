#region Entêtes des using


#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    #region TypeLibelleDemande Enumeration
    /// <summary>
    /// Énumération des différents types de libellés nécessaires pendant l'exécution d'une demande A2.
    /// </summary>
    public enum TypeLibelleDemande
    {
        /// <summary>
        /// Libellé du titre du rapport.
        /// </summary>
        TitreRapport,

        /// <summary>
        /// Libellé du début du rapport.
        /// </summary>
        DebutRapport,

        /// <summary>
        /// Libellé du nom du fichier.
        /// </summary>
        NomFichier,

        /// <summary>
        /// Libellé du titre de la fenêtre de progression.
        /// </summary>
        TitreProgression,

        /// <summary>
        /// Libellé du sous-titre de la fenêtre de progression.
        /// </summary>
        SousTitreProgression
    }
    #endregion
}
