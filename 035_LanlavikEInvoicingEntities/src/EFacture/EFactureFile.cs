using System;
using System.Runtime.Serialization;

namespace Lanlavik.EInvoicing.Entities.EFacture
{
    /// <summary>Représente la structure d'un fichier déposé aux plateformes</summary>
    [DataContract]
    public class EFactureFile
    {
        /// <summary>Nom du fichier</summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>Type du fichier (ex : application/pdf ou application/vnd.active-acrotiff)</summary>
        [DataMember]
        public string FileType { get; set; }

        /// <summary>Taille du fichier</summary>
        [DataMember]
        public long FileSize { get; set; }

        /// <summary>Données du fichier codées en Base64</summary>
        [DataMember]
        public byte[] File { get; set; }

        /// <summary>Les méta-données du fichiers. Présentes uniquement pour les annexes de factures.</summary>
        [DataMember]
        public EFactureMetaDataFile MetaData { get; set; }
    }

    /// <summary>Représente la structure du MetaData d'un fichier déposé aux plateformes</summary>
    [DataContract]
    public class EFactureMetaDataFile
    {
        /// <summary>l'identifiant de l'annexe qui sera ensuite repris pour le statut de facture</summary>
        [DataMember]
        public string ReferenceId { get; set; }

        /// <summary>type annexe</summary>
        /// correspond au type d'annexe du fichier
        [DataMember]
        public EFactureAnnexTypeEnum AnnexType { get; set; }

        /// <summary>Référence facture (ML ou FSE)</summary>
        /// <remarks>Référence de facture à garder en interne à toutes fins utiles</remarks>
        [DataMember]
        public string DocNumber { get; set; }

        /// <summary>Libellé en clair pour intitulé dans plateforme</summary>
        [DataMember]
        public string Description { get; set; }
    }
}
