/*
 * Returns the purge cutoff date: midnight 90 days before today, since DateTime.Today carries no
 * time of day.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class EpurationTamponOperationReleveBancaireRules
    {
        private readonly int _minimumNombreJoursAvantEpurationOperation = 90;

        public DateTime DateMaximumEpuration()
        {
            return DateTime.Today.AddDays(_minimumNombreJoursAvantEpurationOperation * -1);
        }
    }
}
