using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Description d'une référence de valeur de dictionnaire : DICO(SUBDIVISION).VARIABLE_PERIODE[INDICE]
    /// </summary>
    [DataContract]
    public class DescriptionVariable
    {
        /// <summary>
        /// Code du dictionnaire
        /// </summary>
        [DataMember]
        public string CodeDictionnaire { get; set; }

        /// <summary>
        /// Code de la variable
        /// </summary>
        [DataMember]
        public string CodeVariable { get; set; }

        /// <summary>
        /// Code de la subdivision
        /// </summary>
        [DataMember]
        public string Subdivision { get; set; }

        /// <summary>
        /// Période de la valeur (non renseignée si la référence n'en porte pas)
        /// </summary>
        [DataMember]
        public int? Periode { get; set; }

        /// <summary>
        /// Indice de la valeur dans un tableau (non renseigné si la référence n'en porte pas)
        /// </summary>
        [DataMember]
        public int? Indice { get; set; }
    }
}
