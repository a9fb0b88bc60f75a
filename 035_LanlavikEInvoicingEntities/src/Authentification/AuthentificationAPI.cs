namespace Lanlavik.EInvoicing.Entities.Authentification
{
    /// <summary>Informations pour l'authentification de l'API technique e-Invoicing </summary>
    public class AuthentificationAPI
    {
        /// <summary>Clé publique associée au compte API Management de Cecurity permettant de se connecter à API Technique e-Invoicing</summary>
        ///<remarks>liée au code de dossier ("Access Key ID")</remarks>
        public string PublicKey { get; set; }

        /// <summary>Clé permettant de s'authentifier et de récupérer le JWT pour se connecter à l'API Technique</summary>
        ///<remarks> ("Secret Access Key")</remarks>
        public string SecretWord { get; set; }

        /// <summary>Correspond au code dossier faisant référence dans la table d'enregistrements d'authentification</summary>
        ///<remarks>Code de dossier , non modifiable. campagne comptable pour les logiciels comptables</remarks>
        public string FolderCode { get; set; }
    }
}
