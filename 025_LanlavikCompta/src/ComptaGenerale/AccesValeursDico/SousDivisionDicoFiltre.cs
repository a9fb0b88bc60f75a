namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Filtre de sélection des sous-divisions d'un dictionnaire.
    /// </summary>
    public class SousDivisionDicoFiltre
    {
        /// <summary>
        /// Code du dictionnaire dont les sous-divisions sont chargées
        /// </summary>
        public string CodeDictionnaire { get; set; }
    }
}
