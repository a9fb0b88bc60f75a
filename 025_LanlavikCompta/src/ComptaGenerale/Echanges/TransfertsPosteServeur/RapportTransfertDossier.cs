/*
 * Records the outcome of one folder transfer as a data contract. ParametresEnvoiDossierStream and
 * ParametresReceptionDossierStream carry it in a message header. Each property is a DataMember
 * with no explicit Name, so renaming one changes its serialized name.
 */
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Rapport du transfert d'un dossier entre postes et serveurs.
    /// </summary>
    [DataContract]
    public class RapportTransfertDossier
    {
        [DataMember]
        public string IdTransfert { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Not nullable, unlike ModeEnvoi and EtatTraitement below, so it always carries a value,
        /// at worst the enum default.
        /// </summary>
        [DataMember]
        public ProcedureTransfert ProcedureTransfert { get; set; }

        [DataMember]
        public TypeDossierTransfert? ModeEnvoi { get; set; }

        [DataMember]
        public EtatTraitement? EtatTraitement { get; set; }

        [DataMember]
        public string Rapport { get; set; }

        [DataMember]
        public string CodeUtilisateur { get; set; }

        [DataMember]
        public string NomPoste { get; set; }

        [DataMember]
        public string NomPosteOrigine { get; set; }

        [DataMember]
        public string NomPosteDestination { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an unset date travels as DateTime.MinValue rather than null.
        /// The same holds for the three dates that follow.
        /// </summary>
        [DataMember]
        public DateTime DateDebutRapport { get; set; }

        [DataMember]
        public DateTime DateFinRapport { get; set; }

        [DataMember]
        public DateTime DateIntegration { get; set; }

        [DataMember]
        public DateTime DateMajEmplacement { get; set; }
    }
}
