namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX.Parseur
{
    using System.Collections.Generic;

    /// <summary>
    /// Contenu d'un fichier OFX : les relevés de ses comptes.
    /// </summary>
    public class OfxDocument
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public OfxDocument()
        {
            AccountList = new List<Account>();
        }

        /// <summary>
        /// Relevés des comptes, dans l'ordre du fichier.
        /// </summary>
        public List<Account> AccountList { get; private set; }
    }
}
