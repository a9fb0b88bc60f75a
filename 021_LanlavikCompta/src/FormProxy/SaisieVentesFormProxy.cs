namespace Lanlavik.Compta.FormProxy
{
    /// <summary>
    /// proxy de métier pour la saisie des ventes.
    /// </summary>
    public class SaisieVentesFormProxy : Lanlavik.Windows.UIFormProxy<SaisieVentesFormProxy>
    {
        /// <summary>
        /// Constructeur de la class
        /// </summary>
        public SaisieVentesFormProxy()
            : base("CO.ComptaGenerale.UI",
                   "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceForm")
        {
        }
    }
}
