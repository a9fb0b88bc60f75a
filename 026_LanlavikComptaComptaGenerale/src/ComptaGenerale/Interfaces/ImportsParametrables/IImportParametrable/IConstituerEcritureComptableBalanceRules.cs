namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable
{
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;

    /// <summary>
    /// Contract for building accounting entry lines in a balance import. It takes the whole list of
    /// structured lines at once and returns nothing, so any result is written into the lines that
    /// were passed in.
    /// </summary>
    public interface IConstituerEcritureComptableBalanceRules
    {
        /// <summary>
        /// Constituer les lignes d'écritures comptables pour l'import de balance.
        /// </summary>
        /// <param name="listLigne">La liste des lignes d'import</param>
        void ConstituerLignesEcrituresComptablesPourImportBalance(List<ImportLigneInfoStructurees> listLigne);
    }
}
