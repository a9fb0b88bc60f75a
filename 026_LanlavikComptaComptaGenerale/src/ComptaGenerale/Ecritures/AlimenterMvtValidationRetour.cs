using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Retour des choix de la table de paramétrages "Alimenter"
    /// </summary>
    public class AlimenterMvtValidationRetour
    {
        /// <summary>
        /// Valider
        /// </summary>
        public bool Valider { get; set; }


        /// <summary>
        /// Alimenter mouvement
        /// </summary>
        public bool AlimenterMouvement { get; set; }


        /// <summary>
        /// Générer contre partie
        /// </summary>
        public bool GenererContrepartie { get; set; }


        /// <summary>
        /// Générer TVA
        /// </summary>
        public bool GenererTVA { get; set; }


        /// <summary>
        /// Sens du montant
        /// </summary>
        public SensMontant SensMontant { get; set; }


        /// <summary>
        /// Montant TVA
        /// </summary>
        public decimal? MontantTVA { get; set; }
    }
}
