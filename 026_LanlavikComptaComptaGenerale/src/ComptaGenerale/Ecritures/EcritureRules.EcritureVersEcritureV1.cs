/*
 * Converts the internal accounting entry model (Ecriture and its enumerations) into the external
 * V1 contract types, and maps document types in both directions. EcritureVersEcritureV1 is the
 * entry point. It creates an empty EcritureV1, then fills one section for each flag set on the
 * requested content level, calling a private helper per section. Movements are passed one by one
 * to MouvementRules with their own content level. The enumeration mappers all pre-assign a
 * fallback before their switch, so an input with no matching case still yields a value. No state
 * is shared between calls: each method reads only its arguments and writes only the object it
 * builds.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

    using ExternalTypeDocumentV1 = Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations.TypeDocumentV1;

    using ExternalOrigineEcritureV1 = Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations.OrigineEcritureV1;
    using ExternalMasqueSaisieEcritureV1 = Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcritureV1;
    using ExternalProvenanceEcritureV1 = Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcritureV1;

    /// <summary>
    /// Règles pour les écritures.
    /// </summary>
    public partial class EcritureRules
    {
        /// <summary>
        /// Maps a nullable external document type to the internal TypeDocument. A null input gives
        /// null, and a present value always gives a non-null result.
        /// </summary>
        private static TypeDocument? TypeDocumentV1VersTypeDocument(ExternalTypeDocumentV1? typeV1)
        {
            // Starting from null means a null input skips the switch and is returned unchanged.
            TypeDocument? leType = null;
            if (typeV1.HasValue)
            {
                // Pre-assigned fallback for any value with no case below, including the external
                // Autre itself, which has no case of its own. For example, an external Autre comes
                // back as TypeDocument.Autre through this line.
                leType = TypeDocument.Autre;
                // Each case maps a member to the internal member of the same name. Chèque is the
                // one exception, mapping to the unaccented Cheque.
                switch (typeV1.Value)
                {
                    case ExternalTypeDocumentV1.Avoir:
                        leType = TypeDocument.Avoir;
                        break;
                    case ExternalTypeDocumentV1.Chèque:
                        leType = TypeDocument.Cheque;
                        break;
                    case ExternalTypeDocumentV1.Effet:
                        leType = TypeDocument.Effet;
                        break;
                    case ExternalTypeDocumentV1.Facture:
                        leType = TypeDocument.Facture;
                        break;
                    case ExternalTypeDocumentV1.LettreDeChange:
                        leType = TypeDocument.LettreDeChange;
                        break;
                    case ExternalTypeDocumentV1.VirementBanque:
                        leType = TypeDocument.VirementBanque;
                        break;
                    case ExternalTypeDocumentV1.VirementCaisse:
                        leType = TypeDocument.VirementCaisse;
                        break;
                    case ExternalTypeDocumentV1.TipTelepaiement:
                        leType = TypeDocument.TipTelepaiement;
                        break;
                    case ExternalTypeDocumentV1.TIPActif:
                        leType = TypeDocument.TIPActif;
                        break;
                    case ExternalTypeDocumentV1.TIPPassif:
                        leType = TypeDocument.TIPPassif;
                        break;
                    case ExternalTypeDocumentV1.VirementUE:
                        leType = TypeDocument.VirementUE;
                        break;

                    case ExternalTypeDocumentV1.OD:
                        leType = TypeDocument.OD;
                        break;
                    case ExternalTypeDocumentV1.Prelevement:
                        leType = TypeDocument.Prelevement;
                        break;
                }
            }

            // Holds null only when typeV1 had no value; otherwise it is Autre or a matched member.
            return leType;
        }

        /// <summary>
        /// Converti une écriture en écriture externe.
        /// </summary>
        /// <param name="ecriture">      L'écriture à convertir.</param>
        /// <param name="niveauContenuEcriture">       Le niveau de contenu des écritures à remplir.</param>
        /// <param name="niveauContenuMouvement">Le niveau de contenu des mouvements des écritures à remplir.</param>
        /// <returns>Contenu de l'écriture externe.</returns>
        public static External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureV1 EcritureVersEcritureV1(Ecriture ecriture, External.ComptaGenerale.Ecritures.CollecteEcriture.NiveauContenuEcritureV1 niveauContenuEcriture, External.ComptaGenerale.Ecritures.CollecteEcriture.NiveauContenuMouvementV1 niveauContenuMouvement)
        {
            // Every section stays as the EcritureV1 constructor leaves it unless its flag below
            // asks for it. A caller can therefore request only the parts it needs.
            External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureV1 ecritureV1 = new External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureV1();
            // The flags are checked independently and each block writes different properties, so
            // their order does not change the result. For example, with only EstCleDemande and
            // EstMouvementsDemande set and three movements, the result carries DossierId, Id and a
            // three-item ListeMouvement, and nothing else.
            if (niveauContenuEcriture.EstCleDemande)
            {
                // Keys are written directly on the top-level object rather than into a sub-object.
                EcritureInfosCleVersEcritureV1InfosCle(ecriture, ecritureV1);
            }

            // Requires ecriture.EcritureInfosBase to be non-null, since the helper dereferences it
            // for every property.
            if (niveauContenuEcriture.EstInfoBaseDemandee)
            {
                EcritureInfosBaseVersEcritureV1InfosBase(ecriture, ecritureV1);
            }

            // Requires ecriture.EcritureInfosComplementaire to be non-null when this flag is set.
            if (niveauContenuEcriture.EstInfosComplementaireDemandee)
            {
                EcritureInfosComplementaireVersEcritureV1InfosComplementaire(ecriture, ecritureV1);
            }

            // Requires ecriture.EcritureInfosSaisie to be non-null. Its document type goes through
            // TypeDocumentVersTypeDocumentV1, so a null type stays null.
            if (niveauContenuEcriture.EstInfosSaisieDemandee)
            {
                EcritureInfosSaisieVersEcritureV1InfosSaisie(ecriture, ecritureV1);
            }

            // The comment is copied inline instead of through a helper. Only its text is carried
            // over.
            if (niveauContenuEcriture.EstCommentaireDemande)
            {
                // Reading Commentaire throws a NullReferenceException if
                // ecriture.EcritureCommentaire is null while this flag is set.
                ecritureV1.EcritureCommentaire = new External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureCommentaireV1 { Commentaire = ecriture.EcritureCommentaire.Commentaire };
            }

            // The movement content level is used only here, so it has no effect when this flag is
            // off.
            if (niveauContenuEcriture.EstMouvementsDemande)
            {
                // A new list is assigned whenever movements are requested. An entry with no
                // movements therefore yields an empty list rather than leaving the property
                // untouched.
                ecritureV1.ListeMouvement = new System.Collections.Generic.List<External.ComptaGenerale.Ecritures.CollecteEcriture.MouvementV1>();
                // Iterating requires ecriture.ListeMouvement to be non-null. Movements are
                // appended in source order, so the external list keeps the internal sequence.
                foreach (Mouvement mouvement in ecriture.ListeMouvement)
                {
                    // Each movement is converted with the same content level. How much of each
                    // MouvementV1 is filled is decided by MouvementRules, not here.
                    ecritureV1.ListeMouvement.Add(MouvementRules.MouvementVersMouvementV1(mouvement, niveauContenuMouvement));
                }
            }

            // A fresh object is returned on every call, so the caller owns it and nothing links it
            // to the source Ecriture.
            return ecritureV1;
        }

        /// <summary>
        /// Copies only the folder and entry identifiers, which let a consumer find the entry again.
        /// </summary>
        private static void EcritureInfosCleVersEcritureV1InfosCle(Ecriture ecriture, External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureV1 ecritureV1)
        {
            ecritureV1.DossierId = ecriture.DossierId;
            ecritureV1.Id = ecriture.Id;
        }

        private static void EcritureInfosBaseVersEcritureV1InfosBase(Ecriture ecriture, External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureV1 ecritureV1)
        {
            // Builds a new base-info object. Every property is copied as is, except
            // ProvenanceEcriture, which goes through the enumeration mapper.
            ecritureV1.EcritureInfosBase = new External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureInfosBaseV1
                                               {
                                                   Id = ecriture.EcritureInfosBase.Id,
                                                   ExerciceId = ecriture.EcritureInfosBase.ExerciceId,
                                                   JournalId = ecriture.EcritureInfosBase.JournalId,
                                                   MontantDebit = ecriture.EcritureInfosBase.MontantDebit,
                                                   MontantCredit = ecriture.EcritureInfosBase.MontantCredit,
                                                   Libelle = ecriture.EcritureInfosBase.Libelle,
                                                   NoPiece = ecriture.EcritureInfosBase.NoPiece,
                                                   PeriodeId = ecriture.EcritureInfosBase.PeriodeId,
                                                   ProvenanceEcriture = EcritureRules.ProvenanceEcritureVersProvenanceEcritureV1(ecriture.EcritureInfosBase.ProvenanceEcriture),
                                                   DatePiece = ecriture.EcritureInfosBase.DatePiece,
                                                   CompteContrepartieId = ecriture.EcritureInfosBase.CompteContrepartieId
                                               };
        }

        /// <summary>
        /// Maps the internal provenance to its external counterpart. Most members keep their name,
        /// but several are renamed or merged, as the cases below show.
        /// </summary>
        private static ExternalProvenanceEcritureV1 ProvenanceEcritureVersProvenanceEcritureV1(Enumerations.ProvenanceEcriture provenance)
        {
            // Manuelle is the result for any value without a case, such as an integer cast into
            // the enumeration outside its named members.
            ExternalProvenanceEcritureV1 provenanceV1 = ExternalProvenanceEcritureV1.Manuelle;
            switch (provenance)
            {
                case Enumerations.ProvenanceEcriture.SaisieRapide:
                    provenanceV1 = ExternalProvenanceEcritureV1.SaisieRapide;
                    break;

                // Saisie and the fallback both give Manuelle. Manual entry and unmatched values
                // are therefore indistinguishable on the external side.
                case Enumerations.ProvenanceEcriture.Saisie:
                    provenanceV1 = ExternalProvenanceEcritureV1.Manuelle;
                    break;

                case Enumerations.ProvenanceEcriture.ImportDansPlanComptable:
                    provenanceV1 = ExternalProvenanceEcritureV1.ImportDansPlanComptable;
                    break;
                case Enumerations.ProvenanceEcriture.ImportDansExercice:
                    provenanceV1 = ExternalProvenanceEcritureV1.ImportDansExercice;
                    break;
                case Enumerations.ProvenanceEcriture.GenerationEcrituresAnnuelles:
                    provenanceV1 = ExternalProvenanceEcritureV1.GenerationEcrituresAnnuelles;
                    break;

                // NonDefinie maps to OrigineInconnue rather than to the Manuelle fallback. An
                // explicitly undefined provenance is therefore kept apart from unmatched ones.
                case Enumerations.ProvenanceEcriture.NonDefinie:
                    provenanceV1 = ExternalProvenanceEcritureV1.OrigineInconnue;
                    break;

                case Enumerations.ProvenanceEcriture.Cloture:
                    provenanceV1 = ExternalProvenanceEcritureV1.Cloture;
                    break;

                // One of the renamed pairs: EcritureANouveau becomes A_Nouveau. Immobilisation
                // becomes Immo further down.
                case Enumerations.ProvenanceEcriture.EcritureANouveau:
                    provenanceV1 = ExternalProvenanceEcritureV1.A_Nouveau;
                    break;

                case Enumerations.ProvenanceEcriture.EcrituresRejetees:
                    provenanceV1 = ExternalProvenanceEcritureV1.EcrituresRejetees;
                    break;

                case Enumerations.ProvenanceEcriture.EcrituresAnnees:
                    provenanceV1 = ExternalProvenanceEcritureV1.EcrituresAnnees;
                    break;

                case Enumerations.ProvenanceEcriture.BalanceImportee:
                    provenanceV1 = ExternalProvenanceEcritureV1.BalanceImportee;
                    break;

                case Enumerations.ProvenanceEcriture.BalanceAgee:
                    provenanceV1 = ExternalProvenanceEcritureV1.BalanceAgee;
                    break;

                case Enumerations.ProvenanceEcriture.EcrituresTVA:
                    provenanceV1 = ExternalProvenanceEcritureV1.EcrituresTVA;
                    break;

                case Enumerations.ProvenanceEcriture.BalanceTVAparCompte:
                    provenanceV1 = ExternalProvenanceEcritureV1.BalanceTVAparCompte;
                    break;

                case Enumerations.ProvenanceEcriture.BilanFiscal:
                    provenanceV1 = ExternalProvenanceEcritureV1.BilanFiscal;
                    break;

                // The external name is shortened here: Immobilisation is sent as Immo.
                case Enumerations.ProvenanceEcriture.Immobilisation:
                    provenanceV1 = ExternalProvenanceEcritureV1.Immo;
                    break;

                case Enumerations.ProvenanceEcriture.Paie:
                    provenanceV1 = ExternalProvenanceEcritureV1.Paie;
                    break;

                case Enumerations.ProvenanceEcriture.Devise:
                    provenanceV1 = ExternalProvenanceEcritureV1.Devise;
                    break;
                case Enumerations.ProvenanceEcriture.Sales:
                    provenanceV1 = ExternalProvenanceEcritureV1.Sales;
                    break;
                case Enumerations.ProvenanceEcriture.Purchase:
                    provenanceV1 = ExternalProvenanceEcritureV1.Purchase;
                    break;
                case Enumerations.ProvenanceEcriture.Banking:
                    provenanceV1 = ExternalProvenanceEcritureV1.Banking;
                    break;

                case Enumerations.ProvenanceEcriture.Stock:
                    provenanceV1 = ExternalProvenanceEcritureV1.Stock;
                    break;

                case Enumerations.ProvenanceEcriture.CoSelf:
                    provenanceV1 = ExternalProvenanceEcritureV1.CoSelf;
                    break;

                case Enumerations.ProvenanceEcriture.GestionDesPresences:
                    provenanceV1 = ExternalProvenanceEcritureV1.GestionDesPresences;
                    break;

                case Enumerations.ProvenanceEcriture.DocGaranti:
                    provenanceV1 = ExternalProvenanceEcritureV1.DocGaranti;
                    break;

                case Enumerations.ProvenanceEcriture.Intelliplus:
                    provenanceV1 = ExternalProvenanceEcritureV1.Intelliplus;
                    break;

                case Enumerations.ProvenanceEcriture.ImportJoseAssistance:
                    provenanceV1 = ExternalProvenanceEcritureV1.ImportJoseAssistance;
                    break;

                case Enumerations.ProvenanceEcriture.ImportExcel:
                    provenanceV1 = ExternalProvenanceEcritureV1.ImportExcel;
                    break;

                case Enumerations.ProvenanceEcriture.ImportASCII:
                    provenanceV1 = ExternalProvenanceEcritureV1.ImportASCII;
                    break;

                case Enumerations.ProvenanceEcriture.BalanceBilan:
                    provenanceV1 = ExternalProvenanceEcritureV1.BalanceBilan;
                    break;

                case Enumerations.ProvenanceEcriture.BilanSocial:
                    provenanceV1 = ExternalProvenanceEcritureV1.BilanSocial;
                    break;

                case Enumerations.ProvenanceEcriture.LettrageDactionDeLettrage:
                    provenanceV1 = ExternalProvenanceEcritureV1.LettrageDactionDeLettrage;
                    break;

                case Enumerations.ProvenanceEcriture.ControleFacture:
                    provenanceV1 = ExternalProvenanceEcritureV1.ControleFacture;
                    break;

                case Enumerations.ProvenanceEcriture.Catsacs:
                    provenanceV1 = ExternalProvenanceEcritureV1.Catsacs;
                    break;

                case Enumerations.ProvenanceEcriture.TableFinancement:
                    provenanceV1 = ExternalProvenanceEcritureV1.TableFinancement;
                    break;

                case Enumerations.ProvenanceEcriture.ConsolidationListingComptable:
                    provenanceV1 = ExternalProvenanceEcritureV1.ConsolidationListingComptable;
                    break;

                case Enumerations.ProvenanceEcriture.EchangesInformatisesDossiersCEE:
                    provenanceV1 = ExternalProvenanceEcritureV1.EchangesInformatisesDossiersCEE;
                    break;

                case Enumerations.ProvenanceEcriture.Joselignes:
                    provenanceV1 = ExternalProvenanceEcritureV1.Joselignes;
                    break;

                case Enumerations.ProvenanceEcriture.ImportFile:
                    provenanceV1 = ExternalProvenanceEcritureV1.ImportFile;
                    break;

                case Enumerations.ProvenanceEcriture.ImportFec:
                    provenanceV1 = ExternalProvenanceEcritureV1.ImportFec;
                    break;

                case Enumerations.ProvenanceEcriture.FacturationElectronique:
                    provenanceV1 = ExternalProvenanceEcritureV1.FacturationElectronique;
                    break;

                case Enumerations.ProvenanceEcriture.ApiExterne:
                    provenanceV1 = ExternalProvenanceEcritureV1.ApiExterne;
                    break;

                case Enumerations.ProvenanceEcriture.ImportBancaire:
                    provenanceV1 = ExternalProvenanceEcritureV1.ImportBancaire;
                    break;
            }

            // The result is never left unset, because of the Manuelle pre-assignment above.
            return provenanceV1;
        }

        /// <summary>
        /// Copies the complementary information onto a new external object. OrigineEcriture and
        /// MasqueSaisieEcriture go through their mappers; every other property is copied directly.
        /// </summary>
        private static void EcritureInfosComplementaireVersEcritureV1InfosComplementaire(Ecriture ecriture, External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureV1 ecritureV1)
        {
            // The names do not always match across the two sides. The internal DateDerniereModif
            // is written to the external DateDernierModif, so renaming either side must keep this
            // pairing.
            ecritureV1.EcritureInfosComplementaire = new External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureInfosComplementaireV1
                                                         {
                                                             Id = ecriture.EcritureInfosComplementaire.Id,
                                                             DateDernierModif = ecriture.EcritureInfosComplementaire.DateDerniereModif,
                                                             CollaCreation = ecriture.EcritureInfosComplementaire.CollaCreation,
                                                             DateValidation = ecriture.EcritureInfosComplementaire.DateValidation,
                                                             EstExporte = ecriture.EcritureInfosComplementaire.EstExporte,
                                                             EstModifiable = ecriture.EcritureInfosComplementaire.EstModifiable,
                                                             EstDansDeclTVA = ecriture.EcritureInfosComplementaire.EstDansDeclTVA,
                                                             EstValide = ecriture.EcritureInfosComplementaire.EstValide,
                                                             NoFiscal = ecriture.EcritureInfosComplementaire.NoFiscal,
                                                             NoOrdre = ecriture.EcritureInfosComplementaire.NoOrdre,
                                                             OrigineEcriture = OrigineEcritureVersOrigineEcritureV1(ecriture.EcritureInfosComplementaire.OrigineEcriture),
                                                             TauxChange = ecriture.EcritureInfosComplementaire.TauxChange,
                                                             SiteCreation = ecriture.EcritureInfosComplementaire.SiteCreation,
                                                             DateCreation = ecriture.EcritureInfosComplementaire.DateCreation,
                                                             MasqueSaisieEcriture = MasqueSaisieEcritureVersMasqueSaisieEcritureV1(ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture),
                                                             NoTransfert = ecriture.EcritureInfosComplementaire.NoTransfert,
                                                             DeviseId = ecriture.EcritureInfosComplementaire.DeviseId,
                                                             MontantCreditDevise = ecriture.EcritureInfosComplementaire.MontantCreditDevise,
                                                             MontantDebitDevise = ecriture.EcritureInfosComplementaire.MontantDebitDevise
                                                         };
        }

        /// <summary>
        /// Only Saisie and Generee have cases. Every other value of the internal enumeration
        /// becomes Saisie.
        /// </summary>
        private static ExternalOrigineEcritureV1 OrigineEcritureVersOrigineEcritureV1(Enumerations.OrigineEcriture origine)
        {
            // Saisie serves both as the fallback and as the mapping of Saisie itself.
            ExternalOrigineEcritureV1 origineV1 = ExternalOrigineEcritureV1.Saisie;

            switch (origine)
            {
                case Enumerations.OrigineEcriture.Saisie:
                    origineV1 = ExternalOrigineEcritureV1.Saisie;
                    break;

                case Enumerations.OrigineEcriture.Generee:
                    origineV1 = ExternalOrigineEcritureV1.Generee;
                    break;
            }

            // Never unset, because of the pre-assignment to Saisie.
            return origineV1;
        }

        /// <summary>
        /// Retourne le masque V1 de saisie dune écriture associé au masque de saisie d'une écriture.
        /// </summary>
        /// <param name="masque">     Le masque de saisie dune écriture.</param>
        /// <returns>Masque V1 de saisie dune écriture associé au masque de saisie d'une écriture.</returns>
        public static ExternalMasqueSaisieEcritureV1? MasqueSaisieEcritureVersMasqueSaisieEcritureV1(Enumerations.MasqueSaisieEcriture? masque)
        {
            // Null input gives null output, matching the nullable shape of
            // TypeDocumentVersTypeDocumentV1.
            ExternalMasqueSaisieEcritureV1? masqueSaisieEcritureV1 = null;

            if (masque.HasValue)
            {
                // Pre-assigned so that a present value with no case below becomes Indetermine
                // rather than null. For example, a cast integer outside Debutant, Confirme,
                // Expert, Abonne and Financier gives Indetermine.
                masqueSaisieEcritureV1 = ExternalMasqueSaisieEcritureV1.Indetermine;

                switch (masque.Value)
                {
                    case Enumerations.MasqueSaisieEcriture.Debutant:
                        masqueSaisieEcritureV1 = ExternalMasqueSaisieEcritureV1.Debutant;
                        break;

                    case Enumerations.MasqueSaisieEcriture.Confirme:
                        masqueSaisieEcritureV1 = ExternalMasqueSaisieEcritureV1.Confirme;
                        break;

                    case Enumerations.MasqueSaisieEcriture.Expert:
                        masqueSaisieEcritureV1 = ExternalMasqueSaisieEcritureV1.Expert;
                        break;
                    case Enumerations.MasqueSaisieEcriture.Abonne:
                        masqueSaisieEcritureV1 = ExternalMasqueSaisieEcritureV1.Abonne;
                        break;
                    case Enumerations.MasqueSaisieEcriture.Financier:
                        masqueSaisieEcritureV1 = ExternalMasqueSaisieEcritureV1.Financier;
                        break;
                }
            }

            // Null only when masque had no value; otherwise Indetermine or one of the five matched
            // members.
            return masqueSaisieEcritureV1;
        }

        /// <summary>
        /// Copies the entry-input information. Only the document type is converted; the invoice
        /// date, invoice number, free-label flag and payment mode id are copied directly.
        /// </summary>
        private static void EcritureInfosSaisieVersEcritureV1InfosSaisie(Ecriture ecriture, External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureV1 ecritureV1)
        {
            // Requires ecriture.EcritureInfosSaisie to be non-null, since every property reads
            // from it.
            ecritureV1.EcritureInfosSaisie = new External.ComptaGenerale.Ecritures.CollecteEcriture.EcritureInfosSaisieV1
                                                 {
                                                     Id = ecriture.EcritureInfosSaisie.Id,
                                                     DateFacture = ecriture.EcritureInfosSaisie.DateFacture,
                                                     EstSaisieLibLibre = ecriture.EcritureInfosSaisie.EstSaisieLibLibre,
                                                     NoFacture = ecriture.EcritureInfosSaisie.NoFacture,
                                                     TypeDocument = TypeDocumentVersTypeDocumentV1(ecriture.EcritureInfosSaisie.TypeDocument),
                                                     ModeReglementId = ecriture.EcritureInfosSaisie.ModeReglementId
                                                 };
        }

        /// <summary>
        /// Converti un type de document en type document V1.
        /// </summary>
        /// <param name="typeDocument">Type de document à convertir.</param>
        /// <returns>Type de document V1.</returns>
        public static ExternalTypeDocumentV1? TypeDocumentVersTypeDocumentV1(TypeDocument? typeDocument)
        {
            // Reverse of TypeDocumentV1VersTypeDocument, with the same null handling: null in
            // gives null out.
            ExternalTypeDocumentV1? leType = null;
            if (typeDocument.HasValue)
            {
                // Fallback for any present value without a case, including the internal Autre,
                // which maps to the external Autre through this line.
                leType = ExternalTypeDocumentV1.Autre;
                switch (typeDocument.Value)
                {
                    case TypeDocument.Avoir:
                        leType = ExternalTypeDocumentV1.Avoir;
                        break;
                    // The internal Cheque maps to the accented external Chèque, mirroring the
                    // opposite mapping at the top of the class.
                    case TypeDocument.Cheque:
                        leType = ExternalTypeDocumentV1.Chèque;
                        break;
                    case TypeDocument.Effet:
                        leType = ExternalTypeDocumentV1.Effet;
                        break;
                    case TypeDocument.Facture:
                        leType = ExternalTypeDocumentV1.Facture;
                        break;
                    case TypeDocument.LettreDeChange:
                        leType = ExternalTypeDocumentV1.LettreDeChange;
                        break;
                    case TypeDocument.VirementBanque:
                        leType = ExternalTypeDocumentV1.VirementBanque;
                        break;
                    case TypeDocument.VirementCaisse:
                        leType = ExternalTypeDocumentV1.VirementCaisse;
                        break;
                    case TypeDocument.TipTelepaiement:
                        leType = ExternalTypeDocumentV1.TipTelepaiement;
                        break;
                    case TypeDocument.TIPActif:
                        leType = ExternalTypeDocumentV1.TIPActif;
                        break;
                    case TypeDocument.TIPPassif:
                        leType = ExternalTypeDocumentV1.TIPPassif;
                        break;
                    case TypeDocument.VirementUE:
                        leType = ExternalTypeDocumentV1.VirementUE;
                        break;
                    case TypeDocument.OD:
                        leType = ExternalTypeDocumentV1.OD;
                        break;
                    case TypeDocument.Prelevement:
                        leType = ExternalTypeDocumentV1.Prelevement;
                        break;
                }
            }

            // Non-null whenever typeDocument had a value, because of the Autre pre-assignment.
            return leType;
        }
    }
}
