using System.Diagnostics.CodeAnalysis;
namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Hmac
{
    /// <summary>
    /// These strings are sent as is: AuthHmac as the Authorization scheme, CallerId as a header
    /// that is also signed, and Content-SHA256 carrying the base64 body hash. The platform must use
    /// the same names.
    /// </summary>
    public static class ConstantesHmac
    {
        /// <summary>
        /// Permet de récupérer la valeur de autorisation AuthHmac pour le signature Hmac </summary>
        public static string AuthorizatonSchemeAuthHmac
        {
            get { return "AuthHmac"; }
        }

        /// <summary>
        /// Permet de récupérer le nom du header pour le CallerId </summary>
        public static string HeaderCallerId
        {
            get { return "CallerId"; }
        }

        /// <summary>
        ///  Permet de récupérer le nom du header pour le header HMAC_SHA256 du contenu de l’objet sérialisé renvoyé dans le body de la requête</summary>
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification = "Header pour hmac")]
        public static string ContentHeaderSHA256
        {
            get { return "Content-SHA256"; }
        }
    }
}
