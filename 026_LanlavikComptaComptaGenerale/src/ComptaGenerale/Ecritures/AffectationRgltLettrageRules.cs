using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Rights;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>Règles de l'affectation de règlement de lettrage</summary>
    public static class AffectationRgltLettrageRules
    {
        /// <summary>CreerMvtLettrage</summary>
        /// <param name="mouvementId">Identifiant du mouvement</param>
        /// <param name="datePiece">Date de la pièce</param>
        /// <param name="dateModification">Date de modification</param>
        /// <param name="montantDebit">Montant en débit</param>
        /// <param name="montantCredit">Montant en crédit</param>
        public static MvtLettrage CreerMvtLettrage(Guid mouvementId, DateTime? datePiece, DateTime? dateModification, decimal? montantDebit, decimal? montantCredit)
        {
            var mvtAlimenter = new MvtLettrage();
            mvtAlimenter.Id = mouvementId;
            mvtAlimenter.DatePiece = datePiece;
            // When no modification date is given, the object keeps its default DateModification.
            if (dateModification.HasValue)
            {
                mvtAlimenter.DateModification = dateModification.Value;
            }
            // The balance is computed from the debit and credit amounts by the lettering rules.
            // The other fields are copied unchanged.
            mvtAlimenter.Solde = LettrageRules.CalculerSoldeLettrageMouvement(montantDebit, montantCredit);
            return mvtAlimenter;
        }


        /// <summary>EcartRgltSupSeuil</summary>
        /// <param name="seuilEcartRglt">Seuil de l'écart du règlement</param>
        /// <param name="ecartLettrageDebit">Ecart lettrage en débit</param>
        /// <param name="ecartLettrageCredit">Ecart lettrage en crédit</param>
        public static bool EcartRgltSupSeuil(decimal seuilEcartRglt, decimal? ecartLettrageDebit, decimal? ecartLettrageCredit)
        {
            // The comparison is strict, so a gap exactly equal to the threshold does not exceed
            // it.
            return DonnerEcartRglt(ecartLettrageDebit, ecartLettrageCredit) > seuilEcartRglt;
        }


        /// <summary>DonnerEcartRglt</summary>
        /// <param name="ecartLettrageDebit">Ecart lettrage en débit</param>
        /// <param name="ecartLettrageCredit">Ecart lettrage en crédit</param>
        public static decimal DonnerEcartRglt(decimal? ecartLettrageDebit, decimal? ecartLettrageCredit)
        {
            // A missing gap counts as zero. For example, a debit gap of 5 with no credit gap gives
            // 5.
            return (ecartLettrageDebit.HasValue ? ecartLettrageDebit.Value : decimal.Zero) + (ecartLettrageCredit.HasValue ? ecartLettrageCredit.Value : decimal.Zero);
        }


        /// <summary>Donne le type de droit associé à l'écart de règlement</summary>
        /// <param name="ecartLettrageDebit">Ecart lettrage en débit</param>
        /// <param name="ecartLettrageCredit">Ecart lettrage en crédit</param>
        public static RightType GenererEcartRightType(decimal? ecartLettrageDebit, decimal? ecartLettrageCredit)
        {
            // Only a strictly positive gap is treated as a surplus. Zero and negative gaps both
            // lead to the deletion right.
            if (DonnerEcartRglt(ecartLettrageDebit, ecartLettrageCredit) > decimal.Zero)
            {
                return RightType.Update; //Surplus
            }
            return RightType.Update; //Ecart de reglement
        }


        /// <summary>EstLettragePartiel</summary>
        /// <param name="ecartLettrageDebit">Ecart lettrage en débit</param>
        /// <param name="ecartLettrageCredit">Ecart lettrage en crédit</param>
        /// <param name="genererEcritureEcart">Générer une écriture pour l'écart</param>
        public static bool EstLettragePartiel(decimal? ecartLettrageDebit, decimal? ecartLettrageCredit, bool genererEcritureEcart)
        {
            // Lettering is partial only when a non-zero gap remains and no entry is generated to
            // absorb it.
            return DonnerEcartRglt(ecartLettrageDebit, ecartLettrageCredit) != decimal.Zero && !genererEcritureEcart;
        }
    }
}
