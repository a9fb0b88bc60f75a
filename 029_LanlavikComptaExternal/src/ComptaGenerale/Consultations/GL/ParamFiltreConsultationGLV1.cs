using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.GL
{
    /// <summary>
    /// Filtre de la consultation du grand livre d'un compte
    /// </summary>
    [DataContract]
    public class ParamFiltreConsultationGLV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Identifiant du compte
        /// </summary>
        [DataMember]
        public Guid? CompteId { get; set; }

        /// <summary>
        /// Période consultée
        /// </summary>
        [DataMember]
        public IntervalleDate Periode { get; set; }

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
    }
}
