using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Filtre de la consultation de balance
    /// </summary>
    [DataContract]
    public class ParamFiltreConsultationBalanceV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Période consultée
        /// </summary>
        [DataMember]
        public IntervalleDate Periode { get; set; }

        /// <summary>
        /// Catégorie des comptes
        /// </summary>
        [DataMember]
        public Guid? CategorieId { get; set; }

        /// <summary>
        /// Rubrique des comptes
        /// </summary>
        [DataMember]
        public Guid? RubriqueId { get; set; }

        /// <summary>
        /// La période précédente est demandée
        /// </summary>
        [DataMember]
        public bool EstPeriodePrecSelectionnee { get; set; }

        /// <summary>
        /// Le nombre de lignes est limité par la préférence
        /// </summary>
        [DataMember]
        public bool EstControlePreferenceLigneMax { get; set; }

        /// <summary>
        /// Classe des comptes
        /// </summary>
        [DataMember]
        public ClasseCompteV1? ClasseCompte { get; set; }
    }
}
