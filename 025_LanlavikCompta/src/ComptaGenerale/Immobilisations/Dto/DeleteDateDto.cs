/*
 * Holds an optional provider deletion timestamp; null means no date.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Dto
{
    public class DeleteDateDto
    {
        public DateTimeOffset? DeleteDateProvider { get; set; }
    }
}
