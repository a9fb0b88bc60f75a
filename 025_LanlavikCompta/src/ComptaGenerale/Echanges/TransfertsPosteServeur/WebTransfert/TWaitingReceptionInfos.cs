using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.WebTransfert
{
    /// <summary>
    /// Dépôt en attente de réception sur le web-transfert, tel que le service le décrit.
    /// </summary>
    [DataContract]
    public class TWaitingReceptionInfos
    {
        /// <summary>
        /// Numéro du dépôt.
        /// </summary>
        [DataMember]
        public long Nr { get; set; }

        /// <summary>
        /// Code du dossier déposé.
        /// </summary>
        [DataMember]
        public string Dossier { get; set; }

        /// <summary>
        /// Libellé du dossier déposé.
        /// </summary>
        [DataMember]
        public string LibDossier { get; set; }

        [DataMember]
        public string Envoyeur { get; set; }

        [DataMember]
        public string Destinataire { get; set; }

        [DataMember]
        public DateTime DateEnvoi { get; set; }

        /// <summary>
        /// Etat de l'envoi, sous la forme textuelle du service.
        /// </summary>
        [DataMember]
        public string EtatEnvoi { get; set; }

        /// <summary>
        /// Taille du fichier déposé.
        /// </summary>
        [DataMember]
        public int FileSize { get; set; }

        /// <summary>
        /// Résultat du contrôle de l'envoi : 1 quand le dépôt peut être reçu.
        /// </summary>
        [DataMember]
        public int CheckEnvoi { get; set; }
    }
}
