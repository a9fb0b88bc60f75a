using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Historique du transfert d'une mise à jour, dans le format des services V1.
    /// </summary>
    [DataContract]
    public class HistoMiseAJourV1
    {
        [DataMember]
        public string IdMiseAJour { get; set; }

        [DataMember]
        public string NomPosteOrigine { get; set; }

        [DataMember]
        public string NomPosteDest { get; set; }

        [DataMember]
        public DateTime DateTransfert { get; set; }

        [DataMember]
        public bool EstTerminee { get; set; }

        [DataMember]
        public bool EstTransfertSuppression { get; set; }
    }
}
