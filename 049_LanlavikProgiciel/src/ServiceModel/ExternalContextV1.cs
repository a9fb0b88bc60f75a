namespace Lanlavik.Progiciel.ServiceModel
{
    using System.Runtime.Serialization;

    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Description;

    /// <summary>
    /// Contexte passé en paramètre aux services externes en version 1
    /// </summary>
    [DataContract(Namespace = ContextBase.ContextNamespace)]
    public class ExternalContextV1 : ExternalContextBase
    {
        /// <summary>
        /// Radical de l'application appelante
        /// </summary>
        [DataMember]
        public string RadicalApplication { get; set; }
    }
}
