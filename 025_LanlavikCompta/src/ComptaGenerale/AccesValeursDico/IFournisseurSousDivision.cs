using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Fournit les sous-divisions d'un dictionnaire.
    /// </summary>
    public interface IFournisseurSousDivision
    {
        /// <summary>
        /// Donne les sous-divisions du dictionnaire de code donné.
        /// </summary>
        BusinessResult<IEnumerable<SousDivisionDico>> DonnerListeSousDivision(string codeDictionnaire);
    }
}
