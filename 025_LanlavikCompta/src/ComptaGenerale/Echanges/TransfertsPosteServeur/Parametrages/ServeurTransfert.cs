/*
 * Describes a transfer server for data-contract serialization. It holds the name, label, URL,
 * database label, backup and update folders, retry settings, an update-sending flag and the agency
 * transfer mode.
 */
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    [DataContract]
    public class ServeurTransfert
    {
        [DataMember]
        [Key]
        public string NomServeur { get; set; }

        [DataMember]
        public string LibelleServeur { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public string EtiquetteBdd { get; set; }

        [DataMember]
        public string RepertoireSauvegardeDossier { get; set; }

        [DataMember]
        public string RepertoireMaj { get; set; }

        /// <summary>
        /// The retry count and the delay are nullable, so an unset value stays distinct from zero.
        /// </summary>
        [DataMember]
        public int? NbEssaisConnexion { get; set; }

        [DataMember]
        public int? DelaiEntreEssais { get; set; }

        [DataMember]
        public bool EstEnvoiMaj { get; set; }

        [DataMember]
        public ModeTransfertAgence ModeTransfertAgence { get; set; }
    }
}
