using Lanlavik.ServiceModel.Streaming;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Paramètres de chargement d'une liste de formes désignées par leurs identifiants.
    /// Envoyés en message contract, chaque propriété en entête.
    /// </summary>
    [MessageContract]
    [DataContract]
    public class ParametresChargementListeGeForme : ParametersBase
    {
        [MessageHeader]
        [DataMember]
        public List<IdentifiantForme> ListeFormeId { get; set; }

        [MessageHeader]
        [DataMember]
        public bool EstDossierTest { get; set; }
    }
}
