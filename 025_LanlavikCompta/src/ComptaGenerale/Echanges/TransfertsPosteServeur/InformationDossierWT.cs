using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Dossier déposé sur le web-transfert : envoi, destinataire, taille et numéro du dépôt.
    /// </summary>
    [DataContract]
    public class InformationDossierWT : InformationDossierBase
    {
        [DataMember]
        public string NomPoste { get; set; }

        [DataMember]
        public string Envoyeur { get; set; }

        [DataMember]
        public string Destinataire { get; set; }

        [DataMember]
        public DateTime? DateEnvoi { get; set; }

        /// <summary>
        /// Taille du fichier déposé.
        /// </summary>
        [DataMember]
        public int? FileSize { get; set; }

        /// <summary>
        /// Numéro du dépôt sur le web-transfert.
        /// </summary>
        [DataMember]
        public long? Nr { get; set; }
    }
}
