using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Critères de la demande de la liste des mises à jour à un serveur, dans le format des services V1.
    /// </summary>
    [DataContract]
    public class ListeMiseAJourParamV1
    {
        [DataMember]
        public List<LienSiteServeurV1> LiensSiteServeur { get; set; }

        [DataMember]
        public List<string> ListeCollaborateurs { get; set; }

        [DataMember]
        public List<string> ListeDossiers { get; set; }

        [DataMember]
        public ModeStockageCollabV1 ModeStockageCollaborateur { get; set; }

        [DataMember]
        public string NomPosteDestination { get; set; }

        [DataMember]
        public string NomPosteSource { get; set; }

        [DataMember]
        public TypeMiseAJourV1 TypeMiseAJour { get; set; }

        [DataMember]
        public int TypePoste { get; set; }
    }
}
