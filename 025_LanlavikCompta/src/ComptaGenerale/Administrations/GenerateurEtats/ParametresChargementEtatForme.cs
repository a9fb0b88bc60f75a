using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Paramètres de chargement des formes d'un état : l'état (périmètre, type, code, version), le dossier,
    /// le contexte de travail et le destinataire voulu.
    /// Envoyés en message contract, chaque propriété en entête.
    /// </summary>
    [MessageContract]
    [DataContract]
    public class ParametresChargementEtatForme : ParametersBase
    {
        [MessageHeader]
        [DataMember]
        public Guid PerimetreEtatId { get; set; }

        [MessageHeader]
        [DataMember]
        public TypeEtat TypeEtat { get; set; }

        [MessageHeader]
        [DataMember]
        public string CodeEtat { get; set; }

        [MessageHeader]
        [DataMember]
        public string NoVersion { get; set; }

        [MessageHeader]
        [DataMember]
        public Guid DossierId { get; set; }

        [MessageHeader]
        [DataMember]
        public NiveauContenuEtatForme NiveauChargement { get; set; }

        [MessageHeader]
        [DataMember]
        public ContexteTravail ContexteTravail { get; set; }

        [MessageHeader]
        [DataMember]
        public DestinataireEdition? Destinataire { get; set; }
    }
}
