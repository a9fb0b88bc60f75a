/*
 * Wraps an optional last-transfer timestamp in a Value property.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class AccountingPeriodDateLastTransferDto
    {
        public DateTimeOffset? Value { get; set; }
    }
}
