using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Classe de paramètres de rendu d'Edition. Cela permettra d'envoyer aux services la qualité d'impression, le nombre de copies de l Edition ainsi que l'autorisation d'imprimer aussi le PDF.
    /// </summary>
    [DataContract]
    public class ParametresRenduEdition
    {
        /// <summary>
        /// Propriété déterminant l'impression ou nom du PDF associé à l'Edition.
        /// </summary>
        [DataMember]
        public bool CopiePDF { get; set; }

        /// <summary>
        /// Propriété contenant le nombre de copies de l'Edition.
        /// </summary>
        [DataMember]
        public int NbCopie { get; set; }

        /// <summary>
        /// Propriété qui sert à numéroter l'intervalle de page d'une Edition lors des tests.
        /// </summary>
        [DataMember]
        public int NoPageDebut { get; set; }

        /// <summary>
        /// Propriété QualiteImpression constituant des niveaux de qualité à l'impression.
        /// </summary>
        [DataMember]
        public QualiteImpression Qualite { get; set; }
    }
}
