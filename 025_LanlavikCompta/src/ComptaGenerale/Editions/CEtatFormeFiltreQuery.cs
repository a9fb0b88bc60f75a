using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// CEtatFormeFiltreQuery
    /// </summary>
    [DataContract]
    public class CEtatFormeFiltreQuery
    {
        /// <summary>
        /// Propriété CodeCollaborateur
        /// </summary>
        [DataMember]
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Proprietee COdeEtat
        /// </summary>
        [DataMember]
        public string CodeEtat { get; set; }
        /// <summary>
        /// Proprietee Mode de fonctionnement (cabinet ou societe)
        /// </summary>
        [DataMember]
        public ModeFonctionnementApplication ModeFonctionnement { get; set; }

        /// <summary>
        /// Propriété FiltrageDroitModules
        /// </summary>
        [DataMember]
        public bool FiltrageDroitModules { get; set; }

        /// <summary>
        /// Propriété FlGrille
        /// </summary>
        [DataMember]
        public int? FlGrille { get; set; }

        /// <summary>
        /// Propriété Proprietee
        /// </summary>
        [DataMember]
        public TypePropriete Proprietee { get; set; }

        /// <summary>
        /// Propriété SpecificitesAgricoles
        /// </summary>
        [DataMember]
        public bool SpecificitesAgricoles { get; set; }

        /// <summary>
        /// Propriété TypeEdie
        /// </summary>
        [DataMember]
        public TypeEtat TypeEdie { get; set; }
    }
}
