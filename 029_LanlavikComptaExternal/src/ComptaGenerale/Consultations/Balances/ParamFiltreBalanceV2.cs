using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Intervalles;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Filtre de la balance
    /// </summary>
    [DataContract]
    public class ParamFiltreBalanceV2
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Intervalles des comptes
        /// </summary>
        [DataMember]
        public List<IntervalleCompteDetailV1> ListeIntervalleCompte { get; set; }

        /// <summary>
        /// Période consultée
        /// </summary>
        [DataMember]
        public PeriodeConsultationV1 PeriodeP { get; set; }

        /// <summary>
        /// Période suivante
        /// </summary>
        [DataMember]
        public PeriodeConsultationV1 PeriodePPlus1 { get; set; }

        /// <summary>
        /// Période précédente
        /// </summary>
        [DataMember]
        public PeriodeConsultationV1 PeriodePMoins1 { get; set; }

        /// <summary>
        /// Période deuxième période précédente
        /// </summary>
        [DataMember]
        public PeriodeConsultationV1 PeriodePMoins2 { get; set; }

        /// <summary>
        /// Période troisième période précédente
        /// </summary>
        [DataMember]
        public PeriodeConsultationV1 PeriodePMoins3 { get; set; }

        /// <summary>
        /// Période quatrième période précédente
        /// </summary>
        [DataMember]
        public PeriodeConsultationV1 PeriodePMoins4 { get; set; }

        /// <summary>
        /// Période cinquième période précédente
        /// </summary>
        [DataMember]
        public PeriodeConsultationV1 PeriodePMoins5 { get; set; }

        /// <summary>
        /// Le détail mensuel est demandé
        /// </summary>
        [DataMember]
        public bool EstCalculDetailMensuel { get; set; }
    }
}
