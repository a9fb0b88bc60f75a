using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Entité regroupant toutes les informations liées à l'avancement d'un journal sur une année sous la forme d'une liste de 12 entités de type ConsultationAvancementSaisieJnlNbEcriMvt
    /// </summary>
    [DataContract]
    public class ConsultationAvancementSaisieJnl
    {
        /// <summary>
        /// Date de la dernière écriture dans le journal JnlId.
        /// Cette date détermine la dernière saisie dans le journal sur l'ensemble de l'exercice choisi.
        /// </summary>
        [DataMember]
        public DateTime DateDerniereEcri
        {
            // DateTime.MinValue if the journal holds no entry for the financial year.
            get;
            set;
        }

        /// <summary>
        /// Id du journal associé à la saisie
        /// </summary>
        [DataMember]
        public Guid JnlId
        {
            // Non-nullable, so an unset value is Guid.Empty rather than null.
            get;
            set;
        }

        /// <summary>
        /// Liste des nombres d'écritures et nombres de mvts pour chaque mois de l'exercice.
        /// Il y aura 12 mois par exercice.
        /// </summary>
        [DataMember]
        public List<ConsultationAvancementSaisieJnlNbEcriMvt> ListeMois
        {
            // Expected to hold 12 items, one per month of the year; consumers reading by index
            // rely on that count and order.
            get;
            set;
        }

    }

    /// <summary>
    /// Entité regroupant les informations de nombre d'écritures et nombre de mvts par mois.
    /// </summary>
    [DataContract]
    public class ConsultationAvancementSaisieJnlNbEcriMvt
    {
        /// <summary>
        /// Nombre d'écritures présentes dans un journal pour un mois
        /// </summary>
        [DataMember]
        public int NbEcri
        {
            // Counts are int and default to 0 for a month with no entry.
            get;
            set;
        }

        /// <summary>
        /// Nombre de mvts présents dans un journal pour un mois
        /// </summary>
        [DataMember]
        public int NbMvt
        {
            get;
            set;
        }
    }
}
