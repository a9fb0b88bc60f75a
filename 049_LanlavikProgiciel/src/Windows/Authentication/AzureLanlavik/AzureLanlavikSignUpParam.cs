namespace Lanlavik.Progiciel.Windows.Authentication.AzureLanlavik
{
    /// <summary>
    /// Paramètres de l'inscription d'un compte dans l'annuaire Azure de l'éditeur.
    /// </summary>
    public class AzureLanlavikSignUpParam
    {
        /// <summary>
        /// Adresse mail proposée pour le compte.
        /// </summary>
        public string Email { get; set; }
    }
}
