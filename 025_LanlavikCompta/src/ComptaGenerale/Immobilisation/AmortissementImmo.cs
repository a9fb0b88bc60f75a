/*
 * Serializable amortization entry for a fixed asset. It holds an Id, the accounting engine's
 * amortization data, and a complement object carrying two period flags.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisation
{
    [DataContract()]
    public class AmortissementImmo
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public Lanlavik.Compta.MoteurComptable.Immobilisation.AmortissementImmoComptable Infos { get; set; }

        /// <summary>
        /// Indique si les données de la période ce sont modifiées
        /// </summary>
        [DataMember]
        public ComplementPeriodeAmort InfoPeriodeAmort{ get;set; }
    }

    /// <summary>
    /// Both flags are non-nullable bools, so they are false whenever they are missing from the
    /// serialized data.
    /// </summary>
    [DataContract()]
    public class ComplementPeriodeAmort
    {
        [DataMember]
        public bool ModifDonneesPeriode { get; set; }

        [DataMember]
        public bool ExerciceDossier { get; set; }
    }
}
