/*
 * Identifies an activity for analytic balance lines: optional id, activity code, and the axis and
 * year, referenced by LigneBalanceAnaUI.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    public class ActiviteCalculAnalytiqueUI
    {
        public Guid? ActiviteId { get; set; }
        public Guid AxeId { get; set; }
        public CodeActivite CodeActivite { get; set; }
        public String CodeAxe { get; set; }
        public Guid ExerciceId { get; set; }
    }
}
