/*
 * Carries the search criteria for the folders offered to post-to-server transfers as a data
 * contract; each property is a DataMember without an explicit Name, so it travels under its
 * property name and renaming one changes the contract.
 */
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Filtre des dossiers proposés aux transferts poste-serveur.
    /// </summary>
    [DataContract]
    public class FiltreTransfPSDossier
    {
        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string NomDossier { get; set; }

        [DataMember]
        public string Site { get; set; }

        [DataMember]
        public string Groupe { get; set; }

        [DataMember]
        public string Secteur { get; set; }

        [DataMember]
        public string CodePostal { get; set; }

        [DataMember]
        public string Ville { get; set; }

        [DataMember]
        public string Collaborateur { get; set; }

        [DataMember]
        public string CollaborateurResp { get; set; }

        [DataMember]
        public ChoixEntrepriseVisible DossiersVisibles { get; set; }

        /// <summary>
        /// Both flags default to false, both when never set and when missing from a received
        /// message.
        /// </summary>
        [DataMember]
        public bool ClientsMasques { get; set; }

        [DataMember]
        public bool UniquementEntreprisesTenuesSurTortalia { get; set; }
    }
}
