/*
 * Common base for the establishment records here, holding identifiers and timestamps.
 * Date_Creation stays a string, so only the three DateTime members are parsed on binding.
 */
using System;

namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public abstract class EntiteSireneBase
    {
        public int Id { get; set; }

        public string Siren { get; set; }

        public DateTime Date_Debut { get; set; }

        public DateTime Created_at { get; set; }

        public DateTime Updated_at { get; set; }

        public string Date_Creation { get; set; }
    }
}
