using System.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paramètres de la réception en flux d'une mise à jour stockée sur un serveur distant, dans le format des services V1.
    /// </summary>
    [MessageContract]
    public class ParametresReceptionMiseAJourStreamV1
    {
        /// <summary>
        /// Contexte externe de l'appelant.
        /// </summary>
        [MessageHeader]
        public ExternalContextV1 Contexte { get; set; }

        /// <summary>
        /// Identifiant de la mise à jour demandée.
        /// </summary>
        [MessageHeader]
        public string IdMiseAJour { get; set; }
    }
}
