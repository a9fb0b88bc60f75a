/*
 * Groups the periods of an n-uple instance under one plan-comptable flag.
 * UIInstanceNupleDonneeDefinition uses one of these for InfosGenerale and one for InfosAgricole.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIInstanceNuplePlanComptable
    /// </summary>
    public class UIInstanceNuplePlanComptable
    {
        public bool? EstPlanComptableAgricole { get; set; }

        public List<UIInstanceNuplePeriode> ListePeriode { get; set; }
    }
}
