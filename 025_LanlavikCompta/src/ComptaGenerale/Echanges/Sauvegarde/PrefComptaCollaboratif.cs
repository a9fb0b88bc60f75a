/*
 * Holds the collaborative accounting preferences of one domain. Most settings come as a nullable
 * value paired with a nullable Obligatoire flag, so each can be unset, true or false.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public class PrefComptaCollaboratif
    {
        public int DomaineId { get; set; }

        public Guid Identifiant { get; set; }

        /// <summary>
        /// ModeQualificationid is a non-nullable short, unlike its bool? Obligatoire flag, so it
        /// reads 0 when unset.
        /// </summary>
        public short ModeQualificationid { get; set; }

        public bool? AfficherNumeroCompte { get; set; }

        public bool? EstAfficherNumeroCompteObligatoire { get; set; }

        public bool? InverserMontantDebitCredit { get; set; }

        public bool? EstInverserMontantDebitCreditObligatoire { get; set; }

        public bool? AfficherNumeroPiece { get; set; }

        public bool? EstAfficherNumeroPieceObligatoire { get; set; }

        public bool? AfficherNumeroFacture { get; set; }

        public bool? EstAfficherNumeroFactureObligatoire { get; set; }

        public bool? AfficherDateFacture { get; set; }

        public bool? EstAfficherDateFactureObligatoire { get; set; }

        public bool? EstModeQualificationIdObligatoire { get; set; }

        public bool? GererFondCaisse { get; set; }

        public bool? EstGererFondCaisseObligatoire { get; set; }

        /// <summary>
        /// ValeurFondCaisse is a nullable decimal, so having no amount stays distinct from an
        /// amount of zero.
        /// </summary>
        public decimal? ValeurFondCaisse { get; set; }

        public bool? EstValeurFondCaisseObligatoire { get; set; }

        public bool? BloquerFondCaisse { get; set; }

        public bool? EstBloquerFondCaisseObligatoire { get; set; }
    }
}
