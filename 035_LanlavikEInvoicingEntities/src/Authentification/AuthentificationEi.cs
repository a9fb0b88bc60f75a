namespace Lanlavik.EInvoicing.Entities.Authentification
{
    /// <summary>
    /// Informations pour l'authentification du client e-Invoicing
    /// </summary>
    public class AuthentificationEi
    {
        /// <summary>
        /// Identifiant unique de chaque client Cecurity / Cloud Linky
        /// </summary>
        public string ClientCode { get; set; }

        /// <summary>
        /// Identifiant propre au logiciel appelant
        /// </summary>
        public string AccountingFolderCode { get; set; } 

        /// <summary>
        /// Clé publique associée au compte API Management de Cecurity permettant de se connecter à API Technique e-Invoicing
        /// </summary>
        public string PublicKey { get; set; }

        /// <summary>
        /// Clé permettant de s'authentifier et de récupérer le JWT pour se connecter à l'API Technique
        /// </summary>
        public string Secret { get; set; }
    }
}
