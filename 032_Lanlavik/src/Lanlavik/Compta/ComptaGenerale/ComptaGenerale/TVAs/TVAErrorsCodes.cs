/*
 * Gathers dotted string codes as public static readonly fields, sorted into regions but held in
 * one flat class with no methods or shared state. Each value is written out as Racine followed by
 * a suffix, and that suffix is the field's exact name in every case but one, TauxIncorrect. No
 * initializer reads another field, so fields can be reordered or moved between regions without
 * changing any value. The regions leave no trace in the strings themselves.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public static class TVAErrorsCodes
    {
        /// <summary>
        /// Racine is built from the other three constants. Namespace plus a dot and ResourceName
        /// gives ResourceNameComplet, and one more dot gives Racine, so Racine + "TVAInexistant"
        /// reproduces the TVAInexistant value character for character.
        /// </summary>
        private const string Namespace = "ComptaGenerale.ComptaGenerale.TVAs";
        private const string ResourceName = "TVAErrors";
        private const string ResourceNameComplet = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors";
        private const string Racine = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.";

        #region Déclaration TVA
        /// <summary>
        /// All eleven keys of this region begin their suffix with DeclarationTVA, and seven of them
        /// continue with DateDeclPerio, so they differ only near the end.
        /// </summary>
        public static readonly string DeclarationTVANonClotureDejaExistante = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVANonClotureDejaExistante";
        public static readonly string DeclarationTVADateDeclInvalide = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclInvalide";
        public static readonly string DeclarationTVADateDeclApresDerniereDecl = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclApresDerniereDecl";
        public static readonly string DeclarationTVADateDeclPerioMensuelIncompatible = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclPerioMensuelIncompatible";
        public static readonly string DeclarationTVADateDeclPerioTrimestrielIncompatible = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclPerioTrimestrielIncompatible";
        public static readonly string DeclarationTVADateDeclPerioAnnuelIncompatible = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclPerioAnnuelIncompatible";
        /// <summary>
        /// This value is a leading part of the
        /// DeclarationTVADateDeclPerioExerciceIncompatibleDateFinExoSuivant value below. A
        /// StartsWith test on this value also matches that one, and only full equality tells them
        /// apart.
        /// </summary>
        public static readonly string DeclarationTVADateDeclPerioExerciceIncompatibleDateFinExo = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclPerioExerciceIncompatibleDateFinExo";
        public static readonly string DeclarationTVADateDeclPerioExerciceIncompatibleDateFinExoSuivant = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclPerioExerciceIncompatibleDateFinExoSuivant";
        public static readonly string DeclarationTVADateDeclPerioExerciceIncompatiblePlusD1An = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclPerioExerciceIncompatiblePlusD1An";
        public static readonly string DeclarationTVADateDeclPerioExerciceIncompatibleNouvellePeriodicite = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclPerioExerciceIncompatibleNouvellePeriodicite";
        public static readonly string DeclarationTVADtRechAntDtRefTVAPlus1Jour = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADtRechAntDtRefTVAPlus1Jour";
        #endregion

        #region Répartition TVA
        /// <summary>
        /// The region name appears in only two of these six suffixes,
        /// RepartitionTVANonRegleeMontantTTC and RepartitionTTCMontantARepartir. The other four
        /// carry no Repartition stem.
        /// </summary>
        public static readonly string RepartitionTVANonRegleeMontantTTC = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.RepartitionTVANonRegleeMontantTTC";
        public static readonly string RepartitionTTCMontantARepartir = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.RepartitionTTCMontantARepartir";
        public static readonly string CodeTVAObligatoire = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.CodeTVAObligatoire";
        public static readonly string TauxTVAObligatoire = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TauxTVAObligatoire";
        public static readonly string MontantRepartirZeroInterdit = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.MontantRepartirZeroInterdit";
        public static readonly string CoupleCodeTauxTVAPasUnique = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.CoupleCodeTauxTVAPasUnique";

        #endregion

        /// <summary>
        /// These two fields sit outside any region, and like every field here their values are
        /// simply Racine plus the field name.
        /// </summary>
        public static readonly string TvaNonRegleeLigneNonEquilibree = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TvaNonRegleeLigneNonEquilibree";
        public static readonly string TvaNonRegleeLigneDejaRepartie = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TvaNonRegleeLigneDejaRepartie";

        #region CAP
        /// <summary>
        /// The CAP region holds only two keys, and their values carry no CAP segment.
        /// </summary>
        public static readonly string DateDepotObligatoire = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DateDepotObligatoire";
        public static readonly string MtInitialZeroOuPositif = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.MtInitialZeroOuPositif";
        #endregion

        public static readonly string AcompteDejaExistant = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.AcompteDejaExistant";
        public static readonly string DtAcompteDeuxAnsDtDecl = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DtAcompteDeuxAnsDtDecl";
        public static readonly string ClotureImpossibleCarDeclarationTVAOuverte = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ClotureImpossibleCarDeclarationTVAOuverte";
        public static readonly string DeclarationSupprimee = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationSupprimee";
        public static readonly string ComptePourODTVAAbsentPreferenceTVA = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ComptePourODTVAAbsentPreferenceTVA";

        /// <summary>
        /// The three Decloture keys share the DeclotureImpossibleCar stem and differ only in their
        /// endings, so the full value must be compared to know which one is held.
        /// </summary>
        public static readonly string DeclotureImpossibleCarPasDeDeclTVA = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclotureImpossibleCarPasDeDeclTVA";
        public static readonly string DeclotureImpossibleCarDerniereDeclTVANonCloturee = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclotureImpossibleCarDerniereDeclTVANonCloturee";
        public static readonly string DeclotureImpossibleCarExerciceDeclTVAPasActif = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclotureImpossibleCarExerciceDeclTVAPasActif";

        /// <summary>
        /// RecalculImpossibleSuppressionEcriRegulImpossible and
        /// RecalculImpossibleSuppressionEcriRegulEncaisImpossible differ only by the Encais
        /// inserted in the second. SuppressionEcriRegul is a separate, shorter key and is not a
        /// leading part of either value.
        /// </summary>
        public static readonly string SuppressionEcriRegul = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.SuppressionEcriRegul";
        public static readonly string RecalculImpossibleSuppressionEcriRegulImpossible = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.RecalculImpossibleSuppressionEcriRegulImpossible";
        public static readonly string RecalculImpossibleSuppressionEcriRegulEncaisImpossible = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.RecalculImpossibleSuppressionEcriRegulEncaisImpossible";

        public static readonly string AlimentationDeclarationTVAImpossible = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.AlimentationDeclarationTVAImpossible";

        public static readonly string CodeTVANonAssocieATypeOperation = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.CodeTVANonAssocieATypeOperation";

        /// <summary>
        /// SelectionnerCodeTva and SelectionnerTauxTva use mixed-case Tva, as do
        /// TvaNonRegleeLigneNonEquilibree and DroitCreationTvaEtalonInexistant, while
        /// CodeTVAObligatoire and TVAInexistant use upper-case TVA. Each value keeps its field's
        /// spelling, and == compares case-sensitively.
        /// </summary>
        public static readonly string SelectionnerCodeTva = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.SelectionnerCodeTva";
        public static readonly string SelectionnerTauxTva = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.SelectionnerTauxTva";

        #region Paramétrage TVA

        public static readonly string DroitCreationTvaEtalonInexistant = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DroitCreationTvaEtalonInexistant";
        public static readonly string TauxTVADansIntervalle = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TauxTVADansIntervalle";
        public static readonly string TauxTVAFormatIncorrect = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TauxTVAFormatIncorrect";
        public static readonly string TVAInexistant = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TVAInexistant";
        /// <summary>
        /// The field name and the value's suffix differ here: the field is TauxIncorrect, but the
        /// value ends in TauxTVAIncorrect. This is the only such mismatch in the class, so anything
        /// that derives a key from a field name, or a field from a key suffix, must treat this
        /// entry apart.
        /// </summary>
        public static readonly string TauxIncorrect = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TauxTVAIncorrect";
        public static readonly string AffectationCodeTauxImpossibleEtatDeclaration = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.AffectationCodeTauxImpossibleEtatDeclaration";
        public static readonly string AffectationCodeTauxImpossibleRecalculerEncaiss = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.AffectationCodeTauxImpossibleRecalculerEncaiss";
        public static readonly string AucunCodeTVASelectionne = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.AucunCodeTVASelectionne";
        public static readonly string DeclarationTVADateDeclSurExoNonValide = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DeclarationTVADateDeclSurExoNonValide";
        public static readonly string AlimentationSurExerciceOuvert = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.AlimentationSurExerciceOuvert";
        /// <summary>
        /// This value differs from LettrageErrorsCodes.DateDebutSuperieureDateFin both in its
        /// Racine prefix and in word order, so the two never compare equal.
        /// </summary>
        public static readonly string DateFinSuperieureDateDebut = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DateFinSuperieureDateDebut";
        public static readonly string DatesComprisesDansExercice = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DatesComprisesDansExercice";
        public static readonly string FormatNbJoursRecherche = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.FormatNbJoursRecherche";
        public static readonly string ExisteDeclarationNonClotureSurPeriode = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ExisteDeclarationNonClotureSurPeriode";
        public static readonly string ExportVersLaLiasseImpossible = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ExportVersLaLiasseImpossible";
        public static readonly string ExerciceDoitEtreActif = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ExerciceDoitEtreActif";
        public static readonly string EstPeriodeSelectionneExerciceEtDateAlimentationDifferente = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.EstPeriodeSelectionneExerciceEtDateAlimentationDifferente";
        public static readonly string CreationCodeTVAInterdite = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.CreationCodeTVAInterdite";
        #endregion

        #region Répartition

        /// <summary>
        /// The nine keys of this region share the class's single Racine, so only the suffix
        /// separates them from the earlier Répartition TVA keys and from each other.
        /// </summary>
        public static readonly string MtTotalEgalMtLigne = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.MtTotalEgalMtLigne";
        public static readonly string MtTotalSuperieurMtLigne = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.MtTotalSuperieurMtLigne";
        public static readonly string MinimumUnDest = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.MinimumUnDest";
        public static readonly string ModeCalculKO = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ModeCalculKO";
        public static readonly string EtatKO = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.EtatKO";
        /// <summary>
        /// EtatKOAcompte begins with the whole EtatKO suffix. The EtatKO value is therefore a
        /// leading part of this value, and a StartsWith check on EtatKO matches both.
        /// </summary>
        public static readonly string EtatKOAcompte = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.EtatKOAcompte";
        public static readonly string PresCptBancaire = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.PresCptBancaire";
        public static readonly string CptBancaireVide = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.CptBancaireVide";
        public static readonly string CptBancaireMultiple = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.CptBancaireMultiple";
        #endregion

        #region Edition
        /// <summary>
        /// These four keys carry the TVAs prefix. The two keys of EditionsErrorsCodes start with
        /// ComptaGenerale.Editions.MoteurImpression instead, so keys from the two classes never
        /// collide.
        /// </summary>
        public static readonly string PresenceDestinatairePourTVA = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.PresenceDestinatairePourTVA";
        public static readonly string PresencePartenairePourTVA = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.PresencePartenairePourTVA";
        public static readonly string ControlerHarmonisationDestinataireEDITVA = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ControlerHarmonisationDestinataireEDITVA";
        public static readonly string PresenceImpotPourGenerationTVA = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.PresenceImpotPourGenerationTVA";
        #endregion

        #region Paramétrage des déclarations de TVA
        /// <summary>
        /// Five of the six keys here start with Verifier, as do the three autoliquidation keys at
        /// the end of the class, so a Verifier prefix alone does not place a key in this region.
        /// </summary>
        public static readonly string DateReferenceDateDeclarationIncompatibles = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DateReferenceDateDeclarationIncompatibles";
        public static readonly string VerifierCoherenceDateRefEtDateRefAvantModif = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.VerifierCoherenceDateRefEtDateRefAvantModif";
        public static readonly string VerifierCoherenceDateRefCERFAEtCONGES = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.VerifierCoherenceDateRefCERFAEtCONGES";
        public static readonly string VerifierCoherenceDateRefPremiereDeclaration = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.VerifierCoherenceDateRefPremiereDeclaration";
        public static readonly string VerifierDateReferenceEtDateRecherche = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.VerifierDateReferenceEtDateRecherche";
        public static readonly string VerifierUniciteCodeTauxTVA = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.VerifierUniciteCodeTauxTVA";
        #endregion

        #region Clôture des déclarations de TVA
        public static readonly string ControleJournalEcrRegularisation = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ControleJournalEcrRegularisation";
        public static readonly string EtatDeclarationIncompatibleAvecCloture = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.EtatDeclarationIncompatibleAvecCloture";
        public static readonly string AucuneDeclarationTVAACloturer = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.AucuneDeclarationTVAACloturer";
        public static readonly string PresenceCompteBancaireRemboursement = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.PresenceCompteBancaireRemboursement";
        public static readonly string AffectationImpossibleExoVise = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.AffectationImpossibleExoVise";

        #endregion
        /// <summary>
        /// DateSurExoActif and DateDepotAcompteDepassee sit between the last region and the
        /// autoliquidation keys, outside any region, which has no effect on their values.
        /// </summary>
        public static readonly string DateSurExoActif = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DateSurExoActif";
        public static readonly string DateDepotAcompteDepassee = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.DateDepotAcompteDepassee";

        /// <summary>
        /// Contrôles de l'autoliquidation dans la synthèse de la déclaration : code TVA
        /// d'autoliquidation absent, cumul des montants différent, code nécessitant une autoliquidation.
        /// </summary>
        public static readonly string VerifierPresenceCodeTVAAutoliquidation = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.VerifierPresenceCodeTVAAutoliquidation";
        /// <summary>
        /// The summary above is XML documentation for VerifierPresenceCodeTVAAutoliquidation only.
        /// This field and VerifierPresenceCodeTVANecessitantAutoliquidation show none of it in
        /// generated docs or tooltips, even though it describes all three.
        /// </summary>
        public static readonly string VerifierCumulMontantTVAAutoliquidation = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.VerifierCumulMontantTVAAutoliquidation";
        public static readonly string VerifierPresenceCodeTVANecessitantAutoliquidation = "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.VerifierPresenceCodeTVANecessitantAutoliquidation";

    }
}
