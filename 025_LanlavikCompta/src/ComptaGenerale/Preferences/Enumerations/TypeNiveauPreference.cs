using System;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations
{
    /// <summary>
    /// Définit le type de niveau d'une préférence
    /// </summary>
    [Flags]
    public enum TypeNiveauPreference
    {
        /// <summary>
        /// Les valeurs de la préférence sont uniquement définies dans les éléataires
        /// </summary>
        Aucun = 0,

        /// <summary>
        /// Les valeurs de la préférence sont définies dans les principaux.
        /// </summary>
        Esclave = 1,

        /// <summary>
        ///  Les valeurs de la préférence sont définies dans les collaborateurs/utilisateurs.
        /// </summary>
        Maitre = 2,

        /// <summary>
        /// Les valeurs de la préférence sont définies dans les dossiers.
        /// </summary>
        Standard = 4,

        /// <summary>
        /// Préférence système
        /// </summary>
        Systeme = 8,

        /// <summary>
        /// Les valeurs de la préférence sont définies au niveau du poste.
        /// </summary>
        NiveauPoste = 16,
    }
}
