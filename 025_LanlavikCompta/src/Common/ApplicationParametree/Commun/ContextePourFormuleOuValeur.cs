/*
 * Gathers the context in which a formula or value is evaluated: folder, perimeters and version,
 * domain, vintage, period dates and periodicity, and exercises and work periods indexed by rank.
 * It holds no logic. The rank dictionaries follow the convention that DicoRangContexteExtensions
 * reads and shifts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.DonneeParametrees;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ContextePourFormuleOuValeur
    /// </summary>
    [DataContract]
    public class ContextePourFormuleOuValeur
    {
        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public ContexteTravailEdition ContexteEdition { get; set; }

        [DataMember]
        public DateTime DateFinPeriode { get; set; }

        [DataMember]
        public DateTime DateDebutPeriode { get; set; }

        [DataMember]
        public EnumTypeDateApplication Periodicite { get; set; }

        /// <summary>
        /// Rank 0 is the current exercise, -1 the previous one and 1 the next one.
        /// ReOrdonnerDicoRangExercice returns a shifted copy: for example, keys {-1, 0, 1} shifted
        /// by rang 1 become {-2, -1, 0}.
        /// </summary>
        [DataMember]
        public Dictionary<int,ExerciceContexte> DicoRangExercice { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public bool EstDossierEtalon { get; set; }

        [DataMember]
        public List<Guid> ListePerimetreIdAutorise { get; set; }

        [DataMember]
        public Guid PerimetreVersionId { get; set; }

        [DataMember]
        public int Millesime { get; set; }

        [DataMember]
        public bool UtiliserVersionTest { get; set; }

        [DataMember]
        public DateTime DateCalendaire { get; set; }

        [DataMember]
        public DateTime DatePeriodiciteProcessus { get; set; }

        /// <summary>
        /// Uses the same rank convention as DicoRangExercice and is shifted by
        /// ReOrdonnerDicoRangPeriodeTravail.
        /// </summary>
        [DataMember]
        public Dictionary<int, PeriodeContexte> DicoRangPeriodeTravail { get; set; }

        [DataMember]
        public List<Guid> ListeDossierEtalonId { get; set; }

        [DataMember]
        public List<ExerciceContexte> ListeExercice { get; set; }

        /// <summary>
        /// Null when no period instance is set.
        /// </summary>
        [DataMember]
        public Guid? PeriodeInstanceId { get; set; }

        [DataMember]
        public bool PlanComptableAgricole { get; set; }

        [DataMember]
        public bool SurchargeDossierAutorisee { get; set; }
    }
}
