/*
 * Extends DonneeValorisee with one serialized flag, EstValeurObligatoire, marking a required
 * value; the base members are inherited, and the flag stays false when it is absent from the
 * input.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DonneeValoriseeEtalon
    /// </summary>
    [DataContract]
    public class DonneeValoriseeEtalon : DonneeValorisee
    {
        [DataMember]
        public bool EstValeurObligatoire { get; set; }
    }
}
