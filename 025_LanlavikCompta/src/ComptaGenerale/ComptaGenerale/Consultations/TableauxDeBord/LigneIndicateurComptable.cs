namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne d'un indicateur de type compte : un intervalle de comptes
    /// </summary>
    [DataContract]
    public class LigneIndicateurComptable : LigneIndicateur
    {
        /// <summary>
        /// Obtient ou définit le compte de début de l'intervalle
        /// </summary>
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Obtient ou définit le compte de fin de l'intervalle
        /// </summary>
        [DataMember]
        public string CompteFin { get; set; }

        /// <summary>
        /// Obtient ou définit la période sur laquelle porte la ligne
        /// </summary>
        [DataMember]
        public PeriodeIndicateurComptable Periode { get; set; }

        /// <summary>
        /// Obtient ou définit la fonction appliquée aux comptes
        /// </summary>
        [DataMember]
        public FonctionIndicateurComptableRubCat Fonction { get; set; }

        /// <summary>
        /// Obtient ou définit le type de solde retenu
        /// </summary>
        [DataMember]
        public TypeSoldeIndicateurComptable TypeSolde { get; set; }
    }
}
