using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.CFGIP.General.Production.Devises;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de base des règles associées aux écritures.
    /// </summary>
    public partial class SaisieEcrituresRulesBase : EcritureRules
    {
        #region Méthodes

        /// <summary>
        /// Creates the single default instalment for a line when instalments are allowed on its
        /// account and the journal is a purchase or sales journal. When instalments stop being
        /// allowed and the line still has some, they are dropped from the line. Value is true only
        /// when the line's instalments changed; otherwise it stays false.
        /// </summary>
        public virtual BusinessResult<Boolean> InitialiserEcheanceMouvement(IRepresentationEcriture representationEcriture,
            IRepresentationMouvement representationMouvement, DateTime? dateEcheanceEcriture,
            IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<Boolean> resultat = new BusinessResult<Boolean>();
            resultat.Value = false;

            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IEcritureInfosSaisie ecritureInfosSaisie = representationEcriture.DonnerEcritureInfosSaisie();

            // A representation with no underlying line gives an empty, successful result with
            // Value false.
            if (representationMouvement.DonnerMouvement() != null)
            {
                IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();

                BusinessResult<Boolean> estEcheanceAutorisee = SaisieEcrituresMvtRulesBase.EstSaisieEcheancePossible(
                    ecriture.DossierId, ecritureInfosBase.ExerciceId, mvtInfosBase.CompteId, fournisseur);

                resultat.Merge(estEcheanceAutorisee);

                // If the check fails, estEcheanceAutorisee.Value is normally false, so the else
                // branch below can also run on an error and clear the instalments.
                if (estEcheanceAutorisee.IsSuccess && estEcheanceAutorisee.Value)
                {
                    BusinessResult<Journal> journal = fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);

                    resultat.Merge(journal);
                    //On initialise les échéances uniquement dans des journaux où les chèques règlements fournisseurs ne sont pas autorisés
                    if (journal.IsSuccess && journal.Value != null
                        && (journal.Value.TypeJournal == TypeJournal.Achat || journal.Value.TypeJournal == TypeJournal.Vente))
                    {
                        // Null amounts compare as false, so a line with no positive amount on
                        // either side gets no instalment.
                        if ((mvtInfosBase.MontantDebit > 0 || mvtInfosBase.MontantCredit > 0))
                        {
                            // MontantDebit is used when it is positive; otherwise the credit
                            // amount is used, which the test above guarantees to be positive.
                            decimal montantEcheance = mvtInfosBase.MontantDebit > 0 ? mvtInfosBase.MontantDebit.Value : mvtInfosBase.MontantCredit.Value;

                            // An instalment is created only when the line has none yet and the
                            // entry carries a due date. Existing instalments are never overwritten
                            // here, so calling the method again on the same line adds nothing.
                            if (!EstMouvementAvecEcheance(representationMouvement) && dateEcheanceEcriture.HasValue)
                            {
                                // CreeEtAjouterEcheance attaches the new instalment to the line
                                // before it is filled in. If InitialiserEcheance then reports an
                                // error, the partly filled instalment stays in the line's list.
                                BusinessResult resultInitialiserEcheance = InitialiserEcheance(representationMouvement.CreeEtAjouterEcheance(),
                                    dateEcheanceEcriture.Value, montantEcheance, ecritureInfosSaisie.ModeReglementId, ecriture.DossierId,
                                    ecritureInfosBase.ExerciceId, representationMouvement.DonnerMouvement().Id, fournisseur);

                                resultat.Merge(resultInitialiserEcheance);

                                // This checks the merged result, not just the last call, so an
                                // error from the journal lookup or the payment account lookup also
                                // blocks the instalment refresh.
                                if (resultat.IsSuccess)
                                {
                                    // The refresh runs only after the instalment is on the line,
                                    // because it works from the line's instalments. Its Value
                                    // becomes the method's Value, so true tells the caller the
                                    // entry changed.
                                    BusinessResult<Boolean> resultMiseAJour = MAJEcheanceEcriture(representationEcriture, representationMouvement, fournisseur);

                                    resultat.Merge(resultMiseAJour);

                                    if (resultat.IsSuccess)
                                    {
                                        resultat.Value = resultMiseAJour.Value;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    //si l'écheancement n'est plus possible sur cette ligne et que la ligne
                    //avait déjà des échéances (ex changement de compte dans la saisie express)
                    //on supprime les échéances
                    //Amélioration 9575 : on fait une suppression dans la collection des échéances
                    //Aliments lors deu recalcul de l'écriture, mais pas de suppression en base
                    //car on ne connait pas forcément la raison de l'appel de cette méthode
                    if (!estEcheanceAutorisee.Value && EstMouvementAvecEcheance(representationMouvement))
                    {
                        // The instalments are removed only from the in-memory list, not from
                        // storage, and Value true tells the caller to recompute the entry.
                        representationMouvement.EffacerListeEcheance();
                        resultat.Value = true;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Initialisation des échéances.
        /// </summary>
        /// <param name="dateEcheanceEcriture">Date de l'échéance.</param>
        /// <param name="montantMvt">Montant du mouvement.</param>
        /// <param name="modeRgtId">Id du mode de règlement.</param>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="exerciceId">Id de l'exercice.</param>
        /// <param name="mvtId">Id du mouvement.</param>
        /// <param name="fournisseur">Fournisseur de données associées à l'écriture.</param>
        /// <returns>Un résultat métier contenant le résultat de l'initialisation.</returns>
        private static BusinessResult InitialiserEcheance(IRepresentationEcheanceMvt representation, DateTime dateEcheanceEcriture,
            decimal montantMvt, Guid? modeRgtId, Guid dossierId, Guid exerciceId, Guid mvtId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult resultat = new BusinessResult();
            IEcheanceMouvement ech = representation.DonnerEcheance();
            ech.DateEcheance = dateEcheanceEcriture;
            ech.Taux = 100;

            ech.Montant = montantMvt;
            ech.ModeReglementId = modeRgtId;

            BusinessResult<Guid?> cptReglement = fournisseur.DonnerCompteReglementId(modeRgtId, dossierId, exerciceId);

            resultat.Merge(cptReglement);
            // A failed or empty lookup still lets the instalment be built. Any error from the
            // lookup is carried back through resultat.
            if (cptReglement.IsSuccess && (!GuidHelper.IsNullOrEmpty(cptReglement.Value)))
            {
                ech.CompteReglementId = cptReglement.Value;
            }

            ech.EstBloquee = false;
            ech.StatutReglement = StatutReglementEcheance.NonReglee;
            ech.DossierId = dossierId;
            ech.ExerciceId = exerciceId;
            ech.MouvementId = mvtId;
            ech.Id = Guid.NewGuid();
            return resultat;
        }

        /// <summary>
        /// Déterminer le mouvement Id sur lequel il faut initialiser les échéances:
        /// mouvement tiers ou TTC en cas de TVA.
        /// </summary>
        /// <param name="representationEcriture">La représentation d'une écriture.</param>
        /// <param name="fournisseur">Le fournisseur de donnees.</param>
        /// <returns>L'identifiant du mouvement.</returns>
        public virtual BusinessResult<Guid?> DeterminerMvtIdPourInitialisationEcheance(IRepresentationEcriture representationEcriture,
            IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<Guid?> resultat = new BusinessResult<Guid?>();
            IEnumerable<IRepresentationMouvement> mvts = representationEcriture.DonnerListeMouvement();
            if (!mvts.IsNullOrEmpty())
            {
                foreach (IRepresentationMouvement rep in mvts)
                {
                    IMvtInfosBase mvt = rep.DonnerMvtInfosBase();
                    IMouvement mvtBase = rep.DonnerMouvement();
                    BusinessResult<Boolean> estEcheanceAutorisee = SaisieEcrituresMvtRulesBase.
                        EstSaisieEcheancePossible(mvtBase.DossierId, mvt.ExerciceId, mvt.CompteId, fournisseur);

                    resultat.Merge(estEcheanceAutorisee);

                    if (estEcheanceAutorisee.IsSuccess && estEcheanceAutorisee.Value)
                    {
                        resultat.Value = mvtBase.Id;
                        // Stopping at the first match means that, of several eligible lines, only
                        // the earliest is chosen.
                        break;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Initialisation des paramètre d'un contrat d'emprunt.
        /// </summary>
        /// <param name="ecriture">L'écriture associé au contrat d'emprunt.</param>
        /// <param name="mouvement">Le mouvement qui reçoit les valeurs à partager avec l'emprunt.</param>
        /// <param name="sensMontant">Le sens du montant à prendre en compte, débit ou crédit, pour le mouvement.</param>
        /// <param name="fournisseurDonnees">Le fournisseur de données d'écriture.</param>
        /// <returns>La résultat métier contenant les paramètres initialisés pour l'emprunt.</returns>
        public virtual BusinessResult<InfoAlimentationEcriture> InitialiserParamEmpruntContrat(IRepresentationEcriture ecriture,
            IRepresentationMouvement mouvement, SensMontant sensMontant, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            BusinessResult<InfoAlimentationEcriture> resultat = new BusinessResult<InfoAlimentationEcriture>();
            resultat.Value = new InfoAlimentationEcriture();

            resultat.Value.DateCreation = ecriture.DonnerEcritureInfosBase().DatePiece.Value;

            BusinessResult<Exercice> exercice = fournisseurDonnees.DonnerExercice(mouvement.DonnerMouvement().DossierId,
                mouvement.DonnerMvtInfosBase().ExerciceId);
            resultat.Merge(exercice);

            // Because the test is on the merged result, a failure in the fiscal year lookup also
            // leaves the account number empty further down.
            if (resultat.IsSuccess && exercice.Value != null)
            {
                resultat.Value.Exercice = exercice.Value.Code;
            }


            resultat.Value.ListeInfoAlimentationMouvement = new List<InfoAlimentationMouvement>();

            InfoAlimentationMouvement infoEmprunt = new InfoAlimentationMouvement();

            infoEmprunt.Numero = mouvement.DonnerMvtInfosSaisie().Numero;
            infoEmprunt.Libelle = mouvement.DonnerMvtInfosSaisie().Libelle;

            BusinessResult<Compte> compte = fournisseurDonnees.DonnerCompte(mouvement.DonnerMouvement().DossierId,
                mouvement.DonnerMvtInfosBase().ExerciceId, mouvement.DonnerMvtInfosBase().CompteId, NiveauContenuCompte.Base);
            resultat.Merge(compte);

            if (resultat.IsSuccess && compte.Value != null && compte.Value.CompteInfosBase != null)
            {
                infoEmprunt.Compte = compte.Value.CompteInfosBase.Compte;
            }
            // When the requested side has no value, Montant keeps its default.
            if (sensMontant == SensMontant.Debit)
            {
                if (mouvement.DonnerMvtInfosBase().MontantDebit.HasValue)
                {
                    infoEmprunt.Montant = mouvement.DonnerMvtInfosBase().MontantDebit.Value;
                }
            }
            else
            {
                if (mouvement.DonnerMvtInfosBase().MontantCredit.HasValue)
                {
                    infoEmprunt.Montant = mouvement.DonnerMvtInfosBase().MontantCredit.Value;
                }
            }
            resultat.Value.ListeInfoAlimentationMouvement.Add(infoEmprunt);

            return resultat;
        }

        /// <summary>
        /// Alimentation du mouvement lors de l'importation de remboursements d'un contrat d'emprunt.
        /// </summary>
        /// <param name="mouvement">Le mouvement à alimenter.</param>
        /// <param name="infoAlimentationMouvement">Informations d'alimentations par mouvement.</param>
        /// <param name="libelleMvt">Libellé des mouvements générés.</param>
        /// <param name="colMtTVAVisible">Indique si la colonne des montant TVA est visible.</param>
        /// <param name="tailleNoCompte">La taille du compte à créer par défaut.</param>
        /// <param name="fournisseurDonnees">Le fournisseur d'écriture.</param>
        /// <returns>Le résultat métier d'alimentation du mouvement.</returns>
        public virtual BusinessResult AlimenterMvtRembEmpruntContrat(IRepresentationMouvement mouvement,
            InfoAlimentationMouvement infoAlimentationMouvement, String libelleMvt, Boolean colMtTVAVisible,
            Int16 tailleNoCompte, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            BusinessResult resultat = new BusinessResult();

            if (infoAlimentationMouvement != null)
            {
                BusinessResult<Compte> compte = fournisseurDonnees.ChargerCreerCompteParNumero(mouvement.DonnerMouvement().DossierId,
                    mouvement.DonnerMvtInfosBase().ExerciceId, infoAlimentationMouvement.Compte, NiveauContenuCompte.Base, tailleNoCompte);

                resultat.Merge(compte);
                if (resultat.IsSuccess && compte.Value != null)
                {
                    mouvement.DonnerMvtInfosBase().CompteId = compte.Value.Id;
                    mouvement.DonnerMvtInfosSaisie().Libelle = libelleMvt;
                    // NumeroCharge is applied to the imported number before it is stored.
                    mouvement.DonnerMvtInfosSaisie().Numero = NumeroCharge(infoAlimentationMouvement.Numero);
                    mouvement.DonnerMvtInfosBase().MontantDebit = infoAlimentationMouvement.Montant;

                    if (!String.IsNullOrEmpty(infoAlimentationMouvement.CodeTVA))
                    {
                        //On recherche la TVA portant le code passé en paramètre.
                        BusinessResult<TVA> tva = fournisseurDonnees.ChargerTVA(mouvement.DonnerMouvement().DossierId, infoAlimentationMouvement.CodeTVA);
                        resultat.Merge(tva);

                        if (resultat.IsSuccess && tva.Value != null)
                        {
                            mouvement.DonnerMvtInfosTVA().TVAId = tva.Value.Id;
                            // The rate is derived from the imported VAT amount and the line
                            // amount; with TVA 20 on 100, CalculerTaux receives 20 and 100.
                            mouvement.DonnerMvtInfosTVA().TauxTVA = CalculTVARules.CalculerTaux(infoAlimentationMouvement.MontantTVA, infoAlimentationMouvement.Montant);

                            // The VAT amount is written only when its column is shown. The rate is
                            // set either way.
                            if (colMtTVAVisible)
                            {
                                mouvement.DonnerMvtInfosTVAMontant().MontantTVADebit = infoAlimentationMouvement.MontantTVA;
                            }

                            //Valeurs par défaut
                            mouvement.DonnerMvtInfosTVA().TypeMouvementTVA = TypeMouvementTVA.Inclus;
                        }

                    }
                }
                else if (resultat.IsSuccess && compte.Value == null)
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteInexistant"
                        , infoAlimentationMouvement.Compte);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Contrôler si le classe écriture modifiée sur le mouvement en cours n'est pas du GC
        /// suppression si changement entre une écriture de fournisseur ou client
        /// suppression de l'échéance si changement entre une écriture de fournisseur ou client
        /// </summary>
        /// <param name="representationEcriture">représentation d'une écriture.</param>
        /// <param name="representationMvt">représentation d'un mouvement.</param>
        /// <param name="classeEcriture">classe d'une écriture.</param>
        /// <param name="fournisseurDonnees">Le fournisseur d'écriture.</param>
        /// <returns>Le résultat métier du contrôle.</returns>
        public virtual BusinessResult ControlerModifClasseEcriMouvement(IRepresentationEcriture representationEcriture,
            IRepresentationMouvement representationMvt, ClasseEcriture classeEcriture,
            IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            BusinessResult resultat = new BusinessResult();

            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

            BusinessResult resultEcriGC = ControlerModificationEcriGC(ecritureInfosBase.ProvenanceEcriture, fournisseurDonnees);
            resultat.Merge(resultEcriGC);

            if (resultat.IsSuccess)
            {
                if (representationMvt.DonnerMvtInfosBase().ClasseEcriture != classeEcriture)
                {
                    // En cas de clase d'écriture modifié, on controle la règle d'envoi en GC
                    BusinessResult resultEnvoiGrandCompte = ControlerModificationEcriBasique(representationEcriture,
                        fournisseurDonnees, ContexteControle.Modification);

                    // Violations are tied to the entry under the key "MouvementId" rather than
                    // merged as they are.
                    BusinessResultHelperCompta.MergeViolations(resultat, resultEnvoiGrandCompte, representationEcriture, "MouvementId");

                    // En cas de règle d'envoi en GC non respectée, on vérifie la vérouillage du ou des comptes de type tiers concerné
                    if (resultat.IsSuccess)
                    {
                        BusinessResult resultComptesTiers = ControlerModificationEcriAvance(representationEcriture,
                                                                                            fournisseurDonnees,
                                                                                            ContexteControle.Modification);
                        BusinessResultHelperCompta.MergeViolations(resultat, resultComptesTiers, representationEcriture, "MouvementId");
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Contrôler si le mouvement appartient à un journal analytique lorsqu'un compte permet un affichage analytique.
        /// </summary>
        /// <param name="representationEcriture">représentation d'une écriture.</param>
        /// <param name="representationMvt">représentation d'un mouvement.</param>
        /// <param name="fournisseur">Le fournisseur de donnees.</param>
        /// <returns>Le résultat métier du contrôle.</returns>
        public virtual BusinessResult ControlerModifAnalytique(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMvt,
            IFournisseurDonneesSaisieEcriture fournisseur)
        {
            return new BusinessResult();
        }

        /// <summary>
        /// Contrôler si une ecriture peut être modifiée.
        /// </summary>
        /// <param name="dateValidation">Date de validation de l'ecriture.</param>
        /// <returns>Le résultat métier du contrôle.</returns>
        public virtual BusinessResult ControlerAvantModificationEcriture(DateTime? dateValidation)
        {
            BusinessResult resultat = new BusinessResult();

            if (dateValidation.HasValue)
            {
                resultat.AddError(BusinessErrorKindsCompta.Ecriture.EcritureModificationErrorsBase
                    , "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterditeEcriValide");
            }

            return resultat;
        }

        /// <summary>
        /// Deleting a line needs the entry to be editable, and none of its instalments may be
        /// linked to a supplier payment by their payment number.
        /// </summary>
        public virtual BusinessResult ControlerAvantSuppressionMouvement(DateTime? dateValidation, IRepresentationMouvement representationMvt)
        {
            BusinessResult resultat = new BusinessResult();

            resultat.Merge(ControlerAvantModificationEcriture(dateValidation));

            if (resultat.IsSuccess)
            {
                IEnumerable<IEcheanceMouvement> echeances = representationMvt.DonnerListeEcheance();
                if (!echeances.IsNullOrEmpty())
                {
                    if (echeances.Any(ech => EcheanceRules.EstEcheanceLieeRgltFournisseur(ech.NumeroReglement)))
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                            "ComptaGenerale.Ecritures.EcrituresErrors.SuprEchMvtMvtRgltFournisseur");
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Asks the handlers of EtatEnCoursEvent for the states now in progress. With no handler,
        /// or a null list, the answer is false.
        /// </summary>
        protected Boolean EstEtatEnCours(EtatEnCoursEcriture typeEtat)
        {
            if (EtatEnCoursEvent != null)
            {
                EtatEnCoursEventArgs args = new EtatEnCoursEventArgs();
                EtatEnCoursEvent(this, args);
                if (args.ListeEtat != null && args.ListeEtat.Contains(typeEtat))
                {
                    return true;
                }
            }
            return false;
        }

        #region Mise à jour taux TVA - Taux de change

        /// <summary>
        /// Mettre à jour le taux de TVA des mouvements de collectif.
        /// </summary>
        /// <param name="representationEcriture">La représentation d'une écriture.</param>
        /// <param name="representationMouvementCourant">La représentation du mouvement courant.</param>
        /// <param name="ecritureLieeAUnModele">Indique si l'écriture est liée à un modèle.</param>
        /// <param name="listeMvtMiseAJour">La liste des mouvements mis à jour.</param>
        /// <param name="fournisseur">Le fournisseur de données d'écriture.</param>
        /// <returns>Résultat métier de la mise à jour.</returns>
        public BusinessResult MettreAJourTauxTVASuiteChangementDtPiece(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvementCourant
            , Boolean ecritureLieeAUnModele, List<Guid> listeMvtMiseAJour, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            if (!ecritureLieeAUnModele)
            {
                return resultat;
            }

            Int32 nbMvts = representationEcriture.DonnerNombreMouvement();

            for (int i = 0; i < nbMvts; i++)
            {
                IRepresentationMouvement mouvement = representationEcriture.DonnerMouvement(i);
                if (mouvement != null)
                {
                    IMvtInfosTVA mvtInfoTVA = mouvement.DonnerMvtInfosTVA();

                    if (mvtInfoTVA != null)
                    {
                        BusinessResult<Decimal?> resultTauxTVA = DeterminerTauxTVA(fournisseur, mouvement, representationEcriture);
                        resultat.Merge(resultTauxTVA);
                        // Lines are updated only when a rate was found and it differs from the
                        // current one, so equal rates do not add Ids to the list.
                        if (resultTauxTVA.IsSuccess && resultTauxTVA.Value.HasValue && mvtInfoTVA.TauxTVA != resultTauxTVA.Value)
                        {
                            mvtInfoTVA.TauxTVA = resultTauxTVA.Value;
                            listeMvtMiseAJour.Add(mouvement.DonnerMouvement().Id);

                            // The current line is kept as a separate representation, so it is
                            // given the same rate to keep the two in step.
                            if (representationMouvementCourant.DonnerMouvement() != null
                                  && GuidHelper.IsEqual(representationMouvementCourant.DonnerMouvement().Id, mouvement.DonnerMouvement().Id))
                            {
                                representationMouvementCourant.DonnerMvtInfosTVA().TauxTVA =
                                    mvtInfoTVA.TauxTVA;
                            }
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Mettre à jour le taux de la devise de l'écriture en fonction de la Date de facturation.
        /// </summary>
        /// <param name="representationEcriture">La représentation de l'écriture.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>Résultat métier de la mise à jour, contenant le drapeau indiquant si le taux a été mis à jour.</returns>
        public BusinessResult<Boolean> MettreAJourTauxChangeSuiteChangementDate(IRepresentationEcriture representationEcriture,
            IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<Boolean> resultat = new BusinessResult<Boolean>();
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IEcritureInfosSaisie ecritureInfosSaisie = representationEcriture.DonnerEcritureInfosSaisie();
            IEcritureInfosComplementaire ecritureInfosComplementaire = representationEcriture.DonnerEcritureInfosComplementaire();

            BusinessResult<String> resultDeviseBase = fournisseur.DonnerDeviseBase();
            resultat.Merge(resultDeviseBase);
            if (resultat.IsSuccess && !Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules.EstDeviseBase(resultDeviseBase.Value, ecritureInfosComplementaire.DeviseId))
            {
                Boolean continuer = true;
                ConfirmationEventArgs argsConf = null;

                if (ecritureInfosComplementaire.TauxChange.HasValue)
                {
                    argsConf = new ConfirmationEventArgs("ComptaGenerale.Ecritures.EcrituresErrors.ConfirmationMajTauxChange", null);
                    // ConfirmationMajTauxChangeEvent is called without a null check, so a handler
                    // must be attached whenever a rate already exists.
                    ConfirmationMajTauxChangeEvent(this, argsConf);
                    if (argsConf.Continuer == false)
                    {
                        continuer = false;
                    }
                }
                if (continuer)
                {
                    DateTime dateApplication = ecritureInfosSaisie.DateFacture.HasValue ? ecritureInfosSaisie.DateFacture.Value : ecritureInfosBase.DatePiece.Value;
                    BusinessResult<Boolean> resultatTauxChange = MajTauxChangeChangementDevise(representationEcriture,
                        ecritureInfosComplementaire.DeviseId, dateApplication, fournisseur);
                    resultat.Merge(resultatTauxChange);
                    resultat.Value = resultatTauxChange.Value;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Same refresh, working directly on an Ecriture. Here confirmation is always asked. The
        /// rate type set on the dossier decides whether the bank or the fiscal rate is used; any
        /// other type leaves the rate as it is. A missing piece date falls back to
        /// default(DateTime).
        /// </summary>
        private BusinessResult MettreAJourTauxChange(IFournisseurDonneesEcriture fournisseurDonnees, Ecriture ecritureAModifier)
        {
            BusinessResult resultat = new BusinessResult();

            BusinessResult<String> resultatDevise = fournisseurDonnees.DonnerDeviseBase();

            resultat.Merge(resultatDevise);
            if (resultat.IsSuccess && !Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules.EstDeviseBase(resultatDevise.Value, ecritureAModifier.EcritureInfosComplementaire.DeviseId))
            {
                ConfirmationEventArgs argsConf = new ConfirmationEventArgs("ComptaGenerale.Ecritures.EcrituresErrors.ConfirmationMajTauxChange", null);
                ConfirmationMajTauxChangeEvent(this, argsConf);

                if (argsConf.Continuer == true)
                {
                    DateTime dateApplication = ecritureAModifier.EcritureInfosSaisie.DateFacture.HasValue ? ecritureAModifier.EcritureInfosSaisie.DateFacture.Value : ecritureAModifier.EcritureInfosBase.DatePiece.GetValueOrDefault();
                    TypeTauxConversion typeTauxConversion = fournisseurDonnees.DonnerTauxConversionDossier(ecritureAModifier.DossierId);
                    BusinessResult<TauxBancaireFiscal> resultatTauxBancaire = fournisseurDonnees.DonnerTauxChangeApplicable(resultatDevise.Value,
                        ecritureAModifier.EcritureInfosComplementaire.DeviseId, dateApplication, typeTauxConversion);

                    resultat.Merge(resultatTauxBancaire);
                    if (resultat.IsSuccess && resultatTauxBancaire.Value != null)
                    {
                        switch (typeTauxConversion)
                        {
                            case TypeTauxConversion.Bancaire:
                                ecritureAModifier.EcritureInfosComplementaire.TauxChange = resultatTauxBancaire.Value.TauxBancaire;
                                break;
                            case TypeTauxConversion.Fiscal:
                                ecritureAModifier.EcritureInfosComplementaire.TauxChange = resultatTauxBancaire.Value.TauxFiscal;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            return resultat;
        }

        #endregion

        #region Multi-Devise

        /// <summary>
        /// Donner le droit d'affichage de la devise de l'écriture.
        /// </summary>
        /// <param name="representation">Représentation de l'écriture modifiée.</param>
        /// <param name="estGestionDevise">Indique que le dossier est multi-devise.</param>
        /// <param name="estEcriEnModif">Indique que l'on est en train de modifier l'écriture.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>Le résultat métier contenant le niveau d'accès de la devise.</returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageDevise(IRepresentationEcriture representation, Boolean estGestionDevise,
            Boolean estEcriEnModif, IFournisseurDonneesEcriture fournisseur)
        {
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }

        /// <summary>
        /// Donner le droit d'affichage du taux de change de l'écriture.
        /// </summary>
        /// <param name="representation">Représentation de l'écriture modifiée.</param>
        /// <param name="estGestionDevise">Indique que le dossier est multi-devise.</param>
        /// <param name="estEcriEnModif">Indique que l'on est en train de modifier l'écriture.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>Le résultat métier contenant le niveau d'accès du taux de change de la devise.</returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageTauxChange(IRepresentationEcriture representation, Boolean estGestionDevise,
            Boolean estEcriEnModif, IFournisseurDonneesEcriture fournisseur)
        {
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }

        /// <summary>
        /// Donner la devise par défaut associée au compte de contrepartie.
        /// </summary>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="exerciceId">L'exercice.</param>
        /// <param name="cptContrepartieId">Le compte de contrepartie.</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données d'écriture.</param>
        /// <returns>Le résultat métier contenant la devise par défaut issue du compte.</returns>
        public virtual BusinessResult<String> DonnerDeviseParDefaut(Guid dossierId, Guid exerciceId, Guid cptContrepartieId,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<String> resultat = new BusinessResult<String>();
            BusinessResult<Compte> compte = fournisseurDonneesEcriture.DonnerCompte(dossierId, exerciceId, cptContrepartieId, NiveauContenuCompte.All);

            resultat.Merge(compte);
            if (resultat.IsSuccess && compte.Value != null && (compte.Value.CompteInfosCompl != null))
            {
                resultat.Value = compte.Value.CompteInfosCompl.DeviseId;
            }

            return resultat;
        }

        /// <summary>
        /// Evaluer le droit d'affichage de la devise d'écriture.
        /// </summary>
        /// <param name="estGestionDevise">Indique que le dossier est multi-devise.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise associée au dossier.</param>
        /// <param name="deviseBase">La devise de base.</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données d'écriture.</param>
        /// <returns>Un résultat métier contenant le niveau d'accès de la devise.</returns>
        public virtual BusinessResult<RightType> EvaluerAffichageDevise(Boolean estGestionDevise, Guid entrepriseId, String deviseBase,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }

        /// <summary>
        /// Comparer la devise sélectionnée avec la devise de base.
        /// </summary>
        /// <param name="deviseBase">La devise de base.</param>
        /// <param name="deviseAComparer">La devise à comparer avec la devise de base.</param>
        /// <returns>Renvoie une valeur indiquant si la devise à comparer est la devise de base.</returns>
        public virtual Boolean ComparerDeviseAvecDeviseBase(string deviseBase, string deviseAComparer)
        {
            if (String.IsNullOrWhiteSpace(deviseAComparer)
                || String.Equals(deviseBase, deviseAComparer, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Value is true as soon as one currency of the dossier is not the base currency. An empty
        /// or failed list gives false.
        /// </summary>
        public static BusinessResult<Boolean> ControlerDeviseDifferenteDeviseBaseSurDossier(Guid entrepriseId,
            string deviseBase, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<Boolean> resultat = new BusinessResult<Boolean>();

            resultat.Value = false;

            BusinessResult<List<DeviseEntreprise>> listeDevise = fournisseurDonneesEcriture.DonnerListeDeviseDossier(entrepriseId);

            resultat.Merge(listeDevise);

            // listeDevise.Value must not be null when the result succeeds. IsNullOrEmpty covers
            // both, but a failure leaves Value false.
            if (resultat.IsSuccess && !listeDevise.Value.IsNullOrEmpty())
            {
                foreach (DeviseEntreprise devise in listeDevise.Value)
                {
                    if (!Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules.EstDeviseBase(deviseBase, devise.Id))
                    {
                        resultat.Value = true;
                        return resultat;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donner le droit de la cellule devise par rapport à sa bonne utilisation.
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="exerciceId">Id de l'exercice.</param>
        /// <param name="compteId">Id du compte pour determiner la devise.</param>
        /// <param name="deviseBase">La devise de base.</param>
        /// <param name="fournisseur">Le fournisseur de données associées à l'écriture.</param>
        /// <returns>Le droit associé à la celulle.</returns>
        public virtual BusinessResult<RightType> DonnerDroitDeviseCellule(Guid dossierId, Guid exerciceId, Guid compteId,
            String deviseBase, IFournisseurDonneesEcriture fournisseur)
        {
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }

        /// <summary>
        /// Donner le droit de la cellule taux de change par rapport à sa bonne utilisation.
        /// </summary>
        /// <param name="deviseEcriture">Devise de Lécriture.</param>
        /// <param name="deviseBase">La devise de base.</param>
        /// <param name="estTauxDetermine">Indicatif d'un taux de change déterminé.</param>
        /// <param name="fournisseur">Le fournisseur de données associées à l'écriture.</param>
        /// <returns>Le droit associé à la celulle.</returns>
        public virtual BusinessResult<RightType> DonnerDroitTauxChangeCellule(String deviseEcriture, String deviseBase,
            Boolean estTauxDetermine, IFournisseurDonneesEcriture fournisseur)
        {
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }

        /// <summary>
        /// Donner le droit de la colonne devise par rapport à sa bonne utilisation.
        /// </summary>
        /// <param name="representation">Représentation de l'écriture modifiée.</param>
        /// <param name="estEcriEnModif">Indique que l'on est en train de modifier l'écriture.</param>
        /// <param name="fournisseur">Le fournisseur de données associées à l'écriture.</param>
        /// <returns>Le droit associé à la celulle.</returns>
        public virtual BusinessResult<RightType> DonnerDroitDeviseColonne(IRepresentationEcriture representation, Boolean estEcriEnModif, 
            IFournisseurDonneesEcriture fournisseur)
        {
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }

        /// <summary>
        /// Contrôler la modification de la devise de lécriture.
        /// </summary>
        /// <param name="representation">Représentation de l'écriture.</param>
        /// <param name="fournisseur">Le fournisseur de données associées à l'écriture.</param>
        /// <returns>Le résultat métier.</returns>
        public virtual BusinessResult ControlerModificationDeviseEcriture(IRepresentationEcriture representation, IFournisseurDonneesEcriture fournisseur)
        {
            return new BusinessResult();
        }

        /// <summary>
        /// Récupérer le taux de change par défaut.
        /// </summary>
        /// <param name="deviseArrivee">Id de la devise d'arrivée.</param>
        /// <param name="dateReference">La date de reférence pour récuperer le taux de change par défaut.</param>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="fournisseurEcriture">Le fournisseur des données associées aux écritures.</param>
        /// <returns>Résultat métier contenant le taux de change.</returns>
        public virtual BusinessResult<Decimal> DonnerTauxChangeParDefaut(String deviseArrivee, DateTime dateReference, 
            Guid dossierId, IFournisseurDonneesEcriture fournisseurEcriture)
        {
            return new BusinessResult<Decimal>();
        }

        /// <summary>
        /// Retourner le nombre de déimcale associé à une devise.
        /// </summary>
        /// <param name="deviseId">Identifiant de la devise.</param>
        /// <param name="fournisseur">Le fournisseur des données associées aux écritures.</param>
        /// <returns>Nombre de déimcale associé à une devise.</returns>
        public virtual BusinessResult<Int16> DonnerPrecisionDeviseEcriture(String deviseId, IFournisseurDonneesEcriture fournisseur)
        {
            return fournisseur.DonnerNbDecimalMontant(deviseId);
        }

        /// <summary>
        /// Mettre à jour la devise lors du changement de compte.
        /// </summary>
        /// <param name="representation">Représentation de l'écriture modifiéé.</param>
        /// <param name="fournisseur">Le fournisseur de données associées à l'écriture.</param>
        /// <returns>Le résultat métier contenant le drapeau indiquant si le taux de change a été mis à jour.</returns>
        private BusinessResult<Boolean> MajDeviseChangementCompte(IRepresentationEcriture representation, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<Boolean> resultat = new BusinessResult<Boolean>();

            IEcriture ecriture = representation.DonnerEcriture();
            IEcritureInfosBase entInfosBase = representation.DonnerEcritureInfosBase();
            IEcritureInfosSaisie entInfosSaisie = representation.DonnerEcritureInfosSaisie();
            IEcritureInfosComplementaire entInfosComp = representation.DonnerEcritureInfosComplementaire();

            if (ecriture != null && entInfosBase != null && entInfosComp != null && !GuidHelper.IsNullOrEmpty(entInfosBase.CompteContrepartieId) && entInfosSaisie != null)
            {
                BusinessResult<Compte> compte = fournisseur.DonnerCompte(ecriture.DossierId, entInfosBase.ExerciceId, entInfosBase.CompteContrepartieId.Value, NiveauContenuCompte.All);
                resultat.Merge(compte);
                if (resultat.IsSuccess && compte.Value != null)
                {
                    // CompteInfosCompl is read without a null check, so the account must be loaded
                    // at a level that fills it in; here that is the Wpf level.
                    entInfosComp.DeviseId = (compte.Value.CompteInfosCompl).DeviseId;

                    DateTime? dateApplication = entInfosSaisie.DateFacture.HasValue ? entInfosSaisie.DateFacture : entInfosBase.DatePiece;

                    if (dateApplication.HasValue)
                    {
                        BusinessResult<Boolean> resultatTauxChange = MajTauxChangeChangementDevise(representation, entInfosComp.DeviseId, dateApplication.GetValueOrDefault(), fournisseur);
                        resultat.Merge(resultatTauxChange);
                        resultat.Value = resultatTauxChange.Value;
                    }
                }
            }
            return resultat;
        }

        #endregion
        #endregion
    }
}
