/*
 * Forwards the movement searches used for lettrage, and a check that a Mouvement has the same
 * account and amounts, to the static RechercheEcritureRules methods of the same name. The
 * arguments are passed unchanged and in the same order.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    public partial class RechercheEcritureRulesInstance : IRechercheEcritureRules
    {
        /// <inheritdoc cref="RechercheEcritureRules.RechercheMvtPourLettrageSuivantPosition(Ecriture, int, decimal?, decimal?, string, string, Guid, DateTime)"/>
        public BusinessResult<Mouvement> RechercheMvtPourLettrageSuivantPosition(
            Ecriture ecriture,
            int position,
            decimal? montantDebit,
            decimal? montantCredit,
            string codeLettrage,
            string compte,
            Guid compteId,
            DateTime dateValeur)
        {
            // The int here is a position, while the overload below takes noOrdre in the same slot.
            // The two signatures otherwise have identical types, so calling the wrong method still
            // compiles.
            return RechercheEcritureRules.RechercheMvtPourLettrageSuivantPosition(
                ecriture,
                position,
                montantDebit,
                montantCredit,
                codeLettrage,
                compte,
                compteId,
                dateValeur);
        }

        /// <inheritdoc cref="RechercheEcritureRules.RechercheMvtPourLettrage(Ecriture, int, decimal?, decimal?, string, string, Guid, DateTime)"/>
        public BusinessResult<Mouvement> RechercheMvtPourLettrage(
            Ecriture ecriture,
            int noOrdre,
            decimal? montantDebit,
            decimal? montantCredit,
            string codeLettrage,
            string compte,
            Guid compteId,
            DateTime dateValeur)
        {
            return RechercheEcritureRules.RechercheMvtPourLettrage(ecriture, noOrdre, montantDebit, montantCredit, codeLettrage, compte, compteId, dateValeur);
        }

        /// <summary>
        /// Returns a bare bool rather than a BusinessResult. The nullable amounts are forwarded
        /// untouched, null included.
        /// </summary>
        public bool ValiderMemeCompteMemeMontantSurMvt(
            Mouvement mouvement,
            Guid compteId,
            decimal? montantDebit,
            decimal? montantCredit)
        {
            return RechercheEcritureRules.ValiderMemeCompteMemeMontantSurMvt(mouvement, compteId, montantDebit, montantCredit);
        }
    }
}
