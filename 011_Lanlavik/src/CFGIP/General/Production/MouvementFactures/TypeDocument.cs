using System;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.MouvementFactures
{
    /// <summary>
    /// Type document
    /// </summary>
    [EnumDescription("IXLEFEN.General.Production.MouvementFactures.TypeDocument")]
    public enum TypeDocument
    {
        /// <summary>
        /// Avoir
        /// </summary>
        [EnumValueDescription("AV", "AV")]
        AV = 0,

        /// <summary>
        /// Facture
        /// </summary>
        [EnumValueDescription("FA", "FA")]
        FA = 1,

        /// <summary>
        /// Ticket
        /// </summary>
        [EnumValueDescription("TK", "TK")]
        TK = 2
    }
}
