using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using Lanlavik.Rights;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// <inheritdoc cref="SaisieEcrituresUIRulesBase" />
    /// </summary>
    public class SaisieSurPieceEcritureUIRules : SaisieEcrituresUIRulesBase
    {
        /// <inheritdoc cref="MouvementUIRules.DonnerInstanceMouvementUIRules" />
        protected override MouvementUIRules DonnerInstanceMouvementUIRules()
        {
            return new SaisieSurPieceMouvementUIRules();
        }

        /// <inheritdoc />
        public override BusinessResult<RightType> DonnerDroitsMontantContrepartieColonne(ProvenanceEcriture? provenance, Guid? dossierId, Guid? exerciceId, Guid? journalId, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            var result = new BusinessResult<RightType>();

            // Entries coming from the extranet never expose the offsetting amount, and no settings
            // are read for them.
            if (provenance.HasValue && provenance.Value == ProvenanceEcriture.Extranet)
            {
                result.Value = RightType.None;
                return result;
            }

            // A monthly-entry journal hides the offsetting amount. This check runs only when all
            // three ids are given; otherwise it is skipped and the settings alone decide.
            if (!dossierId.IsNullOrEmpty() && !exerciceId.IsNullOrEmpty() && !journalId.IsNullOrEmpty())
            {
                //Vérification si le journal en cours est un journal de saisie mensuelle
                BusinessResult<bool> estJournalSaisieMensuelle = EcritureRules.EstJournalSaisieMensuelle(dossierId.Value, exerciceId.Value, journalId.Value, fournisseurDonneesEcriture);
                result.Merge(estJournalSaisieMensuelle);

                // If the monthly-journal check fails, its error is merged and the code still falls
                // through to the settings.
                if (estJournalSaisieMensuelle.IsSuccess && estJournalSaisieMensuelle.Value)
                {
                    result.Value = RightType.None;
                    return result;
                }
            }

            //Vérification dans le paramétrage de la saisie sur pièce pour voir si le montant de contrepartie doit apparaitre et s'il doit être en mode saisie ou affichage
            BusinessResult<ParamSaisieEcritures> brParamSaisieEcritures = fournisseurDonneesEcriture.DonnerParamEcriture();
            result.Merge(brParamSaisieEcritures);

            // Both the offsetting account and its amount must be displayed. Whether the amount is
            // entered or only shown then decides between Write and Read.
            if (brParamSaisieEcritures.IsSuccess && brParamSaisieEcritures.Value != null && brParamSaisieEcritures.Value.AffichageMontantContrepartie && brParamSaisieEcritures.Value.AffichageCompteContrepartie)
            {
                if (brParamSaisieEcritures.Value.SaisieMontantContrepartie)
                {
                    result.Value = RightType.Update;
                }
                else
                {
                    result.Value = RightType.ReadOnly;
                }
            }
            else
            {
                result.Value = RightType.None;
            }

            return result;
        }

        /// <inheritdoc />
        public override BusinessResult<RightType> DonnerDroitsMontantContrepartieCellule(Guid dossierId, Guid exerciceId, Guid journalId, ProvenanceEcriture provenanceEcri, Guid? cptContrepartieId,
                                                                                         IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            var result = new BusinessResult<RightType>();
            // Without an offsetting account the cell always stays None and no settings are read.
            result.Value = RightType.None;

            if (!cptContrepartieId.IsNullOrEmpty())
            {
                //Vérification dans le paramétrage de la saisie sur pièce pour voir si le montant de contrepartie doit apparaitre et s'il doit être en mode saisie ou affichage
                BusinessResult<ParamSaisieEcritures> brParamSaisieEcritures = fournisseurDonneesEcriture.DonnerParamEcriture();
                result.Merge(brParamSaisieEcritures);

                //Vérification pour savoir si le montant de contrepartie est visible au niveau de la colonne de la grille
                BusinessResult<RightType> brMontantContrepartieColonne = DonnerDroitsMontantContrepartieColonne(provenanceEcri, dossierId, exerciceId, journalId, fournisseurDonneesEcriture);
                result.Merge(brMontantContrepartieColonne);

                // Any failed load leaves the cell at None, even if the column itself would be
                // visible.
                if (brParamSaisieEcritures.IsSuccess && brParamSaisieEcritures.Value != null && brMontantContrepartieColonne.IsSuccess)
                {
                    if (brMontantContrepartieColonne.Value == RightType.ReadOnly || brMontantContrepartieColonne.Value == RightType.Update)
                    {
                        // The account id is known to be non-empty here, so a writable column
                        // always gives a writable cell, and a read-only column gives a read-only
                        // cell.
                        if (brMontantContrepartieColonne.Value == RightType.Update && !cptContrepartieId.IsNullOrEmpty())
                        {
                            result.Value = RightType.Update;
                        }
                        else
                        {
                            result.Value = RightType.ReadOnly;
                        }
                    }
                    else
                    {
                        result.Value = RightType.None;
                    }
                }
                else
                {
                    result.Value = RightType.None;
                }
            }

            return result;
        }

        /// <inheritdoc />
        public override BusinessResult<RightType> DonnerDroitClasseEcritureMouvement(IRepresentationEcriture ecriture, ModeAffichageSaisieEcriture mode)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();
            result.Value = RightType.None;

            ClasseEcriture? classe = null;
            // Outside edition mode the class right is always None.
            if (mode == ModeAffichageSaisieEcriture.Edition)
            {
                foreach (IRepresentationMouvement mvt in ecriture.DonnerListeMouvement())
                {
                    // The first movement's class is the reference for the rest. Write is granted
                    // as soon as any later movement has a different class. Zero or one movement
                    // leaves None.
                    if (!classe.HasValue)
                    {
                        classe = mvt.DonnerMvtInfosBase().ClasseEcriture;
                    }
                    else if (classe != mvt.DonnerMvtInfosBase().ClasseEcriture)
                    {
                        result.Value = RightType.Update;
                    }
                }
            }

            return result;
        }

        /// <inheritdoc />
        public override void MajMontantAvecPrecision(IRepresentationEcriture representation, int nbDecimale)
        {
            IEcritureInfosBase ecriture = representation.DonnerEcritureInfosBase();
            // Both amounts are rounded to the given number of decimals, so totals compare at the
            // currency precision.
            ecriture.MontantCredit = ecriture.MontantCredit.ArrondirMontant(nbDecimale);
            ecriture.MontantDebit = ecriture.MontantDebit.ArrondirMontant(nbDecimale);
        }

        /// <summary>
        /// Détermine si le récap TVA doit être affiché en fonction de l'assujetissement du dossier et des préférences pour la valeur d'affichage SUR LES ECRITURES EN MODIFICATION.
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="fournisseurDonneesEcriture"></param>
        /// <returns>True si le récap TVA doit être affiché.</returns>
        public override BusinessResult<bool> EstRecapTvaAAfficherSelonParametres(Guid dossierId, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            var result = new BusinessResult<bool>();

            BusinessResult<bool> brRecapTvaAAfficherSelonPreferences = EstRecapTvaAAfficherSelonPreferences(dossierId, fournisseurDonneesEcriture);
            result.Merge(brRecapTvaAAfficherSelonPreferences);

            // The result stays false unless the preferences say true and every load succeeded.
            if (result.IsSuccess && brRecapTvaAAfficherSelonPreferences.Value)
            {
                result.Value = true;
            }

            return result;
        }


        /// <inheritdoc />
        public override bool EstMasqueSaisieAutorisePrRecapTva(MasqueSaisieEcriture? masque)
        {
            bool estMasqueCorrect = false;

            if (masque.HasValue)
            {
                // Only these four entry modes allow the recap. A null mode always refuses it.
                if (masque == MasqueSaisieEcriture.Financial || masque == MasqueSaisieEcriture.IAS || masque == MasqueSaisieEcriture.IFRS || masque == MasqueSaisieEcriture.Reporting)
                {
                    estMasqueCorrect = true;
                }
            }

            return estMasqueCorrect;
        }

        private static BusinessResult<bool> EstRecapTvaAAfficherSelonPreferences(Guid dossierId, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            var result = new BusinessResult<bool>();

            BusinessResult<ParamSaisieEcritures> brParamEcr = fournisseurDonneesEcriture.DonnerParamEcriture();
            result.Merge(brParamEcr);
            // If the settings load succeeds, Value is expected to be non-null, because it is
            // dereferenced without a check.
            if (result.IsSuccess)
            {
                // The recap is shown only when it is enabled, the TVA amounts column is hidden and
                // the TVA code column is shown.
                if (brParamEcr.Value.AfficherRecapTVA && !brParamEcr.Value.AffichageMontantsTVA && brParamEcr.Value.AffichageCodeTVA)
                {
                    BusinessResult<DPEntreprise> brDpEntreprise = fournisseurDonneesEcriture.ChargerDPEntreprise(dossierId);
                    result.Merge(brDpEntreprise);

                    if (result.IsSuccess && brDpEntreprise.Value != null && brDpEntreprise.Value.TVA != null)
                    {
                        //On ne récupère que les valeurs > à 0 pour le moment. A spécifier selon les projets.
                        if (brDpEntreprise.Value.TVA.AssujetissementId.HasValue)
                        {
                            // Any liability status except non-liable enables the recap. A missing
                            // company record, TVA block or status leaves false.
                            if (brDpEntreprise.Value.TVA.AssujetissementId.Value.GetValueOfEnum<InformationAssujetissement>() != InformationAssujetissement.NonAssujetti)
                            {
                                result.Value = true;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <inheritdoc />
        public override BusinessResult<bool> EstRecapTvaAAfficherCasSoldeAuto(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture? masque, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<bool> result = VerifierRecapTvaAffichableSelonEcriture(ecritureUI, masque, fournisseurDonneesEcriture);

            //Le cas particulier du solde auto :
            if (result.IsSuccess && result.Value)
            {
                // Eligibility is reset here. From this point the recap shows only if the movement
                // check, or the single-movement case, turns it back on.
                result.Value = false;
                //Si on est en saisie et qu'un mouvement a été renseigné, alors on affiche le RG TVA. En revanche, si on est en modification et que le solde auto est renseigné, on n'affiche pas.
                BusinessResult<bool> brRecapTvaSelonMouvement = EstRecapTvaAAfficherSelonMouvement(ecritureUI, fournisseurDonneesEcriture, estEcriEnModif);
                result.Merge(brRecapTvaSelonMouvement);
                if (result.IsSuccess && brRecapTvaSelonMouvement.Value)
                {
                    result.Value = true;
                }

                // In modification, one single HT movement with a TVA code and no recap lines yet
                // still shows the recap, so TVA lines can be generated from it even though the
                // pairing check above failed.
                if (result.IsSuccess && !result.Value && estEcriEnModif && ecritureUI.ListeMouvement.Count == 1 && ecritureUI.ListeEcritureRecapTVA.IsEmpty())
                {
                    TypeMouvementTVA? typeMvt = ecritureUI.ListeMouvement[0].TypeMouvementTVA;
                    if (typeMvt == TypeMouvementTVA.Base && !ecritureUI.ListeMouvement[0].TVAId.IsNullOrEmpty())
                    {
                        result.Value = true;
                    }
                }
            }

            return result;
        }

        /// <inheritdoc />
        public override BusinessResult<bool> EstRecapTvaAAfficherSelonEcriture(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture? masque, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<bool> result = VerifierRecapTvaAffichableSelonEcriture(ecritureUI, masque, fournisseurDonneesEcriture);

            //Le cas particulier du solde auto :
            if (result.IsSuccess && result.Value)
            {
                // Eligibility is reset here, so the movement check alone decides the final value.
                result.Value = false;
                //Si on est en saisie et qu'un mouvement a été renseigné, alors on affiche le RG TVA. En revanche, si on est en modification et que le solde auto est renseigné, on n'affiche pas.
                BusinessResult<bool> brRecapTvaSelonMouvement = EstRecapTvaAAfficherSelonMouvement(ecritureUI, fournisseurDonneesEcriture, estEcriEnModif);
                result.Merge(brRecapTvaSelonMouvement);
                if (result.IsSuccess && brRecapTvaSelonMouvement.Value)
                {
                    result.Value = true;
                }
            }

            return result;
        }

        /// <summary>
        /// <inheritdoc cref="EstRecapTvaAAfficherSelonEcriture"/>
        /// </summary>
        private BusinessResult<bool> VerifierRecapTvaAffichableSelonEcriture(EcritureUI ecritureUI, MasqueSaisieEcriture? masque, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            //Si l'écriture est dans une déclaration ou verrouillé alors on n'affiche pas le recap tva
            if (!ecritureUI.EstDansDeclTVA && !ecritureUI.EstVerrouillee)
            {
                if (EstMasqueSaisieAutorisePrRecapTva(masque))
                {
                    BusinessResult<bool> brRecapTvaParJournal = EstRecapTvaAAfficherSelonJournal(ecritureUI, fournisseurDonneesEcriture);
                    result.Merge(brRecapTvaParJournal);
                    //Si on respecte la condition entreprise+masque de saisie
                    if (result.IsSuccess && brRecapTvaParJournal.Value)
                    {
                        BusinessResult<bool> brCptContrepartieVisible = EstRecapTvaAAfficherSelonCptContrepartie(ecritureUI, fournisseurDonneesEcriture);
                        result.Merge(brCptContrepartieVisible);
                        if (result.IsSuccess && brCptContrepartieVisible.Value)
                        {
                            // This is reached only when the check is true, so the result stays
                            // false by default on every other path.
                            result.Value = brCptContrepartieVisible.Value;
                        }
                    }
                }
            }

            return result;
        }

        private static BusinessResult<bool> EstRecapTvaAAfficherSelonJournal(EcritureUI ecritureUI, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            var result = new BusinessResult<bool>();

            BusinessResult<Journal> brJournal = fournisseurDonneesEcriture.DonnerJournal(ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.JournalId);
            result.Merge(brJournal);
            if (result.IsSuccess && brJournal.Value != null)
            {
                // Only purchase and sale journals allow the recap. A journal that cannot be loaded
                // gives false.
                if (brJournal.Value.ClasseEcriture == ClasseEcriture.Achat || brJournal.Value.ClasseEcriture == ClasseEcriture.Vente)
                {
                    result.Value = true;
                }
            }

            return result;
        }

        /// <inheritdoc />
        public override BusinessResult<bool> EstRecapTvaAAfficherSelonCptContrepartie(EcritureUI ecritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            BusinessResult<bool> brCptContrepartieVisible = EstCptContrepartieVisible(ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.JournalId, fournisseur);
            result.Merge(brCptContrepartieVisible);
            if (brCptContrepartieVisible.IsSuccess && brCptContrepartieVisible.Value)
            {
                BusinessResult<RightType> brDroitMontantContrepartie = DonnerDroitsMontantContrepartieColonne(ecritureUI.ProvenanceEcriture, ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.JournalId, fournisseur);
                result.Merge(brDroitMontantContrepartie);

                // Read access is not enough. The offsetting amount must be editable for the recap
                // to appear.
                if (result.IsSuccess && brDroitMontantContrepartie.Value == RightType.Update)
                {
                    result.Value = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Détermine si la bouton de récap TVA doit être affiché en fonction des droits sur le mouvement.
        /// Le cas spécial est que si nous sommes en modification de pièce, alors l'écriture ne peut être affichée que si le récaptva est déjà présent en base ou l'écriture pourra recevoir des lignes TVA
        /// </summary>
        /// <param name="ecritureUI">La représentation graphique de l'écriture.</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données en précisant qu'il ne s'agit pas d'un fournisseur de données Saisie</param>
        /// <param name="estEcriEnModif">Si l'écriture est en modification</param>
        /// <returns>
        /// Un résultat simple indiquant si l'écriture peut recevoir des ventilations TVA ou non
        /// </returns>
        private static BusinessResult<bool> EstRecapTvaAAfficherSelonMouvement(EcritureUI ecritureUI, IFournisseurDonneesEcriture fournisseurDonneesEcriture, bool estEcriEnModif)
        {
            BusinessResult<bool> result = new BusinessResult<bool> { Value = false };

            if (estEcriEnModif)
            {
                List<string> listeCodeTauxTVAHT = new List<string>();
                List<string> listeCodeTauxTVATVA = new List<string>();

                List<MouvementUI> listeMvtUI = new List<MouvementUI>();
                if (!ecritureUI.ListeMouvement.IsNullOrEmpty())
                {
                    listeMvtUI.AddRange(ecritureUI.ListeMouvement);
                }

                if (!ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
                {
                    ValoriserListeMouvementUIDepuisListeEcritureRecapTva(ecritureUI, listeMvtUI);
                }

                foreach (var mvtUI in listeMvtUI)
                {
                    //Initialisation listeCodeTauxTVAHT et listeCodeTauxTVATVA
                    if (result.IsSuccess)
                    {
                        result.Merge(ValoriserListesCodeTauxTva(mvtUI, listeCodeTauxTVAHT, listeCodeTauxTVATVA, fournisseurDonneesEcriture));
                    }
                }

                if (result.IsSuccess)
                {
                    //Vérification de la cohérence des listes HT/TVA
                    result.Value = EstEcritureAvecMvtTvaUniqueParCoupleCodeTauxTva(listeCodeTauxTVAHT, listeCodeTauxTVATVA);
                }
            }
            else
            {
                // In entry mode (not modification), the movement check always allows the recap.
                result.Value = true;
            }

            return result;
        }

        /// <summary>
        /// Valoriser la liste des mouvements UI depuis la liste des lignes TVA
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <param name="listeMvtUI"></param>
        private static void ValoriserListeMouvementUIDepuisListeEcritureRecapTva(EcritureUI ecritureUI, List<MouvementUI> listeMvtUI)
        {
            foreach (MouvementUI mvtUI in ecritureUI.ListeEcritureRecapTVA.Select(e => e.MvtUI))
            {
                //S'il en manque un on l'ajoute
                if (ecritureUI.ListeMouvement.Find(p => p.TypeMouvementTVA == mvtUI.TypeMouvementTVA && Equals(p.TVAId, mvtUI.TVAId) && p.TauxTVA == mvtUI.TauxTVA) == null)
                {
                    listeMvtUI.Add(mvtUI);
                }
            }
        }

        /// <summary>
        /// Alimentation listes 
        /// </summary>
        /// <param name="mouvementUI"></param>
        /// <param name="listeHT"></param>
        /// <param name="listeTva"></param>
        /// <param name="fournisseurDonneesEcriture"></param>
        /// <returns></returns>
        private static BusinessResult ValoriserListesCodeTauxTva(MouvementUI mouvementUI, List<string> listeHT, List<string> listeTva, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult result = new BusinessResult();

            if (mouvementUI.TypeMouvementTVA != null)
            {
                // Any type other than HT, including the TVA types, goes into the TVA list. A null
                // type is left out of both lists.
                if (mouvementUI.TypeMouvementTVA == TypeMouvementTVA.Base)
                {
                    result.Merge(ValoriserListeCodeTauxTva(mouvementUI, listeHT, fournisseurDonneesEcriture));
                }
                else
                {
                    result.Merge(ValoriserListeCodeTauxTva(mouvementUI, listeTva, fournisseurDonneesEcriture));
                }
            }

            return result;
        }

        /// <summary>
        /// Création d'une string à partir du code + taux de TVA, et peuplement de la liste en entrée avec cette string
        /// </summary>
        /// <param name="mouvementUI"></param>
        /// <param name="liste"></param>
        /// <param name="fournisseurDonneesEcriture"></param>
        /// <returns></returns>
        private static BusinessResult ValoriserListeCodeTauxTva(MouvementUI mouvementUI, List<string> liste, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult result = new BusinessResult();

            // A movement without a TVA code adds no key. A TVA that cannot be loaded adds no key
            // either, but its error is still merged.
            if (!mouvementUI.TVAId.IsNullOrEmpty())
            {
                BusinessResult<TVA> brTva = fournisseurDonneesEcriture.DonnerTVA(mouvementUI.DossierId, mouvementUI.TVAId.Value);
                result.Merge(brTva);
                if (brTva.IsSuccess && brTva.Value != null)
                {
                    // The key is the TVA code followed directly by the rate as text. For example,
                    // code "X" with rate 20 gives "X20". The rate text follows the current
                    // culture's decimal format, and a null rate adds nothing.
                    string tauxString = brTva.Value.Code + mouvementUI.TauxTVA.ToString();
                    liste.Add(tauxString);
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifie qu'il y a bien 1 mouvement HT associé à un mouvement TVA, pour chaque code + taux de TVA
        /// </summary>
        /// <param name="listeHT"></param>
        /// <param name="listeTVA"></param>
        /// <returns></returns>
        public static bool EstEcritureAvecMvtTvaUniqueParCoupleCodeTauxTva(List<string> listeHT, List<string> listeTVA)
        {
            bool resultat = true;

            // If either list is empty, the answer is false, so an entry needs at least one HT
            // movement and one TVA movement carrying a TVA code.
            if ((listeHT.IsNullOrEmpty() && listeTVA.IsNullOrEmpty()) ||
                (!listeHT.IsNullOrEmpty() && listeTVA.IsNullOrEmpty()) ||
                (listeHT.IsNullOrEmpty() && !listeTVA.IsNullOrEmpty()))
            {
                resultat = false;
            }

            if (resultat && !listeHT.IsNullOrEmpty() && !listeTVA.IsNullOrEmpty())
            {
                foreach (string cle in listeHT)
                {
                    // Every HT key must appear exactly once among the TVA keys. Zero or two
                    // matches make the entry ineligible. Duplicate HT keys each pass on their own,
                    // and TVA keys with no HT counterpart are not checked. For example, HT
                    // ["X20","X20"] with TVA ["X20"] gives true, while HT ["X20"] with TVA
                    // ["X20","X20"] gives false.
                    if (listeTVA.FindAll(p => string.Equals(p, cle)).Count != 1)
                    {
                        resultat = false;
                        break;
                    }
                }
            }

            return resultat;
        }

        /// <inheritdoc />
        public override BusinessResult MettreAJourMontantsRecapTVA(EcritureUI ecritureUI, EcritureRecapTVA ligneRecap, decimal? montant, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult result = new BusinessResult();

            // A null amount leaves every line untouched and returns an empty success.
            if (montant.HasValue)
            {
                //On maj le montant de la ligne de TVA
                EcritureRecapTVA ligneRecapInListe = ecritureUI.ListeEcritureRecapTVA.FirstOrDefault(l => GuidHelper.IsEqual(l.Id, ligneRecap.Id));

                if (ligneRecapInListe != null)
                {
                    // Debit is checked before credit, so the side already filled in on the
                    // movement is kept. If neither side has a value, the new amount is dropped,
                    // although the reverse-charge line below is still updated.
                    if (ligneRecapInListe.MvtUI.MontantDebit.HasValue)
                    {
                        ligneRecapInListe.MvtUI.MontantDebit = montant.Value;
                    }
                    else if (ligneRecapInListe.MvtUI.MontantCredit.HasValue)
                    {
                        ligneRecapInListe.MvtUI.MontantCredit = montant.Value;
                    }

                    //On maj le montant de la ligne d'autoliquidation si elle existe
                    if (!ligneRecapInListe.EstTVAAutoliquidation)
                    {
                        result.Merge(MettreAJourMontantRecapTVAAutoliquidation(ecritureUI, ligneRecapInListe.TvaId, montant, fournisseurDonneesEcriture));
                    }
                }

                //Si on a une ligne qui est lié à un code TVA qui est aussi liée à une TVA Autoliquidation, on met à jour le montant de la ligne d'autoliquidation aussi.
            }

            return result;
        }

        /// <summary>
        /// Met à jour la ligne d'autoliquidation associée à la TVA (cas où la TVA est liée à une autoliquidation).
        /// </summary>
        /// <param name="ecritureUI">L'écriture UI à mettre à jour.</param>
        /// <param name="tvaId">Identifiant de la TVA déclenchant l'autoliquidation.</param>
        /// <param name="montant">Nouveau montant de la contrepartie d'autoliquidation.</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données pour récupérer la TVA métier.</param>
        /// <returns>Un résultat d'opération.</returns>
        private BusinessResult MettreAJourMontantRecapTVAAutoliquidation(EcritureUI ecritureUI, Guid tvaId, decimal? montant, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult result = new BusinessResult();
            // The lookup uses the TVA of the edited line. The reverse-charge line is then found
            // through that TVA's TVAAutoLiquidationId, not through its own Id.
            BusinessResult<TVA> brTVA = fournisseurDonneesEcriture.DonnerTVA(ecritureUI.DossierId, tvaId);
            result.Merge(brTVA);

            if (brTVA.IsSuccess && brTVA.Value != null && !brTVA.Value.TVAAutoLiquidationId.IsNullOrEmpty())
            {
                // Only the first recap line carrying the linked reverse-charge TVA is updated. If
                // there is no such line, nothing changes and the result still succeeds.
                EcritureRecapTVA ligneTVAAutoliquidation = ecritureUI.ListeEcritureRecapTVA.FirstOrDefault(l => GuidHelper.IsEqual(l.TvaId, brTVA.Value.TVAAutoLiquidationId.Value));
                if (ligneTVAAutoliquidation != null)
                {
                    // The reverse-charge recap amount is stored with the opposite sign, while the
                    // movement's debit or credit gets the positive amount. For example, a montant
                    // of 100 gives MontantRecapTVA -100 and a debit or credit of 100.
                    ligneTVAAutoliquidation.MontantRecapTVA = montant * -1;

                    // Debit is preferred over credit, so the side already filled in is kept. A
                    // movement with neither amount set keeps no amount at all.
                    if (ligneTVAAutoliquidation.MvtUI.MontantDebit.HasValue)
                    {
                        ligneTVAAutoliquidation.MvtUI.MontantDebit = montant.Value;
                    }
                    else if (ligneTVAAutoliquidation.MvtUI.MontantCredit.HasValue)
                    {
                        ligneTVAAutoliquidation.MvtUI.MontantCredit = montant.Value;
                    }
                }
            }

            return result;
        }
    }
}
