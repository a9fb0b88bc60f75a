using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Requête de chargement (mise en cache) des variables des dictionnaires.
    /// </summary>
    public class VariableDicoFiltreQuery
    {
        /// <summary>
        /// Codes des dictionnaires dont les variables sont chargées
        /// </summary>
        public List<string> ListeCodeDictionnaire { get; set; }
    }
}
