/*
 * Pairs a perimeter with a plan-comptable choice. It holds its own Id, the perimeter id and
 * EnumPerimetre type, the nullable flag, a suffix, the plan text and a label.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIPerimetreEtPlanComptable
    /// </summary>
    public class UIPerimetreEtPlanComptable
    {
        public bool? EstPlanComptableAgricole { get; set; }

        public Guid PerimetreId { get; set; }

        public Guid Id { get; set; }

        public string Suffixe { get; set; }

        public EnumPerimetre TypePerimetre { get; set; }

        public string TextePlanComptable { get; set; }

        public string Libelle { get; set; }
    }
}
