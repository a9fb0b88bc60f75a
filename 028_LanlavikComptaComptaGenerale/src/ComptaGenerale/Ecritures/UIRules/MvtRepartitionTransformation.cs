using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Classe pour transformer un objet côté métier (<see cref="MvtRepartitionMaitre" />)
    /// en objet côté UI (<see cref="MouvementUI" />);
    /// et inversement.
    /// </summary>
    public static class MvtRepartitionTransformation
    {
        #region Public Methods

        /// <summary>
        /// Transforme un objet <see cref="MvtRepartitionMaitre"/> vers <see cref="MouvementUI"/>.
        /// </summary>
        /// <param name="mvtRepartitionMaitre">Le mouvement de répartition maître à transformer.</param>
        /// <param name="mouvementUI">Le mouvement côté UI contenant l'entité mouvement de répartition maître récupéré.</param>
        /// <param name="colonneTVAAccessible">True si la colonne TVA débit ou crédit est accessible, false sinon.</param>
        /// <param name="estTVAAutoLiquidation">Indique si le report de la TVA est géré de manière automatique par le progiciel ou non.</param>
        /// <param name="genererMvtTVA">Sert à déterminer s'il faut générer le mouvement de TVA ou non.</param>
        /// <param name="montantTVACalculeParam">Correspond au montant de TVA calulé pour le mouvement de répartition maître.</param>
        /// <param name="repartiteur"><see cref="RepartiteurMontant" />.</param>
        /// <param name="nbDecimale">Nombre de decimal d'arrondi application.</param>
        public static void MvtRepartitionVersMouvementUI(
            MvtRepartitionMaitre mvtRepartitionMaitre,
            MouvementUI mouvementUI,
            bool colonneTVAAccessible,
            bool estTVAAutoLiquidation,
            out bool genererMvtTVA,
            out decimal? montantTVACalculeParam,
            RepartiteurMontant repartiteur,
            short nbDecimale)
        {
            // Both out values get a default first so every path that skips the VAT branch still
            // returns "no VAT movement" and a null amount.
            montantTVACalculeParam = null;
            genererMvtTVA = false;

            // The master line is always shown as a debit, and the credit is cleared so a value
            // left over from an earlier edit cannot leave both sides filled.
            mouvementUI.MontantDebit = repartiteur.DonneMontant(MvtRepartitionRules.CalculerMontantDebitMvtInitial(mvtRepartitionMaitre, nbDecimale));
            mouvementUI.MontantCredit = null;

            decimal montantTVAMvtRepartMaitre = 0;
            // VAT is computed only when the line has a VAT code and reverse charge is off;
            // otherwise the amount stays 0 and no VAT movement is requested.
            if (!mouvementUI.TVAId.IsNullOrEmpty() && !estTVAAutoLiquidation)
            {
                montantTVAMvtRepartMaitre = MvtRepartitionRules.CalculerMontantTVAMvt(mvtRepartitionMaitre, nbDecimale);
                // If the VAT debit column can be edited the amount goes straight into it; if not,
                // the caller is told to build a separate VAT movement from the returned amount.
                if (colonneTVAAccessible)
                {
                    mouvementUI.MontantTVADebit = repartiteur.DonneMontant(montantTVAMvtRepartMaitre);
                }
                else
                {
                    genererMvtTVA = true;
                    montantTVACalculeParam = montantTVAMvtRepartMaitre;
                }
            }
        }

        /// <summary>
        /// Transforme un objet <see cref="MvtRepartitionDetail" /> vers <see cref="MouvementUI" />.
        /// </summary>
        /// <param name="mvtRepartitionDetail">Le détail du mouvement de répartition maître à transformer.</param>
        /// <param name="mouvementUI">Le mouvement côté UI contenant le détail du mouvement répartition maître récupéré.</param>
        /// <param name="libelleMvtOrigine">Le libellé du mouvement d'origine.</param>
        /// <param name="montantTVAMvtRepartMaitre">Le montant de TVA du mouvement de répartition maître.</param>
        /// <param name="repartiteur">Le répartiteur de montant.</param>
        /// <param name="nbDecimaleArrondi">Nombre de décimales d'arrondi gérées par l'application.</param>
        public static void MvtRepartitionDetailVersMouvementUI(
            MvtRepartitionDetail mvtRepartitionDetail,
            MouvementUI mouvementUI,
            string libelleMvtOrigine,
            decimal montantTVAMvtRepartMaitre,
            RepartiteurMontant repartiteur,
            short nbDecimaleArrondi)
        {
            mouvementUI.CompteId = mvtRepartitionDetail.CompteId;
            // The account label takes precedence, and the label of the original movement is used
            // only when the account label is null or empty.
            if (!mvtRepartitionDetail.LibelleCompte.IsNullOrEmpty())
            {
                mouvementUI.Libelle = mvtRepartitionDetail.LibelleCompte;
            }
            else
            {
                mouvementUI.Libelle = libelleMvtOrigine;
            }

            // The debit of each detail line is derived from its amount, its percentage and the
            // master VAT amount, so callers must pass the VAT amount the master conversion
            // computed.
            mouvementUI.MontantDebit = repartiteur.DonneMontant(MvtRepartitionRules.CalculerMontantDebitMvtRepart(mvtRepartitionDetail.Montant, montantTVAMvtRepartMaitre, mvtRepartitionDetail.Pourcentage, nbDecimaleArrondi));
        }

        /// <summary>
        /// Transforme un objet <see cref="MouvementUI"/> vers <see cref="MvtRepartitionMaitre"/>.
        /// </summary>
        /// <param name="mouvementUI">Le mouvement côté UI à traiter.</param>
        /// <param name="mvtRepartitionMaitre">Le mouvement de repartition maître à mettre à jour.</param>
        public static void MouvementUIVersMvtRepartition(
             MouvementUI mouvementUI,
             MvtRepartitionMaitre mvtRepartitionMaitre)
        {
            // A new identifier is generated on every call, so converting the same screen movement
            // twice gives two distinct masters.
            mvtRepartitionMaitre.Id = Guid.NewGuid();
            mvtRepartitionMaitre.DossierId = mouvementUI.DossierId;
            mvtRepartitionMaitre.ExerciceId = mouvementUI.ExerciceId;
            // The detail list is reset to empty here, so any details already on the master are
            // dropped and must be added afterwards.
            mvtRepartitionMaitre.ListeMvtRepartitionDetail = new List<MvtRepartitionDetail>();
        }
        #endregion Public Methods
    }
}
