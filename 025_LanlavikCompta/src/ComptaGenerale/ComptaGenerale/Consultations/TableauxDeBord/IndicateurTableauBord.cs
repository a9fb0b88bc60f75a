namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Indicateur placé dans un tableau de bord
    /// </summary>
    [DataContract]
    public class IndicateurTableauBord
    {
        /// <summary>
        /// Obtient ou définit l'indicateur
        /// </summary>
        [DataMember]
        public Indicateur Indicateur { get; set; }

        /// <summary>
        /// Obtient ou définit si le détail de l'indicateur est calculé
        /// </summary>
        [DataMember]
        public bool EstDetaillable { get; set; }
    }
}
