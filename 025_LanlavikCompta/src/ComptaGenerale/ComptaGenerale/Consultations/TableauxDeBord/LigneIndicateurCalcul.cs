namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne d'un indicateur de type calcul : une constante ou un indicateur lié
    /// </summary>
    [DataContract]
    public class LigneIndicateurCalcul : LigneIndicateur
    {
        /// <summary>
        /// Obtient ou définit la constante de la ligne
        /// </summary>
        [DataMember]
        public decimal? Constante { get; set; }

        /// <summary>
        /// Obtient ou définit l'indicateur lié à la ligne
        /// </summary>
        [DataMember]
        public Indicateur IndicateurLie { get; set; }
    }
}
