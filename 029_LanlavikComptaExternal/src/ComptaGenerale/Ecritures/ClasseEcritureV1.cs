/*
 * Enumerates the classes that an exchanged accounting entry can belong to.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe d'une écriture échangée
    /// </summary>
    public enum ClasseEcritureV1
    {
        /// <summary>
        /// Listed first, so it takes the value zero and is what any unset field of this type holds.
        /// </summary>
        NonDefinie,
        Normale,
        Simulation,
        Situation,
        Extracomptable,
        Materielle,
        ChangementControleDeGestion,
        ChangementOrganiqueDeGestion
    }
}
