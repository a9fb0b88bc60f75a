namespace Lanlavik.CFGIP.General.Production.Reglements.SEPA
{
    /// <summary>
    /// Etat SEQ
    /// </summary>
    public enum EtatSeq
    {
        /// <summary>
        /// FRST : Premier prélèvement
        /// </summary>
        Premier = 0,

        /// <summary>
        /// RCUR : Prélèvement récurrent
        /// </summary>
        Suivant = 1,

        /// <summary>
        /// FNAL : Dernier prélèvement
        /// </summary>
        Dernier = 2,

        /// <summary>
        /// Aucun
        /// </summary>
        Aucun = 3,
    }
}
