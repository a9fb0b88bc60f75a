using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// EcranTravailUtilisation
    /// </summary>
    [DataContract]
    public class EcranTravailUtilisation
    {
        /// <summary>
        /// Identifiant de l'écran.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
    }
}
