using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret
{
    /// <summary>
    /// WCF contract that regenerates a user's secret from a validation code. A Warning result means
    /// the user must still act, for example change a password, so it is not a plain success.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRegenererSecretService : IServiceBase
    {
        /// <summary>
        /// Regénération du secret pour un nouvel utilisateur
        /// </summary>
        /// <param name="codeValidation">Code de validation à vérifier</param>
        /// <returns>En cas d'échec, description de l'erreur ou un Warning si l'utilisateur doit effectuer une action (changer son mot de passe, recréer un compte,etc.)</returns>
        [OperationContract]
        BusinessResult RegenererSecret(string codeValidation);
    }
}
