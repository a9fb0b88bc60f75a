namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Classe IconeCategorieUI utilisée dans l'alimentaion du paramétrage des catégories.
    /// </summary>
    public class IconeCategorieUI
    {
        /// <summary>
        /// Icon name as text.
        /// </summary>
        public string NomIcone { get; set; }
    }
}
