using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Élément paramétrable désigné par le suffixe de son périmètre et son identifiant métier ("Matrice-FORMULE01")
    /// </summary>
    [DataContract, Serializable]
    [KnownType(typeof(ElementParametrablePeriode))]
    public class ElementParametrable
    {
        /// <summary>
        /// Initialise un élément paramétrable vide.
        /// </summary>
        public ElementParametrable()
        {
        }

        /// <summary>
        /// Initialise un élément paramétrable.
        /// </summary>
        /// <param name="suffixePerimetre">Le suffixe du périmètre</param>
        /// <param name="identifiantMetier">L'identifiant métier de l'élément</param>
        public ElementParametrable(string suffixePerimetre, string identifiantMetier)
        {
            SuffixePerimetre = suffixePerimetre;
            IdentifiantMetier = identifiantMetier;
        }

        /// <summary>
        /// Le suffixe du périmètre de l'élément
        /// </summary>
        [DataMember]
        public string SuffixePerimetre { get; set; }

        /// <summary>
        /// L'identifiant métier de l'élément
        /// </summary>
        [DataMember]
        public string IdentifiantMetier { get; set; }
    }
}
