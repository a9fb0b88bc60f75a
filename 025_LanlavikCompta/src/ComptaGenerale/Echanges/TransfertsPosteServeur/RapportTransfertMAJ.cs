/*
 * Records the outcome of one update transfer as a data contract. Each property is a DataMember
 * with no explicit Name.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Rapport du transfert d'une mise à jour entre postes et serveurs.
    /// </summary>
    [DataContract]
    public class RapportTransfertMAJ
    {
        /// <summary>
        /// A Guid here, whereas RapportTransfertDossier keeps IdTransfert as a string.
        /// </summary>
        [DataMember]
        public Guid IdTransfert { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Not nullable, unlike in RapportTransfertDossier, so an unset state is the enum default.
        /// </summary>
        [DataMember]
        public EtatTraitement EtatTraitement { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public string CodeUtilisateur { get; set; }

        [DataMember]
        public string NomPoste { get; set; }
    }
}
