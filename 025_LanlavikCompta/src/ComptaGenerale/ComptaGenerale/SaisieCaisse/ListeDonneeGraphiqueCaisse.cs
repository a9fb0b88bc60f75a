using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Données d'un graphique de caisse avec la préférence qui le décrit.
    /// </summary>
    [DataContract]
    public class ListeDonneeGraphiqueCaisse
    {
        /// <summary> Préférence du graphique. </summary>
        [DataMember]
        public GraphiquePreferenceCaisse PreferenceGraphique { get; set; }

        /// <summary> Points du graphique. </summary>
        [DataMember]
        public List<DonneeGraphiqueCaisse> ListeDonneeGraphique { get; set; }
    }
}
