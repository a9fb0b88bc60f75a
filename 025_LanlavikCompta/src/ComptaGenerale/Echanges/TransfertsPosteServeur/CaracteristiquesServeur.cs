using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Caractéristiques d'un serveur de transfert : le serveur, le poste qui l'héberge et les dossiers qui y sont rattachés.
    /// </summary>
    [DataContract]
    public class CaracteristiquesServeur
    {
        [DataMember]
        public ServeurTransfert ServeurTransfert { get; set; }

        [DataMember]
        public string NomPoste { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public List<string> CodesDossier { get; set; }

        /// <summary>
        /// Codes des dossiers rattachés, avec leur état (original ou copie).
        /// </summary>
        [DataMember]
        public Dictionary<string, TypeDossierTransfert> CodesDossiersAvecEtat { get; set; }

        [DataMember]
        public bool EstServeurRattachementDossierColla { get; set; }
    }
}
