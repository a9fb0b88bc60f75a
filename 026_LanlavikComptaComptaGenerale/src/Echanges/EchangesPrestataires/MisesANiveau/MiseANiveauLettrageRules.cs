/*
 * Converts movements into lettering entries and checks a candidate group before lettering. The
 * checks cover whether its debits and credits net to zero, whether its movements all sit on one
 * account and agree with a movement-to-account map, and which single amount a debit/credit pair
 * yields. The methods are static and share no state, so they can be called in any order. The
 * lettering balance of each entry comes from LettrageRules.
 */
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    public static class MiseANiveauLettrageRules
    {
        /// <summary>
        /// Retourne la liste des mouvements avec les informations de lettrage renseignées.
        /// </summary>
        public static List<IMvtLettrage> RenseignerListeMvtLettrage(List<Mouvement> listeMvt, Dictionary<Guid, DateTime?> dicoDateDerniereModif)
        {
            List<IMvtLettrage> listeRetour = new List<IMvtLettrage>();

            // A null or empty list yields an empty list, never null. When the list has elements,
            // dicoDateDerniereModif must be non-null.
            if (listeMvt != default(List<Mouvement>) && listeMvt.HasElement())
            {
                MvtLettrage mvt;
                DateTime? dateModification;
                foreach (Mouvement mouvement in listeMvt)
                {
                    mvt = new MvtLettrage();
                    // The date is looked up by the entry id rather than the movement id, so every
                    // movement of one entry gets the same date. A missing key or a null date
                    // leaves DateModification at its default.
                    if (dicoDateDerniereModif.TryGetValue(mouvement.MvtInfosBase.EcritureId, out dateModification) && dateModification.HasValue)
                    {
                        mvt.DateModification = dateModification.Value;
                    }
                    mvt.DatePiece = mouvement.MvtInfosBase.DatePiece;
                    mvt.Id = mouvement.Id;
                    mvt.Solde = LettrageRules.CalculerSoldeLettrageMouvement(mouvement.MvtInfosBase.MontantDebit, mouvement.MvtInfosBase.MontantCredit);
                    listeRetour.Add(mvt);
                }
            }
            return listeRetour;
        }

        /// <summary>
        /// Indique si le solde de lettrage est égal à zéro.
        /// </summary>
        public static bool EstSoldeLettrageEgalAZero(List<Mouvement> listeMvtLettrable)
        {
            decimal totalDebit = 0m;
            decimal totalCredit = 0m;
            decimal? montantDebit = null;
            decimal? montantCredit = null;
            // The list must be non-null. An empty list gives 0 - 0 and therefore returns true.
            foreach (Mouvement mvt in listeMvtLettrable)
            {
                // This reset stops a movement without MvtInfosBase from reusing the previous
                // movement's amounts, so such a movement adds nothing to either total.
                montantDebit = null;
                montantCredit = null;
                if (mvt.MvtInfosBase != null)
                {
                    montantCredit = mvt.MvtInfosBase.MontantCredit;
                    montantDebit = mvt.MvtInfosBase.MontantDebit;
                }

                if (montantDebit != null && montantDebit.HasValue)
                {
                    totalDebit += montantDebit.Value;
                }
                if (montantCredit != null && montantCredit.HasValue)
                {
                    totalCredit += montantCredit.Value;
                }
            }

            // For example, debits of 100 and 50 against a credit of 150 give 0, so the result is
            // true.
            return decimal.Equals(totalDebit - totalCredit, 0m);
        }

        /// <summary>
        /// Contrôle que les mouvements de la liste appartienne bien au même compte.
        /// </summary>
        public static bool ControlerCoherenceMvtCompte(List<Mouvement> listeMvtLettrable, Dictionary<Guid, Guid> dicoMvtIdCptId)
        {
            bool resultat = true;
            Guid cptId;

            Guid? cptIdCourant = null;
            Guid? cptIdPrecedent = null;
            foreach (Mouvement mvt in listeMvtLettrable)
            {
                cptIdCourant = mvt.MvtInfosBase.CompteId;
                // Ids absent from the map are not checked here. An id that maps to a different
                // account stops the loop with false.
                if (dicoMvtIdCptId.TryGetValue(mvt.Id, out cptId) && !GuidHelper.IsEqual(mvt.MvtInfosBase.CompteId, cptId))
                {
                    resultat = false;
                    break;
                }

                // Null or empty account ids are skipped in this comparison but still become
                // cptIdPrecedent below. For example, accounts A, then empty, then B pass the
                // check.
                if (!GuidHelper.IsNullOrEmpty(cptIdPrecedent) && !GuidHelper.IsNullOrEmpty(cptIdCourant) && !GuidHelper.IsEqual(cptIdPrecedent, cptIdCourant))
                {
                    resultat = false;
                    break;
                }

                cptIdPrecedent = cptIdCourant;
            }

            return resultat;
        }

        /// <summary>
        /// If only one side has a value, that side is returned. If both have values, credit wins
        /// unless it is zero: debit 30 with credit 0 returns 30. If neither side has a value, 0 is
        /// returned.
        /// </summary>
        public static decimal DonnerMontantMouvement(decimal? montantDebit, decimal? montantCredit)
        {
            decimal montant = 0m;

            if (montantDebit != null && montantDebit.HasValue && (montantCredit == null || !montantCredit.HasValue))
            {
                montant = montantDebit.Value;
            }
            else if (montantCredit != null && montantCredit.HasValue && (montantDebit == null || !montantDebit.HasValue))
            {
                montant = montantCredit.Value;
            }
            else if (montantCredit != null && montantCredit.HasValue)
            {
                if (montantCredit.Value != 0m)
                {
                    montant = montantCredit.Value;
                }
                else
                {
                    montant = montantDebit.Value;
                }
            }

            return montant;
        }
    }
}
