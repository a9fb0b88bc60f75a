using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour un mode de reglement d'une caisse
    /// </summary>
    [Flags]
    public enum NiveauContenuModeReglementCaisse
    {
        /// <summary>
        /// Données de base du mode de règlement
        /// </summary>
        Caisse = 0,
        /// <summary>
        /// Coffre
        /// </summary>
        Coffre = 1,
        /// <summary>
        /// Taux de change
        /// </summary>
        TauxChange = 2
    }
}
