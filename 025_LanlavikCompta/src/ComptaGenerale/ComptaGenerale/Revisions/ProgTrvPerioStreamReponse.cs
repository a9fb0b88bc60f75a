using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Conteneur des paramètres des rennvoie des programmes de travail périodique en streaming
    /// </summary>
    [MessageContract]
    public class ProgTrvPerioStreamReponse
    {
        /// <summary>
        /// Récupère ou définit le programme de travail périodique
        /// </summary>
        [MessageHeader]
        public ProgTrvPerio ProgTrvPerio { get; set; }
    }
}
