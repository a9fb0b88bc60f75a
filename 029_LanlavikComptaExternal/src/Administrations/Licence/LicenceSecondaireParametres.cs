using System.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Licence
{
    /// <summary>
    /// Paramètres de lecture de la licence secondaire : le contexte externe voyage en en-tête du message, un
    /// message de flux ne pouvant être aussi un contrat de données.
    /// </summary>
    [MessageContract]
    public class LicenceSecondaireParametres
    {
        /// <summary>
        /// Contexte externe de l'appelant
        /// </summary>
        [MessageHeader]
        public ExternalContextV1 Contexte { get; set; }
    }
}
