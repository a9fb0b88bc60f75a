/*
 * Holds the single date entered to request a schedule recalculation.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel
{
    public class RecalculEcheancierContratSaisieVisuel 
    {
        public DateTime Date { get; set; }
    }
}
