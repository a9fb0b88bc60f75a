using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Classe permettant de représenter une rubrique du formulaire de TVA.
    /// </summary>
    [DataContract]
    public class RubriqueFormulaireTVA
    {
        /// <summary>
        /// Code de la rubrique de formulaire de TVA.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé de la rubrique.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Ordre d'affichage de la rubrique.
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Liste des lignes de la rubrique.
        /// </summary>
        [DataMember]
        public List<LigneFormulaireTVA> ListeLigneFormulaireTVA { get; set; }
    }
}
