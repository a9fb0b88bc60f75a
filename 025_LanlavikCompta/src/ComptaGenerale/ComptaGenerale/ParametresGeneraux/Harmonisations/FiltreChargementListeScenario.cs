/*
 * Filter sent when loading harmonisation scenarios: domain, dossier and perimeter ids, parametrage
 * and automatic mode flags, accepted execution places and modes, the current dossier by id and
 * code, and a full-load flag.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [DataContract]
    public class FiltreChargementListeScenario
    {
        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid PerimetreId { get; set; }

        [DataMember]
        public bool EstModeParametrage { get; set; }

        [DataMember]
        public bool EstModeAutomatique { get; set; }

        /// <summary>
        /// Neither list has an initializer, so each stays null until set, which differs from an
        /// empty list meaning no accepted value.
        /// </summary>
        [DataMember]
        public List<LieuExecutionScenario> ListeLieuExecution { get; set; }

        [DataMember]
        public List<ModeExecutionScenario> ListeModeExecution { get; set; }

        [DataMember]
        public Guid DossierCourantId { get; set; }

        [DataMember]
        public string CodeDossierCourant { get; set; }

        [DataMember]
        public bool EstChargementComplet { get; set; }
    }
}
