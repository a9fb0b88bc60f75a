using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <summary>
    /// Exercice
    /// </summary>
    public class ExerciceAccountingFile
    {
        /// <summary>
        /// Date de début de l'exercice
        /// </summary>
        private DateTimeOffset _dtDeb;

        /// <summary>
        /// Date de fin de l'exercice
        /// </summary>
        private DateTimeOffset _dtFin;

        /// <summary>
        /// Date de début de l'exercice
        /// </summary>
        public DateTimeOffset DtDeb
        {
            get => _dtDeb;
            // The setter keeps only the date part of the incoming value and relabels it as UTC
            // with zero offset, without conversion. Example: 2023-12-31 23:30 +02:00 is stored as
            // 2023-12-31 00:00 +00:00, not 2023-12-31 21:30 UTC.
            set => _dtDeb = new DateTimeOffset(DateTime.SpecifyKind(value.Date, DateTimeKind.Utc), TimeSpan.Zero);
        }

        /// <summary>
        /// Date de fin de l'exercice
        /// </summary>
        public DateTimeOffset DtFin
        {
            get => _dtFin;
            // Same rule as the start date: time and offset are dropped, so both bounds of the
            // fiscal year compare as plain midnight UTC dates.
            set => _dtFin = new DateTimeOffset(DateTime.SpecifyKind(value.Date, DateTimeKind.Utc), TimeSpan.Zero);
        }

        /// <summary>
        /// Etat de l'exercice
        /// </summary>
        public int EtatExo { get; set; }

        /// <summary>
        /// Détermine si c'est l'exercice par défaut
        /// </summary>
        public bool EstExoDefaut { get; set; }

        /// <summary>
        /// Liste des comptes
        /// </summary>
        public List<CompteAccountingFile> Comptes { get; set; }
    }
}
