using System.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.External.Streaming
{
    /// <summary>
    /// Paramètres communs des services externes en flux de la comptabilité : le contexte d'appel
    /// circule en en-tête, le corps du message restant libre pour le flux.
    /// </summary>
    [MessageContract]
    public class ParametersBaseExterne
    {
        /// <summary>
        /// Contexte externe de l'appel.
        /// </summary>
        [MessageHeader]
        public ExternalContextV1 Context { get; set; }
    }
}
