/*
 * Carries an assignment's type, date and price for a fixed-asset import; the date keeps only its
 * calendar day.
 */
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums;
using System;
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class AssignementImport
    {
        private DateTimeOffset _AssignementDate;

        public AssignementTypeImport AssignementType { get; set; }
        public DateTimeOffset AssignementDate
        {
            get
            {
                return _AssignementDate;
            }
            set
            {
                // value.Date takes the day as written in the caller's own offset, then pins it to
                // midnight with zero offset.
                _AssignementDate = new DateTimeOffset(DateTime.SpecifyKind(value.Date, DateTimeKind.Utc), TimeSpan.Zero);
            }
        }
        public decimal AssignementPrice { get; set; }
    }
}
