using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Conteneur des paramètres des rennvoie des commentaires de programme de travail périodique en streaming
    /// </summary>
    [MessageContract]
    public class ProgTrvPerioConsultationStreamReponse
    {
        /// <summary>
        /// Récupère ou définit le programme de travail périodique
        /// </summary>
        [MessageHeader]
        public ProgTrvPerioConsultation ProgTrvPerioConsultation { get; set; }
    }
}
