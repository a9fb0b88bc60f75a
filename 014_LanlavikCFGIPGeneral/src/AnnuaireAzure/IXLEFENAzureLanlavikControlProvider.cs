using Lanlavik.Data;
using Lanlavik.Progiciel.Windows.Authentication.AzureLanlavik;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.General.AnnuaireAzure
{
    /// <summary>
    /// Provider de contrôle de l'annuaire Azure dans le contexte IXLEFEN
    /// </summary>
    public class IXLEFENAzureLanlavikControlProvider : IAzureLanlavikControlProvider
    {
        /// <summary>
        /// Vérifie les conditions avant l'inscription des comptes pour l'annuaire Azure LANLAVIK
        /// </summary>
        public BusinessResult CheckBeforeAzureLanlavikSignUp()
        {
            // Errors from either check collect here; the caller decides whether sign-up goes
            // ahead.
            var result = new BusinessResult();

            // Verification que l'adresse mail de l'utilisateur soit renseignée, sinon ajout d'une erreur
            ClientContext clientContext = ClientContext.Current;
            // A null or empty address both stop here, so the uniqueness service never receives a
            // blank address.
            if (string.IsNullOrEmpty(clientContext.AuthenticatedUser.Email))
            {
                result.AddError(BusinessErrorKindsCFGIP.InformationsUtilisateurManquantes,
                                "IXLEFEN.Common.AnnuaireErreurs.AdresseMailVide");
            }
            else
            {
                // Merge copies the service's errors into this result, so a duplicate address
                // blocks sign-up like a missing one.
                result.Merge(ServiceProviderHelper<IUtilisateursService>.Instance.VerifieUniciteMailUtilisateur(clientContext.AuthenticatedUser.Email));
            }

            return result;
        }
    }
}
