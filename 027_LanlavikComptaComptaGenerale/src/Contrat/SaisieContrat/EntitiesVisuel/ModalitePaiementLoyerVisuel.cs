/*
 * One rent payment term on the contract entry screen. Every property is nullable, so an untouched
 * row holds only nulls, and Propriete names its four data properties.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel
{
    public class ModalitePaiementLoyerVisuel
    {
        [Key]
        public Guid? Id { get; set; }
        public DateTime? DatePaiement { get; set; }
        public decimal? Montant { get; set; }
        public decimal? Assurance { get; set; }
        public decimal? PrestationAnnexe { get; set; }

        /// <summary>
        /// Noms des propriétés, pour rattacher les violations aux champs de l'écran.
        /// </summary>
        public static class Propriete
        {
            /// <summary>
            /// Id is the one property without a constant; each string equals its property name
            /// through nameof, for example "Montant".
            /// </summary>
            public const string Assurance = nameof(ModalitePaiementLoyerVisuel.Assurance);
            public const string DatePaiement = nameof(ModalitePaiementLoyerVisuel.DatePaiement);
            public const string Montant = nameof(ModalitePaiementLoyerVisuel.Montant);
            public const string PrestationAnnexe = nameof(ModalitePaiementLoyerVisuel.PrestationAnnexe);
        }
    }
}
