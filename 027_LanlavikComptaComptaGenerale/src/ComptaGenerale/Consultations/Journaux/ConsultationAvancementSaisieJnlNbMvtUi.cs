namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Classe associant le nombre d'ecri et le nombre de mvt à une cellule de grille associée à une date
    /// </summary>
    public class ConsultationAvancementSaisieJnlNbMvtUi
    {
        /// <summary>
        /// Libellé à afficher dans l'En-tête de la spéfication, représentant la date d'écriture associée
        /// </summary>
        public string LibelleEnTete { get; set; }

        /// <summary>
        /// nb d'ecri, si null la stutcure ne contient pas de compte à saisir sur ce mois
        /// </summary>
        public int? NbEcri { get; set; }

        /// <summary>
        /// nb de mvt, si null la stutcure ne contient pas de compte à saisir sur ce mois
        /// </summary>
        public int? NbMvt { get; set; }
    }
}
