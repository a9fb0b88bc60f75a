/*
 * Pairs a PartenaireCFGIP with a ClientConcernePartenaire list, null until assigned.
 */
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    public class PartenaireUI
    {
        public PartenaireCFGIP Partenaire { get; set; }

        public List<ClientConcernePartenaire> ListeClientRattache { get; set; }
    }
}
