using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Common.TVA
{
    /// <summary>
    /// Description fonctionnelle des acomptes de TVA
    /// </summary>
    public class CorrespondanceDicosDonneeParametreePourAcompteTVA : CorrespondanceDicosDonneeParametreeBase
    {
        /// <summary>
        /// Acompte 1 BA
        /// </summary>
        public List<string> Acompte1BA { set; get; }

        /// <summary>
        /// Acompte 2 BA
        /// </summary>
        public List<string> Acompte2BA { set; get; }

        /// <summary>
        /// Acompte 3 BA
        /// </summary>
        public List<string> Acompte3BA { set; get; }

        /// <summary>
        /// Acompte 4 BA
        /// </summary>
        public List<string> Acompte4BA { set; get; }

        /// <summary>
        /// Acompte 1 BA Clos
        /// </summary>
        public List<string> Acompte1BAClos { set; get; }

        /// <summary>
        /// Acompte 2 BA Clos
        /// </summary>
        public List<string> Acompte2BAClos { set; get; }

        /// <summary>
        /// Acompte 3 BA Clos
        /// </summary>
        public List<string> Acompte3BAClos { set; get; }

        /// <summary>
        /// Acompte 4 BA Clos
        /// </summary>
        public List<string> Acompte4BAClos { set; get; }

        /// <summary>
        /// Acompte 1 BIC
        /// </summary>
        public List<string> Acompte1BIC { set; get; }

        /// <summary>
        /// Acompte 2 BIC
        /// </summary>
        public List<string> Acompte2BIC { set; get; }

        /// <summary>
        /// Acompte 1 BIC clos
        /// </summary>
        public List<string> Acompte1BICClos { set; get; }

        /// <summary>
        /// Acompte 2 BIC clos
        /// </summary>
        public List<string> Acompte2BICClos { set; get; }
    }
}
