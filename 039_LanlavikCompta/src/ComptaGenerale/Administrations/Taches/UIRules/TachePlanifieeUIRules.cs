/*
 * Builds an encrypted token carrying the current user's id, login, password and client id.
 */
using Lanlavik.Progiciel.ServiceModel;
using System.Globalization;
using Lanlavik.Security;
using Lanlavik.Security.Cryptography;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIRules
{
    public static class TachePlanifieeUIRules
    {

        public static string Token
        {
            get
            {
                // The token is rebuilt on every read. The fields are formatted with the invariant
                // culture, the password passes through PasswordHelper.CryptPassword, and the whole
                // string is then encrypted.
                return SymetricCryptography.EncryptString(string.Format(CultureInfo.InvariantCulture, "UserId={0};Login={1};Pwd={2};ClientId={3}",
                    ClientContext.Current.UserId, ClientContext.Current.AuthenticatedUser.Login, PasswordHelper.CryptPassword(SecureStringHelper.ConvertToString(ClientContext.Current.AuthenticatedUser.ClientPassword)), ClientContext.Current.ClientId), "Token");
            }
        }

    }
}
