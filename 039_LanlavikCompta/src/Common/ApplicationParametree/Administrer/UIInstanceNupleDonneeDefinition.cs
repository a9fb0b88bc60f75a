/*
 * Screen model of an n-uple instance. It holds the instance identity and labels, the column
 * definitions and their order, and the value order entries and lines. The values are split into
 * two UIInstanceNuplePlanComptable blocks, InfosGenerale and InfosAgricole, and each block holds
 * periods of value rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIInstanceNupleDonneeDefinition
    /// </summary>
    public class UIInstanceNupleDonneeDefinition
    {
        public Guid NupleId { get; set; }

        /// <summary>
        /// Perimetre holds the perimeter's Guid, and its display text is kept separately in
        /// PerimetreLibelle.
        /// </summary>
        public Guid Perimetre { get; set; }

        public string PerimetreLibelle { get; set; }

        public string NupleLibelle { get; set; }

        public List<DonneeDefinitionDansNuple> ListeColonne { get; set; }

        public List<NupleDonneeDefinition> OrdreColonne { get; set; }

        public bool? EstPlanComptableAgricole { get; set; }

        public bool? EstMultivaluee { get; set; }

        public UIInstanceNuplePlanComptable InfosGenerale { get; set; }

        /// <summary>
        /// InfosAgricole has the same type as InfosGenerale, and each of them can be null like any
        /// reference property.
        /// </summary>
        public UIInstanceNuplePlanComptable InfosAgricole { get; set; }

        public List<UIOrdreValeurNuple> ListeOrdreValeur { get; set; }

        public List<LigneInstanceNuple> ListeLigneInstanceNuple { get; set; }
    }
}
