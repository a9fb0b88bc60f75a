using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.CFGIP.General.Production.Devises;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Les règles dont la classe EcritureRules
    /// </summary>
    public partial class EcritureRules
    {
        /// <summary>
        /// Permet de calculer le montant en devise à dossier
        /// </summary>
        /// <param name="fournisseur"></param>
        /// <param name="representationEcriture"></param>
        /// <param name="representationMvt"></param>
        /// <param name="montant"></param>
        /// <returns></returns>
        private static BusinessResult<decimal?> CalculerMontantDevise(IFournisseurDonneesControleAnalytiqueEtalon fournisseur,
            IRepresentationEcriture representationEcriture,
            IRepresentationMouvement representationMvt,
            decimal? montant)
        {
            BusinessResult<decimal?> result = new BusinessResult<decimal?> { Value = montant };
            IEcritureInfosComplementaire infoComEcriture = representationEcriture.DonnerEcritureInfosComplementaire();
            IMvtInfosComplementaire infoComMvt = representationMvt.DonnerMvtInfosComplementaire();
            BusinessResult<string> tempResult = fournisseur.DonnerDeviseBase();
            result.Merge(tempResult);

            // A failed or empty base-currency lookup leaves the amount as it was passed in.
            if (result.IsSuccess && !string.IsNullOrEmpty(tempResult.Value))
            {
                // For an entry of RetInvDevise origin, the currency and the rate are read from the
                // line. Otherwise they are read from the entry header.
                bool provenanceRetInvDeviseBase = representationEcriture.DonnerEcritureInfosBase().ProvenanceEcriture == Enumerations.ProvenanceEcriture.RetInvDevise;
                string deviseId = provenanceRetInvDeviseBase ? infoComMvt.DeviseId : infoComEcriture.DeviseId;

                // The amount is converted only for a foreign currency with a known rate. A base
                // currency or a null rate returns the amount unchanged. For example, 100 at a rate
                // of 1.2 gives 120.
                if (!Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules.EstDeviseBase(tempResult.Value, deviseId))
                {
                    decimal? tauxChange = provenanceRetInvDeviseBase ? infoComMvt.TauxChange : representationEcriture.DonnerEcritureInfosComplementaire().TauxChange;
                    if (tauxChange != null)
                        result.Value = montant * tauxChange;
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de donner le masquePlan depuis la liste des type journal.
        /// Exemple : newset.EnteteJournal.AGetValue("TYPEJOURNAL")
        /// </summary>
        /// <param name="listeTypeJournal"></param>
        /// <returns></returns>
        public static MasqueSaisieEcriture DonnerMasqueDepuisListeTypeJournal(List<int> listeTypeJournal)
        {
            // A null or empty list keeps the complete layout.
            MasqueSaisieEcriture masqueSaisieEcriture = MasqueSaisieEcriture.Normal;

            if (!EnumerableHelper.IsNullOrEmpty(listeTypeJournal))
            {
                // With a single journal type, the layout depends on that type. Any type other than
                // bank, cash or OD falls back to the complete layout.
                if (listeTypeJournal.Count == 1)
                {
                    switch (listeTypeJournal[0])
                    {
                        case (int)TypeJournal.Banque:
                            {
                                masqueSaisieEcriture = MasqueSaisieEcriture.Tresorerie;
                                break;
                            }

                        case (int)TypeJournal.Caisse:
                            {
                                masqueSaisieEcriture = MasqueSaisieEcriture.Tresorerie;
                                break;
                            }

                        case (int)TypeJournal.OD:
                            {
                                masqueSaisieEcriture = MasqueSaisieEcriture.OD;
                                break;
                            }

                        default:
                            {
                                masqueSaisieEcriture = MasqueSaisieEcriture.Normal;
                                break;
                            }
                    }
                }

                else if (listeTypeJournal.Count == 2 && listeTypeJournal[0] == (int)TypeJournal.Achat && listeTypeJournal[1] == (int)TypeJournal.Vente)
                {
                    masqueSaisieEcriture = MasqueSaisieEcriture.AchatVente;
                }
                else
                {
                    masqueSaisieEcriture = MasqueSaisieEcriture.Bordereau;
                }
            }
            return masqueSaisieEcriture;
        }

        /// <summary>
        /// Transforme une ecriture synthese en ecriture syntheseV1
        /// </summary>
        /// <param name="ecri"></param>
        /// <returns></returns>
        public static EcritureSyntheseV1 EcritureSyntheseVersEcritureSyntheseV1(EcritureSynthese ecri)
        {
            return new EcritureSyntheseV1
            {
                DomaineId = ecri.DomaineId,
                DossierId = ecri.DossierId,
                Id = ecri.Id,
                JournalId = ecri.JournalId,
                CptContrepartieId = ecri.CptContrepartieId,
                DtEcriture = ecri.DtEcriture,
                NumeroPiece = ecri.NumeroPiece,
                LibelleCompte = ecri.LibelleCompte,
                LibelleEcriture = ecri.LibelleEcriture,
                SoldeHT = ecri.SoldeHT,
                SoldeTVA = ecri.SoldeTVA,
                SoldeTTC = ecri.SoldeTTC,
                NbMouvement = ecri.NbMouvement,
                EstModifiable = ecri.EstModifiable,
                Key = ecri.Key
            };
        }


        #region Conversion d'une représentation d'écriture V1 vers une écriture

        /// <summary>
        /// Permet de convertir une instance de l'écritureV1 vers une écriture.
        /// </summary>
        /// <param name="parametre">Paramètre de la méthode d'enregistrement ecritureV1</param>
        /// <param name="estInversionMontantDebitCredit">Est ce que les montant débits et credits sont inverse</param>
        /// <param name="fournisseurDonneesEcri">Le fournisseur de données.</param>
        /// <param name="ecritureRulesManager">Manager des règles écritures</param>
        /// <returns></returns>
        public static BusinessResult<Ecriture> EcritureV1VersEcriture(ParamEnregistrementEcritureV1 parametre, bool estInversionMontantDebitCredit,
            List<Mouvement> listeMvtAjoute, List<Mouvement> listeMvtModifie,
            IFournisseurDonneesEcriture fournisseurDonneesEcri, EcritureRulesManager ecritureRulesManager)
        {
            BusinessResult<Ecriture> result = new BusinessResult<Ecriture>();

            // When the check fails, the result is returned with no value and no message, so
            // callers must test Value as well as IsSuccess.
            if (parametre != null && EstConversionEcritureV1VersEcriturePossible(parametre.Ecriture))
            {
                // Récupération du paramètre devise pour l'écriture : Détermine si l'écriture est en devise à dossier ou non.
                BusinessResult<ParametreDeviseEcriture> paramDeviseResult = ObtenirParametreDeviseEcriture(parametre.Ecriture, fournisseurDonneesEcri);
                result.Merge(paramDeviseResult);

                if (result.IsSuccess)
                {
                    // Valorisation de l'entête de l'écriture a partir de la collecte. 
                    // Reprise/Mise à jour de sa clé.
                    BusinessResult<Ecriture> enteteResult = EnteteEcriV1VersEnteteEcri(parametre.Ecriture, parametre.EstEcritureEnModification, paramDeviseResult.Value, fournisseurDonneesEcri, ecritureRulesManager);
                    result.Merge(enteteResult);

                    if (enteteResult.IsSuccess && enteteResult.Value != null)
                    {
                        // Alimentation du commentaire de l'écriture à partir de celui de la collecte
                        enteteResult.Value.EcritureCommentaire =
                            new EcritureCommentaire
                            {
                                Commentaire = parametre.Ecriture.EcritureCommentaire.Commentaire
                            };

                        // Valorisation des mouvements de l'écriture a partir de la collecte. 
                        // Reprise/Mise à jour de sa clé.
                        result.Merge(ValoriseListeMouvement(enteteResult.Value, parametre, paramDeviseResult.Value,
                                                                    estInversionMontantDebitCredit,
                                                       listeMvtAjoute, listeMvtModifie, fournisseurDonneesEcri, ecritureRulesManager));

                        // The header is returned even when building the lines added errors, so the
                        // caller has to check IsSuccess.
                        if (enteteResult.IsSuccess)
                        {
                            result.Value = enteteResult.Value;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode permettant de valoriser la liste des mouvements pourune écriture.
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="parametre">parametre</param>
        /// <param name="paramDevise">parametre de devise</param>
        /// <param name="estInversionMontantDebitCredit">si c'est une inversion ou pas</param>
        /// <param name="listeMvtAjoute">la liste des mouvements ajoutées</param>
        /// <param name="listeMvtModifie">la liste des mouvements modifiées</param>
        /// <param name="fournisseurDonneesEcri">fournisseur de données</param>
        /// <param name="ecritureRulesManager">Gestionnaire de règles</param>
        /// <returns>résultat métier</returns>
        public static BusinessResult ValoriseListeMouvement(Ecriture ecriture,
            ParamEnregistrementEcritureV1 parametre,
            ParametreDeviseEcriture paramDevise,
            bool estInversionMontantDebitCredit,
            List<Mouvement> listeMvtAjoute,
            List<Mouvement> listeMvtModifie,
            IFournisseurDonneesEcriture fournisseurDonneesEcri,
            EcritureRulesManager ecritureRulesManager)
        {
            // Alimentation de la liste des mouvements à partir de la collecte
            BusinessResult result = AlimenterListeMouvement(parametre.Ecriture, ecriture, parametre.EstEcritureEnModification, estInversionMontantDebitCredit,
                paramDevise, parametre,
                listeMvtAjoute, listeMvtModifie, fournisseurDonneesEcri, ecritureRulesManager);

            // Extra lines are generated only after every collected line has converted, because
            // they are built from the lines already in the entry.
            if (result.IsSuccess)   // Génération des mouvements complémentaires
                result.Merge(GenererMouvementsComplementaires(ecriture, listeMvtAjoute, parametre, paramDevise, estInversionMontantDebitCredit, fournisseurDonneesEcri, ecritureRulesManager));

            return result;
        }

        /// <summary>
        /// Génération et complétion des mouvements complémentaires d'une écriture.
        /// </summary>
        /// <param name="ecriture">Ecriture à enrichir de mouvements complémentaires.</param>
        /// <param name="listeMvtAjoute">Liste de mouvements ajoutés à l'écriture.</param>
        /// <param name="parametre">parametre.</param>
        /// <param name="paramDevise">Paramètre de conversion de l'écriture</param>
        /// <param name="estInversionMontantDebitCredit">Est en montant débit en crédit et inversement ?</param>
        /// <param name="fournisseurDonneesEcri">Le fournisseur de données de l'écriture</param>
        /// <param name="ecritureRulesManager">Gestionnaire de règles</param>
        /// <returns></returns>
        private static BusinessResult GenererMouvementsComplementaires(Ecriture ecriture, List<Mouvement> listeMvtAjoute,
            ParamEnregistrementEcritureV1 parametre,
            ParametreDeviseEcriture paramDevise,
            bool estInversionMontantDebitCredit,
            IFournisseurDonneesEcriture fournisseurDonneesEcri,
            EcritureRulesManager ecritureRulesManager)
        {
            BusinessResult businessResult = new BusinessResult();

            // Variables locales permettant de savoir si nous sommes dans le cas d'un mouvement HA ou VEN
            ClasseEcriture classeEcri = ecriture.ListeMouvement.First().MvtInfosBase.ClasseEcriture;

            // On transforme les EcheanceMouvementV1 en objets EcheanceMouvement
            List<EcheanceMouvement> listeEcheance = AlimenterListeEcheance(parametre, ecriture, estInversionMontantDebitCredit, paramDevise);

            // Génération du mouvement de contrepartie pour une écriture en devise ou non en devis à dossier
            businessResult.Merge(GenererCompleterMouvementContrepartie(ecriture, parametre.EstEcritureEnModification, estInversionMontantDebitCredit, paramDevise, listeEcheance, classeEcri, listeMvtAjoute, fournisseurDonneesEcri, ecritureRulesManager));

            // The order is counterpart, then VAT recap, then conversion gap. The gap is computed
            // over every line, including the two generated before it.
            if (businessResult.IsSuccess)
                // Génération des mouvements complémentaires TVA
                businessResult.Merge(GenererMouvementsRecapTVA(ecriture, parametre.EstEcritureEnModification, parametre.ListeLigneRecapTVA, estInversionMontantDebitCredit, paramDevise, classeEcri, listeMvtAjoute, fournisseurDonneesEcri, ecritureRulesManager));

            if (businessResult.IsSuccess)
                // Générer écart de conversion
                businessResult.Merge(GenererMouvementEcartChange(ecriture, fournisseurDonneesEcri));

            return businessResult;
        }

        /// <summary>
        /// Méthode permettant d'enrichir la liste des mouvements avec des mouvements complémentaires issus de la liste détaillée des montants par taux de TVA et de sens.
        /// Ces mouvements correspondent aux lignes parametrées sur les taux de TVA et/ou servent à équilibrer l'écriture.
        /// </summary>
        /// <param name="ecriture">Ecriture devant être enrichis avec les mouvements complèmentaires.</param>
        /// <param name="estEnModification"></param>
        /// <param name="recapTVA">Liste des montants déclaratifs HT et TVA saisie par l'utilisateur.</param>
        /// <param name="inverserMtDC">Est-ce que l'on inverse les montants débits et crédits ?</param>
        /// <param name="classeEcri">Classe de l'écriture (Autre ou avec TVA).</param>
        /// <param name="listeMvtAjoute">Liste des mouvements ajouté lors de la saisie.</param>
        /// <param name="parametreDevise">Paramètre de conversion de devise de l'écriture</param>
        /// <param name="fournisseurDonneesEcri">Le fournisseur de données de l'écriture</param>
        /// <param name="ecritureRulesManager">Gestionnaire de règles</param>
        /// <returns>Résultat métier.</returns>
        private static BusinessResult GenererMouvementsRecapTVA(Ecriture ecriture, bool estEnModification,
            List<LigneRecapTVAEcritureV1> recapTVA,
            bool? inverserMtDC, ParametreDeviseEcriture parametreDevise,
            ClasseEcriture classeEcri,
            List<Mouvement> listeMvtAjoute,
            IFournisseurDonneesEcriture fournisseurDonneesEcri,
            EcritureRulesManager ecritureRulesManager)
        {
            BusinessResult result = new BusinessResult();

            if (!EnumerableHelper.IsNullOrEmpty(recapTVA))
            {
                foreach (LigneRecapTVAEcritureV1 ligne in recapTVA)
                {
                    BusinessResult temp = LigneRecapV1VersMouvement(ecriture, estEnModification, ligne, inverserMtDC, parametreDevise, classeEcri, listeMvtAjoute, fournisseurDonneesEcri, ecritureRulesManager);
                    result.Merge(temp);
                    // On the first failed recap line, the lines added so far are dropped and the
                    // remaining recap lines are skipped. Lines already placed in the entry stay
                    // there.
                    if (!temp.IsSuccess)
                    {
                        listeMvtAjoute.Clear();
                        break;
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Méthode permettant de valoriser les mouvements de l'écriture
        /// </summary>
        /// <param name="ecritureV1">Ecriture de collecte</param>
        /// <param name="ecriture">Ecriture à valoriser</param>
        /// <param name="inverserMtDCI">si c'est une inversion ou pas</param>
        /// <param name="parametreDevise">Paramètre de conversion de l'écriture</param>
        /// <param name="parametreEcritureV1">parametreEcritureV1</param>
        /// <param name="listeMvtAjoute">Liste des mouvements ajoutés</param>
        /// <param name="listeMvtModifie">Liste des mouvements modifiés</param>
        /// <param name="fournisseurDonneesEcri">Le fournisseur de données</param>
        /// <param name="ecritureRulesManager">Gestionnaire de règles</param>
        /// <returns>le résultat métier</returns>
        private static BusinessResult AlimenterListeMouvement(EcritureV1 ecritureV1, Ecriture ecriture, bool estEnModification, bool inverserMtDCI, ParametreDeviseEcriture parametreDevise, ParamEnregistrementEcritureV1 parametreEcritureV1,
                                                          List<Mouvement> listeMvtAjoute, List<Mouvement> listeMvtModifie,
                                                          IFournisseurDonneesEcriture fournisseurDonneesEcri, EcritureRulesManager ecritureRulesManager)
        {
            BusinessResult result = new BusinessResult();
            BusinessResult<Mouvement> resultMvt;

            List<Guid> listeMvtIdAjoute = parametreEcritureV1.ListeMouvementIdAjoutes;
            List<Guid> listeMvtIdModifie = parametreEcritureV1.ListeMouvementIdModifies;

            if (EnumerableHelper.IsNullOrEmpty(ecriture.ListeMouvement))
            {
                // on initialise le tableau des mouvements si besoin
                ecriture.ListeMouvement = new List<Mouvement>();
            }

            // Lines are processed in their NoOrdre order, not in the order they were received.
            foreach (MouvementV1 mvtV1 in ecritureV1.ListeMouvement.OrderBy(m => m.MvtInfosBase.NoOrdre))
            {
                resultMvt = MouvementV1VersMouvement(ecriture, estEnModification, mvtV1, inverserMtDCI, parametreDevise, fournisseurDonneesEcri, ecritureRulesManager);
                result.Merge(resultMvt);
                if (!resultMvt.IsSuccess)
                {
                    // On failure, both tracking lists are cleared so that nothing partial is saved
                    // as added or modified.
                    listeMvtAjoute.Clear();
                    listeMvtModifie.Clear();
                    break;
                }

                if (resultMvt.Value != null)
                {
                    // The added and modified lists are filled only in modification mode. A line
                    // whose Id is in both lists goes into both.
                    if (estEnModification)
                    {
                        // Gestion des ajouts
                        if (!EnumerableHelper.IsNullOrEmpty(listeMvtIdAjoute) && listeMvtIdAjoute.Contains(mvtV1.Id))
                        {
                            listeMvtAjoute.Add(resultMvt.Value);
                        }

                        // Gestion des modifications
                        if (!EnumerableHelper.IsNullOrEmpty(listeMvtIdModifie) && listeMvtIdModifie.Contains(mvtV1.Id))
                        {
                            listeMvtModifie.Add(resultMvt.Value);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Génération et Complétion des information du mouvement de contrepartie suivant si l'écriture n'est pas en devise ou en devise à dossier
        /// </summary>
        /// <param name="ecriture">Ecriture en cours de création.</param>
        /// <param name="estEcriEnModification">Définit si l'écriture est en cours de modification</param>
        /// <param name="inverserMtDC">Définit s'il faut inverser les montants débits et crédits du mouvement complémentaire de contrepartie.</param>
        /// <param name="parametreDevise">parametre de conversion d'écriture en devise à dossier</param>
        /// <param name="listeEcheance">Liste des échéance du mouvement</param>
        /// <param name="classeEcri">Classe de l'écriture en cours de création.</param>
        /// <param name="listeMvtAjoute">Liste contenant les mouvements additionel générer lors de la création ou modification de l'écriture.</param>
        /// <param name="fournisseurDonneesEcri">Fournisseur de donnée écriture pour charger les informations nécessaire à la conversion.</param>
        /// <param name="ecritureRulesManager">Le gestionnaire de règles</param>
        /// <returns>Résultat métier.</returns>
        private static BusinessResult GenererCompleterMouvementContrepartie(Ecriture ecriture, bool estEcriEnModification,
            bool? inverserMtDC,
            ParametreDeviseEcriture parametreDevise,
            List<EcheanceMouvement> listeEcheance,
            ClasseEcriture classeEcri,
            List<Mouvement> listeMvtAjoute,
            IFournisseurDonneesEcriture fournisseurDonneesEcri,
            EcritureRulesManager ecritureRulesManager)
        {
            BusinessResult result = new BusinessResult();

            // Nothing is generated when the entry has no counterpart account.
            if (ecriture != null && !GuidHelper.IsNullOrEmpty(ecriture.EcritureInfosBase.CompteContrepartieId))
            {
                // If a line already uses the counterpart account, that line is completed instead
                // of adding a new one.
                Mouvement containtepartie = ecriture.ListeMouvement.FirstOrDefault(m => GuidHelper.IsEqual(m.MvtInfosBase.CompteId, ecriture.EcritureInfosBase.CompteContrepartieId.Value));

                if (containtepartie != null)
                    CompleterMouvementContrepartie(ecriture, containtepartie, listeEcheance, classeEcri);
                else
                {
                    decimal? montant = null;
                    bool devise = false;
                    SensMontant sens = SensMontant.Debit;

                    // The first amount present is used, in this order: debit, credit,
                    // foreign-currency debit, foreign-currency credit. If none is present, no
                    // counterpart line is created.
                    if (ecriture.EcritureInfosBase.MontantDebit != null)
                    {
                        montant = ecriture.EcritureInfosBase.MontantDebit.Value;
                        devise = false;
                        sens = SensMontant.Debit;
                    }
                    else if (ecriture.EcritureInfosBase.MontantCredit != null)
                    {
                        montant = ecriture.EcritureInfosBase.MontantCredit.Value;
                        devise = false;
                        sens = SensMontant.Credit;
                    }
                    else if (ecriture.EcritureInfosComplementaire.MontantDebitDevise != null)
                    {
                        montant = ecriture.EcritureInfosComplementaire.MontantDebitDevise.Value;
                        devise = true;
                        sens = SensMontant.Debit;
                    }
                    else if (ecriture.EcritureInfosComplementaire.MontantCreditDevise != null)
                    {
                        montant = ecriture.EcritureInfosComplementaire.MontantCreditDevise.Value;
                        devise = true;
                        sens = SensMontant.Credit;
                    }

                    if (montant != null)
                    {
                        BusinessResult<Mouvement> mvtResult = ecritureRulesManager.InitialiserMouvementAvecDevise(ecriture, fournisseurDonneesEcri, ecriture.EcritureInfosBase.CompteContrepartieId.Value, montant.Value,
                                                                        sens, inverserMtDC, devise,
                                                                        parametreDevise, estEcriEnModification, null);
                        result.Merge(mvtResult);
                        if (mvtResult.IsSuccess && mvtResult.Value != null)
                        {
                            CompleterMouvementContrepartie(ecriture, mvtResult.Value, listeEcheance, classeEcri);
                            // Only a newly created counterpart line is recorded as added. An
                            // existing line that gets completed is not.
                            listeMvtAjoute.Add(mvtResult.Value);
                        }
                    }
                }
            }
            return result;
        }


        private static void CompleterMouvementContrepartie(Ecriture ecriture, Mouvement mouvement, List<EcheanceMouvement> listeEcheance, ClasseEcriture classeEcri)
        {
            // The same Id is copied into each sub-part so that they all point to this line.
            mouvement.MvtInfosBase.Id = mouvement.Id;
            mouvement.MvtInfosBase.DatePiece = ecriture.EcritureInfosBase.DatePiece;
            mouvement.MvtInfosBase.NoPiece = ecriture.EcritureInfosBase.NoPiece;
            mouvement.MvtInfosBase.ClasseEcriture = classeEcri;

            mouvement.MvtInfosComplementaire.Id = mouvement.Id;

            mouvement.MvtInfosSaisie.Id = mouvement.Id;
            // The label and number are copied from the first line, so the entry must hold at least
            // one line.
            mouvement.MvtInfosSaisie.Libelle = ecriture.ListeMouvement[0].MvtInfosSaisie.Libelle;
            mouvement.MvtInfosSaisie.Numero = ecriture.ListeMouvement[0].MvtInfosSaisie.Numero;

            mouvement.MvtInfosTVA.Id = mouvement.Id;
            mouvement.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Normale;   // implique toujours l'écriture en cours de saisie

            // A null or empty due-date list leaves any due dates already on the line untouched.
            if (!EnumerableHelper.IsNullOrEmpty(listeEcheance))
                mouvement.ListeEcheanceMouvement = listeEcheance;
        }

        /// <summary>
        /// Permet de transformer la ligne TVA collecte en mouvement dans l'écriture
        /// </summary>
        /// <param name="ecriture">Ecriture dans laquelle on ajoute le mouvement</param>
        /// <param name="estEcriEnModification">est ce que l'écriture est en modification ou pas</param>
        /// <param name="ligne">Ligne a transformer</param>
        /// <param name="inverserMtDC">Inversion des montants débit et crédit ou pas</param>
        /// <param name="parametreDevise">Paramètre de conversion devise d'écriture en montant à dossier</param>
        /// <param name="classeEcri">lasseEcri</param>
        /// <param name="listeMvtAjoute">Liste des mouvements ajoutés</param>
        /// <param name="fournisseurDonneesEcri">fournisseurDonneesEcri</param>
        ///  <param name="ecritureRulesManager">Gestionnaire de règles</param>
        /// <returns>Résultat métier.</returns>
        private static BusinessResult LigneRecapV1VersMouvement(Ecriture ecriture, bool estEcriEnModification,
            LigneRecapTVAEcritureV1 ligne,
            bool? inverserMtDC,
            ParametreDeviseEcriture parametreDevise,
            ClasseEcriture classeEcri,
            List<Mouvement> listeMvtAjoute,
            IFournisseurDonneesEcriture fournisseurDonneesEcri,
            EcritureRulesManager ecritureRulesManager)
        {
            BusinessResult result = new BusinessResult();
            if (ecriture != null && ligne != null)
            {
                decimal? montant = null;
                bool devise = false;
                SensMontant sens = SensMontant.Debit;

                // The amount is chosen in the same order of priority as for the counterpart line.
                // A recap line with no amount produces no movement.
                if (ligne.MontantDebit != null)
                {
                    montant = ligne.MontantDebit.Value;
                    devise = false;
                    sens = SensMontant.Debit;
                }
                else if (ligne.MontantCredit != null)
                {
                    montant = ligne.MontantCredit.Value;
                    devise = false;
                    sens = SensMontant.Credit;
                }
                else if (ligne.MontantDebitDevise != null)
                {
                    montant = ligne.MontantDebitDevise.Value;
                    devise = true;
                    sens = SensMontant.Debit;
                }
                else if (ligne.MontantCreditDevise != null)
                {
                    montant = ligne.MontantCreditDevise.Value;
                    devise = true;
                    sens = SensMontant.Credit;
                }


                if (montant != null)
                {
                    BusinessResult<TVA> tvaResult = fournisseurDonneesEcri.DonnerTVA(ecriture.DossierId, ligne.TVAId.Value);
                    result.Merge(tvaResult);
                    // The account comes from the VAT setting for the entry's fiscal year. If the
                    // VAT code or its year setting is missing, the line is skipped and no error is
                    // raised.
                    if (tvaResult.IsSuccess && tvaResult.Value != null && !EnumerableHelper.IsNullOrEmpty(tvaResult.Value.ListeTvaExo))
                    {
                        TVAExo tvaExo = tvaResult.Value.ListeTvaExo.FirstOrDefault(t => GuidHelper.IsEqual(ecriture.EcritureInfosBase.ExerciceId, t.ExerciceId));

                        if (tvaExo != null)
                        {
                            BusinessResult<Mouvement> mvtResult = ecritureRulesManager.InitialiserMouvementAvecDevise(ecriture, fournisseurDonneesEcri,tvaExo.CompteId, montant.Value, sens,
                                inverserMtDC, devise, parametreDevise, estEcriEnModification, null);

                            result.Merge(mvtResult);
                            if (mvtResult.IsSuccess && mvtResult.Value != null)
                            {
                                CompleterMouvementDepuisLigneRecapTVAV1(ecriture, mvtResult.Value, ligne, classeEcri);
                                listeMvtAjoute.Add(mvtResult.Value);
                            }
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// En cas d'écriture en devise, génère la correction de l'écart de conversion sur le mouvement correctif.
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="fournisseurDonneesEcri"></param>
        /// <returns></returns>
        private static BusinessResult GenererMouvementEcartChange(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonneesEcri)
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<string> tempResult = fournisseurDonneesEcri.DonnerDeviseBase();
            result.Merge(tempResult);

            if (result.IsSuccess && !string.IsNullOrEmpty(tempResult.Value))
            {
                // The entry counts as foreign currency when its currency differs from the base
                // currency returned by the data provider.
                bool devise = !Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules.EstDeviseBase(tempResult.Value, ecriture.EcritureInfosComplementaire.DeviseId);

                decimal debit = default(decimal);
                decimal credit = default(decimal);
                foreach (Mouvement mvt in ecriture.ListeMouvement)
                {
                    if (mvt.MvtInfosBase.MontantCredit.HasValue)
                        credit += mvt.MvtInfosBase.MontantCredit.Value;
                    else
                        debit = debit + mvt.MvtInfosBase.MontantDebit.Value;
                }

                // A correction is made only when the decision rule accepts the three facts:
                // foreign currency, RetInvDevise origin, and unbalanced totals.
                if (MouvementRules.EstAAffecterEcartConversionDevise(devise, ecriture.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.RetInvDevise, credit != debit))
                {
                    RepresentationEcriture repEcri = new RepresentationEcriture();
                    repEcri.InitialiserRepresentationEcriture(ecriture);
                    BusinessResult<IRepresentationMouvement> mvtResult = MouvementRules.DonnerMouvementCorrectifDevise(repEcri.DonnerListeMouvement().ToList(), fournisseurDonneesEcri);
                    result.Merge(mvtResult);
                    if (result.IsSuccess && mvtResult.Value != null)
                    {
                        // The gap passed on is debit minus credit. For example, debits of 100.00
                        // against credits of 99.98 give +0.02 to correct on the currency line.
                        CorrectionMiseAJourMontantDeviseMouvement(mvtResult.Value, debit - credit);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Permet de transformer la liste des échéances EcheanceMouvementV1 en liste d'EcheanceMouvement
        /// </summary>
        /// <param name="parametre">Parametre d'enregistrement de l'ecriture</param>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="estInversionMontantDebitCredit">Est ce que les montants débits et crédits sont inverser</param>
        /// <param name="parametreDevise">Paramètre de devise</param>
        /// <returns>La liste des échéances mise a jour</returns>
        private static List<EcheanceMouvement> AlimenterListeEcheance(ParamEnregistrementEcritureV1 parametre, Ecriture ecriture, bool estInversionMontantDebitCredit, ParametreDeviseEcriture parametreDevise)
        {
            List<EcheanceMouvement> listeEcheance = null;

            // With no due dates, the result is null and the payment mode in the header stays as it
            // was.
            if (!EnumerableHelper.IsNullOrEmpty(parametre.ListeEcheance))
            {
                listeEcheance = new List<EcheanceMouvement>();
                foreach (EcheanceMouvementV1 echeance in parametre.ListeEcheance)
                {
                    listeEcheance.Add(MouvementRules.EcheanceMouvementV1VersEcheanceMouvement(echeance, parametreDevise, ecriture.EcritureInfosComplementaire.TauxChange, estInversionMontantDebitCredit));
                }
                // On met a jour le mode de règlement de l'entête de l'écriture suite a l'ajout d'une échéance.
                ecriture.EcritureInfosSaisie.ModeReglementId = listeEcheance.First().ModeReglementId;
            }
            return listeEcheance;
        }

        /// <summary>
        /// Permet d'obtenir le paramètre devise d'une <see cref="EcritureV1"/>
        /// </summary>
        /// <returns><see cref="ParametreDeviseEcriture"/></returns>
        private static BusinessResult<ParametreDeviseEcriture> ObtenirParametreDeviseEcriture(EcritureV1 ecritureV1, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<ParametreDeviseEcriture> result = new BusinessResult<ParametreDeviseEcriture>();

            BusinessResult<string> tempResult = fournisseurDonneesEcriture.DonnerDeviseBase();
            result.Merge(tempResult);

            // If the base currency is blank, the result carries no value, and callers stop there.
            if (result.IsSuccess && !string.IsNullOrWhiteSpace(tempResult.Value))
            {
                BusinessResult<DeviseEntreprise> devisebase = fournisseurDonneesEcriture.DonnerDeviseDossier(ecritureV1.DossierId, tempResult.Value);
                result.Merge(devisebase);

                BusinessResult<DeviseEntreprise> deviseEcri = new BusinessResult<DeviseEntreprise>();
                // The entry's currency is looked up only when the base currency resolved and the
                // entry names a currency. Otherwise DeviseEcriture stays null.
                if (result.IsSuccess && devisebase.Value != null && !string.IsNullOrWhiteSpace(ecritureV1.EcritureInfosComplementaire.DeviseId))
                {
                    deviseEcri = fournisseurDonneesEcriture.DonnerDeviseDossier(ecritureV1.DossierId, ecritureV1.EcritureInfosComplementaire.DeviseId);
                    result.Merge(deviseEcri);
                }
                result.Value = new ParametreDeviseEcriture
                                            {
                                                DeviseBase = devisebase.Value,
                                                DeviseEcriture = deviseEcri.Value,
                                                EstEcritureDeviseBase = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules.EstDeviseBase(tempResult.Value,  ecritureV1.EcritureInfosComplementaire.DeviseId),
                                            };
            }

            return result;
        }

        /// <summary>
        /// Vérif des propriétés avant conversion de l'{0}
        /// </summary>
        /// <param name="ecritureV1"></param>
        /// <returns></returns>
        private static bool EstConversionEcritureV1VersEcriturePossible(EcritureV1 ecritureV1)
        {
            // The file, the fiscal year, the journal, the document date and the complementary
            // information are all required before converting. The currency and the lines are not
            // checked here.
            if (ecritureV1 != null && !GuidHelper.IsNullOrEmpty(ecritureV1.DossierId)
                && ecritureV1.EcritureInfosBase != null && !GuidHelper.IsNullOrEmpty(ecritureV1.EcritureInfosBase.ExerciceId) && !GuidHelper.IsNullOrEmpty(ecritureV1.EcritureInfosBase.JournalId)
                && ecritureV1.EcritureInfosBase.DatePiece != null && ecritureV1.EcritureInfosComplementaire != null)
                return true;

            return false;
        }
        #endregion
    }
}
