namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche UtilitaireAuthentificationLanlavikForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier UtilitaireAuthentificationLanlavikForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de UtilitaireAuthentificationLanlavik.UIFormOpenerProxy</remarks>
    public class UtilitaireAuthentificationLanlavikFormProxy : global::Lanlavik.Windows.UIFormProxy<UtilitaireAuthentificationLanlavikFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public UtilitaireAuthentificationLanlavikFormProxy():base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.UtilitaireAuthentificationLanlavikForm")
        {
        }


        #endregion
    }
}
