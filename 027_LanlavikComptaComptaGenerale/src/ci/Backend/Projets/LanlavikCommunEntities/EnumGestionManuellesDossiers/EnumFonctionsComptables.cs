using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// The value counts years back from N, and Param0 holds the text shown. For example, NMoins3 =
    /// 3 gives "N-3".
    /// </summary>
    [EnumDescription("ApplicationParametree.Commun.MessagesParseur")]
    public enum EnumPeriodeFonctionComptable
    {
        [EnumValueDescription("EnumPeriodeFonctionComptable_N", Param0 = "N")]
        N      = 0,
        [EnumValueDescription("EnumPeriodeFonctionComptable_NMoins1", Param0 = "N-1")]
        NMoins1 = 1,
        [EnumValueDescription("EnumPeriodeFonctionComptable_NMoins2", Param0 = "N-2")]
        NMoins2 = 2,
        [EnumValueDescription("EnumPeriodeFonctionComptable_NMoins3", Param0 = "N-3")]
        NMoins3 = 3,
        [EnumValueDescription("EnumPeriodeFonctionComptable_NMoins4", Param0 = "N-4")]
        NMoins4 = 4,
        [EnumValueDescription("EnumPeriodeFonctionComptable_NMoins5", Param0 = "N-5")]
        NMoins5 = 5
    }
}
