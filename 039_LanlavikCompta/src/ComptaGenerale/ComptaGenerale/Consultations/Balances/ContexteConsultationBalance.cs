using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Context passed to open the balance view, optionally from an external call.
    /// </summary>
    [DataContract]
    public class ContexteConsultationBal
    {
        [DataMember]
        public TypeFenetreBal TypeFenetreBal { get; set; }

        [DataMember]
        public DateTime? DateDebutConsultation { get; set; }
        [DataMember]
        public DateTime? DateFinConsultation { get; set; }
        /// <summary>
        /// When set, identifies the situation period used instead of the date range for the year
        /// result key.
        /// </summary>
        [DataMember]
        public Guid? PeriodeSituationId { get; set; }

        // Lors d'un appel externe : flag permettant de savoir si l'on veut que la balance prenne en compte les balances extracomptable
        // Si ce flag est à false alors on passe en mode comptable pour les balances de la concsultation des balances c'est à dire
        // seules les balances du comptable seront calculées.
        [DataMember]
        public bool? EstInclusExtraComptable { get; set; }
        // Lors d'un appel externe : permet d'alimenter les périodes de travail de la page de consultation des balances.
        [DataMember]
        public List<Periodes.PeriodesTravail.PeriodeTravail> ListePeriodeTravail { get; set; }
        /// <summary>
        /// Not a DataMember, so it is not serialized with the context, unlike the fields above.
        /// </summary>
        public Consultations.Enumerations.ModeFiscalGestion? ModeFiscalGestion { get; set; }
        public Guid? CompteIdSelectionne { get; set; }
    }

    /// <summary>
    /// Wraps the consultation context in the shared context information base.
    /// </summary>
    public class ContexteInformationBal : ContexteInformationBase<ContexteConsultationBal>
    {
        public ContexteInformationBal(ContexteConsultationBal param) : base(param)
        {

        }
    }

}
