/*
 * Lookup parameter object carrying a single TiersId Guid value.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Tiers.Lookup
{
    public class CompteBancaireLookupParam
    {
            public Guid TiersId {  get; set; }
    }
}
