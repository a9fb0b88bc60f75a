namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Type de la clôture isavigne.
    /// </summary>
    public enum TypeClotureGC
    {
        /// <summary>
        /// Cloture de la comptabilité Classique.
        /// </summary>
        ComptaClassique = 0,

        /// <summary>
        /// Clôture de la comptabilité auxiliare.
        /// </summary>
        ComptaAuxiliaire = 1,
    }
}
