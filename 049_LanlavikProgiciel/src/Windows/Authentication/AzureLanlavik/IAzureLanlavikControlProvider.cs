using Lanlavik.Data;

namespace Lanlavik.Progiciel.Windows.Authentication.AzureLanlavik
{
    /// <summary>
    /// Fournisseur des contrôles propres à une application, faits avant l'inscription d'un compte dans l'annuaire Azure de l'éditeur.
    /// </summary>
    public interface IAzureLanlavikControlProvider
    {
        /// <summary>
        /// Vérifie les conditions préalables à l'inscription ; un résultat en erreur empêche l'inscription.
        /// </summary>
        BusinessResult CheckBeforeAzureLanlavikSignUp();
    }
}
