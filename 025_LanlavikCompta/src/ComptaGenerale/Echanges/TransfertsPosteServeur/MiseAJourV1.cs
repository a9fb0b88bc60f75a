/*
 * Mirrors MiseAJour, with the V1 enums for type and state.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Mise à jour (fichier) transférée entre postes et serveurs, dans le format des services V1.
    /// </summary>
    [DataContract]
    public class MiseAJourV1
    {
        [DataMember]
        public string IdMiseAJour { get; set; }

        /// <summary>
        /// TypeMiseAJourV1 names differ: patch is lower case, and Autre and Setup become MaJAutre
        /// and MaJSetup, so a name-based mapping cannot copy every name unchanged.
        /// </summary>
        [DataMember]
        public TypeMiseAJourV1 TypeMiseAJour { get; set; }

        /// <summary>
        /// EtatMiseAJourV1 matches EtatMiseAJour only for 0 to 4; value 5 is TransfertTermine here
        /// but NonTraite there, and Recue or Supprimee have no V1 member.
        /// </summary>
        [DataMember]
        public EtatMiseAJourV1 EtatMiseAJour { get; set; }

        [DataMember]
        public string NomFichier { get; set; }

        [DataMember]
        public DateTime? DateFichier { get; set; }

        [DataMember]
        public string EmplacementFichier { get; set; }

        [DataMember]
        public string RepertoireDestination { get; set; }

        [DataMember]
        public string CodeColla { get; set; }

        [DataMember]
        public string CodeSite { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string NomPosteOrigine { get; set; }

        [DataMember]
        public string NomPosteDest { get; set; }

        [DataMember]
        public string NomServeurDest { get; set; }
    }
}
