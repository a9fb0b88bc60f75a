/*
 * Converts the TVA tiers movements of a declaration between two forms: the stored movement, which
 * holds a list of per-rate details, and a flat list of UI rows with one row per detail.
 * ListeDeclTVATiersMvtVersListeDeclTVATiersMvtDetailUI flattens each movement through the two
 * private copy helpers and puts the movement's TTC and other amounts on only one row.
 * ListeDeclTVATiersMvtDetailUIVersListeDeclTVATiersMvt groups the rows back by dossier and
 * movement identifier and sums those amounts again. TransfertEntitePourEclatementRepartition
 * collapses the rows of one movement into a LigneTVANonReglee, with one breakdown line for each
 * row that has a TVA identifier. ValoriserEntiteSuiteEclatementRepartition turns such a breakdown
 * back into a movement with one detail per line. The class holds no state, so the methods can be
 * called in any order.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    public static class DeclarationTVATiersMvtDetailUITransformation
    {

        #region Méthodes privées
        /// <summary>
        /// Convertit une déclaration TVA tiers mvt en une entité déclaration TVA tiers mvt UI
        /// </summary>
        /// <param name="declTVATiersMvt">Déclaration TVA tiers mvt source de la conversion</param>
        /// <param name="declTVATiersMvtDetailUI">Déclaration TVA tiers mvt UI obtenue resultante de la conversion</param>
        /// <param name="estDernier">
        /// Indique qu'il s'agit d'une ligne ayant le montant encaissé/payer compte tenu qu'on cumule toutes les entités TVA tiers détail entre elles
        /// </param> 
        private static void DeclTVATiersMvtVersDeclTVATiersMvtDetailUI(DeclarationTVATiersMvt declTVATiersMvt, DeclarationTVATiersMvtDetailUI declTVATiersMvtDetailUI, Boolean estDernier)
        {
            // Copies the movement's header fields onto the row, so every row built from one
            // movement carries the same header and the reverse conversion can rebuild the movement
            // from the first row of its group.
            declTVATiersMvtDetailUI.CodeJournal = declTVATiersMvt.CodeJournal;
            declTVATiersMvtDetailUI.CodeLettrage = declTVATiersMvt.CodeLettrage;
            declTVATiersMvtDetailUI.CompteId = declTVATiersMvt.CompteId;
            declTVATiersMvtDetailUI.DatePiece = declTVATiersMvt.DatePiece;
            declTVATiersMvtDetailUI.DateValeurLettrage = declTVATiersMvt.DateValeurLettrage;
            declTVATiersMvtDetailUI.DeclTVAId = declTVATiersMvt.DeclTVAId;
            declTVATiersMvtDetailUI.DeclTVATiersMvtId = declTVATiersMvt.Id;
            declTVATiersMvtDetailUI.DossierId = declTVATiersMvt.DossierId;
            declTVATiersMvtDetailUI.LibelleMouvement = declTVATiersMvt.LibelleMouvement;
            declTVATiersMvtDetailUI.ModeTraitementEncais = declTVATiersMvt.ModeTraitementEncais;
            // The four amount fields are filled only on the row flagged estDernier and set to null
            // on the others, so summing a movement's rows counts them once; with three details,
            // the first two rows get null and the third gets the movement's amounts.
            declTVATiersMvtDetailUI.MontantAutreCredit = estDernier ? declTVATiersMvt.MontantAutreCredit : null;
            declTVATiersMvtDetailUI.MontantAutreDebit = estDernier ? declTVATiersMvt.MontantAutreDebit : null;
            declTVATiersMvtDetailUI.MontantTTCCredit = estDernier ? declTVATiersMvt.MontantTTCCredit : null;
            declTVATiersMvtDetailUI.MontantTTCDebit = estDernier ? declTVATiersMvt.MontantTTCDebit : null;
            declTVATiersMvtDetailUI.NumeroPiece = declTVATiersMvt.NumeroPiece;
            declTVATiersMvtDetailUI.DateFacture = declTVATiersMvt.DateFacture;
            declTVATiersMvtDetailUI.MouvementId = declTVATiersMvt.MouvementId;
            declTVATiersMvtDetailUI.EstIgnore = declTVATiersMvt.EstIgnore;

            // A SurDoc row that carries the amounts, has neither other amount set and has no TVAId
            // gets an explicit zero on the other-amount side opposite its TTC amount.
            if (estDernier && declTVATiersMvtDetailUI.ModeTraitementEncais == ModeTraitementEncais.SurDoc)
            {
                // TVAId is still null here for a row built without a detail, because the list
                // conversion sets it in advance only inside its detail loop.
                if (!declTVATiersMvtDetailUI.MontantAutreCredit.HasValue && !declTVATiersMvtDetailUI.MontantAutreDebit.HasValue && !declTVATiersMvtDetailUI.TVAId.HasValue)
                {
                    // A lifted comparison with a null TTC amount is false, so a row with no TTC
                    // amount gets no zero; a TTC credit of 150 sets MontantAutreDebit to 0.
                    if (declTVATiersMvtDetailUI.MontantTTCCredit > 0)
                    {
                        declTVATiersMvtDetailUI.MontantAutreDebit = 0;
                    }
                    else if (declTVATiersMvtDetailUI.MontantTTCDebit > 0)
                    {
                        // Reached only when the TTC credit is null or not positive; for example, a
                        // debit of 80 with a null credit sets MontantAutreCredit to 0.
                        declTVATiersMvtDetailUI.MontantAutreCredit = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Convertit une déclaration TVA tiers détail en une entité déclaration TVA tiers mvt UI
        /// </summary>
        /// <param name="declTvaTiersDetail">Déclaration TVA tiers mvt source de la conversion</param>
        /// <param name="declTVATiersMvtDetailUI">Déclaration TVA tiers mvt UI obtenue resultante de la conversion</param>
        private static void DeclTVATiersDetailVersDeclTVATiersMvtDetailUI(DeclarationTVATiersDetail declTvaTiersDetail, DeclarationTVATiersMvtDetailUI declTVATiersMvtDetailUI)
        {
            // Runs after the header copy, so DossierId and EstIgnore end up taken from the detail
            // and not from the movement; the HT and TVA amounts and the rate come only from here.
            declTVATiersMvtDetailUI.DossierId = declTvaTiersDetail.DossierId;
            declTVATiersMvtDetailUI.DeclTVATiersDetailId = declTvaTiersDetail.Id;
            declTVATiersMvtDetailUI.MontantHTCredit = declTvaTiersDetail.MontantHTCredit;
            declTVATiersMvtDetailUI.MontantHTDebit = declTvaTiersDetail.MontantHTDebit;
            declTVATiersMvtDetailUI.MontantTVACredit = declTvaTiersDetail.MontantTVACredit;
            declTVATiersMvtDetailUI.MontantTVADebit = declTvaTiersDetail.MontantTVADebit;
            declTVATiersMvtDetailUI.TauxTVA = declTvaTiersDetail.TauxTVA;
            declTVATiersMvtDetailUI.TVAId = declTvaTiersDetail.TvaId;
            declTVATiersMvtDetailUI.EstIgnore = declTvaTiersDetail.EstIgnore;
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Convertit une liste de déclarations TVA tiers mvt en une liste d'entité déclaration TVA tiers mvt UI
        /// </summary>
        /// <param name="listeDeclTVATiersMvt">Liste des déclarations TVA tiers mvt source de la conversion</param>
        public static List<DeclarationTVATiersMvtDetailUI> ListeDeclTVATiersMvtVersListeDeclTVATiersMvtDetailUI
            (List<DeclarationTVATiersMvt> listeDeclTVATiersMvt)
        {
            // Rows are appended in source order, and each movement's rows stay next to each other.
            List<DeclarationTVATiersMvtDetailUI> listeDeclTVATiersMvtDetailUI = new List<DeclarationTVATiersMvtDetailUI>();
            foreach (DeclarationTVATiersMvt declTVATiersMvt in listeDeclTVATiersMvt)
            {
                // A movement that has no detail, is handled on receipt (SurEncaissement) or has no
                // mode gets a single row that carries the full amounts and no TVA fields.
                if (
                    declTVATiersMvt.ListeTVATiersDetail.Count == 0 ||
                    declTVATiersMvt.ModeTraitementEncais == Enumerations.ModeTraitementEncais.SurEncaissement ||
                    !declTVATiersMvt.ModeTraitementEncais.HasValue
                    )
                {
                    DeclarationTVATiersMvtDetailUI detail = new DeclarationTVATiersMvtDetailUI();
                    DeclTVATiersMvtVersDeclTVATiersMvtDetailUI(declTVATiersMvt, detail, true);
                    listeDeclTVATiersMvtDetailUI.Add(detail);
                }

                // Only the three document-based modes go on to one row per detail, and a null mode
                // compares unequal to all three, so it also stops here. A SurDoc movement with an
                // empty list already got its single row above, and the loop below adds none.
                if (declTVATiersMvt.ModeTraitementEncais != ModeTraitementEncais.SurDoc && declTVATiersMvt.ModeTraitementEncais != ModeTraitementEncais.AuProrataMensuelSurDoc && declTVATiersMvt.ModeTraitementEncais != ModeTraitementEncais.AuProrataSurDoc)
                {
                    continue;
                }
                foreach (DeclarationTVATiersDetail declarationTVATiersDetail in declTVATiersMvt.ListeTVATiersDetail)
                {
                    DeclarationTVATiersMvtDetailUI detail = new DeclarationTVATiersMvtDetailUI();
                    // TVAId is set before the header copy because that copy's SurDoc zero-filling
                    // checks it; the detail copy later writes the same value again.
                    detail.TVAId = declarationTVATiersDetail.TvaId;
                    // Only the row of the last detail in the list receives the movement's amounts;
                    // the rows of the earlier details keep them null.
                    DeclTVATiersMvtVersDeclTVATiersMvtDetailUI(declTVATiersMvt, detail, declarationTVATiersDetail == declTVATiersMvt.ListeTVATiersDetail.Last());
                    DeclTVATiersDetailVersDeclTVATiersMvtDetailUI(declarationTVATiersDetail, detail);
                    listeDeclTVATiersMvtDetailUI.Add(detail);
                }
            }
            return listeDeclTVATiersMvtDetailUI;
        }

        /// <summary>
        /// Convertit une liste de déclarations TVA tiers mvt UI en une liste d'entité déclaration TVA tiers mvt
        /// </summary>
        /// <param name="listeDeclTVATiersMvtDetailUI">Liste des déclarations TVA tiers mvt UI source de la conversion</param>
        public static List<DeclarationTVATiersMvt> ListeDeclTVATiersMvtDetailUIVersListeDeclTVATiersMvt
            (List<DeclarationTVATiersMvtDetailUI> listeDeclTVATiersMvtDetailUI)
        {
            // Rows are grouped by the pair DossierId and DeclTVATiersMvtId; GroupBy keeps the
            // order in which each pair first appears, and the header fields come from the first
            // row of the group.
            List<DeclarationTVATiersMvt> listeDeclTVATiersMvt = new List<DeclarationTVATiersMvt>();
            foreach (var grpDeclTVATiersMvtDetailUI in listeDeclTVATiersMvtDetailUI.GroupBy(item => new { item.DossierId, item.DeclTVATiersMvtId }))
            {
                DeclarationTVATiersMvtDetailUI declTVATiersMvtDetailUI = grpDeclTVATiersMvtDetailUI.First();
                DeclarationTVATiersMvt declTVATiersMvt = new DeclarationTVATiersMvt()
                {
                    CodeJournal = declTVATiersMvtDetailUI.CodeJournal,
                    CodeLettrage = declTVATiersMvtDetailUI.CodeLettrage,
                    CompteId = declTVATiersMvtDetailUI.CompteId,
                    DatePiece = declTVATiersMvtDetailUI.DatePiece,
                    DateValeurLettrage = declTVATiersMvtDetailUI.DateValeurLettrage,
                    DeclTVAId = declTVATiersMvtDetailUI.DeclTVAId,
                    DossierId = declTVATiersMvtDetailUI.DossierId,
                    Id = declTVATiersMvtDetailUI.DeclTVATiersMvtId,
                    LibelleMouvement = declTVATiersMvtDetailUI.LibelleMouvement,
                    ModeTraitementEncais = declTVATiersMvtDetailUI.ModeTraitementEncais,
                    NumeroPiece = declTVATiersMvtDetailUI.NumeroPiece,
                    DateFacture = declTVATiersMvtDetailUI.DateFacture,
                    MouvementId = declTVATiersMvtDetailUI.MouvementId,
                    EstIgnore = declTVATiersMvtDetailUI.EstIgnore,
                    ListeTVATiersDetail = new List<DeclarationTVATiersDetail>()
                };
                // For an on-receipt or missing mode only the amounts are rebuilt, so the movement
                // keeps an empty detail list.
                Boolean avecDetail = declTVATiersMvtDetailUI.ModeTraitementEncais.HasValue && declTVATiersMvtDetailUI.ModeTraitementEncais.Value != ModeTraitementEncais.SurEncaissement;
                {
                    // Each sum starts null and becomes a number only once some row has a value, so
                    // a side that no row fills stays null instead of becoming 0.
                    Decimal? mtAutreCred = null, mtAutreDeb = null, mtTTCCred = null, mtTTCDeb = null;
                    Boolean ligneActive = false;
                    foreach (DeclarationTVATiersMvtDetailUI detail in grpDeclTVATiersMvtDetailUI)
                    {
                        if (avecDetail)
                        declTVATiersMvt.ListeTVATiersDetail.Add(new DeclarationTVATiersDetail()
                        {
                            DeclTVAId = detail.DeclTVAId,
                            DeclTVATiersMvtId = detail.DeclTVATiersMvtId,
                            DossierId = detail.DossierId,
                            Id = detail.DeclTVATiersDetailId,
                            MontantHTCredit = detail.MontantHTCredit,
                            MontantHTDebit = detail.MontantHTDebit,
                            MontantTVACredit = detail.MontantTVACredit,
                            MontantTVADebit = detail.MontantTVADebit,
                            TauxTVA = detail.TauxTVA,
                            TvaId = detail.TVAId,
                            EstIgnore = detail.EstIgnore
                        });
                        // For example, TTC credits of null, null and 120 across a group give 120;
                        // values 50 and 70 give 120; all null gives null. This recovers the single
                        // amount placed on the last row.
                        mtAutreCred = detail.MontantAutreCredit != null ? (mtAutreCred ?? 0) + detail.MontantAutreCredit : mtAutreCred;
                        mtAutreDeb = detail.MontantAutreDebit != null ? (mtAutreDeb ?? 0) + detail.MontantAutreDebit : mtAutreDeb;
                        mtTTCCred = detail.MontantTTCCredit != null ? (mtTTCCred ?? 0) + detail.MontantTTCCredit : mtTTCCred;
                        mtTTCDeb = detail.MontantTTCDebit != null ? (mtTTCDeb ?? 0) + detail.MontantTTCDebit : mtTTCDeb;
                        // Set to true as soon as one row of the group is not ignored.
                        ligneActive |= !detail.EstIgnore;
                    }
                    declTVATiersMvt.MontantAutreCredit = mtAutreCred;
                    declTVATiersMvt.MontantAutreDebit = mtAutreDeb;
                    declTVATiersMvt.MontantTTCCredit = mtTTCCred;
                    declTVATiersMvt.MontantTTCDebit = mtTTCDeb;
                    // Overrides the EstIgnore copied from the first row: the rebuilt movement is
                    // ignored only if every one of its rows is ignored.
                    declTVATiersMvt.EstIgnore = !ligneActive;
                }
                listeDeclTVATiersMvt.Add(declTVATiersMvt);
            }
            return listeDeclTVATiersMvt;
        }
		
		 /// <summary>
        /// Méthode permettant de transferer les infos de l'entité ahn vers l'entité de la repartition
        /// </summary>
		/// <param name="listeDeclarationTVATiersMvtDetailUI">listeDeclarationTVATiersMvtDetailUI</param>
		/// <returns>retourn une entité ligneTvaNonReglee valoriser </returns>
        public static LigneTVANonReglee TransfertEntitePourEclatementRepartition(List<DeclarationTVATiersMvtDetailUI> listeDeclarationTVATiersMvtDetailUI)
        {
            // The list must hold at least one row, because the identifier and the date are read
            // from index 0.
            var repartition = new LigneTVANonReglee();
            repartition.ListeEclatement = new List<LigneTVANonRegleeDetail>();                   
            repartition.Id = listeDeclarationTVATiersMvtDetailUI[0].DeclTVATiersMvtId;
            // Enumerable.Sum over decimal? skips nulls and returns 0 instead of null when every
            // value is null, so these four totals are never null at this point.
            repartition.MontantTTCDebit = listeDeclarationTVATiersMvtDetailUI.Sum(eclatement => eclatement.MontantTTCDebit);
            repartition.MontantTTCCredit = listeDeclarationTVATiersMvtDetailUI.Sum(eclatement => eclatement.MontantTTCCredit);
            repartition.MontantAutreDebit = listeDeclarationTVATiersMvtDetailUI.Sum(eclatement => eclatement.MontantAutreDebit);
            repartition.MontantAutreCredit = listeDeclarationTVATiersMvtDetailUI.Sum(eclatement => eclatement.MontantAutreCredit);

            // Keeps one TTC side. A non-zero debit clears the credit; otherwise a non-zero credit
            // clears the debit. A debit of 0 with a credit of 240 gives a null debit and a credit
            // of 240, while two zero totals both stay 0.
            if (repartition.MontantTTCDebit != 0)
                repartition.MontantTTCCredit = null;
            else if (repartition.MontantTTCCredit != 0)
                repartition.MontantTTCDebit = null;

            // Zero totals of the other amounts are stored as null so that they show as empty.
            if (repartition.MontantAutreDebit == 0)
                repartition.MontantAutreDebit = null;

            if (repartition.MontantAutreCredit == 0)
                repartition.MontantAutreCredit = null;

            // The entry date uses the first row's invoice date and falls back to its piece date.
            if (listeDeclarationTVATiersMvtDetailUI[0].DateFacture != null)
            {
                repartition.DateEcriture = listeDeclarationTVATiersMvtDetailUI[0].DateFacture.Value;
            }
            else
            {
                repartition.DateEcriture = listeDeclarationTVATiersMvtDetailUI[0].DatePiece;
            }            

            // The breakdown is skipped when HasOnlyOneElement holds and that row's TVAId passes
            // IsNullOrEmpty, as with the single amount-only row of a movement that has no details.
            repartition.ListeEclatement = new List<LigneTVANonRegleeDetail>();
            if (!(listeDeclarationTVATiersMvtDetailUI.HasOnlyOneElement() && listeDeclarationTVATiersMvtDetailUI[0].TVAId.IsNullOrEmpty()))
            {
                foreach (DeclarationTVATiersMvtDetailUI detailUi in listeDeclarationTVATiersMvtDetailUI)
                {
                    // Rows without a TVA identifier add no line, so the cast below only sees a set
                    // value.
                    if (!detailUi.TVAId.IsNullOrEmpty())
                    {
                        LigneTVANonRegleeDetail detailRepartition = new LigneTVANonRegleeDetail();
                        detailRepartition.TvaId = (Guid)detailUi.TVAId;
                        detailRepartition.TauxTva = detailUi.TauxTVA;
                        detailRepartition.MontantHTCredit = detailUi.MontantHTCredit;
                        detailRepartition.MontantHTDebit = detailUi.MontantHTDebit;
                        detailRepartition.MontantTvaCredit = detailUi.MontantTVACredit;
                        detailRepartition.MontantTvaDebit = detailUi.MontantTVADebit;
                        repartition.ListeEclatement.Add(detailRepartition);
                    }
                }
            }
            return repartition;
        }
		
		 /// <summary>
        /// Méthode permettant de valoriser l'entité suite à l'éclatement de la repartition
        /// </summary>
		/// <param name="repartition">ligne de TVA non réglée</param>
        /// <param name="declTVATiersMvtDetailUICourante">declTVATiersMvtDetailUICourante</param>
        /// <param name="modeTraitementEncais">modeTraitementEncais</param>
		/// <returns>retourne une déclaration tva tiers mvt valorisée</returns>
        public static DeclarationTVATiersMvt ValoriserEntiteSuiteEclatementRepartition(LigneTVANonReglee repartition, DeclarationTVATiersMvtDetailUI declTVATiersMvtDetailUICourante, ModeTraitementEncais? modeTraitementEncais)
        {
            // Header fields come from the current UI row, the mode from the parameter, and the
            // identifier and four amounts from the breakdown, so the totals follow the breakdown
            // and not the row.
            DeclarationTVATiersMvt result = new DeclarationTVATiersMvt();
            result.CodeJournal = declTVATiersMvtDetailUICourante.CodeJournal;
            result.CodeLettrage = declTVATiersMvtDetailUICourante.CodeLettrage;
            result.CompteId = declTVATiersMvtDetailUICourante.CompteId;
            result.DatePiece = declTVATiersMvtDetailUICourante.DatePiece;
            result.DateValeurLettrage = declTVATiersMvtDetailUICourante.DateValeurLettrage;
            result.DeclTVAId = declTVATiersMvtDetailUICourante.DeclTVAId;
            result.DossierId = declTVATiersMvtDetailUICourante.DossierId;
            result.LibelleMouvement = declTVATiersMvtDetailUICourante.LibelleMouvement;
            result.NumeroPiece = declTVATiersMvtDetailUICourante.NumeroPiece;
            result.MouvementId = declTVATiersMvtDetailUICourante.MouvementId;
            result.ModeTraitementEncais = modeTraitementEncais;
            result.Id = repartition.Id;
            result.MontantTTCDebit = repartition.MontantTTCDebit;
            result.MontantTTCCredit = repartition.MontantTTCCredit;
            result.MontantAutreDebit = repartition.MontantAutreDebit;
            result.MontantAutreCredit = repartition.MontantAutreCredit;
            result.ListeTVATiersDetail = new List<DeclarationTVATiersDetail>();
            // Each breakdown line becomes one detail linked to the result's DeclTVAId, Id and
            // DossierId; an empty ListeEclatement gives an empty detail list.
            foreach (LigneTVANonRegleeDetail ligneTvaNonRegleeDetail in repartition.ListeEclatement)
            {
                DeclarationTVATiersDetail declarationTVATiersDetail = new DeclarationTVATiersDetail();
                declarationTVATiersDetail.DeclTVAId = result.DeclTVAId;
                declarationTVATiersDetail.DeclTVATiersMvtId = result.Id;
                declarationTVATiersDetail.DossierId = result.DossierId;
                declarationTVATiersDetail.MontantHTCredit = ligneTvaNonRegleeDetail.MontantHTCredit;
                declarationTVATiersDetail.MontantHTDebit = ligneTvaNonRegleeDetail.MontantHTDebit;
                declarationTVATiersDetail.MontantTVACredit = ligneTvaNonRegleeDetail.MontantTvaCredit;
                declarationTVATiersDetail.MontantTVADebit = ligneTvaNonRegleeDetail.MontantTvaDebit;
                declarationTVATiersDetail.TvaId = ligneTvaNonRegleeDetail.TvaId;
                declarationTVATiersDetail.TauxTVA = ligneTvaNonRegleeDetail.TauxTva;
                result.ListeTVATiersDetail.Add(declarationTVATiersDetail);
            }
			return result;
		}

        #endregion
    }
}
