using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Fournit les dictionnaires de variables à partir de leur code.
    /// </summary>
    public interface IFournisseurDictionnaire
    {
        /// <summary>
        /// Donne le dictionnaire dont le code est donné.
        /// </summary>
        /// <param name="code">Code du dictionnaire.</param>
        /// <returns>Le dictionnaire, null s'il n'existe pas.</returns>
        BusinessResult<Dictionnaire> DonnerDictionnaireParCode(string code);
    }
}
