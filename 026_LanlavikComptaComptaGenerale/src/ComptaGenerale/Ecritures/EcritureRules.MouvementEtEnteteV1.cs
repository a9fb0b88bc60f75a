/*
 * Converts legacy V1 accounting entries and their lines into the current Ecriture and Mouvement
 * model. For a line, MouvementV1VersMouvement has InitialiserMouvement pick the one entered amount
 * and hand it to the rules manager, then completes the VAT data and the remaining V1 fields. For
 * the header, EnteteEcriV1VersEnteteEcri either asks the manager for a fresh entry or, when the
 * entry is being modified, copies every V1 block into a new Ecriture through the small mapping
 * helpers. It then recomputes base amounts from foreign-currency amounts, rounds them and flags
 * whether the label was typed freely. Each step folds its BusinessResult into the caller's result,
 * and a value is set only after the steps it depends on have succeeded.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations;
using System;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class EcritureRules
    {
        #region Methodes Static

        /// <summary>
        /// Builds a movement from a V1 line in three steps that must stay in this order: initialise
        /// it from the entered amount, add the VAT amounts, then copy the other V1 fields. The copy
        /// step runs only if the result is still successful after both merges. If initialisation
        /// fails or yields no movement, the VAT and copy steps are skipped and no Value is set.
        /// </summary>
        public static BusinessResult<Mouvement> MouvementV1VersMouvement(Ecriture ecriture,
            bool estEcriEnModification,
            MouvementV1 mvtV1, bool inverserMtDC,
            ParametreDeviseEcriture parametreDevise,
            IFournisseurDonneesEcriture fournisseurDonneesEcri,
            EcritureRulesManager ecritureRulesManager)
        {
            BusinessResult<Mouvement> result = new BusinessResult<Mouvement>();

            BusinessResult<Mouvement> resGetMvt = InitialiserMouvement(ecriture, estEcriEnModification, mvtV1, inverserMtDC, parametreDevise, fournisseurDonneesEcri, ecritureRulesManager);
            result.Merge(resGetMvt);

            if (resGetMvt.IsSuccess && resGetMvt.Value != null)
            {
                // The VAT step works on the freshly initialised movement before any other V1 field
                // is copied onto it.
                result.Merge(MouvementRules.CompleterMouvementMontantTVA(resGetMvt.Value,fournisseurDonneesEcri));
                // At this point result.IsSuccess covers both the initialisation result and the VAT
                // result, so a VAT failure also stops the copy and leaves Value unset.
                if (result.IsSuccess)
                {
                    // Dereferences parametreDevise.DeviseBase, so parametreDevise must not be null
                    // on this path.
                    MouvementRules.CompleterMouvementDepuisMouvementV1(resGetMvt.Value, mvtV1, parametreDevise.DeviseBase);
                    result.Value = resGetMvt.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// <para>Description :
        ///Cette méthode initialise le début du mouvement, elle créé un mouvement à partir d'un mouvementV1.  
        /// </para>
        /// </summary>
        private static BusinessResult<Mouvement> InitialiserMouvement(Ecriture ecriture,
            bool estEcriEnModification,
            MouvementV1 mvtV1, bool inverserMtDC,
            ParametreDeviseEcriture parametreDevise,
            IFournisseurDonneesEcriture fournisseurDonneesEcri,
            EcritureRulesManager ecritureRulesManager)
        {
            BusinessResult<Mouvement> result = new BusinessResult<Mouvement>();
            // With a null entry or a null V1 line, the result comes back empty: no Value and no
            // message added here.
            if (ecriture != null && mvtV1 != null)
            {
                decimal? mtSaisi = null;
                bool estEnMontantDevise = false;
                SensMontant? sensMtSaisi = null;
                // Only one amount is kept, chosen in a fixed order: base debit, base credit,
                // currency debit, then currency credit. The first non-null one wins, so when both
                // debit and credit are filled only the debit is used. Example: MontantDebit and
                // MontantCredit null and MontantDebitDevise = 120 gives mtSaisi = 120, sens Debit,
                // estEnMontantDevise = true.
                if (mvtV1.MvtInfosBase.MontantDebit != null)
                {
                    mtSaisi = mvtV1.MvtInfosBase.MontantDebit;
                    sensMtSaisi = SensMontant.Debit;
                    estEnMontantDevise = false;
                }
                else if (mvtV1.MvtInfosBase.MontantCredit != null)
                {
                    mtSaisi = mvtV1.MvtInfosBase.MontantCredit;
                    sensMtSaisi = SensMontant.Credit;
                    estEnMontantDevise = false;
                }
                else if (mvtV1.MvtInfosComplementaire.MontantDebitDevise != null)
                {
                    mtSaisi = mvtV1.MvtInfosComplementaire.MontantDebitDevise;
                    sensMtSaisi = SensMontant.Debit;
                    estEnMontantDevise = true;
                }
                else if (mvtV1.MvtInfosComplementaire.MontantCreditDevise != null)
                {
                    mtSaisi = mvtV1.MvtInfosComplementaire.MontantCreditDevise;
                    sensMtSaisi = SensMontant.Credit;
                    estEnMontantDevise = true;
                }
                // When all four amounts are null, no movement is created and the result has no
                // Value. sensMtSaisi is always assigned together with mtSaisi, so its .Value below
                // is always present.
                if (mtSaisi != null)
                {
                    // The amount, its direction and whether it is in the entry currency go to the
                    // manager, which builds the movement. The inversion flag and the V1 line Id
                    // are passed along unchanged.
                    BusinessResult<Mouvement> resInitMvt = ecritureRulesManager.InitialiserMouvementAvecDevise(
                        ecriture,
                        fournisseurDonneesEcri,
                        mvtV1.MvtInfosBase.CompteId,
                        mtSaisi.Value,
                        sensMtSaisi.Value,
                        inverserMtDC,
                        estEnMontantDevise,
                        parametreDevise,
                        estEcriEnModification,
                        mvtV1.Id);
                    result.Merge(resInitMvt);
                    // A successful call that returns no movement still leaves Value unset.
                    if (resInitMvt.IsSuccess && resInitMvt.Value != null)
                    {
                        result.Value = resInitMvt.Value;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Fills a VAT-generated movement from a V1 VAT recap line. It gives every information
        /// block the movement's own Id, copies the piece date and number from the entry header, and
        /// marks the movement as coming from VAT with the line's rate and VAT Id.
        /// </summary>
        private static void CompleterMouvementDepuisLigneRecapTVAV1(Ecriture ecriture, Mouvement mouvement, LigneRecapTVAEcritureV1 ligne, ClasseEcriture classeEcri)
        {
            mouvement.MvtInfosBase.Id= mouvement.Id;
            mouvement.MvtInfosBase.DatePiece = ecriture.EcritureInfosBase.DatePiece;
            mouvement.MvtInfosBase.NoPiece = ecriture.EcritureInfosBase.NoPiece;
            mouvement.MvtInfosBase.ClasseEcriture = classeEcri;

            mouvement.MvtInfosComplementaire.Id = mouvement.Id;

            mouvement.MvtInfosSaisie.Id = mouvement.Id;

            mouvement.MvtInfosTVA.Id = mouvement.Id;
            mouvement.MvtInfosTVA.TauxTVA = ligne.Taux;
            mouvement.MvtInfosTVA.TVAId = ligne.TVAId;
            mouvement.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.TVA;

            // Reuses the label of the first movement in the entry that has the same VAT Id and the
            // same rate, compared through the Guid and decimal helpers. With no match the label is
            // left unchanged. ListeMouvement must not be null.
            Mouvement mvtSaisi = ecriture.ListeMouvement.FirstOrDefault(m => Lanlavik.GuidHelper.IsEqual(m.MvtInfosTVA.TVAId, mouvement.MvtInfosTVA.TVAId) && DecimalHelper.Equals(m.MvtInfosTVA.TauxTVA, mouvement.MvtInfosTVA.TauxTVA));
            if (mvtSaisi != null)
            {
                mouvement.MvtInfosSaisie.Libelle = mvtSaisi.MvtInfosSaisie.Libelle;
            }
        }

        #region Ecriture
        /// <summary>
        /// Compléter les Propriétés EcritureInfosBase, EcritureInfosComplementaire, EcritureInfosSaisie
        /// </summary>
        /// <param name="estEnModification">Si l'écriture est en modification, pas de création d'ecriture à partir des Informations communes 
        /// pour sauvegarder les informations saisies non stockée dans l'écriture V1</param>
        private static BusinessResult<Ecriture> EnteteEcriV1VersEnteteEcri(EcritureV1 ecritureV1, bool estEnModification,
            ParametreDeviseEcriture parametreDevise,
            IFournisseurDonneesEcriture fournisseurDonneesEcri,
            EcritureRulesManager ecritureRulesManager)
        {
            // Builds the entry header from a V1 entry. A new entry comes from the rules manager
            // and gets only selected V1 fields. An entry being modified is rebuilt from all V1
            // blocks without calling the manager. Both paths then share the currency
            // recalculation, the rounding and the free-label check. The returned Value is null
            // when initialising a new entry failed.
            BusinessResult<Ecriture> result = new BusinessResult<Ecriture>();
            Ecriture ecriture = null;
            if (!estEnModification)
            {
                ProvenanceEcriture provenanceEcriture = ProvenanceEcritureV1VersProvenanceEcriture(ecritureV1.EcritureInfosBase.ProvenanceEcriture);
                // DatePiece.Value throws if the V1 piece date is null, so a new entry needs that
                // date. The V1 provenance is translated first because the manager expects the
                // current enumeration.
                BusinessResult<Ecriture> resInitEcr = ecritureRulesManager.InitialiserEcriture(fournisseurDonneesEcri, ecritureV1.DossierId, ecritureV1.EcritureInfosBase.ExerciceId, ecritureV1.EcritureInfosBase.JournalId, ecritureV1.EcritureInfosBase.DatePiece.Value, ecritureV1.EcritureInfosComplementaire.CollaCreation, provenanceEcriture, ecritureV1.Id);
                result.Merge(resInitEcr);
                // If initialisation fails, ecriture stays null, the shared block below is skipped
                // and a null Value is returned along with the merged errors.
                if (resInitEcr.IsSuccess && resInitEcr.Value != null)
                {

                    ecriture = resInitEcr.Value;
                    #region EcritureInfosBase  
                    ecriture.EcritureInfosBase.CompteContrepartieId = ecritureV1.EcritureInfosBase.CompteContrepartieId;
                    ecriture.EcritureInfosBase.DatePiece = ecritureV1.EcritureInfosBase.DatePiece;
                    ecriture.EcritureInfosBase.Libelle = ecritureV1.EcritureInfosBase.Libelle;
                    ecriture.EcritureInfosBase.MontantCredit = ecritureV1.EcritureInfosBase.MontantCredit;
                    ecriture.EcritureInfosBase.MontantDebit = ecritureV1.EcritureInfosBase.MontantDebit;
                    ecriture.EcritureInfosBase.NoPiece = ecritureV1.EcritureInfosBase.NoPiece;
                    ecriture.EcritureInfosBase.Id = ecriture.Id;
                    #endregion
                    #region EcritureInfosComplementaire
                    // A new entry always starts as not validated and with Saisie as its origin,
                    // whatever the V1 entry says.
                    ecriture.EcritureInfosComplementaire.EstValide = false;
                    ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture = MasqueSaisieEcritureV1VersMasqueSaisieEcriture(ecritureV1.EcritureInfosComplementaire.MasqueSaisieEcriture);
                    ecriture.EcritureInfosComplementaire.Id = ecriture.Id;
                    ecriture.EcritureInfosComplementaire.OrigineEcriture = OrigineEcriture.Saisie;
                    // The currency amounts are copied here because the currency block below
                    // derives the base amounts from them.
                    ecriture.EcritureInfosComplementaire.MontantCreditDevise = ecritureV1.EcritureInfosComplementaire.MontantCreditDevise;
                    ecriture.EcritureInfosComplementaire.MontantDebitDevise = ecritureV1.EcritureInfosComplementaire.MontantDebitDevise;
                    // Le numéro de transfert est remis à null
                    ecriture.EcritureInfosComplementaire.NoTransfert = null;
                    #endregion EcritureInfosComplementaire
                    #region EcritureInfosSaisie
                    ecriture.EcritureInfosSaisie.DateFacture = ecritureV1.EcritureInfosSaisie.DateFacture;
                    ecriture.EcritureInfosSaisie.Id = ecriture.Id;
                    ecriture.EcritureInfosSaisie.NoFacture = ecritureV1.EcritureInfosSaisie.NoFacture;
                    #endregion EcritureInfosSaisie	
                }
            }
            else
            {

                // The modification path does not call the manager, so no initialisation errors can
                // come from it. Each helper below replaces a whole block, so their order only
                // matters for the key Ids, which are set first.
                ecriture = new Ecriture(); // Contient les infos saisies
                #region EcritureInfosCle
                EcritureV1InfosCleVersEcritureInfosCle(ecritureV1, ecriture);
                #endregion EcritureInfosCle
                #region EcritureInfosBase
                EcritureV1InfosBaseVersEcritureInfosBase(ecritureV1, ecriture);
                #endregion EcritureInfosBase
                #region EcritureInfosComplementaire
                EcritureV1InfosComplementaireVersEcritureInfosComplementaire(ecritureV1, ecriture);
                #endregion EcritureInfosComplementaire
                #region EcritureInfosSaisie
                EcritureV1InfosSaisieVersEcritureInfosSaisie(ecritureV1, ecriture);
                #endregion EcritureInfosSaisie	
            }

            // Guards the shared post-processing. Only the new-entry path can reach here with a
            // null entry.
            if (ecriture != null && ecriture.EcritureInfosComplementaire != null && ecriture.EcritureInfosSaisie != null)
            {
                #region Devise

                #region Ecriture Devise: Montant incohérent après export Devise
                // si le code de l'écriture est différent de la devise déclarée dans le dossier
                if (!parametreDevise.EstEcritureDeviseBase && parametreDevise.DeviseEcriture != null)
                {
                    // The rate and currency Id are taken from V1 only when a rate is present.
                    // Without a rate the amounts keep their copied values and are only rounded
                    // below.
                    if (ecritureV1.EcritureInfosComplementaire.TauxChange != null)
                    {
                        ecriture.EcritureInfosComplementaire.DeviseId = ecritureV1.EcritureInfosComplementaire.DeviseId;
                        ecriture.EcritureInfosComplementaire.TauxChange = ecritureV1.EcritureInfosComplementaire.TauxChange;
                        if (ecriture.EcritureInfosComplementaire.MontantDebitDevise != null)
                        {
                            // The base amount is the currency amount divided by the rate, computed
                            // from the unrounded currency amount. Example: MontantDebitDevise =
                            // 110 and TauxChange = 1.1 gives MontantDebit = 100. A rate of zero
                            // throws DivideByZeroException.
                            ecriture.EcritureInfosBase.MontantDebit = ecriture.EcritureInfosComplementaire.MontantDebitDevise.Value / ecriture.EcritureInfosComplementaire.TauxChange.Value;
                            // The currency amount is rounded to the entry currency's PrecisionPu
                            // only after it has been used for the base amount, so the base amount
                            // is not affected by this rounding.
                            ecriture.EcritureInfosComplementaire.MontantDebitDevise = ecriture.EcritureInfosComplementaire.MontantDebitDevise.ArrondirMontant(parametreDevise.DeviseEcriture.PrecisionPu);
                        }
                        if (ecriture.EcritureInfosComplementaire.MontantCreditDevise != null)
                        {
                            ecriture.EcritureInfosBase.MontantCredit = ecriture.EcritureInfosComplementaire.MontantCreditDevise.Value / ecriture.EcritureInfosComplementaire.TauxChange.Value;
                            ecriture.EcritureInfosComplementaire.MontantCreditDevise = ecriture.EcritureInfosComplementaire.MontantCreditDevise.ArrondirMontant(parametreDevise.DeviseEcriture.PrecisionPu);
                        }
                    }
                }
                #endregion Ecriture Devise

                // Base amounts are always rounded to the base currency's PrecisionPu. This covers
                // both the values just derived from the currency amounts and the values copied
                // from V1.
                if (ecriture.EcritureInfosBase.MontantDebit != null)
                {
                    ecriture.EcritureInfosBase.MontantDebit = ecriture.EcritureInfosBase.MontantDebit.Value.ArrondirMontant(parametreDevise.DeviseBase.PrecisionPu);
                }
                if (ecriture.EcritureInfosBase.MontantCredit != null)
                {
                    ecriture.EcritureInfosBase.MontantCredit = ecriture.EcritureInfosBase.MontantCredit.Value.ArrondirMontant(parametreDevise.DeviseBase.PrecisionPu);
                }

                #endregion

                // Asks the data provider whether the label is one of the dossier's automatic
                // labels in the entry context. Any failure is merged into the result.
                BusinessResult<Boolean> resEstDenscriptionEnLibrelibre = fournisseurDonneesEcri.EstLibelleDansLibelleAuto(ecriture.DossierId, ecriture.EcritureInfosBase.Libelle, ContexteLibelleAuto.Ecriture);
                result.Merge(resEstDenscriptionEnLibrelibre);
                // The label counts as free text only when the check succeeded and found no
                // matching automatic label. A failed check leaves the flag false.
                ecriture.EcritureInfosSaisie.EstSaisieLibLibre = resEstDenscriptionEnLibrelibre.IsSuccess && !resEstDenscriptionEnLibrelibre.Value;
            }
            // The entry is returned even if the label check added errors, so callers must look at
            // IsSuccess and not only at Value.
            result.Value = ecriture;
            return result;
        }

        /// <summary>
        /// Informations Clé
        /// </summary>
        private static void EcritureV1InfosCleVersEcritureInfosCle(EcritureV1 ecritureV1, Ecriture ecriture)
        {
            // Keeps the V1 dossier and entry Ids so the modified entry stays the same record.
            ecriture.DossierId = ecritureV1.DossierId;
            ecriture.Id = ecritureV1.Id;
        }

        /// <summary>
        /// Informations de base
        /// </summary>
        private static void EcritureV1InfosBaseVersEcritureInfosBase(EcritureV1 ecritureV1, Ecriture ecriture)
        {
            // Replaces the whole base block, so any base value set earlier on this object is lost.
            // The provenance goes through the enumeration mapping below.
            ecriture.EcritureInfosBase = new EcritureInfosBase
            {
                Id = ecritureV1.EcritureInfosBase.Id,
                ExerciceId = ecritureV1.EcritureInfosBase.ExerciceId,
                JournalId = ecritureV1.EcritureInfosBase.JournalId,
                MontantCredit = ecritureV1.EcritureInfosBase.MontantCredit,
                MontantDebit = ecritureV1.EcritureInfosBase.MontantDebit,
                Libelle = ecritureV1.EcritureInfosBase.Libelle,
                NoPiece = ecritureV1.EcritureInfosBase.NoPiece,
                PeriodeId = ecritureV1.EcritureInfosBase.PeriodeId,
                ProvenanceEcriture = ProvenanceEcritureV1VersProvenanceEcriture(ecritureV1.EcritureInfosBase.ProvenanceEcriture),
                DatePiece = ecritureV1.EcritureInfosBase.DatePiece,
                CompteContrepartieId = ecritureV1.EcritureInfosBase.CompteContrepartieId
            };
        }

        /// <summary>
        /// Translates the V1 provenance value by value. Manuelle becomes Saisie, Importee becomes
        /// ImportFile and Inventaire becomes InventaireFinAnnee. Every other listed value keeps the
        /// same name. Any value not listed falls back to NonDefinie.
        /// </summary>
        private static ProvenanceEcriture ProvenanceEcritureV1VersProvenanceEcriture(ProvenanceEcritureV1 provenanceV1)
        {
            ProvenanceEcriture provenance = ProvenanceEcriture.NonDefinie;
            switch (provenanceV1)
            {
                case ProvenanceEcritureV1.NonRenseignee:
                    provenance = ProvenanceEcriture.NonDefinie;
                    break;
                case ProvenanceEcritureV1.Manuelle:
                    provenance = ProvenanceEcriture.Saisie;
                    break;
                case ProvenanceEcritureV1.Importee:
                    provenance = ProvenanceEcriture.ImportFile;
                    break;
                case ProvenanceEcritureV1.TVA:
                    provenance = ProvenanceEcriture.TVA;
                    break;
                case ProvenanceEcritureV1.Reevaluation:
                    provenance = ProvenanceEcriture.Reevaluation;
                    break;
                case ProvenanceEcritureV1.AjouterV1:
                    provenance = ProvenanceEcriture.AjouterV1;
                    break;
                case ProvenanceEcritureV1.ATaxer:
                    provenance = ProvenanceEcriture.ATaxer;
                    break;
                case ProvenanceEcritureV1.ImportedCdr:
                    provenance = ProvenanceEcriture.ImportedCdr;
                    break;
                case ProvenanceEcritureV1.Povd:
                    provenance = ProvenanceEcriture.Povd;
                    break;
                case ProvenanceEcritureV1.Inventaire:
                    provenance = ProvenanceEcriture.InventaireFinAnnee;
                    break;
                case ProvenanceEcritureV1.Rar:
                    provenance = ProvenanceEcriture.Rar;
                    break;
                case ProvenanceEcritureV1.DetecteTVA:
                    provenance = ProvenanceEcriture.DetecteTVA;
                    break;
                case ProvenanceEcritureV1.DetecteTVAHT:
                    provenance = ProvenanceEcriture.DetecteTVAHT;
                    break;
                case ProvenanceEcritureV1.ExtractionV2:
                    provenance = ProvenanceEcriture.ExtractionV2;
                    break;
                case ProvenanceEcritureV1.ABaliser:
                    provenance = ProvenanceEcriture.ABaliser;
                    break;
                case ProvenanceEcritureV1.VerifRetenueSource:
                    provenance = ProvenanceEcriture.VerifRetenueSource;
                    break;
                case ProvenanceEcritureV1.ControleEnCours:
                    provenance = ProvenanceEcriture.ControleEnCours;
                    break;
                case ProvenanceEcritureV1.AppliTiers:
                    provenance = ProvenanceEcriture.AppliTiers;
                    break;
                case ProvenanceEcritureV1.DecaissAutomatique:
                    provenance = ProvenanceEcriture.DecaissAutomatique;
                    break;
                case ProvenanceEcritureV1.DecaissManuel:
                    provenance = ProvenanceEcriture.DecaissManuel;
                    break;
                case ProvenanceEcritureV1.ECFMeA:
                    provenance = ProvenanceEcriture.ECFMeA;
                    break;
                case ProvenanceEcritureV1.ATraiter:
                    provenance = ProvenanceEcriture.ATraiter;
                    break;
                case ProvenanceEcritureV1.EDIBANQ:
                    provenance = ProvenanceEcriture.EDIBANQ;
                    break;
                case ProvenanceEcritureV1.Quick:
                    provenance = ProvenanceEcriture.Quick;
                    break;
                case ProvenanceEcritureV1.IndigoEnFichier:
                    provenance = ProvenanceEcriture.IndigoEnFichier;
                    break;
                case ProvenanceEcritureV1.IndigoAuto:
                    provenance = ProvenanceEcriture.IndigoAuto;
                    break;
                case ProvenanceEcritureV1.IndigoManuel:
                    provenance = ProvenanceEcriture.IndigoManuel;
                    break;
                case ProvenanceEcritureV1.IndigoMultiple:
                    provenance = ProvenanceEcriture.IndigoMultiple;
                    break;
                case ProvenanceEcritureV1.IndigoAsynchrone:
                    provenance = ProvenanceEcriture.IndigoAsynchrone;
                    break;
            }
            return provenance;
        }

        /// <summary>
        /// Infos Complementaires
        /// </summary>
        private static void EcritureV1InfosComplementaireVersEcritureInfosComplementaire(EcritureV1 ecritureV1, Ecriture ecriture)
        {
            // Replaces the whole complementary block with the V1 values, including the validation
            // state, transfer number, currency and exchange rate. Unlike the new-entry path, it
            // keeps EstValide and NoTransfert as they were in V1.
            ecriture.EcritureInfosComplementaire = new EcritureInfosComplementaire
            {
                Id = ecritureV1.EcritureInfosComplementaire.Id,
                DateDerniereModif = ecritureV1.EcritureInfosComplementaire.DateDernierModif,
                CollaCreation = ecritureV1.EcritureInfosComplementaire.CollaCreation,
                DateValidation = ecritureV1.EcritureInfosComplementaire.DateValidation,
                EstExporte = ecritureV1.EcritureInfosComplementaire.EstExporte,
                EstModifiable = ecritureV1.EcritureInfosComplementaire.EstModifiable,
                EstDansDeclTVA = ecritureV1.EcritureInfosComplementaire.EstDansDeclTVA,
                EstValide = ecritureV1.EcritureInfosComplementaire.EstValide,
                NoFiscal = ecritureV1.EcritureInfosComplementaire.NoFiscal,
                NoOrdre = ecritureV1.EcritureInfosComplementaire.NoOrdre,
                OrigineEcriture = OrigineEcritureV1VersOrigineEcriture(ecritureV1.EcritureInfosComplementaire.OrigineEcriture),
                SiteCreation = ecritureV1.EcritureInfosComplementaire.SiteCreation,
                DateCreation = ecritureV1.EcritureInfosComplementaire.DateCreation,
                MasqueSaisieEcriture = MasqueSaisieEcritureV1VersMasqueSaisieEcriture(ecritureV1.EcritureInfosComplementaire.MasqueSaisieEcriture),
                NoTransfert = ecritureV1.EcritureInfosComplementaire.NoTransfert,
                DeviseId = ecritureV1.EcritureInfosComplementaire.DeviseId,
                TauxChange = ecritureV1.EcritureInfosComplementaire.TauxChange,
                MontantDebitDevise = ecritureV1.EcritureInfosComplementaire.MontantDebitDevise,
                MontantCreditDevise = ecritureV1.EcritureInfosComplementaire.MontantCreditDevise
            };
        }

        /// <summary>
        /// Every V1 origin ends up as Saisie: both listed cases map to it, and so does any other
        /// value through the default.
        /// </summary>
        private static OrigineEcriture OrigineEcritureV1VersOrigineEcriture(OrigineEcritureV1 origineV1)
        {
            OrigineEcriture origine = OrigineEcriture.Saisie;

            switch (origineV1)
            {
                case OrigineEcritureV1.NonRenseignee:
                    origine = OrigineEcriture.Saisie;
                    break;
                case OrigineEcritureV1.Ecran:
                    origine = OrigineEcriture.Saisie;
                    break;
            }
            return origine;
        }

        /// <summary>
        /// A null V1 mask gives null. A non-null mask that is not listed falls back to Effets. Each
        /// listed value maps to the value with the same name.
        /// </summary>
        private static MasqueSaisieEcriture? MasqueSaisieEcritureV1VersMasqueSaisieEcriture(MasqueSaisieEcritureV1? masqueV1)
        {
            MasqueSaisieEcriture? masque = null;
            if (masqueV1 != null)
            {
                masque = MasqueSaisieEcriture.Effets;
                switch (masqueV1)
                {
                    case MasqueSaisieEcritureV1.AchatVente:
                        masque = MasqueSaisieEcriture.AchatVente;
                        break;
                    case MasqueSaisieEcritureV1.Journalier:
                        masque = MasqueSaisieEcriture.Journalier;
                        break;
                    case MasqueSaisieEcritureV1.JournalPaie:
                        masque = MasqueSaisieEcriture.JournalPaie;
                        break;
                    case MasqueSaisieEcritureV1.AchatVenteTTC:
                        masque = MasqueSaisieEcriture.AchatVenteTTC;
                        break;
                    case MasqueSaisieEcritureV1.JournalierTTC:
                        masque = MasqueSaisieEcriture.JournalierTTC;
                        break;
                    case MasqueSaisieEcritureV1.Effets:
                        masque = MasqueSaisieEcriture.Effets;
                        break;
                }
            }
            return masque;
        }

        /// <summary>
        /// Informations de Saisie
        /// </summary>
        private static void EcritureV1InfosSaisieVersEcritureInfosSaisie(EcritureV1 ecritureV1, Ecriture ecriture)
        {
            // Replaces the whole entry-input block with the V1 invoice date, invoice number and
            // converted document type. EstSaisieLibLibre is set afterwards by the label check in
            // the header conversion.
            ecriture.EcritureInfosSaisie = new EcritureInfosSaisie
            {
                Id = ecritureV1.EcritureInfosSaisie.Id,
                DateFacture = ecritureV1.EcritureInfosSaisie.DateFacture,
                NoFacture = ecritureV1.EcritureInfosSaisie.NoFacture,
                TypeDocument = TypeDocumentV1VersTypeDocument(ecritureV1.EcritureInfosSaisie.TypeDocument)
            };
        }
        #endregion Ecriture

        #endregion Methodes Static

    }
}
