/*
 * Converts between a VAT declaration (DeclarationTVA with its AcompteTVA installments) and the
 * TeletransmissionUI model used to prepare its EDI transmission, and holds the screen rules for
 * splitting each line's amount across bank accounts. InitialisationContexte loads the form, a
 * default bank account and the recipients, then builds one line per declaration payment, refund
 * and installment through AjouterLigneDetail and CreerLigneTeletransmission. While the screen is
 * edited, the recalculation and control methods keep each line's per-account amounts and
 * percentages in step with the line total. On the way back,
 * TransformationTeletransmissionUIVersDeclTva writes the chosen accounts onto the declaration and
 * installments, and the cancellation methods filter lines and reset their states to Draft. Refund
 * lines reuse the Id of the declaration or installment they belong to, which is how every method
 * tells them apart.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    public static class TeletransmissionUIRules
    {
        /// <summary>
        /// Transforme un objet <see cref="Teletransmission"/> en <see cref="DeclarationTVA"/>
        /// </summary>
        /// <param name="teletransmission">Objet teletransmission à transformer en <see cref="DeclarationTVA"/></param>
        /// <returns>Objet <see cref="DeclarationTVA"/> transformé</returns>
        public static DeclarationTVA TransformationTeletransmissionUIVersDeclTva(TeletransmissionUI teletransmission)
        {
            // The declaration held by the UI model is modified in place and then returned, so the
            // caller's TeletransmissionUI.DeclarationTVA carries the same changes.
            DeclarationTVA decl = teletransmission.DeclarationTVA;
            // Cleared first so that the declaration's refund account is set only when a refund
            // line carrying the declaration's Id is present; otherwise it stays null.
            decl.CptBancaireRemboursement = null;
            foreach (LigneTransfertEDIUI ligne in teletransmission.ListeLignesEDI)
            {
                switch (ligne.TypeLigne)
                {
                    case TypeGeneration.Declaration:
                        // The account split is written back for every Declaration line whether
                        // selected or not; only the no-payment flag depends on the line being
                        // selected.
                        decl.ListeCptBancaires = conversionListeCptBancaires(ligne);
                        if (ligne.EstSelectionne == true) decl.EstEnvoiEdiSansRglt = ligne.SansReglement;
                        break;

                    case TypeGeneration.Remboursement:
                        // A refund line with the declaration's own Id is the declaration's refund;
                        // any other Id belongs to an installment's fixed-asset refund line built
                        // in AjouterLigneDetail.
                        if (GuidHelper.IsEqual(ligne.Id, decl.Id))
                        {
                            // Only the first account is read, because CreerLigneTeletransmission
                            // builds every refund line with exactly one account at 100%.
                            decl.CptBancaireRemboursement = ligne.ListeCptBancaire.First().CompteBancaireId;
                        }
                        else
                        {
                            AcompteTVA a = decl.ListeAcompte.First(d =>
                                    GuidHelper.IsEqual(d.Id, ligne.Id));
                            if (a != null)
                            {
                                a.CptBancaireRemboursement = ligne.ListeCptBancaire.First().CompteBancaireId;
                            }
                        }

                        break;

                    case TypeGeneration.Acompte:
                        // An installment line whose Id matches no installment in the declaration
                        // is skipped by the null check below.
                        AcompteTVA acompte = decl.ListeAcompte.Find(a => GuidHelper.IsEqual(a.Id, ligne.Id));
                        if (acompte != null)
                        {
                            acompte.ListeCptBancaires = conversionListeCptBancaires(ligne);
                            if (ligne.EstSelectionne == true) acompte.EstEnvoiEdiSansRglt = ligne.SansReglement;
                        }
                        break;
                }
            }
            return decl;
        }

        /// <summary>
        /// Builds the stored split from the UI accounts: entries without a CompteBancaireId are
        /// dropped and each kept entry keeps only its id and percentage. Amounts are not stored;
        /// CreerLigneTeletransmission recomputes them from the percentage when lines are rebuilt.
        /// With no usable account the result is an empty list.
        /// </summary>
        private static List<DeclTvaCptBancaire> conversionListeCptBancaires(LigneTransfertEDIUI ligne)
        {
            List<DeclTvaCptBancaire> lst = new List<DeclTvaCptBancaire>();
            foreach (CompteBancaireTransfertEDIUI c in ligne.ListeCptBancaire.Where(c => c.CompteBancaireId.HasValue))
            {
                lst.Add(new DeclTvaCptBancaire() { CompteBancaireId = c.CompteBancaireId.Value, Prc = c.Pourcentage });
            }

            return lst;
        }

        /// <summary>
        /// Transforme la ligne du détail en déclaration pour l'enregistrement de l'annulation de la Transmission.
        /// </summary>
        /// <param name="teletransmissionUI">La teletransmission dont il faut créer la déclaration.</param>
        /// <returns>Cet décalaration avec les propiétés nécessaires mises à jour.</returns>
        public static DeclarationTVA TransformerLigneEDIPourEnregistrementAnnulation(TeletransmissionUI teletransmissionUI)
        {
            DeclarationTVA declaration = teletransmissionUI.DeclarationTVA;
            foreach (LigneTransfertEDIUI ligne in teletransmissionUI.ListeLignesEDI)
            {
                // Only selected lines are reset; the states and dates of unselected lines are left
                // as they were.
                if (ligne.EstSelectionne)
                {
                    switch (ligne.TypeLigne)
                    {
                        case TypeGeneration.Declaration:
                            // Putting the state back to Draft and clearing the generation date
                            // returns the declaration payment to its not-yet-sent form.
                            declaration.EtatEnvoi = EtatEnvoiDeclarationTVA.Draft;
                            declaration.DtGeneration = null;
                            break;

                        case TypeGeneration.Remboursement:
                            // Same Id test as in TransformationTeletransmissionUIVersDeclTva: the
                            // declaration's Id means the declaration refund, any other Id an
                            // installment refund.
                            if (GuidHelper.IsEqual(ligne.Id, declaration.Id))
                            {
                                declaration.EtatEnvoiRembt = EtatEnvoiDeclarationTVA.Draft;
                                declaration.DtGenerationRembt = null;
                            }
                            else
                            {
                                AcompteTVA a = declaration.ListeAcompte.First(d =>
                                    GuidHelper.IsEqual(d.Id, ligne.Id));
                                if (a != null)
                                {
                                    // Installment refunds use EtatDepotRembDGFIP and DtEnvoiRembt,
                                    // the same fields AjouterLigneDetail reads to build
                                    // installment refund lines.
                                    a.EtatDepotRembDGFIP = EtatEnvoiDeclarationTVA.Draft;
                                    a.DtEnvoiRembt = null;
                                }
                            }
                            break;

                        case TypeGeneration.Acompte:
                            AcompteTVA acompteAnnulle = declaration.ListeAcompte.Find(a => GuidHelper.IsEqual(a.Id, ligne.Id));
                            if (acompteAnnulle != null)
                            {
                                acompteAnnulle.EtatDepotDGFIP = EtatEnvoiDeclarationTVA.Draft;
                                acompteAnnulle.DtEnvoi = null;
                            }
                            break;
                    }
                }
            }
            return declaration;
        }

        /// <summary>
        /// Assembles the UI model. A given acompteId limits the lines to that single installment,
        /// and Estglobal is true only when no installment is given. The default bank account is
        /// copied only when one was found.
        /// </summary>
        private static TeletransmissionUI TeletransmissionUITransformation(DeclarationTVA decl, FormulaireTVA formulaire,
            List<string> listeDestinataires, Guid? acompteId, Guid? cptBancaireDefautId)
        {
            TeletransmissionUI teletransmissionUI = new TeletransmissionUI();
            teletransmissionUI.ListeLignesEDI = new List<LigneTransfertEDIUI>();
            // Lines are built from decl directly, so they do not depend on DeclarationTVA being
            // attached to the model first.
            AjouterLigneDetail(teletransmissionUI, decl, formulaire, acompteId);
            if (cptBancaireDefautId.HasValue) teletransmissionUI.CompteBancaireId = cptBancaireDefautId.Value;
            teletransmissionUI.DeclarationTVA = decl;
            teletransmissionUI.FormulaireTVA = formulaire;
            teletransmissionUI.Estglobal = !acompteId.HasValue;
            teletransmissionUI.ListeDestinataire = listeDestinataires;
            return teletransmissionUI;
        }

        /// <summary>
        /// Adds lines in this order: the declaration payment line, the declaration refund line,
        /// then for each installment by ascending DtAcompte its payment line followed by its refund
        /// line. With acompteId set, both declaration lines are skipped and only the matching
        /// installment is listed. A null decl adds nothing.
        /// </summary>
        private static void AjouterLigneDetail(TeletransmissionUI teletransmission, DeclarationTVA decl, FormulaireTVA formulaire, Guid? acompteId)
        {
            if (decl != null)
            {
                if (!acompteId.HasValue)
                {
                    // The payment line is added whenever the amount has a value, even zero,
                    // whereas the refund line below also requires a nonzero amount.
                    if (decl.MontantADecaisser.HasValue)
                    {
                        teletransmission.ListeLignesEDI.Add(CreerLigneTeletransmission(decl.Id,
                                        formulaire == null ? "" : formulaire.CodeEtat,
                                        decl.DateDeclaration, decl.DtGeneration,
                                        decl.EtatEnvoi, decl.EtatDecl,
                                        decl.MontantADecaisser, TypeGeneration.Declaration, decl.ListeCptBancaires, null, decl.EstEnvoiEdiSansRglt, decl.Periodicite));
                    }
                    if (decl.MontantARembourser.HasValue && decl.MontantARembourser.Value != 0)
                    {
                        // With no form the code is empty; otherwise the refund code
                        // CodeInterneRembt is used, falling back to CodeEtat when it is null or
                        // empty.
                        teletransmission.ListeLignesEDI.Add(CreerLigneTeletransmission(decl.Id,
                            formulaire == null ? "" : formulaire.CodeInterneRembt.IsNullOrEmpty() ? formulaire.CodeEtat : formulaire.CodeInterneRembt,
                            decl.DateDeclaration, decl.DtGenerationRembt,
                            decl.EtatEnvoiRembt, decl.EtatDecl,
                            decl.MontantARembourser, TypeGeneration.Remboursement, null, decl.CptBancaireRemboursement, decl.EstEnvoiEdiSansRglt, decl.Periodicite));
                    }
                }
                if(decl.ListeAcompte != null)
                {
                    // Without acompteId all installments are listed; with it, only those whose Id
                    // matches. Inside that filter acompteId.HasValue is already known to be true.
                    foreach (AcompteTVA acompte in (!acompteId.HasValue ? decl.ListeAcompte : decl.ListeAcompte.Where(a => acompteId.HasValue && GuidHelper.IsEqual(a.Id, acompteId.Value)).ToList())
                        .OrderBy(a => a.DtAcompte))
                    {
                        // Installment lines pass null as the declaration state, which
                        // TransformerLignesEDIPourAnnulationTeletransmsission treats as not
                        // validated.
                        teletransmission.ListeLignesEDI.Add(CreerLigneTeletransmission(acompte.Id,
                                        formulaire == null ? "" :  formulaire.CodeEtatAcompte,
                                        acompte.DtAcompte, acompte.DtEnvoi,
                                        acompte.EtatDepotDGFIP, null,
                                        acompte.MtAPayer, TypeGeneration.Acompte, acompte.ListeCptBancaires, null, acompte.EstEnvoiEdiSansRglt, decl.Periodicite));

                        // An installment gets a refund line only when RembTVAImmos is positive;
                        // its sending state defaults to Draft when EtatDepotRembDGFIP has no
                        // value.
                        if (acompte.RembTVAImmos.HasValue && acompte.RembTVAImmos.Value > 0)
                        {
                            teletransmission.ListeLignesEDI.Add(CreerLigneTeletransmission(acompte.Id,
                                            formulaire == null ? "" : formulaire.CodeInterneRembtAcompte,
                                            acompte.DtAcompte, acompte.DtEnvoiRembt,
                                            acompte.EtatDepotRembDGFIP.HasValue ? acompte.EtatDepotRembDGFIP.Value : EtatEnvoiDeclarationTVA.Draft, null,
                                            acompte.RembTVAImmos, TypeGeneration.Remboursement, null, acompte.CptBancaireRemboursement, acompte.EstEnvoiEdiSansRglt, decl.Periodicite));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Teste si au moins une ligne de transfert est répartie sur plusieurs comptes bancaires.
        /// </summary>
        /// <param name="listeTransfertEDI">La liste des transferts à tester.</param>
        /// <returns>True si une ligne possède plus d'un compte bancaire, false sinon.</returns>
        public static bool ExistePlusieursComptesPourUnTransfertEDI(ListView<LigneTransfertEDIUIView> listeTransfertEDI)
        {
            // True as soon as one line is split over two or more accounts; an empty list gives
            // false.
            return listeTransfertEDI.Any(l => l.ListeCptBancaire.Count > 1);
        }

        /// <summary>
        /// Modifie la liste de les transferts en fonction du compte bancaire.
        /// </summary>
        /// <param name="listeTransfertEDI">La liste des transferts à modifier.</param>
        /// <param name="cptBancaireId">Le compte bancaire voulu pour les des tranferts.</param>
        /// <param name="etatDeclaration">L'état de la déclaration des transfert.</param>
        /// <param name="declarationId">L'id de la déclaration.</param>
        public static void ModifierListeTransfertEDISelonCompteBancaire(ListView<LigneTransfertEDIUIView> listeTransfertEDI, Guid cptBancaireId,
            EtatDeclarationTVA etatDeclaration, Guid declarationId)
        {
            // With no line selected, the account is applied to every line; otherwise only to
            // selected lines. A line whose EstSelectionne is null does not count as unselected
            // here, so its presence leads to the second branch, where it is skipped.
            if (listeTransfertEDI.All(l => l.EstSelectionne == false))
            {
                foreach (LigneTransfertEDIUIView ligne in listeTransfertEDI)
                {
                    AffecterCompteBancaireLigne(cptBancaireId, ligne, etatDeclaration, declarationId);
                }
            }
            else
            {
                foreach (LigneTransfertEDIUIView ligne in listeTransfertEDI.Where(l => l.EstSelectionne.HasValue && l.EstSelectionne.Value))
                {
                    AffecterCompteBancaireLigne(cptBancaireId, ligne, etatDeclaration, declarationId);
                }
            }
        }

        /// <summary>
        /// Teste si il faut afficher le "Voir détail" pour le compte bancaire de la ligne de transfert.
        /// </summary>
        /// <param name="ligneTransfert">La ligne de transfert concernée.</param>
        /// <returns>True si il faut pour l'afficher, false sinon.</returns>
        public static bool EstAfficheVoirDetailCptBancaireLigneTransfertEDI(LigneTransfertEDIUIView ligneTransfert)
        {
            // "Voir détail" is shown for a split over several accounts, or for a single account
            // not at 100%. For example one account at 60% shows it, one at 100% hides it, and no
            // account hides it.
            return ligneTransfert.ListeCptBancaire.Count > 1 || (ligneTransfert.ListeCptBancaire.Count == 1 &&
                ligneTransfert.ListeCptBancaire.Sum(a => a.Pourcentage) != 100);
        }

        /// <summary>
        /// Recalcul le montant restant sur une feuille des computes bancaires à payer pour une ligne de transfert
        /// </summary>
        /// <param name="ligneCompteBancaire">La ligne concernée.</param>
        /// <param name="ligneTransfert">La ligne de transfert concernée.</param>
        public static void RecalculerMontantLigneDetail(CompteBancaireTransfertEDIUIView ligneCompteBancaire, LigneTransfertEDIUIView ligneTransfert)
        {
            // Percentages and amounts of the other accounts are summed, excluding the edited one
            // by matching CompteBancaireId.
            decimal sumPourcentage = ligneTransfert.ListeCptBancaire.Where(a => !GuidHelper.IsEqual(a.CompteBancaireId, ligneCompteBancaire.CompteBancaireId))
                .Sum(l => l.Pourcentage.GetValueOrDefault());
            int sumMontant = ligneTransfert.ListeCptBancaire.Where(a => !GuidHelper.IsEqual(a.CompteBancaireId, ligneCompteBancaire.CompteBancaireId))
                .Sum(l => l.Montant.GetValueOrDefault());

            // When this account completes 100%, it takes the rounded total minus the other
            // amounts, so rounding leftovers land on it. For example, total 100 with two others at
            // 33 and 33 gives this account 100 − 66 = 34.
            if (sumPourcentage + ligneCompteBancaire.Pourcentage == 100)
            {
                // ArrondirMontant(0) is applied to the total before it is converted to int, so the
                // remainder is taken from the rounded total.
                ligneCompteBancaire.Montant = Convert.ToInt32(ligneTransfert.MtAPayer.ArrondirMontant(0), System.Globalization.CultureInfo.CurrentCulture) - sumMontant;
            }
            else
            {
                // Otherwise the amount is derived from this account's percentage alone, with a
                // null percentage counting as 0.
                ligneCompteBancaire.Montant = TeletransmissionRules.CalculerMtCptBancaire(ligneTransfert.MtAPayer, ligneCompteBancaire.Pourcentage.GetValueOrDefault());
            }
        }

        /// <summary>
        /// Recalcule le pourcentatge restant sur la feuille des comptes bancaire à payer en fonction de la ligne de tranfert
        /// </summary>
        /// <param name="ligneCompteBancaire">La ligne concernée.</param>
        /// <param name="ligneTransfert">La ligne de transfert concernée.</param>
        public static void RecalculerPourcentageLigneDetail(CompteBancaireTransfertEDIUIView ligneCompteBancaire, LigneTransfertEDIUIView ligneTransfert)
        {
            // With no total or a zero total, a percentage cannot be derived from amounts, so the
            // account is set to 100% and the method stops.
            if (ligneTransfert.MtAPayer == null || ligneTransfert.MtAPayer == 0)
            {
                ligneCompteBancaire.Pourcentage = 100;
                return;
            }
           decimal sumPourcentage = ligneTransfert.ListeCptBancaire.Where(a => !GuidHelper.IsEqual(a.CompteBancaireId, ligneCompteBancaire.CompteBancaireId))
                .Sum(l => l.Pourcentage.GetValueOrDefault());
            int sumMontant = ligneTransfert.ListeCptBancaire.Where(a => !GuidHelper.IsEqual(a.CompteBancaireId, ligneCompteBancaire.CompteBancaireId))
                .Sum(l => l.Montant.GetValueOrDefault());
            // When the amounts now add up exactly to the total, this account takes 100 minus the
            // other percentages so the split totals 100%. For example, total 1000 with another
            // account at 400 and 40% gives this account with 600 a share of 60%.
            if (sumMontant + ligneCompteBancaire.Montant == ligneTransfert.MtAPayer)
            {
                ligneCompteBancaire.Pourcentage = 100 - sumPourcentage;
            }
            else
            {
                // Otherwise the percentage is derived from this account's amount and the line
                // total, with a null amount counting as 0.
                ligneCompteBancaire.Pourcentage = TeletransmissionRules.CalculerPrcCptBancaire(ligneCompteBancaire.Montant.GetValueOrDefault(), ligneTransfert.MtAPayer.GetValueOrDefault());
            }
        }

        /// <summary>
        /// Calcul le montant restant sur le détail à payer pour la ligne de transfert.
        /// </summary>
        /// <param name="ligneTransfert">La ligne de transfert concernée.</param>
        public static decimal CalculerMontantRestant(LigneTransfertEDIUIView ligneTransfert)
        {
            decimal montantRestant = 0;
            // A null MtAPayer counts as 0; refund lines built by CreerLigneTeletransmission have
            // MtAPayer null.
            decimal mtJTvaAPayer = ligneTransfert.MtAPayer.GetValueOrDefault();
            if (ligneTransfert.ListeCptBancaire == null || ligneTransfert.ListeCptBancaire.Count == 0)
            {
                montantRestant = mtJTvaAPayer;
            }
            else
            {
                // Result is the total minus all account amounts, and goes negative when the
                // accounts exceed the total. For example, 500 with accounts of 200 and 150 leaves
                // 150.
                montantRestant = mtJTvaAPayer - ligneTransfert.ListeCptBancaire.Sum(a => a.Montant.GetValueOrDefault());
            }
            return montantRestant;
        }

        /// <summary>
        /// Calcul le pourcentage restant sur le détail à payer pour la ligne de transfert.
        /// </summary>
        /// <param name="ligneTransfert">La ligne de transfert concernée.</param>
        public static decimal CalculerPourcentageRestant(LigneTransfertEDIUIView ligneTransfert)
        {
            decimal pourcentageRestant = 0;
            if (ligneTransfert.ListeCptBancaire == null || ligneTransfert.ListeCptBancaire.Count == 0)
            {
                pourcentageRestant = 100;
            }
            else
            {
                // For example, accounts at 30% and 45% leave 25%; null percentages count as 0.
                pourcentageRestant = 100 - ligneTransfert.ListeCptBancaire.Sum(a => a.Pourcentage.GetValueOrDefault());
            }
            return pourcentageRestant;
        }

        /// <summary>
        /// Controle si le montant total des comptes bancaires est égal au montant total de la ligne de transfert.
        /// </summary>
        /// <param name="ligneTransfert">La ligne de transfert concernée.</param>
        public static BusinessResult<bool> ControlerMontantTotal(LigneTransfertEDIUIView ligneTransfert)
        {
            // Value starts false and only the Declaration branch can set it. Matching totals
            // return false with no error; true means the totals differ in an accepted way.
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;
            bool compilation = false;
            if (ligneTransfert.TypeLigne == TypeGeneration.Remboursement)
            {
                // Refund lines are compared with MtARembourser, all others with MtAPayer, because
                // CreerLigneTeletransmission fills only one of the two per line type.
                compilation = ligneTransfert.MtARembourser.GetValueOrDefault() != ligneTransfert.ListeCptBancaire.Sum(x => x.Montant.GetValueOrDefault());
            }
            else
            {
                compilation = ligneTransfert.MtAPayer.GetValueOrDefault() != ligneTransfert.ListeCptBancaire.Sum(x => x.Montant.GetValueOrDefault());
            }
            if (compilation)
            {
                switch (ligneTransfert.TypeLigne)
                {
                    case TypeGeneration.Declaration:
                        // A Draft declaration may be under-allocated but not over-allocated. For
                        // example, total 1000 with accounts summing 800 gives true and no error,
                        // while 1200 gives false with MtTotalSuperieurMtLigne. A declaration in
                        // any other state is accepted as is.
                        if (ligneTransfert.EtatEnvoi == EtatEnvoiDeclarationTVA.Draft)
                        {
                            result.Value = ligneTransfert.ListeCptBancaire.Sum(x => x.Montant.GetValueOrDefault()) < ligneTransfert.MtAPayer.GetValueOrDefault();
                            if (!result.Value)
                                result.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                    TVAErrorsCodes.MtTotalSuperieurMtLigne);
                        }
                        else
                            result.Value = true;
                        break;
                    case TypeGeneration.Remboursement:
                    // Refund and installment lines must match their total exactly, so any
                    // difference adds MtTotalEgalMtLigne.
                    case TypeGeneration.Acompte:
                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                    TVAErrorsCodes.MtTotalEgalMtLigne);
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Initialise un contexte supplémentaire pour la fonction des réalisers la transmission.
        /// </summary>
        /// <param name="contexte">Le contexte du dossier courant.</param>
        /// <param name="declaration">La déclaration TVA concernée par la transmission.</param>
        /// <param name="acompteId">L'identifiant de l'acompte doit être traité</param>
        public static BusinessResult<TeletransmissionUI> InitialisationContexte(Lanlavik.ComponentModel.IObjectProvider contexte, DeclarationTVA declaration,
            Guid? acompteId)
        {
            var result = new BusinessResult<TeletransmissionUI>();
            // Starts from an empty form so that, when the lookup fails or finds nothing, the lines
            // are built from a non-null form rather than the empty-code path.
            FormulaireTVA formulaire = new FormulaireTVA();
            BusinessResult<FormulaireTVA> formulaireTVARes = contexte.InstanceFor<FormulaireTVADataProvider>(FormulaireTVADataProvider.Description)
                .DonneFormulaireTVAParCode(declaration.FormulaireTVACode);
            result.Merge(formulaireTVARes);
            // At this point result holds only the form lookup outcome, so this checks just that
            // step.
            if (result.IsSuccess && formulaireTVARes.Value != null) formulaire = formulaireTVARes.Value;
            Guid? cptBancaireDefautId = null;
            // Bank accounts are read for the current dossier and the default fiscal year of the
            // current context; the first one returned becomes the default account of the model.
            BusinessResult<IEnumerable<CompteBancaireReleveBancaire>> compteBancaireReleveRession
                = contexte.InstanceFor<CompteBancaireReleveBancaireDataProvider>(CompteBancaireReleveBancaireDataProvider.Description)
                .ObtientListeCompteBancaireReleveBancaire(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id, true);
            result.Merge(compteBancaireReleveRession);
            if (compteBancaireReleveRession.IsSuccess && !compteBancaireReleveRession.Value.IsNullOrEmpty())
            {
                cptBancaireDefautId = compteBancaireReleveRession.Value.First().CompteBancaireId;
            }
            // The recipient list comes from the VAT declaration service for this declaration.
            BusinessResult<List<string>> destinataires = ServiceModel.ServiceProviderHelper<IDeclarationTVAService>.Instance.ObtenirListeDestinairePourGenerationEDITVA(declaration);
            result.Merge(destinataires);
            // The model is built only when the recipients were obtained; otherwise Value stays
            // unset. Errors from the earlier steps remain merged into result in either case.
            if (destinataires.IsSuccess)
            {
                result.Value = TeletransmissionUIRules.TeletransmissionUITransformation(declaration, formulaire, destinataires.Value, acompteId, cptBancaireDefautId);
            }
            return result;
        }

        /// <summary>
        /// Transforme les lignes EDI pour annulation la teletransmission.
        /// </summary>
        /// <param name="teletransmissionUI">La teletransmission dont les lignes envoyées et annulables sont conservées.</param>
        public static void TransformerLignesEDIPourAnnulationTeletransmsission(TeletransmissionUI teletransmissionUI)
        {
            // Keeps only lines already sent (Envoyee) whose declaration state is absent or not
            // Validee. Installment lines have no declaration state, so only their sending state
            // counts. The model's list is replaced by this new list.
            List<LigneTransfertEDIUI> listeLignes = teletransmissionUI.ListeLignesEDI.Where(x => x.EtatEnvoi == EtatEnvoiDeclarationTVA.Envoyee &&
                (!x.EtatDeclaration.HasValue || x.EtatDeclaration.GetValueOrDefault() != EtatDeclarationTVA.Validee)).ToList();
            teletransmissionUI.ListeLignesEDI = listeLignes;
        }

        private static void AffecterCompteBancaireLigne(Guid cptBancaireId, LigneTransfertEDIUIView ligne, EtatDeclarationTVA etatDeclaration,
            Guid declarationId)
        {
            // The split is changed only when
            // TeletransmissionRules.EstPossibleModifierCompteBancaire allows it for this line
            // type, its amounts, the declaration state and the declaration Id.
            if (TeletransmissionRules.EstPossibleModifierCompteBancaire(ligne.TypeLigne, ligne.MtAPayer, ligne.MtARembourser, etatDeclaration, ligne.Id, declarationId))
            {
                // Any existing split is replaced by a single account at 100%, whose amount is
                // taken from MtARembourser for refund lines and from MtAPayer otherwise.
                ligne.ListeCptBancaire.Clear();
                ligne.ListeCptBancaire.AddEntity(new CompteBancaireTransfertEDIUI()
                    {
                        CompteBancaireId = cptBancaireId,
                        Montant = ligne.TypeLigne == TypeGeneration.Remboursement ? TeletransmissionRules.CalculerMtCptBancaire(ligne.MtARembourser, 100) : TeletransmissionRules.CalculerMtCptBancaire(ligne.MtAPayer, 100),
                        Pourcentage = 100
                    });
            }
        }

        private static LigneTransfertEDIUI CreerLigneTeletransmission(Guid id, string codeEtat,
            DateTime date, DateTime? dtGeneration, EtatEnvoiDeclarationTVA etatEnvoi,
            EtatDeclarationTVA? etatDeclaration, Decimal? montant, TypeGeneration typeLigne,
            List<DeclTvaCptBancaire> listeCptBancaires, Guid? rembCptId, bool estSansReglement,
            PeriodiciteTVA periodicite)
        {
            // The line total is passed through ArrondirMontant(0), and a null amount stays null.
            // The account amounts below are computed from the unrounded montant.
            decimal? mntTva = montant.HasValue ? montant.Value.ArrondirMontant(0) : (decimal?)null;
            LigneTransfertEDIUI ligne = new LigneTransfertEDIUI()
                {
                    Id = id,
                    CodeEtat = codeEtat,
                    Date = date, DtGeneration = dtGeneration,
                    EstSelectionne = TeletransmissionRules.EstSelectionParDefaut(etatEnvoi), EtatEnvoi = etatEnvoi, EtatDeclaration = etatDeclaration,
                    MtAPayer = typeLigne == TypeGeneration.Remboursement ? (decimal?)null : mntTva,
                    MtARembourser = typeLigne == TypeGeneration.Remboursement ? mntTva : (decimal?)null,
                    SansReglement = TeletransmissionRules.CalculerEnvoiEdiSansReglement(etatEnvoi, typeLigne, estSansReglement),
                    TypeLigne = typeLigne,
                    Pourcentage = 0,
                    ListeCptBancaire = new List<CompteBancaireTransfertEDIUI>(),
                    Periodicite = periodicite
                };
            // Refund lines get exactly one account at 100%, even when rembCptId is null;
            // listeCptBancaires is not read for them.
            if (typeLigne == TypeGeneration.Remboursement)
            {
                ligne.ListeCptBancaire.Add(new CompteBancaireTransfertEDIUI()
                    {
                        CompteBancaireId = rembCptId,
                        Pourcentage = 100,
                        Montant = TeletransmissionRules.CalculerMtCptBancaire(montant, 100)
                    });
                ligne.Pourcentage = 100;
            }
            else
            {
                // Other lines copy the stored split and add up its percentages, e.g. 60% and 40%
                // give 100%. A null list leaves no account and 0%.
                if (listeCptBancaires != null)
                {
                    foreach (DeclTvaCptBancaire cpt in listeCptBancaires)
                    {
                        ligne.ListeCptBancaire.Add(new CompteBancaireTransfertEDIUI()
                        {
                            CompteBancaireId = cpt.CompteBancaireId,
                            Pourcentage = cpt.Prc,
                            Montant = TeletransmissionRules.CalculerMtCptBancaire(montant, cpt.Prc)
                        });
                        ligne.Pourcentage += cpt.Prc;
                    }
                }
            }
            return ligne;
        }
    }
}
