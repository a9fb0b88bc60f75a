using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer.EntitiesVisuel
{
    /// <summary>
    /// Représentation visuelle qui sert de selection à la saisie des paiements
    /// de loyers
    /// </summary>
    public class SelectionPaiementLoyerVisuel
    {
        /// <summary>
        /// The id is held beside the loaded Contrat object; the two are set separately.
        /// </summary>
        public Guid? ContratId { get; set; }

        /// <summary>
        /// A non-nullable date, which defaults to DateTime.MinValue when not set.
        /// </summary>
        public  DateTime DatePiece { get; set; }

        public ContratPaiementLoyerVisuel Contrat { get; set; }

        public Guid? EcheanceId { get; set; }

        public EcheanceContratPaiementLoyerVisuel Echeance { get; set; }
    }
}
