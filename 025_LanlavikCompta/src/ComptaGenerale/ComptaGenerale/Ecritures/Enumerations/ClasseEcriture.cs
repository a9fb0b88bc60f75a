namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Classe d'une écriture ou d'un journal (codes Delphi : fi, ge, mi, ly).
    /// </summary>
    public enum ClasseEcriture
    {
        /// <summary>
        /// Classe non définie.
        /// </summary>
        NonDefinie,

        /// <summary>
        /// Ecriture normale.
        /// </summary>
        Normale,

        /// <summary>
        /// Comptabilité fiscale (code "fi").
        /// </summary>
        Fiscale,

        /// <summary>
        /// Comptabilité de gestion (code "ge").
        /// </summary>
        Gestion,

        /// <summary>
        /// Fiscale et gestion (code "mi").
        /// </summary>
        Mixte,

        /// <summary>
        /// Analytique (code "ly").
        /// </summary>
        Analytique,

        /// <summary>
        /// Extra-comptable.
        /// </summary>
        Extracomptable,

        /// <summary>
        /// Simulation.
        /// </summary>
        Simulation,

        /// <summary>
        /// Situation.
        /// </summary>
        Situation,

        /// <summary>
        /// A nouveaux.
        /// </summary>
        AN,

        /// <summary>
        /// Toutes les classes (filtre).
        /// </summary>
        Toutes
    }
}
