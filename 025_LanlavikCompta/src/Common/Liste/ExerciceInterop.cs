/*
 * An accounting exercise as exchanged for lists: its numeric and alphanumeric codes, date range,
 * entry and movement counts, currency and status flags. These are written in fixed Order 0 to 13.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Liste
{
    [DataContract(Namespace = "")]
    public class ExerciceInterop
    {
        /// <summary>
        /// The integer CodeExercice is the key, not the Guid ExerciceId.
        /// </summary>
        [DataMember(Order = 0)]
        [Key]
        public int CodeExercice { get; set; }

        [DataMember(Order = 1)]
        public string CodeAlpha { get; set; }

        [DataMember(Order = 2)]
        public DateTime DateDebut { get; set; }

        [DataMember(Order = 3)]
        public DateTime DateFin { get; set; }

        [DataMember(Order = 4)]
        public int NombreEcritures { get; set; }

        [DataMember(Order = 5)]
        public int NombreMouvements { get; set; }

        [DataMember(Order = 6)]
        public string Devise { get; set; }

        [DataMember(Order = 7)]
        public bool ANouveauReporte { get; set; }

        [DataMember(Order = 8)]
        public bool Vise { get; set; }

        /// <summary>
        /// The closure of the exercise, of its fixed assets and of its stock are three separate
        /// flags.
        /// </summary>
        [DataMember(Order = 9)]
        public bool ExerciceClos { get; set; }

        [DataMember(Order = 10)]
        public bool ExerciceImmoClos { get; set; }

        [DataMember(Order = 11)]
        public bool ExerciceStockClos { get; set; }

        [DataMember(Order = 12)]
        public bool Archive { get; set; }

        [DataMember(Order = 13)]
        public bool AvecProgrammeTravail { get; set; }

        /// <summary>
        /// No DataMember attribute, so the data contract serializer leaves ExerciceId out; it only
        /// holds a value in memory.
        /// </summary>
        public Nullable<Guid> ExerciceId { get; set; }
    }
}
