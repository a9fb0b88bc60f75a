using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// DefinitionNuple
    /// </summary>
    [DataContract]
    public class DefinitionNuple
    {
        /// <summary>
        /// Le n-uple.
        /// </summary>
        [DataMember]
        public NupleParametre Nuple { get; set; }

        /// <summary>
        /// Les données (colonnes) du n-uple.
        /// </summary>
        [DataMember]
        public IEnumerable<DonneeDefinitionPourUtilisation> ListeDonnee { get; set; }
    }
}
