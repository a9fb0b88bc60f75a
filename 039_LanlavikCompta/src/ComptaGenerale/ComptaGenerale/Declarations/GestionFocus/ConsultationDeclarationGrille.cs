namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.GestionFocus
{
    /// <summary>
    /// Enumération permettant de connaître les grilles de consultation des déclarations
    /// </summary>
    public enum ConsultationDeclarationGrille
    {
        /// <summary>
        /// Grids of the declaration consultation whose focus is managed.
        /// </summary>
        Declaration,
        Acompte,
    }
}
