using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Paramètres de chargement d'un état : son périmètre, son type et son code, pour un dossier.
    /// Envoyés en message contract, chaque propriété en entête.
    /// </summary>
    [MessageContract]
    [DataContract]
    public class ParametresChargementEtat : ParametersBase
    {
        [MessageHeader]
        [DataMember]
        public Guid PerimetreId { get; set; }

        [MessageHeader]
        [DataMember]
        public TypeEtat TypeEtat { get; set; }

        [MessageHeader]
        [DataMember]
        public string EtatCode { get; set; }

        [MessageHeader]
        [DataMember]
        public Guid DossierId { get; set; }

        [MessageHeader]
        [DataMember]
        public bool EstDossierTest { get; set; }
    }
}
