using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Paramètres de l'envoi en flux de la description d'une version de forme : la description forme le corps
    /// du message, l'identifiant de la version en est l'entête.
    /// </summary>
    [MessageContract]
    public class ParametresEnvoieDescriptionForme : StreamParameters
    {
        [MessageHeader]
        public Guid PerimetreId { get; set; }

        [MessageHeader]
        public TypeForme TypeForme { get; set; }

        [MessageHeader]
        public string FormeCode { get; set; }

        [MessageHeader]
        public string NumeroVersion { get; set; }
    }
}
