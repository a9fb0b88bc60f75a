using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Objet comportant les paramètres de la requête.
    /// </summary>
    public class CompteQueryCache
    {
        /// <summary>
        /// Holds the account filter that serves as the request's parameters; no other criterion is
        /// carried.
        /// </summary>
        public FiltreCompte FiltreCompte { get; set; }
    }
}
