using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ExpressionAEvaluer
    /// </summary>
    [DataContract]
    public class ExpressionAEvaluer
    {
        [DataMember]
        public object Expression { get; set; }

        [DataMember]
        public object TypeAttendu { get; set; }
    }
}
