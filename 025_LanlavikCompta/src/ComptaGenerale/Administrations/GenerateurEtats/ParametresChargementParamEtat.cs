using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Paramètres de chargement du paramétrage d'un état : son identifiant, la version voulue et le niveau de contenu.
    /// Envoyés en message contract, chaque propriété en entête.
    /// </summary>
    [MessageContract]
    [DataContract]
    public class ParametresChargementParamEtat : ParametersBase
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
        public string NoVersion { get; set; }

        [MessageHeader]
        [DataMember]
        public NiveauContenuEtat NiveauChargement { get; set; }
    }
}
