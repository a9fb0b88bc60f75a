using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour le crédit d'un client
    /// </summary>
    [Flags]
    public enum NiveauContenuCredit
    {
        /// <summary>
        /// Données de base du crédit
        /// </summary>
        Base = 0,
        /// <summary>
        /// Mouvement de crédit
        /// </summary>
        Mouvement = 1
    }
}
