/*
 * Names the states of an imported line, numbered by position from 0 to 19.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération EtatLigne (valeurs nommées par le code).
    /// </summary>
    public enum EtatLigne
    {
        /// <summary>
        /// Equals 0, so an unset state reads as Invalide.
        /// </summary>
        Invalide,
        Avertissement,
        ANePasRecuperer,
        ARecuperer,
        Generee,
        /// <summary>
        /// Normale (5) and Normal (16) differ, as do Rejet (6) and Rejete (7).
        /// </summary>
        Normale,
        Rejet,
        Rejete,
        Attention,
        AvecErreur,
        DejaImporte,
        IgnoreImport,
        Ignoree,
        Information,
        Injecte,
        Modifie,
        Normal,
        Ok,
        Prevalide,
        /// <summary>
        /// Avertissement (1) and Warning (19) are separate values.
        /// </summary>
        Warning
    }
}
