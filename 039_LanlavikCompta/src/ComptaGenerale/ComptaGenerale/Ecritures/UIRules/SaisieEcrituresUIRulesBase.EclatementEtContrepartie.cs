using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using TypeSolde = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSolde;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    ///  Classe encapsulant la Saisie des écritures, Ligne de Décaissement.
    /// </summary>
    public abstract partial class SaisieEcrituresUIRulesBase : EcritureUIRules
    {
        /// <summary>
        /// Méthode exécutée pour calculer l’éclatement du montant de la TVA saisi ou modifié.
        /// </summary>
        /// <param name="etat"> L’état de l’écriture de la ligne courante. </param>
        /// <param name="estColonneSupprimee">
        /// Indique si l'action a eu pour effet de supprimer la colonne courante (seulement, s’il n’y a pas déjà des colonnes supprimées dans l’écriture courante). Nécessaire pour connaître si la colonne est supprimée ou vient d’être supprimée.
        /// </param>
        /// <param name="representationEcriture">
        /// La représentation de l'écriture contenant la ligne de décaissement.
        /// </param>
        /// <param name="ecriture"> L’écriture en cours de saisie. </param>
        /// <param name="mvtCourant"> Le Mouvement saisie pour la cellule CTVA de la ligne courante. </param>
        /// <param name="mvtSuivant">
        /// Le MouvementUI de la ligne suivante de l'écriture en cours, si elle existe, null si l'écriture contient 1 ligne.
        /// </param>
        /// <param name="mvtPrecedent">
        /// Le MouvementUI de la ligne précédente de l'écriture en cours, si elle existe, null si l'écriture contient 1 ligne.
        /// </param>
        /// <param name="representationMvtSuivant">
        /// La représentation du mouvement de la ligne de décaissement suivante.
        /// </param>
        /// <param name="estMvtSuivantExistant">
        /// Vrai si le mouvement suivant existe.
        /// </param>
        /// <param name="nombreDecimalesArrondi"> Le nombre de décimales d' arrondi. </param>
        /// <param name="fournisseur"> Le fournisseur de données. </param>
        /// <param name="saisieEcrituresMvtRulesBase">Règles des mouvements</param>
        /// <returns> Le BusinessResult contenant le résultat de l’opération. </returns>
        public virtual BusinessResult CalculerEclatementMontantHTTVA(EtatEcriture etat, bool estColonneSupprimee, IRepresentationEcriture representationEcriture, EcritureUI ecriture, MouvementUI mvtCourant, MouvementUI mvtSuivant, MouvementUI mvtPrecedent, IRepresentationMouvement representationMvtSuivant, bool estMvtSuivantExistant, short nombreDecimalesArrondi, IFournisseurDonneesSaisieEcriture fournisseur, SaisieEcrituresMvtRulesBase saisieEcrituresMvtRulesBase)
        {
            BusinessResult result = new ();

            decimal? montantHT, montantTTC, montantTVA, montantCaseTVACourante, montantDebit, montantCredit;
            montantDebit = montantCredit = null;

            // Chooses the side and amount to split. The current line's own debit or credit wins;
            // otherwise the amount is mirrored from the previous line, or from the header when
            // this is the first line. A debit elsewhere becomes a credit here, and the reverse.
            AlimenterMontantDebitCredit(mvtCourant, mvtPrecedent, representationEcriture.DonnerEcritureInfosBase().MontantDebit, representationEcriture.DonnerEcritureInfosBase().MontantCredit, out montantDebit, out montantCredit);

            // The rate is read with .Value, so a line reaching this point without a VAT rate
            // throws. The split produces the gross, net, VAT-cell and VAT amounts for the chosen
            // side.
            CalculTVARules.CalculerMontantHTTVA(mvtCourant.TauxTVA.Value, montantDebit, montantCredit, nombreDecimalesArrondi, out montantTTC, out montantHT, out montantCaseTVACourante, out montantTVA);

            BusinessResult<bool> resultCheckAffichTVA = this.EstMontantTVAAffiche(ecriture, mvtPrecedent == null, etat, estColonneSupprimee, fournisseur);
            result.Merge(resultCheckAffichTVA);

            // When VAT amounts can be shown in the VAT column, the split stays on the current
            // line. Otherwise the VAT goes to a separate VAT line, either the existing next line
            // or a new one.
            if (resultCheckAffichTVA.IsSuccess)
            {
                var calculMajCase = false;
                if (resultCheckAffichTVA.Value)
                {
                    TypeMontant typesens = TypeMontant.TypeMontantDebit;

                    // Recopie des montants
                    if (montantDebit.HasValue)
                    {
                        // Debit entry: the debit cell receives the net amount and the VAT column
                        // receives the VAT.
                        mvtCourant.MontantDebit = montantHT;
                        mvtCourant.MontantTVADebit = montantTVA;
                        // The cell update knows whether a VAT value is present, so it only
                        // recalculates when a VAT amount was actually produced.
                        calculMajCase = montantTVA.HasValue;
                        typesens = TypeMontant.TypeMontantDebit;
                    }
                    else if (montantCredit.HasValue)
                    {
                        // Credit entry: the credit cell keeps the gross amount and the VAT column
                        // receives the VAT-cell amount, unlike the debit side, which stores the
                        // net.
                        mvtCourant.MontantCredit = montantTTC;
                        mvtCourant.MontantTVACredit = montantCaseTVACourante;
                        calculMajCase = montantCaseTVACourante.HasValue;
                        typesens = TypeMontant.TypeMontantCredit;
                    }

                    // Nothing is updated if neither side had an amount, for example when the line,
                    // the previous line and the header are all empty.
                    if (montantDebit.HasValue || montantCredit.HasValue)
                    {
                        BusinessResult resultMaj = this.MajChangementMtDebitCredit(etat, estColonneSupprimee, ecriture, mvtCourant, fournisseur, typesens, nombreDecimalesArrondi, calculMajCase, saisieEcrituresMvtRulesBase);
                        result.Merge(resultMaj);
                    }
                }
                else
                {
                    // TVAId is read with .Value, so the VAT line path requires a VAT code on the
                    // current line.
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> resultLoadTVA = fournisseur.DonnerTVA(mvtCourant.DossierId, mvtCourant.TVAId.Value);
                    result.Merge(resultLoadTVA);

                    if (resultLoadTVA.IsSuccess && resultLoadTVA.Value != null)
                    {
                        // This is the VAT account for the code in the line's exercice. It
                        // identifies the account an existing VAT line must match and is set on a
                        // newly added line.
                        Guid? compteTVA = fournisseur.ChargerCompteIdCodeTVA(resultLoadTVA.Value.ListeTvaExo, mvtCourant.ExerciceId);

                        if (estMvtSuivantExistant) // Une ligne existe déjà
                        {
                            // La ligne suivante est bien une ligne TVA
                            if (mvtSuivant.TypeMouvementTVA == TypeMouvementTVA.TVA && mvtSuivant.CompteId == compteTVA && Equals(mvtCourant.TVAId, mvtSuivant.TVAId) && mvtCourant.TauxTVA == mvtSuivant.TauxTVA)
                            {
                                // Contrôles passés on met à jour les valeurs
                                if (montantDebit.HasValue)
                                {
                                    // On the debit side the current line keeps the net amount and
                                    // the existing VAT line receives the VAT, clearing its credit
                                    // so the line holds a single side.
                                    mvtCourant.MontantDebit = montantHT;
                                    mvtSuivant.MontantDebit = montantTVA;
                                    mvtSuivant.MontantCredit = null;
                                }
                                else if (montantCredit.HasValue)
                                {
                                    mvtCourant.MontantCredit = montantTTC;
                                    mvtSuivant.MontantCredit = montantCaseTVACourante;
                                    mvtSuivant.MontantDebit = null;
                                }
                            }
                            else
                            {
                                result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.EclatementNonAutorise");
                            }
                        }
                        else // Sinon onajoute une ligne
                        {
                            bool modeModif = false;

                            // The new line is initialised in modification mode when the entry is
                            // being modified.
                            if (etat == EtatEcriture.EnModification)
                            {
                                modeModif = true;
                            }

                            // Ajout d'une ligne à la fin
                            BusinessResult resultAddLigne = this.EcritureRules.InitialiserMouvement(representationMvtSuivant, representationEcriture, fournisseur, modeModif);
                            result.Merge(resultAddLigne);

                            if (resultAddLigne.IsSuccess)
                            {
                                IMvtInfosBase mvtInfoSuivant = representationMvtSuivant.DonnerMvtInfosBase();

                                // The new line takes the next order number only when it was
                                // initialised with the current line's number and sits at or past
                                // the end of the entry. This keeps the current line and its VAT
                                // line from sharing an order number.
                                if (mvtCourant.NoOrdre == mvtInfoSuivant.NoOrdre && representationEcriture.DonnerNombreMouvement() <= mvtInfoSuivant.NoOrdre)
                                {
                                    mvtInfoSuivant.NoOrdre++;
                                }

                                mvtInfoSuivant.CompteId = (Guid)compteTVA;
                                representationMvtSuivant.DonnerMvtInfosSaisie().Libelle = mvtCourant.Libelle;
                                IMvtInfosTVA mvtInfosTVA = representationMvtSuivant.DonnerMvtInfosTVA();
                                mvtInfosTVA.TVAId = mvtCourant.TVAId;
                                mvtInfosTVA.TauxTVA = mvtCourant.TauxTVA;
                                mvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.TVA;

                                // Recopie des montants
                                if (montantDebit.HasValue)
                                {
                                    mvtCourant.MontantDebit = montantHT;
                                    mvtInfoSuivant.MontantDebit = montantTVA;
                                }
                                else if (montantCredit.HasValue)
                                {
                                    mvtCourant.MontantCredit = montantTTC;
                                    mvtInfoSuivant.MontantCredit = montantCaseTVACourante;
                                }

                                // The day is copied onto mvtSuivant, the next-line object passed
                                // in, and only when the current line has one.
                                if (mvtCourant.Jour.HasValue)
                                {
                                    mvtSuivant.Jour = mvtCourant.Jour;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode exécutée pour calculer si le montant de la TVA est affiché.
        /// </summary>
        /// <param name="ecriture">L'écriture en cours .</param>
        /// <param name="estMvtPrecedentExistant">Vrai si le mouvement précédent existe.</param>
        /// <param name="etat">
        /// L’état de l’écriture de la ligne courante.
        /// </param>
        /// <param name="estColonneSupprimee">
        /// Indique si l'action a eu pour effet de supprimer la colonne courante (seulement, s’il n’y a pas déjà des colonnes supprimées dans l’écriture courante). Nécessaire pour connaître si la colonne est supprimée ou vient d’être supprimée.
        /// </param>
        /// <param name="fournisseur">
        /// Le fournisseur de données.
        /// </param>
        /// <returns> Le BusinessResult contenant le résultat de l’opération. </returns>
        public virtual BusinessResult<bool> EstMontantTVAAffiche(EcritureUI ecriture, bool estMvtPrecedentExistant, EtatEcriture etat, bool estColonneSupprimee, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> result = new ();
            result.Value = false;

            BusinessResult<RightType> resultDroitAffichageCTVACourant = this.DonnerDroitsAffichageMontantsTVAColonne(etat, estColonneSupprimee, fournisseur);
            result.Merge(resultDroitAffichageCTVACourant);

            // Only full access counts as displayed; any other right, or a failed rights lookup,
            // leaves the value false.
            if (resultDroitAffichageCTVACourant.Value == RightType.Update)
            {
                result.Value = true;
            }

            return result;
        }
        
        /// <summary>
        /// Méthode permettant de donner le montant de la contrepartie de l'entête.
        /// </summary>
        /// <param name="montantDebit"> Le montant au débit. </param>
        /// <param name="montantCredit"> Le montant au crédit. </param>
        /// <returns>  Le montant au crédit. </returns>
        public virtual decimal? DonnerMontantContrepartieEntete(decimal? montantDebit, decimal? montantCredit)
        {
            decimal? montantContrepartie;

            montantContrepartie = null;

            // The credit is tested first, so when both amounts are set the credit is returned.
            if (montantCredit.HasValue)
            {
                montantContrepartie = montantCredit;
            }
            else if (montantDebit.HasValue)
            {
                montantContrepartie = montantDebit;
            }

            return montantContrepartie;
        }

        /// <summary>
        /// Methode alimentant les montant dans le cas des valeurs de contrepartie.
        /// </summary>
        /// <param name="mvtCourant"> La ligne de mouvement courante. </param>
        /// <param name="mvtPrecedent"> La ligne de mouvement précédente. </param>
        /// <param name="montantDebitContrepartieEntete"> Le montant au débit en contrepartie. </param>
        /// <param name="montantCreditContrepartieEntete"> Le montant au crédit en contrepartie. </param>
        /// <param name="montantDebit"> Le montant au débit. </param>
        /// <param name="montantCredit">  Le montant au crédit. </param>
        private static void AlimenterMontantDebitCredit(MouvementUI mvtCourant, MouvementUI mvtPrecedent, decimal? montantDebitContrepartieEntete, decimal? montantCreditContrepartieEntete, out decimal? montantDebit, out decimal? montantCredit)
        {
            montantDebit = null;
            montantCredit = null;

            // The current line's own amount takes priority over any counterpart source. A debit is
            // tested before a credit.
            if (mvtCourant.MontantDebit.HasValue)
            {
                montantDebit = mvtCourant.MontantDebit;
            }
            else if (mvtCourant.MontantCredit.HasValue)
            {
                montantCredit = mvtCourant.MontantCredit;
            }
            else if (mvtPrecedent == null)
            {
                // For the first line the header's counterpart is mirrored: a header debit of 100
                // gives a credit of 100 to split here.
                if (montantDebitContrepartieEntete.HasValue)
                {
                    montantCredit = montantDebitContrepartieEntete;
                }
                else if (montantCreditContrepartieEntete.HasValue)
                {
                    montantDebit = montantCreditContrepartieEntete;
                }
            }
            else
            {
                if (mvtPrecedent.MontantDebit.HasValue)
                {
                    montantCredit = mvtPrecedent.MontantDebit;
                }
                else if (mvtPrecedent.MontantCredit.HasValue)
                {
                    montantDebit = mvtPrecedent.MontantCredit;
                }
            }
        }

        /// <summary>
        /// Méthode permettant de savoir si un mouvement en contrepartie peut être créé afin d'équilibrer l'écriture.
        /// </summary>
        /// <param name="representationEcriture">La représentation de l'écriture où les cumuls sont à jour.</param>
        /// <param name="soldeEcriture">Le solde de l’'écriture.</param>
        /// <param name="typeSoldeEcriture">Le type de solde de l’écriture.</param>
        /// <param name="cumulEcriTVA">Le cumulateur de l'écriture de tva.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>Le résultat du traitement, vrai si un mouvement en contrepartie peut être créé, false sinon.</returns>
        public virtual BusinessResult<bool> EstMvtContrepartieAutoPossible(IRepresentationEcriture representationEcriture, decimal soldeEcriture, TypeSolde typeSoldeEcriture, CumulateurEcritureTVAUI cumulEcriTVA, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> result = new ();

            result.Value = false;

            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

            // Without a counterpart account in the header, no automatic counterpart is ever
            // offered.
            if (!ecritureInfosBase.CompteContrepartieId.IsNullOrEmpty())
            {
                BusinessResult<ParamSaisieEcritures> resultLoadParamSaisieEcritures = fournisseur.DonnerParamEcriture();
                result.Merge(resultLoadParamSaisieEcritures);

                if (result.IsSuccess && resultLoadParamSaisieEcritures.Value != null)
                {
                    // With the balance check enabled, the counterpart is offered when the header
                    // amount offsets the entry's balance.
                    if (resultLoadParamSaisieEcritures.Value.ValidEcriMtContrepartie)
                    {
                        result.Value = EstEquilibreCptContrepartie(ecritureInfosBase.MontantDebit, ecritureInfosBase.MontantCredit, soldeEcriture, typeSoldeEcriture);
                        if (!result.Value)
                        {
                            // On a bien des montants à l’écran => on ne doit pas proposer de contrepartie automatique (TFS 126162). Sinon on fait comme dans 6.04 et on teste aussi pour TVA.
                            if (ecritureInfosBase.MontantDebit.HasValue || ecritureInfosBase.MontantCredit.HasValue)
                            {
                                return result;
                            }
                        }
                    }

                    // When the VAT check is enabled, its result replaces the balance outcome, so
                    // it decides alone even if the balance check passed.
                    if (resultLoadParamSaisieEcritures.Value.ValidEcriCoherenteTVA)
                    {
                        result.Value = EstEcritureCoherenteTVA(cumulEcriTVA);
                    }
                }
            }

            return result;
        }

        private static bool EstEquilibreCptContrepartie(decimal? montantDebitEcri, decimal? montantCreditEcri, decimal soldeEcriture, TypeSolde typeSoldeEcriture)
        {
            var estEquilibre = false;

            // An empty header can never be balanced, so this returns false.
            if (montantDebitEcri.HasValue || montantCreditEcri.HasValue)
            {
                decimal soldeSaisi = EcritureRules.DonnerSoldeMontant(montantDebitEcri, montantCreditEcri);
                TypeSolde typeSoldeSaisi = EcritureRules.DonnerTypeSolde(montantDebitEcri, montantCreditEcri);

                // The amounts must be equal with opposite balance types. For example, a header
                // debit of 50 balances an entry whose balance is 50 on the credit side.
                if (soldeSaisi == soldeEcriture && typeSoldeSaisi != typeSoldeEcriture)
                {
                    estEquilibre = true;
                }
            }

            return estEquilibre;
        }

        private static bool EstEcritureCoherenteTVA(CumulateurEcritureTVAUI cumulEcriTVA)
        {
            var estPasTVA = false;

            // An entry with no VAT movements is coherent only if it also has no movements on VAT
            // accounts.
            if (cumulEcriTVA.Mouvements.Count == 0)
            {
                if (cumulEcriTVA.ListeMvtCptTVA.Count == 0)
                {
                    estPasTVA = true;
                }
            }
            else
            {
                var estTVAAvecCptTVA = true;
                foreach (var mvtTVAUI in cumulEcriTVA.Mouvements)
                {
                    // A single VAT movement with no associated VAT-account movements makes the
                    // whole entry incoherent.
                    if (mvtTVAUI.MvtTVAAssocies.Count == 0)
                    {
                        estTVAAvecCptTVA = false;
                        break;
                    }
                }

                estPasTVA = estTVAAvecCptTVA;
            }

            return estPasTVA;
        }

        /// <summary>
        /// Méthode permettant d'initialiser une entity key envoyées à une requête de Ecritures.CalculerBalanceCpt.   
        /// </summary>
        /// <param name="entityKey">L'entity key à initialiser.</param>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <param name="compteId">L'identifiant du compte.</param>
        /// <param name="mode">Le mode de calcul souhaité.</param>
        /// <param name="datePiece">La date de pièce.</param>
        /// <param name="moisPrecedent">Utiliser le mois précédent pour la balance.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>Le résultat de l'opération d'initialisation de l'entity key.</returns>
        public static BusinessResult<EntityKey> InitialiserEntityKeyBalanceCompte(EntityKey entityKey, Guid dossierId, Guid exerciceId, Guid compteId, ModeCalculCptBalance mode, DateTime? datePiece, bool moisPrecedent, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<EntityKey> result = new ();
            result.Value = entityKey;
            entityKey.AddValue("CompteId", compteId);
            entityKey.AddValue("ModeCalcul", mode);
            
            // Without a piece date the query runs over the whole exercice that was passed in, with
            // no end date.
            if (!datePiece.HasValue)
            {
                entityKey.AddValue("DateFin", null);
                entityKey.AddValue("ExerciceId", exerciceId);
            }
            else
            {
                DateTime dateFin = datePiece.Value;
                if (moisPrecedent)
                {
                    // With the previous-month option the end date becomes the last day of the
                    // month before the piece date.
                    dateFin =  DateRules.DonnerDernierJourMoisPrecedent(datePiece.Value);
                }

                entityKey.AddValue("DateFin", dateFin);

                Periodes.Exercices.FiltreExercice filtreExercice = new ();
                filtreExercice.DossierId = dossierId;
                // With a piece date, the exercice is the one containing the end date, not the
                // exercice passed in. If none is found, no ExerciceId is added to the key.
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> resultDonnerExerciceparDate = fournisseur.DonnerExerciceParDate(filtreExercice, dateFin);
                result.Merge(resultDonnerExerciceparDate);

                if (resultDonnerExerciceparDate.IsSuccess && resultDonnerExerciceparDate.Value != null)
                {
                    entityKey.AddValue("ExerciceId", resultDonnerExerciceparDate.Value.Id);
                }
            }

            return result;
        }

        /// <summary>
        /// Création d'un objet ParamCalculCptBalance à envoyer à la requête CalculerBalanceCpt pour le calcul d'une balance ponctuelle d'un compte.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier client en cours.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice client en cours.</param>
        /// <param name="compteId">L'identifiant du compte client sur lequel on désire la balance ponctuelle.</param>
        /// <param name="modeCalcul">Le mode de calcul de la balance selon les règles préparées.</param>
        /// <param name="datePiece">La date de pièce en cours.</param>
        /// <param name="moisPrecedent">Utiliser le mois précédent pour la balance.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>Le paramètre de calcul de la balance du compte ainsi préparé.</returns>
        public static BusinessResult<ParamCalculCptBalance> CreerParamCalculCptBalance(Guid dossierId, Guid exerciceId, Guid compteId, ModeCalculCptBalance modeCalcul, DateTime? datePiece, bool moisPrecedent, IFournisseurDonneesEcriture fournisseur)
        {
            // This follows the same date and exercice rules as InitialiserEntityKeyBalanceCompte,
            // building a parameter object instead of a key.
            BusinessResult<ParamCalculCptBalance> result = new ();
            result.Value = new ();
            ParamCalculCptBalance paramCalcul = result.Value;
            paramCalcul.ListeCompteId.Add(compteId);
            paramCalcul.DossierId = dossierId;
            paramCalcul.ModeCalcul = modeCalcul;
            
            if (!datePiece.HasValue)
            {
                paramCalcul.DateFin = null;
                paramCalcul.ExerciceId = exerciceId;
            }
            else
            {
                DateTime dateFin = datePiece.Value;
                if (moisPrecedent)
                {
                    dateFin =  DateRules.DonnerDernierJourMoisPrecedent(datePiece.Value);
                }

                paramCalcul.DateFin = dateFin;

                Periodes.Exercices.FiltreExercice filtreExercice = new ();
                filtreExercice.DossierId = dossierId;
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> resultDonnerExerciceparDate = fournisseur.DonnerExerciceParDate(filtreExercice, dateFin);
                result.Merge(resultDonnerExerciceparDate);

                if (resultDonnerExerciceparDate.IsSuccess && resultDonnerExerciceparDate.Value != null)
                {
                    paramCalcul.ExerciceId = resultDonnerExerciceparDate.Value.Id;

                    // The account-number length is set only when an exercice was found for the end
                    // date. Otherwise it keeps its default value.
                    BusinessResult<int> resultDonnerTailleNoCompteport = fournisseur.DonnerTailleNoCompte(dossierId);
                    result.Merge(resultDonnerTailleNoCompteport);

                    if (resultDonnerTailleNoCompteport.IsSuccess)
                    {
                        paramCalcul.TailleNumeroCompte = (short)resultDonnerTailleNoCompteport.Value;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode valorisant les différents paramètres de l’entête de l'écriture à partir d'un ModeleDescription (description d'un modèle).
        /// </summary>
        /// <param name="ecritureUI"> L’écriture dont il faut renseigner les entêtes décrites dans le modèle. </param>
        /// <param name="modeleDesc"> Les informations du modèle d’écriture. </param>
        /// <param name="fournisseur"> Le fournisseur de données du modèle d’écriture. </param>
        /// <param name="estModeleEtalon">Indique si le modèle est l'étalon.</param>
        /// <param name="contexte">Le contexte devant contenir les informations des dossier, exercice en cours. Le contexte doit être renseigné que s’il est vide.</param>
        /// <param name="fournisseurDonneesSaisie">L'instance du fournisseur de donnée pour la saisie pour la gestion des MR et ER dans le cas de compte de contrepartie scripté. Ils peuvent être à null.</param>
        /// <returns> Le BusinessResult contenant le résultat de l’opération. </returns>
        public BusinessResult CompleterEcritureUIDepuisModele(EcritureUI ecritureUI, EcritureModeleDescription modeleDesc, IFournisseurDonneesEcritureModele fournisseur, bool estModeleEtalon, IObjectProvider contexte, IFournisseurDonneesSaisieEcriture fournisseurDonneesSaisie)
        {
            BusinessResult result = new ();

            EcritureModele ecriModele = modeleDesc.EcritureLiee;

            if (!ecriModele.JournalCode.IsNullOrEmpty())
            {
                // Journal si champ renseigné
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> resultGetJournal = fournisseur.DonnerJournalParCode(ecritureUI.DossierId, ecritureUI.ExerciceId, ecriModele.JournalCode, contexte.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte, estModeleEtalon);
                result.Merge(resultGetJournal);
                // Any earlier failure in the merged result, or a journal that is not found, adds a
                // JournalNecessaire error naming the code.
                if (!result.IsSuccess || resultGetJournal.Value == null)
                {
                    result.AddError(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.JournalNecessaire", ecriModele.JournalCode);
                }
                else
                {
                    ecritureUI.JournalId = resultGetJournal.Value.Id;
                }
            }

            // The counterpart is filled even when the journal lookup failed, so all errors are
            // returned together.
            result.Merge(this.CompleterEcritureUIAvecCompteContrepartie(ecritureUI, ecriModele.CompteContrepartieCode, fournisseur, estModeleEtalon, contexte, fournisseurDonneesSaisie));

            // Montant debit/crédit du modèle uniquement si préconisé
            if (modeleDesc.RepriseMontants)
            {
                ecritureUI.MontantCredit = ecriModele.MontantCredit;
                ecritureUI.MontantDebit = ecriModele.MontantDebit;
            }

            // Libellé écriture
            ecritureUI.Libelle = ecriModele.Libelle;

            // La date de la première échéance est renseignée comme date de la pièce
            if (modeleDesc.Periodicite != PeriodiciteEcritureModele.Aucune && !estModeleEtalon)
            {
                ecritureUI.DatePiece = modeleDesc.ProchaineEcheance;
            }

            ecritureUI.NoFacture = ecriModele.NoFacture;
            ecritureUI.TypeDocument = ecriModele.TypeDocument;

            // Movements are always cleared. The model fills only the header, and any lines already
            // entered are discarded.
            ecritureUI.ListeMouvement.Clear();

            return result;
        }

        /// <summary>
        /// Méthode valorisant le compte de contrepartie de l'écriture UI.
        /// </summary>
        /// <param name="ecritureUI"> L’écriture dont il faut renseigner les entêtes décrites dans le modèle. </param>
        /// <param name="compteContrepartieCode"> Le code du compte de contrepartie. </param>
        /// <param name="fournisseur"> Le fournisseur de données du modèle d’écriture. </param>
        /// <param name="estModeleEtalon">Indique si le modèle est l'étalon.</param>
        /// <param name="contexte">Le contexte devant contenir les informations des dossier, exercice en cours. Le contexte doit être renseigné que s’il est vide.</param>
        /// <param name="fournisseurDonneesSaisie">L'instance du fournisseur de donnée pour la saisie pour la gestion des MR et ER dans le cas de compte de contrepartie scripté. Ils peuvent être à null.</param>
        /// <returns> Le BusinessResult contenant le résultat de l’opération. </returns>
        public BusinessResult CompleterEcritureUIAvecCompteContrepartie(EcritureUI ecritureUI, string compteContrepartieCode, IFournisseurDonneesEcritureModele fournisseur, bool estModeleEtalon, IObjectProvider contexte, IFournisseurDonneesSaisieEcriture fournisseurDonneesSaisie)
        {
            BusinessResult result = new ();

            if (!compteContrepartieCode.IsNullOrEmpty())
            {
                // Le compte de contrepartie du modèle est renseigné => on renseigne l’idCompteContrepartie.
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> resultLoadCptContrepartie = fournisseur.DonnerCompteParCode(ecritureUI.DossierId, ecritureUI.ExerciceId, compteContrepartieCode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.LibelleAbrege, contexte.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte, estModeleEtalon);
                result.Merge(resultLoadCptContrepartie);
                if (!result.IsSuccess || resultLoadCptContrepartie.Value == null)
                {
                    result.AddError(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.CompteNecessaire", compteContrepartieCode);
                }
                else
                {
                    ecritureUI.CompteContrepartieId = resultLoadCptContrepartie.Value.Id;

                    // Gestion des Mode de règlements nécessite le compte en contrepartie, calcul initial du mode règlement et de l'échéance en cas de changement du compte de contrepartie.
                    if (resultLoadCptContrepartie.Value.CompteParamSaisie != null && resultLoadCptContrepartie.Value.CompteParamSaisie.ModeReglementId.HasValue)
                    {
                        ecritureUI.ModeReglementId = resultLoadCptContrepartie.Value.CompteParamSaisie.ModeReglementId;
                        BusinessResult resultDateEcheance = this.InitialiserDateEcheanceEcriture(ecritureUI, fournisseurDonneesSaisie);
                        result.Merge(resultDateEcheance);
                    }
                }
            }

            return result;
        }
    }
}
