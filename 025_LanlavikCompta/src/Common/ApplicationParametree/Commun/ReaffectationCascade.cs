using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ReaffectationCascade
    /// </summary>
    [DataContract]
    public class ReaffectationCascade
    {
    }
}
