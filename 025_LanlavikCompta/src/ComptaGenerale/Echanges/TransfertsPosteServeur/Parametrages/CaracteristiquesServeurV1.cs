/*
 * Describes a transfer server and the folders it holds, in the V1 service format.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Caractéristiques d'un serveur de transfert, dans le format des services V1.
    /// </summary>
    [DataContract]
    public class CaracteristiquesServeurV1
    {
        [DataMember]
        public ServeurTransfertV1 ServeurTransfert { get; set; }

        [DataMember]
        public string NomPoste { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public List<string> CodesDossier { get; set; }

        /// <summary>
        /// Maps each folder code to its direction, Envoi or Reception; a key occurs once, and the
        /// default string comparer is case-sensitive.
        /// </summary>
        [DataMember]
        public Dictionary<string, TypeDossierTransfertV1> CodesDossiersAvecEtat { get; set; }

        [DataMember]
        public bool EstServeurRattachementDossierColla { get; set; }
    }
}
