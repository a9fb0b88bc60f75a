namespace Lanlavik.EInvoicing.Entities.API
{
    /// <summary>Paramètres de connexion à l'API technique</summary>
    public class ParametreConnectionOptions
    {
        /// <summary>Clé de configuration des paramètres de connexion</summary>
        public static readonly string ParametreConnectionAuthentification = "ParametreConnectionAuthentification";

        /// <summary>Configuration Url</summary>
        public string Url { get; set; }

        /// <summary>Clé Header pour les requêtes de l'API Technique</summary>
        public string ApiManagementKey { get; set; }

        /// <summary>Langue des messages renvoyés par l'API</summary>
        public string AcceptLanguage { get; set; }

    }
}
