namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    using System.Diagnostics.CodeAnalysis;

    using Lanlavik.Rights;
    
    /// <summary>
    /// Lookup du libellé des pièces.
    /// </summary>
    internal interface ILibellePieceLookupModule
    {
        /// <summary>
        /// Obtenir la sélection courante depuis la liste déroulante des libellés des pièces
        /// </summary>
        System.Collections.Generic.IEnumerable<string> SelectionCourante { get; }
    }
}
