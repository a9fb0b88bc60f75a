using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Entreprise pour l'envoi des données vers CynebexFact
    /// </summary>
    public class EntrepriseCynebexFact
    {
        /// <summary>
        /// Nom de l'entreprise
        /// </summary>
        public string NomEntreprise { get; set; }

        /// <summary>
        /// Identifiant dee l'entreprise
        /// </summary>
        [Key]
        public string IdEntreprise { get; set; }
    }
}
