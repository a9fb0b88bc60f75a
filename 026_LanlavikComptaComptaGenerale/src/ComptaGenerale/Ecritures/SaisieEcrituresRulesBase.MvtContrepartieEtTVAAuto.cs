using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using TypeSolde = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSolde;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Règles qui gèrent les écritures de la ComptaGénérale.
    /// </summary>
    public partial class SaisieEcrituresRulesBase : EcritureRules
    {
        #region Creer Mvt contrepartie auto

        /// <summary>
        /// Création du mouvement ajouter par la contrepartie auto.
        /// </summary>
        /// <param name="representationMvt">Le mouvement à enregistrer.</param>
        /// <param name="representationEcriture">La représentation de l'écriture.</param>
        /// <param name="soldeEcriture">Le solde actuel de l'écriture.</param>
        /// <param name="typeSoldeEcriture">Le type de solde actuel de l'écriture.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>      
        /// <returns>Le résultat de l'opération.</returns>
        public virtual BusinessResult CreerMvtContrepartieAuto(IRepresentationMouvement representationMvt, IRepresentationEcriture representationEcriture, decimal soldeEcriture, TypeSolde typeSoldeEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult resultat = new BusinessResult();
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IEnumerable<IRepresentationMouvement> listeMvts = representationEcriture.DonnerListeMouvement();
            IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();
            // Throws if the entry has no counterpart account; callers must only generate the
            // counterpart when CompteContrepartieId is set.
            mvtInfosBase.CompteId = ecritureInfosBase.CompteContrepartieId.Value;
            // The counterpart takes the entry's current balance on the side of that balance, and
            // the other side is left as it was.
            if (typeSoldeEcriture == TypeSolde.Credit)
            {
                mvtInfosBase.MontantCredit = soldeEcriture;
            }
            else
            {
                mvtInfosBase.MontantDebit = soldeEcriture;
            }

            IMvtInfosSaisie mvtInfosSaisie = representationMvt.DonnerMvtInfosSaisie();

            BusinessResult<ParamSaisieEcritures> brParamSaisieEcriture = fournisseur.DonnerParamEcriture();
            resultat.Merge(brParamSaisieEcriture);
            // Without entry parameters, label and number stay unset, but the amount and account
            // are already written above.
            if (resultat.IsSuccess && brParamSaisieEcriture.Value != null)
            {
                ModeAlimentationLibelleSaisie modeAlimentation = brParamSaisieEcriture.Value.LibelleContrepartieAutogeneree;
                switch (modeAlimentation)
                {
                    case ModeAlimentationLibelleSaisie.LibelleDuCompte:
                        BusinessResult<Compte> brCompte = fournisseur.DonnerCompte(ecriture.DossierId, ecritureInfosBase.ExerciceId, mvtInfosBase.CompteId, NiveauContenuCompte.Exercice);
                        resultat.Merge(brCompte);
                        // On a failed account lookup the label is left unchanged and the error is
                        // carried in the result.
                        if (resultat.IsSuccess && brCompte.Value != null)
                        {
                            mvtInfosSaisie.Libelle = brCompte.Value.CompteInfosExercice.Libelle;
                        }
                        break;

                    case ModeAlimentationLibelleSaisie.DernierLibelle:
                        // First() throws if the entry has no movements, so this mode assumes at
                        // least one line exists before the counterpart is generated.
                        mvtInfosSaisie.Libelle = listeMvts.First().DonnerMvtInfosSaisie().Libelle;
                        break;

                    case ModeAlimentationLibelleSaisie.PreviousLibelle:
                        // Same rule as the label: the last movement may be the empty line being
                        // typed.
                        IRepresentationMouvement representationMvtRules = listeMvts.Last();
                        // CTRLNG-791 - 27/03/2014 - Correction de la gestion du mode d'autogénération du libellé de la contrepartie.
                        if (!GuidHelper.IsNullOrEmpty(representationMvtRules.DonnerMvtInfosBase().CompteId))
                        {
                            mvtInfosSaisie.Libelle = representationMvtRules.DonnerMvtInfosSaisie().Libelle;
                        }
                        else
                        {
                            // Last movement has no account yet (the line being entered), so the
                            // label comes from the one before it. With fewer than two movements
                            // ElementAt throws.
                            mvtInfosSaisie.Libelle = listeMvts.ElementAt(listeMvts.Count()-2).DonnerMvtInfosSaisie().Libelle;
                        }
                        break;

                    case ModeAlimentationLibelleSaisie.Vide:
                    default:
                        // rien
                        break;
                }

                // The number reuses the same enumeration as the label. "LibelleDuCompte" has no
                // meaning for a number and leaves the default value in place.
                modeAlimentation = brParamSaisieEcriture.Value.NumeroContrepartieAutogeneree;
                switch (modeAlimentation)
                {
                    case ModeAlimentationLibelleSaisie.LibelleDuCompte:
                        // Erreur, le numéro est renseigné par défaut
                        break;

                    case ModeAlimentationLibelleSaisie.DernierLibelle:
                        mvtInfosSaisie.Numero = listeMvts.First().DonnerMvtInfosSaisie().Numero;
                        break;

                    case ModeAlimentationLibelleSaisie.PreviousLibelle:
                        IRepresentationMouvement representationMvtRules = listeMvts.Last();
                        // CTRLNG-0791 - 27/03/2014 - Correction de la gestion du mode d'autogénération du libellé de la contrepartie.
                        if (!GuidHelper.IsNullOrEmpty(representationMvtRules.DonnerMvtInfosBase().CompteId))
                        {
                            mvtInfosSaisie.Numero = representationMvtRules.DonnerMvtInfosSaisie().Numero;
                        }
                        else
                        {
                            // Falls back to the second-to-last movement when the last one has no
                            // account. This needs at least two movements in the list.
                            mvtInfosSaisie.Numero = listeMvts.ElementAt(listeMvts.Count()-2).DonnerMvtInfosSaisie().Numero;
                        }
                        break;

                    case ModeAlimentationLibelleSaisie.Vide:
                    default:
                        // rien
                        break;
                }
            }

            return resultat;
        }

        #endregion


        #region Creer Mvt Tva automatique

        /// <summary>
        /// Pré-alimente les informations du mouvement TVA proposé en fonction du mouvement d'initial.
        /// </summary>
        public virtual BusinessResult<bool> AlimenterMvtTVAAuto(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMvtTVA, IRepresentationMouvement representationMvtInitial, decimal montantTVA, SensMontant sensMontant, bool reprendreLibelleTVA, RepartiteurMontant repartiteur, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> brResult = new BusinessResult<bool>();

            //  *** Alimentation du mouvement TVA structuré ***
            // Compte 
            BusinessResult<Guid?> brIdCpteTVA = fournisseur.DonneCompteIdTvaAExercice(representationMvtInitial.DonnerMouvement().DossierId, representationMvtInitial.DonnerMvtInfosBase().ExerciceId, representationMvtInitial.DonnerMvtInfosTVA().TVAId.Value);
            brResult.Merge(brIdCpteTVA);
            // With no VAT account for this code and fiscal year, nothing is written and Value
            // stays false. The caller then creates no VAT line.
            if (brResult.IsSuccess && !GuidHelper.IsNullOrEmpty(brIdCpteTVA.Value))
            {
                representationMvtTVA.DonnerMvtInfosBase().CompteId = brIdCpteTVA.Value.Value;
                representationMvtTVA.DonnerMvtInfosTVA().TVAId = representationMvtInitial.DonnerMvtInfosTVA().TVAId.Value;
                representationMvtTVA.DonnerMvtInfosTVA().TauxTVA = representationMvtInitial.DonnerMvtInfosTVA().TauxTVA;
                // Label is first copied as-is and then, when requested, replaced by the rebuilt
                // VAT label. If that rebuild fails, the copied label stays.
                representationMvtTVA.DonnerMvtInfosSaisie().Libelle = representationMvtInitial.DonnerMvtInfosSaisie().Libelle;
                representationMvtTVA.DonnerMvtInfosTVA().TypeMouvementTVA = TypeMouvementTVA.TVADeductible;
                if (sensMontant == SensMontant.Debit)
                {
                    // The splitter turns the total VAT into this line's share. Only one side is
                    // set, which assumes the other side is still empty on the proposed line.
                    representationMvtTVA.DonnerMvtInfosBase().MontantDebit = repartiteur.DonneMontant(montantTVA);
                }
                else // (sensMontant == SensMontant.Credit)
                {
                    representationMvtTVA.DonnerMvtInfosBase().MontantCredit = repartiteur.DonneMontant(montantTVA);
                }

                if (reprendreLibelleTVA)
                {
                    BusinessResult<string> brLibelle = ReprendreLibelleMvtTVA(representationMvtInitial.DonnerMvtInfosSaisie().Libelle, representationEcriture, representationMvtTVA.DonnerMvtInfosBase().CompteId, fournisseur);
                    brResult.Merge(brLibelle);
                    if (brLibelle.IsSuccess)
                    {
                        representationMvtTVA.DonnerMvtInfosSaisie().Libelle = brLibelle.Value;
                    }
                    // Only VAT lines whose label was rebuilt are marked as coming from
                    // liquidation.
                    representationMvtTVA.DonnerMvtInfosTVA().ProvenanceMouvement = ProvenanceMouvement.TVARepresentationPourLiquidation;
                }
                brResult.Value = true;
            }
            return brResult;
        }

        #endregion


        #region Mise à jour du mouvement avant la validation avec le raccourci clavier F11

        /// <summary>
        /// Met à jour le mouvement de l'écriture avant la validation avec le raccourci clavier F11.
        /// </summary>
        /// <param name="representationEcriture">La représentation de l'écriture.</param>
        /// <param name="mouvementCourant">Mouvement actuellement sélectionné (mouvement saisi ou mouvement de la contrepartie affiché avec le F6).</param>
        /// <param name="soldeEcriture">Solde de l'écriture.</param>
        /// <param name="typeSoldeEcriture">Type de solde de l'écriture.</param>
        /// <param name="estSaisieMensuelle">Indique si l'on est en saisie mensuelle.</param>
        /// <param name="fournisseur">Fournisseur de données.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public virtual BusinessResult<AlimenterMvtValidationRetour> MajEcritureAvantValidationF11(IRepresentationEcriture representationEcriture, IRepresentationMouvement mouvementCourant, decimal soldeEcriture, TypeSolde typeSoldeEcriture, bool estMtTVAVisible, bool estSaisieMensuelle, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<AlimenterMvtValidationRetour> brResult = new BusinessResult<AlimenterMvtValidationRetour>();
            brResult.Value = new AlimenterMvtValidationRetour();
            // Stays true unless the user refuses to replace the counterpart account below.
            brResult.Value.Valider = true; // On initialise à vrai par défaut. Il faut passer à false seulement s'il y a vraiment une raison de demander une confirmation (et que l'utilisateur ne confirme pas).
            bool estContrepartieCreee = false;
            // Cleared only when the VAT-account recalculation succeeds. The amounts it computed
            // must then not be overwritten by the balance further down.
            bool desactiverSensPrincipalCommeSensDU = true;

            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

            BusinessResult<short> brNbDecSoldeEcriture = fournisseur.DonnerNbDecimalMontant(representationEcriture.DonnerEcritureInfosComplementaire().DeviseId);
            brResult.Merge(brNbDecSoldeEcriture);

            if (brResult.IsSuccess)
            {
                IMouvement mouvement = mouvementCourant.DonnerMouvement();
                IMvtInfosBase mvtInfosBase = mouvementCourant.DonnerMvtInfosBase();
                IMvtInfosTVA mvtInfosTVA = mouvementCourant.DonnerMvtInfosTVA();

                // The current line needs completing when it has an account and either no amount at
                // all, or a VAT code or rate with zero or empty amounts on both sides.
                if (!GuidHelper.IsNullOrEmpty(mvtInfosBase.CompteId) &&
                    ((mvtInfosBase.MontantDebit == null && mvtInfosBase.MontantCredit == null) ||
                    ((!GuidHelper.IsNullOrEmpty(mvtInfosTVA.TVAId) || mvtInfosTVA.TauxTVA != null) &&
                    (mvtInfosBase.MontantDebit == null || mvtInfosBase.MontantDebit == decimal.Zero) &&
                    (mvtInfosBase.MontantCredit == null || mvtInfosBase.MontantCredit == decimal.Zero))))
                {
                    brResult.Value.AlimenterMouvement = false;
                    // - Si le mouvement n'a pas de compte de contrepartie, il devient la contrepartie du mouvement
                    if (GuidHelper.IsNullOrEmpty(ecritureInfosBase.CompteContrepartieId) || GuidHelper.IsEqual(mvtInfosBase.CompteId, ecritureInfosBase.CompteContrepartieId))
                    {
                        brResult.Value.AlimenterMouvement = true;
                    }
                    else
                    {
                        bool presenceCptContrepartieDansMvts = false;
                        foreach (IRepresentationMouvement mvt in representationEcriture.DonnerListeMouvement())
                        {
                            if (GuidHelper.IsEqual(mvt.DonnerMvtInfosBase().CompteId, ecritureInfosBase.CompteContrepartieId))
                            {
                                presenceCptContrepartieDansMvts = true;
                                break;
                            }
                        }
                        // The counterpart account already has a line in the entry, so the current
                        // line only absorbs the balance and no extra counterpart is generated.
                        if (presenceCptContrepartieDansMvts) // CTRLNG-480 - correction car le test initial de la ligne était inutile 
                        {
                            estContrepartieCreee = false;
                            brResult.Value.AlimenterMouvement = true;
                        }
                        else
                        {
                            // - Si le compte de contrepartie de l'écriture possède aussi un mouvement, la contrepartie devient le compte du mouvement
                            if (ecritureInfosBase.MontantDebit != null || ecritureInfosBase.MontantCredit != null)
                            {
                                estContrepartieCreee = true;
                                brResult.Value.AlimenterMouvement = true;
                            }
                            else if (!estSaisieMensuelle)
                            {
                                // Question à l'utilisateur le compte de contrepartie (écrase ou pas ?).
                                ConfirmationEventArgs eventArgsConfirmation = new ConfirmationEventArgs("ComptaGenerale.Ecritures.SaisieSurPieceForm.RemplacerCptContrepartie", null);
                                ConfirmationRemplacerCptContrepartie(this, eventArgsConfirmation);
                                if (eventArgsConfirmation.Continuer)
                                {
                                    // Once confirmed, the entry's counterpart becomes the current
                                    // line's account.
                                    ecritureInfosBase.CompteContrepartieId = mvtInfosBase.CompteId;
                                    brResult.Value.AlimenterMouvement = true;
                                }
                                else
                                {
                                    brResult.Value.Valider = false;
                                }
                            }
                        }
                    }

                    if (brResult.Value.AlimenterMouvement)
                    {
                        if (estContrepartieCreee)
                        {
                            // - Si le compte de contrepartie de l'écriture possède aussi un mouvement, 
                            // l'ajout de ce mouvement de contrepartie => recalcul du montant du mouvement courant.
                            decimal soldeECH = ecritureInfosBase.MontantDebit ?? decimal.Zero;
                            decimal soldeECF = ecritureInfosBase.MontantCredit ?? decimal.Zero;
                            // Ajout du solde de l'écriture aux soldes actuels de l'écritures
                            if (typeSoldeEcriture == TypeSolde.Credit)
                            {
                                soldeECH = soldeECH + soldeEcriture;
                            }
                            else
                            {
                                soldeECF = soldeECF + soldeEcriture;
                            }
                            // Calcul du solde de l'écriture
                            decimal soldeEcritureApresAjout = DonnerSoldeMontant(soldeECH, soldeECF);
                            // Détermination du type de solde de l'écriture
                            TypeSolde typeSoldeEcritureApresAjout = DonnerTypeSolde(soldeECH, soldeECF, null);

                            if (!GuidHelper.IsNullOrEmpty(mvtInfosTVA.TVAId))
                            {
                                BusinessResult<bool> brEstTvaRattacheAutoLiqu = EstTVARatacheAutoLiquidation(mouvement.DossierId, mvtInfosTVA.TVAId.Value, fournisseur);
                                
                                brResult.Merge(brEstTvaRattacheAutoLiqu);
                                
                                // Keeps the amount including VAT before it is turned into the
                                // amount excluding VAT, so the difference is the VAT amount.
                                decimal soldeTTC = soldeEcritureApresAjout;
                                
                                if (brResult.IsSuccess)
                                {
                                    // Reverse-charge VAT does not split the amount. The current
                                    // line keeps the full balance.
                                    if (!brEstTvaRattacheAutoLiqu.Value)
                                    {
                                        // A VAT account is recognised by being within the interval
                                        // of accounts allowed for VAT codes.
                                        BusinessResult<bool> brEstCpteTVA = EstCompteTVA(fournisseur, mouvement.DossierId, ecritureInfosBase.ExerciceId, mvtInfosBase.CompteId);
                                        brResult.Merge(brEstCpteTVA);
                                        // If the lookup failed, Value is false and the line is
                                        // treated as a non-VAT account.
                                        if (brEstCpteTVA.Value)
                                        {
                                            if (mvtInfosTVA.TauxTVA != null)
                                            {
                                                // CTRLNG-800 - 17/06/2014 - Si on est dans un compte TVA l'ordre de calcul des valeurs BD est différent.
                                                BusinessResult<bool> brReussiteEstimation = CalculerMontantMouvementTVA(representationEcriture.DonnerEcriture().DossierId, ecritureInfosBase.ExerciceId, fournisseur, mouvementCourant, representationEcriture);
                                                brResult.Merge(brReussiteEstimation);
                                                // Ici, en cas de recalcul incomplet on met à jour les montants manuellement
                                                desactiverSensPrincipalCommeSensDU = !brReussiteEstimation.Value;
                                            }
                                        }
                                        else
                                        {
                                            if (!estMtTVAVisible)
                                            {
                                                // CTRLNG-320
                                                brResult.Value.GenererTVA = true;
                                            }
                                            // Example: 120 including VAT at a rate of 20 with 2
                                            // decimals gives 100, so MontantTVA is 20. With no
                                            // rate, 0 is passed.
                                            soldeEcritureApresAjout = CalculTVARules.CalculerMontantHt(soldeEcritureApresAjout, mvtInfosTVA.TauxTVA ?? decimal.Zero, brNbDecSoldeEcriture.Value);
                                            brResult.Value.MontantTVA = soldeTTC - soldeEcritureApresAjout;
                                        }
                                    }
                                }
                            }
                            if (desactiverSensPrincipalCommeSensDU)
                            {
                                // Only one side is set here, and the other side keeps whatever it
                                // held. That side was empty or zero to reach this branch.
                                if (typeSoldeEcritureApresAjout == TypeSolde.Credit)
                                {
                                    mvtInfosBase.MontantCredit = soldeEcritureApresAjout;
                                    if (estMtTVAVisible)
                                    {
                                        if (brResult.Value.MontantTVA != null)
                                        {
                                            mouvementCourant.DonnerMvtInfosTVAMontant().MontantTVACredit = brResult.Value.MontantTVA;
                                        }
                                    }
                                    brResult.Value.SensMontant = SensMontant.Credit;
                                }
                                else
                                {
                                    mvtInfosBase.MontantDebit = soldeEcritureApresAjout;
                                    if (estMtTVAVisible)
                                    {
                                        if (brResult.Value.MontantTVA != null)
                                        {
                                            mouvementCourant.DonnerMvtInfosTVAMontant().MontantTVADebit = brResult.Value.MontantTVA;
                                        }
                                    }
                                    brResult.Value.SensMontant = SensMontant.Debit;
                                }

                            }
                            brResult.Value.GenererContrepartie = true;
                        }
                        else
                        {
                            // - Si le compte de contrepartie de l'écriture ne possède pas de mouvement, 
                            // l'utilisation du montant de contrepartie = montant du mouvement courant.
                            if (typeSoldeEcriture == TypeSolde.Credit)
                            {
                                mvtInfosBase.MontantCredit = soldeEcriture;
                                mvtInfosBase.MontantDebit = null;
                            }
                            else
                            {
                                mvtInfosBase.MontantDebit = soldeEcriture;
                                mvtInfosBase.MontantCredit = null;
                            }
                        }
                    }
                }
                else
                {
                    // The line is already complete. A counterpart is still generated whenever the
                    // entry has a counterpart account.
                    if (!GuidHelper.IsNullOrEmpty(ecritureInfosBase.CompteContrepartieId))
                    {
                        brResult.Value.GenererContrepartie = true;
                    }
                }
            }
            return brResult;
        }

        /// <summary>
        /// Returns false when the account cannot be found, and the error is added to the result.
        /// </summary>
        private static BusinessResult<bool> EstCompteTVA(IFournisseurDonneesSaisieEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid compteId)
        {
            BusinessResult<bool> estCpteTvaBR = new BusinessResult<bool>();
            BusinessResult<Compte> brCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);
            estCpteTvaBR.Merge(brCompte);
            if (brCompte.IsSuccess && brCompte.Value != null)
            {
                BusinessResult<IntervalleCompte> brIntervalle = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_23_CptesAutorisesParamCodesTVA);
                estCpteTvaBR.Merge(brIntervalle);
                // Runs even if the interval lookup failed. The result then holds the error next to
                // the computed value.
                estCpteTvaBR.Value = IntervalleRules.EstDansIntervalle(brCompte.Value, brIntervalle.Value);
            }
            return estCpteTvaBR;
        }

        #endregion


        #region Vérifications

        /// <summary>
        /// Vérifie si le compte de contrepartie est présent.
        /// </summary>
        /// <param name="ecriture">La représentation de l'écriture</param>
        /// <returns>Valeur à true si le compte de contrepartie est présent, valeur à false dans les autres cas.</returns>
        public virtual bool EstCptContrepartiePresent(IRepresentationEcriture ecriture)
        {
            IEcritureInfosBase ecritureInfosBase = ecriture.DonnerEcritureInfosBase();
            IEnumerable<IRepresentationMouvement> enumMvt = ecriture.DonnerListeMouvement();

            // NB : garde-fou pour qu'il y ait bien un compte de contrepartie (la validation est sensée détecter ce cas-là).
            return GuidHelper.IsNullOrEmpty(ecritureInfosBase.CompteContrepartieId) ||
                enumMvt.FirstOrDefault(
                    m => GuidHelper.IsEqual(ecritureInfosBase.CompteContrepartieId, m.DonnerMvtInfosBase().CompteId)
                ) != null;
        }

        /// <summary>
        /// Vérifie si le mouvement courant est bien le dernier mouvement et qu'il est alimenté par le compte de contrepartie courant.
        /// </summary>
        public virtual bool EstDernierMouvementDeContrepartie(IRepresentationEcriture representationEcriture)
        {
            bool estDernierMouvementContrepartie = false;
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            // Applies only when the entry has a counterpart account and its own counterpart
            // amount.
            if (ecritureInfosBase != null && !GuidHelper.IsNullOrEmpty(ecritureInfosBase.CompteContrepartieId) && ((ecritureInfosBase.MontantDebit != null) || (ecritureInfosBase.MontantCredit != null)))
            {
                IEnumerable<IRepresentationMouvement> enumMvt = representationEcriture.DonnerListeMouvement();
                if (!EnumerableHelper.IsNullOrEmpty(enumMvt))
                {
                    IMvtInfosBase mvtInfosBase = enumMvt.Last().DonnerMvtInfosBase();
                    if (mvtInfosBase != null && GuidHelper.IsEqual(mvtInfosBase.CompteId, ecritureInfosBase.CompteContrepartieId) &&
                        DecimalHelper.Equals(ecritureInfosBase.MontantDebit, mvtInfosBase.MontantDebit) && DecimalHelper.Equals(ecritureInfosBase.MontantCredit, mvtInfosBase.MontantCredit))
                    {
                        estDernierMouvementContrepartie = true;
                    }
                }
            }
            return estDernierMouvementContrepartie;
        }


        /// <summary>
        /// Vérifie si une liste d'exercice ouvert a été trouvée.
        /// </summary>
        /// <param name="fournisseurEcriture">Le fournisseur de l'écriture.</param>
        /// <param name="filtreExercice">Le filtre à appliquer sur la récupération de l'exercice.</param>
        /// <returns>Une instance de BusinessResult contenant une erreur si aucun exercice n'a été trouvé.</returns>
        public virtual BusinessResult VerifierListeExerciceOuvert(IFournisseurDonneesSaisieEcriture fournisseurEcriture, FiltreExercice filtreExercice)
        {
            BusinessResult brResult = new BusinessResult();

            BusinessResult<List<Exercice>> brListeExercice = fournisseurEcriture.DonnerListeExercice(filtreExercice);
            // An empty list or a null value both block creation with this error, added to the list
            // result before the merge.
            if (EnumerableHelper.IsNullOrEmpty(brListeExercice.Value))
            {
                brListeExercice.AddError(BusinessErrorKindsCompta.Ecriture.AucunExerciceOuvertCreationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.AucunExerciceOuvert");
            }

            brResult.Merge(brListeExercice);

            return brResult;
        }

        #endregion


        #region Filtre Ecriture chargement

        /// <summary>
        /// Donne le filtre des écritures à recherche au chargement de la forme en fonction des paramètres de saisie.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <param name="journalId">L'identifiant du journal, si ce dernier est déjà renseigné.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>Le résultat de la récupération des informations.</returns>
        public virtual BusinessResult<FiltreEcriture> DonnerFiltreEcritureChargement(Guid dossierId, Guid exerciceId, Guid? journalId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<FiltreEcriture> brFiltreEcriture = new BusinessResult<FiltreEcriture>();

            FiltreEcriture filtreEcriture = new FiltreEcriture();
            filtreEcriture.DossierId = dossierId;
            filtreEcriture.ExerciceId = exerciceId;
            // Starts empty. Entries with the default entry origin are added later, unless only
            // plain entries are shown.
            filtreEcriture.ListeProvenanceEcriAExclure = new List<ProvenanceEcriture>(); // Les écritures de types saisies doivent toujours être exclues, elles ne peuvent pas être modifiées depuis cet endroit !
            filtreEcriture.ListeTypeJournal = new List<TypeJournal>();  // On exclue toujours la consultation (mode spécifique)

            BusinessResult<ParamSaisieEcritures> brParamSaisieEcriture = fournisseur.DonnerParamEcriture();
            brFiltreEcriture.Merge(brParamSaisieEcriture);
            if (brParamSaisieEcriture.IsSuccess && brParamSaisieEcriture.Value != null)
            {
                // Caps the number of recent entries shown in the master banner.
                filtreEcriture.NbDernieresEcritures = brParamSaisieEcriture.Value.NbEcrituresBandeauMaitre;
                // Si on ne ramène que les écritures de type saisie pure
                if (brParamSaisieEcriture.Value.AfficherEcriSaisieUniquement)
                {
                    // Shows only standard-origin entries. Derived rules can widen or change this
                    // filter.
                    brFiltreEcriture.Merge(AlimenterFiltreProvenanceEcriture(filtreEcriture, fournisseur));
                }
                else
                {
                    filtreEcriture.ListeProvenanceEcriAExclure.Add(ProvenanceEcriture.DefautSaisie);
                }
                // In "last used" mode only the given journal is kept. It can be null, which leaves
                // the journal unfiltered.
                if (brParamSaisieEcriture.Value.ModeAffichageJournal == ModeAffichageJournal.DernierUtilisé)
                {
                    filtreEcriture.JournalId = journalId;
                }
                else
                {
                    if (brParamSaisieEcriture.Value.ListeJournalAutorise != null && brParamSaisieEcriture.Value.ListeJournalAutorise.Count > 0)
                    {
                        filtreEcriture.ListeTypeJournal.AddRange(brParamSaisieEcriture.Value.ListeJournalAutorise);
                    }

                    // CTRLNG-654 
                    // Si on est en mode d'affichage des dernières écritures, on exclut 
                    // toujours les écritures mensuelles
                    filtreEcriture.ExclureEcritureMensuelle = true;

                    // ProvenanceEcriture is set here only in the branch above, so monthly origins
                    // are excluded unless an origin was chosen.
                    if (!filtreEcriture.ProvenanceEcriture.HasValue)
                    {
                        // CTRLNG-410
                        // On exclue les journaux mensuels sauf demande spécifique (provenance via le module commun ou autres)
                        filtreEcriture.ListeProvenanceEcriAExclure.Add(ProvenanceEcriture.Mensuelle);
                    }
                }
            }
            brFiltreEcriture.Value = filtreEcriture;
            return brFiltreEcriture;
        }

        protected virtual BusinessResult AlimenterFiltreProvenanceEcriture(FiltreEcriture filtre, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            filtre.ProvenanceEcriture = ProvenanceEcriture.Standard;
            return new BusinessResult();
        }

        #endregion


        #region Donner information d'un compte de contrepartie

        /// <summary>
        /// Donne le numéro du compte de contrepartie.
        /// </summary>
        public virtual BusinessResult<string> DonnerNumeroCompteContrepartie(Guid dossierId, Guid exerciceId, Guid? compteId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<string> brNumeroCompte = new BusinessResult<string>();
            if (GuidHelper.IsNullOrEmpty(compteId))
            {
                return brNumeroCompte;
            }
            // An empty or null account gives a successful result with a null number.
            return SaisieEcrituresMvtRulesBase.DonnerNumeroCompte(dossierId, exerciceId, compteId.Value, fournisseur);
        }

        /// <summary>
        /// Donne le libellé du compte de contrepartie.
        /// </summary>
        public virtual BusinessResult<string> DonnerLibelleCompteContrepartie(Guid dossierId, Guid exerciceId, Guid? compteId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<string> brLibelleCompte = new BusinessResult<string>();
            if (GuidHelper.IsNullOrEmpty(compteId))
            {
                return brLibelleCompte;
            }
            // Loads the journal-level content, but the label is read from the fiscal-year data of
            // the account.
            BusinessResult<Compte> brCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId.Value, NiveauContenuCompte.Base);
            brLibelleCompte.Merge(brCompte);
            if (brLibelleCompte.IsSuccess && brCompte.Value != null)
            {
                brLibelleCompte.Value = brCompte.Value.CompteInfosExercice.Libelle;
            }
            return brLibelleCompte;
        }

        #endregion


        #region Donner le mode de calcul balance à passer en consultation

        /// <summary>
        /// Donner le mode de calcul balance à passer en consultation en fonction de la classe du journal de l'écriture sélectionnée 
        /// et si l'on est en saisie mensuelle ou non.
        /// </summary>
        public virtual BusinessResult<ModeCalculCptBalance> DonnerModeCalculBalance(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<ModeCalculCptBalance> brModeCalculBalance = new BusinessResult<ModeCalculCptBalance>();
            BusinessResult<Journal> brJournal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId); // Informations du journal
            brModeCalculBalance.Merge(brJournal);

            if (brModeCalculBalance.IsSuccess && brJournal.Value != null)
            {
                // Any other class leaves Value at its default, and the result is still successful.
                switch (brJournal.Value.ClasseEcriture)
                {
                    case ClasseEcriture.Simple:
                        brModeCalculBalance.Value = ModeCalculCptBalance.CalculTousMouvements;
                        break;
                    case ClasseEcriture.Mensuelle:
                        brModeCalculBalance.Value = ModeCalculCptBalance.CalculMouvmentSansTVA;
                        break;
                    case ClasseEcriture.Matrix:
                        brModeCalculBalance.Value = ModeCalculCptBalance.CalculTousMouvements;
                        break;
                    case ClasseEcriture.CollectifMensuelle:
                        brModeCalculBalance.Value = ModeCalculCptBalance.CalculPeriodesComptablesAutorisees;
                        break;
                }
            }

            return brModeCalculBalance;
        }

        #endregion

        #region CTRLNG-607 - 26/01/2014 - récupérer le taux de TVA

        /// <summary>
        /// Détermine le taux de TVA à proposer au niveau du mouvement courant.
        /// </summary>
        public virtual BusinessResult<decimal?> DeterminerTauxTVA(IFournisseurDonneesEcriture fournisseur, IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture)
        {
            BusinessResult<decimal?> result = new BusinessResult<decimal?>();
            IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            // Without a VAT code, or for any other VAT movement type, the result is empty, meaning
            // no rate is proposed.
            if (!GuidHelper.IsNullOrEmpty(mvtInfosTVA.TVAId))
            {
                if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.TVANonDeductible)
                {
                    return ProposerTauxTVAMvtBase(fournisseur, representationMouvement, representationEcriture);
                }
                else if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.TVADeductible)
                {
                    return ProposerValeurTauxMvtTVA(fournisseur, representationMouvement, representationEcriture);
                }
            }
            return result;
        }

        #endregion
        
    }

}
