/*
 * Maps the accounting module's message identifiers to dotted resource-key strings, grouped into
 * nested static classes by screen, feature or settings area. Each key is a path whose last segment
 * names the message. Most keys are built by interpolation with nameof, so that segment is the
 * field's own identifier. Some keys are literals whose last segment differs from the field name.
 * Several groups build keys from private constants and a Racine prefix. Where Racine is static
 * readonly, field order inside the group matters. Nothing is looked up here; callers pass these
 * strings to whatever resolves resource text.
 */
namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// This class has no members of its own, only nested static classes, so every key is reached
    /// through a qualified path such as BusinessErrorResCompta.Ecriture.NoPieceVide. One simple
    /// field name can appear in several groups with different keys. DateDebutSuperieureDateFin, for
    /// example, exists in ParametrageTVA, Common and ParametragesStandards.TVAs, so a caller must
    /// choose the group and not just the name. Each nested class is its own type with its own
    /// static initialization, so reading one group does not initialize the others.
    /// </summary>
    public static class BusinessErrorResCompta
    {
        /// Définit les constantes pour les clés de ressource pour les messages
        /// de GL
        public static class ConsultationGL
        {
            /// <summary>
            /// Every key in this group starts with
            /// "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.", and nameof
            /// appends the field identifier. This one therefore resolves to that prefix followed by
            /// "LettrageImpossibleClasseMvtIncorrecte". Because the last segment comes from the
            /// identifier, renaming a field renames its key, and the matching resource entry has to
            /// be renamed in step. The fields are static readonly rather than const, so assemblies
            /// that read them get the value at run time instead of a copy embedded when they were
            /// compiled.
            /// </summary>
            public static readonly string LettrageImpossibleClasseMvtIncorrecte = $"ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.{nameof(LettrageImpossibleClasseMvtIncorrecte)}";

            public static readonly string LettrageImpossibleProvenanceEcritureGCGI = $"ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.{nameof(LettrageImpossibleProvenanceEcritureGCGI)}";

            public static readonly string LettrageImpossibleExerciceClosMvt = $"ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.{nameof(LettrageImpossibleExerciceClosMvt)}";

            public static readonly string LettrageImpossibleMvtsDejaSelectionneAvecCodeLettrageDifferent = $"ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.{nameof(LettrageImpossibleMvtsDejaSelectionneAvecCodeLettrageDifferent)}";
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// d'écritures
        public static class Ecriture
        {
            /// <summary>
            /// This group uses a shorter prefix with a single ComptaGenerale segment,
            /// "ComptaGenerale.Ecritures.EcrituresErrors.". NoPieceExistant therefore resolves to
            /// "ComptaGenerale.Ecritures.EcrituresErrors.NoPieceExistant".
            /// Common.DateHorsPeriodeOuverte further down points into this same prefix with a
            /// literal key. A new field here must not get a name whose key would equal that one.
            /// </summary>
            public static readonly string NoPieceExistant = $"ComptaGenerale.Ecritures.EcrituresErrors.{nameof(NoPieceExistant)}";
            public static readonly string NoPieceVide = $"ComptaGenerale.Ecritures.EcrituresErrors.{nameof(NoPieceVide)}";
            /// <summary>
            /// Like the two keys above, this one comes entirely from its identifier, giving
            /// "ComptaGenerale.Ecritures.EcrituresErrors.TauxTVAIncorrect".
            /// </summary>
            public static readonly string TauxTVAIncorrect = $"ComptaGenerale.Ecritures.EcrituresErrors.{nameof(TauxTVAIncorrect)}";
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// de relevés bancaire
        public static class ReleveBancaire
        {
            /// <summary>
            /// The first six keys of this group share the prefix
            /// "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors."
            /// with the ImportReleveBancaire group below. A field name used in both classes would
            /// give two fields with one identical key and the same resource text. The names in the
            /// two groups are currently all distinct.
            /// </summary>
            public static readonly string AucunCompteComptableAssocie = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(AucunCompteComptableAssocie)}";

            public static readonly string AucunJournalAssocie = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(AucunJournalAssocie)}";

            public static readonly string JournalTypeMensuel = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(JournalTypeMensuel)}";

            public static readonly string JournalTypeSituation = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(JournalTypeSituation)}";

            public static readonly string NombreOperationTropEleve = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(NombreOperationTropEleve)}";

            public static readonly string ReleveMemeDate = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(ReleveMemeDate)}";

            /// <summary>
            /// The prefix switches here to "...RelevesBancaires.ReleveBancaireErrors.", so this key
            /// and DateAnterieureDateClotureJnl belong to a different resource set from the six
            /// keys above, even though they sit in the same class. Moving a field between the two
            /// blocks does not move its key; the prefix written in its initializer decides where it
            /// resolves.
            /// </summary>
            public static readonly string SommeMontantErreur = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireErrors.{nameof(SommeMontantErreur)}";

            public static readonly string DateAnterieureDateClotureJnl = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireErrors.{nameof(DateAnterieureDateClotureJnl)}";
        }

        /// <summary>
        /// Every key of this group shares the ImportRelevesBancairesErrors prefix. Most take their
        /// last segment from nameof. NumeroVersionIncorrect and DossierOperationAvertissement are
        /// plain literals whose last segment is written out and does not follow the field name.
        /// </summary>
        public static class ImportReleveBancaire
        {
            public static readonly string FichierNonValide = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FichierNonValide)}";

            /// <summary>
            /// FichierNonValide, FichierIncorrect, FichierFormatIncorrect and
            /// FichierFormatOfxIncorrect are four separate keys, each resolving to its own resource
            /// entry, so the caller's choice among them decides which text is shown.
            /// </summary>
            public static readonly string FichierIncorrect = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FichierIncorrect)}";

            public static readonly string FormatCompteIncorrect = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FormatCompteIncorrect)}";

            public static readonly string FormatDateIncorrect = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FormatDateIncorrect)}";

            public static readonly string FormatNumeriqueIncorrect = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FormatNumeriqueIncorrect)}";

            public static readonly string CompteNonTrouve = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(CompteNonTrouve)}";

            public static readonly string CompteXXNonTrouve = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(CompteXXNonTrouve)}";

            public static readonly string FichierNonTrouve = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FichierNonTrouve)}";

            /// <summary>
            /// This is a different key from NumeroVersionIncorrect below. This one ends in
            /// "FichierNumeroVersionIncorrect" through nameof, while the next ends in the segment
            /// written in its literal, so the two resolve to separate resource entries.
            /// </summary>
            public static readonly string FichierNumeroVersionIncorrect = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FichierNumeroVersionIncorrect)}";

            /// <summary>
            /// The last segment is taken verbatim from the literal, "NumeroVersionInccorect", not
            /// from nameof, so it does not match the field name letter for letter. Renaming the
            /// field leaves the key unchanged, and the resource entry must carry exactly the
            /// spelling written here.
            /// </summary>
            public static readonly string NumeroVersionIncorrect = "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.NumeroVersionInccorect";

            public static readonly string LigneType04Incorrect = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(LigneType04Incorrect)}";

            public static readonly string FichierFormatIncorrect = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FichierFormatIncorrect)}";

            public static readonly string FichierFormatOfxIncorrect = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FichierFormatOfxIncorrect)}";

            public static readonly string FichierFormatIncorrectComplement = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(FichierFormatIncorrectComplement)}";

            public static readonly string CompteBancaireNonLie = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(CompteBancaireNonLie)}";
            public static readonly string OperationExerciceClos = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(OperationExerciceClos)}";

            public static readonly string OperationExerciceInexistant = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(OperationExerciceInexistant)}";

            /// <summary>
            /// The literal ends in "DossierCodeLibelle", not in the field name, so a search of the
            /// resources for "DossierOperationAvertissement" will not lead to this entry. The entry
            /// behind this field is ImportRelevesBancairesErrors.DossierCodeLibelle.
            /// </summary>
            public static readonly string DossierOperationAvertissement = "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.DossierCodeLibelle";

            public static readonly string CompteExerciceInexistant = $"ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.{nameof(CompteExerciceInexistant)}";
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// de saisie de paramétrage de TVA
        public static class ParametrageTVA
        {
            /// <summary>
            /// Keys of this group live under
            /// "ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.", so
            /// CreationTVAUniciteCode resolves to that prefix plus "CreationTVAUniciteCode". Every
            /// field here follows the nameof pattern, so within the group the key and the
            /// identifier agree.
            /// </summary>
            public static readonly string CreationTVAUniciteCode = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(CreationTVAUniciteCode)}";
            /// <summary>
            /// This shares its simple name with Common.DateDebutSuperieureDateFin and
            /// ParametragesStandards.TVAs.DateDebutSuperieureDateFin but has a different key,
            /// "ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.DateDebutSuperieureDateFin".
            /// Qualifying the reference with ParametrageTVA selects this one.
            /// </summary>
            public static readonly string DateDebutSuperieureDateFin = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(DateDebutSuperieureDateFin)}";
            public static readonly string CodeTVAObligatoire = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(CodeTVAObligatoire)}";
            public static readonly string LibelleTVAObligatoire = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(LibelleTVAObligatoire)}";
            public static readonly string EstCompteDansIntervalTVA = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(EstCompteDansIntervalTVA)}";
            public static readonly string EstTVANonSupprimable = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(EstTVANonSupprimable)}";
            /// <summary>
            /// EstTVANonSupprimable and EstTVANonSupprimableGCGI are two distinct keys, because the
            /// suffix is part of the identifier and therefore part of the key.
            /// </summary>
            public static readonly string EstTVANonSupprimableGCGI = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(EstTVANonSupprimableGCGI)}";
            public static readonly string EstCodeTVAParDefautDeCompte = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(EstCodeTVAParDefautDeCompte)}";
            public static readonly string CompteTVAObligatoire = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(CompteTVAObligatoire)}";
            public static readonly string ErreurNouvelleTVAInterdite = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(ErreurNouvelleTVAInterdite)}";
            public static readonly string ErreurTVANonModifiable = $"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.{nameof(ErreurTVANonModifiable)}";
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// d'agrégateur de balance
        public static class AgregateurBalance
        {
            /// <summary>
            /// These three keys resolve under
            /// "ComptaGenerale.ComptaGenerale.Consultations.Balances.AgregateurBalanceErreurs.",
            /// for example "...AgregateurBalanceErreurs.ExerciceNonTrouve". They are separate from
            /// the Balance group below, which uses a different root altogether.
            /// </summary>
            public static readonly string ExerciceNonTrouve = $"ComptaGenerale.ComptaGenerale.Consultations.Balances.AgregateurBalanceErreurs.{nameof(ExerciceNonTrouve)}";
            public static readonly string JournalNonTrouve = $"ComptaGenerale.ComptaGenerale.Consultations.Balances.AgregateurBalanceErreurs.{nameof(JournalNonTrouve)}";
            public static readonly string PeriodeNonTrouve = $"ComptaGenerale.ComptaGenerale.Consultations.Balances.AgregateurBalanceErreurs.{nameof(PeriodeNonTrouve)}";
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// de balances
        public static class Balance
        {
            /// <summary>
            /// Unlike most groups, these keys start at "Common.Balances.Erreurs." rather than at
            /// ComptaGenerale. BalanceNonEquilibree therefore resolves to
            /// "Common.Balances.Erreurs.BalanceNonEquilibree", and the resource entries for this
            /// whole group sit under that Common root.
            /// </summary>
            public static readonly string DossierIdObligatoire = $"Common.Balances.Erreurs.{nameof(DossierIdObligatoire)}";
            public static readonly string PeriodePObligatoire = $"Common.Balances.Erreurs.{nameof(PeriodePObligatoire)}";
            public static readonly string IntervalleCompteObligatoire = $"Common.Balances.Erreurs.{nameof(IntervalleCompteObligatoire)}";
            public static readonly string CompteResultatBeneficeObligatoire = $"Common.Balances.Erreurs.{nameof(CompteResultatBeneficeObligatoire)}";
            public static readonly string CompteResultatPerteObligatoire = $"Common.Balances.Erreurs.{nameof(CompteResultatPerteObligatoire)}";
            /// <summary>
            /// EcartDebutSuperieurEcartFin, SoldeDebutSuperieurSoldeFin and
            /// CumulDebutSuperieurCumulFin are keys of this group. They are distinct from the range
            /// keys in Common such as MontantDebutSuperieurMontantFin, which resolve under
            /// "Common.CommonErrors.".
            /// </summary>
            public static readonly string EcartDebutSuperieurEcartFin = $"Common.Balances.Erreurs.{nameof(EcartDebutSuperieurEcartFin)}";
            public static readonly string SoldeDebutSuperieurSoldeFin = $"Common.Balances.Erreurs.{nameof(SoldeDebutSuperieurSoldeFin)}";
            public static readonly string CumulDebutSuperieurCumulFin = $"Common.Balances.Erreurs.{nameof(CumulDebutSuperieurCumulFin)}";
            public static readonly string BalanceCompteARafraichir = $"Common.Balances.Erreurs.{nameof(BalanceCompteARafraichir)}";
            public static readonly string CompteHorsIntervalle = $"Common.Balances.Erreurs.{nameof(CompteHorsIntervalle)}";
            public static readonly string ImportPPImpossible = $"Common.Balances.Erreurs.{nameof(ImportPPImpossible)}";
            public static readonly string DatePieceHorsExerciceOuvert = $"Common.Balances.Erreurs.{nameof(DatePieceHorsExerciceOuvert)}";
            public static readonly string JournalInexistant = $"Common.Balances.Erreurs.{nameof(JournalInexistant)}";
            public static readonly string DatePostDateDerArrJnl = $"Common.Balances.Erreurs.{nameof(DatePostDateDerArrJnl)}";
            public static readonly string SupprimerLigneChgmtExo = $"Common.Balances.Erreurs.{nameof(SupprimerLigneChgmtExo)}";
            public static readonly string DatePieceAbsente = $"Common.Balances.Erreurs.{nameof(DatePieceAbsente)}";
            public static readonly string JournalAbsent = $"Common.Balances.Erreurs.{nameof(JournalAbsent)}";
            public static readonly string BalanceNonEquilibree = $"Common.Balances.Erreurs.{nameof(BalanceNonEquilibree)}";
        }

        /// <summary>
        /// nameof(Common) returns only the simple name "Common" and never a namespace path. Keys
        /// built with it start with that one segment, so CptDebutSuperieurCptFin resolves to
        /// "Common.CommonErrors.CptDebutSuperieurCptFin". This group mixes three roots:
        /// CommonErrors for the interpolated keys, Droits.Droits for FonctionaliteNonAutorisee, and
        /// two literal keys that point into ComptaGenerale resource sets.
        /// </summary>
        public static class Common
        {
            public static readonly string CptDebutSuperieurCptFin = $"{nameof(Common)}.CommonErrors.{nameof(CptDebutSuperieurCptFin)}";

            public static readonly string MontantDebutSuperieurMontantFin = $"{nameof(Common)}.CommonErrors.{nameof(MontantDebutSuperieurMontantFin)}";

            public static readonly string ValeurDebutSuperieureValeurFin = $"{nameof(Common)}.CommonErrors.{nameof(ValeurDebutSuperieureValeurFin)}";

            public static readonly string CodeDebutSuperieurCodeFin = $"{nameof(Common)}.CommonErrors.{nameof(CodeDebutSuperieurCodeFin)}";

            /// <summary>
            /// This shares its simple name with the DateDebutSuperieureDateFin fields of
            /// ParametrageTVA and ParametragesStandards.TVAs. This one resolves to
            /// "Common.CommonErrors.DateDebutSuperieureDateFin".
            /// </summary>
            public static readonly string DateDebutSuperieureDateFin = $"{nameof(Common)}.CommonErrors.{nameof(DateDebutSuperieureDateFin)}";

            /// <summary>
            /// This is a literal key in the Ecritures resource set. Its last segment,
            /// "DateHsPeriodeOuv", differs from the field name, so renaming the field does not
            /// touch the key.
            /// </summary>
            public static readonly string DateHorsPeriodeOuverte = "ComptaGenerale.Ecritures.EcrituresErrors.DateHsPeriodeOuv";

            /// <summary>
            /// This is a literal key under "ComptaGenerale.Common.ExerciceErrors." ending in
            /// "DateDebutFinExerciceDifferent". It is not derived from the field name either.
            /// </summary>
            public static readonly string DatesDansExerciceDifferent = "ComptaGenerale.Common.ExerciceErrors.DateDebutFinExerciceDifferent";

            /// <summary>
            /// This key uses the "Droits.Droits" path instead of CommonErrors, so it is
            /// "Common.Droits.Droits.FonctionaliteNonAutorisee".
            /// </summary>
            public static readonly string FonctionaliteNonAutorisee = $"{nameof(Common)}.Droits.Droits.{nameof(FonctionaliteNonAutorisee)}";

            public static readonly string UniciteCode = $"{nameof(Common)}.CommonErrors.{nameof(UniciteCode)}";

            public static readonly string PeriodesNonContigues = $"{nameof(Common)}.CommonErrors.{nameof(PeriodesNonContigues)}";
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// des filtres pour recherche d'écritures
        public static class FiltreConsultationRechEcri
        {
            /// <summary>
            /// Keys here sit under the FiltreRechercheEcrituresControl segment. JournalError, for
            /// example, resolves to
            /// "ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.FiltreRechercheEcrituresControl.JournalError".
            /// </summary>
            public static readonly string CodeTVAError = $"ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.FiltreRechercheEcrituresControl.{nameof(CodeTVAError)}";

            public static readonly string JournalError = $"ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.FiltreRechercheEcrituresControl.{nameof(JournalError)}";

            public static readonly string LettrageError = $"ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.FiltreRechercheEcrituresControl.{nameof(LettrageError)}";

            public static readonly string NoFactureError = $"ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.FiltreRechercheEcrituresControl.{nameof(NoFactureError)}";

            public static readonly string NoPieceError = $"ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.FiltreRechercheEcrituresControl.{nameof(NoPieceError)}";
        }

        /// <summary>
        /// Every field in this group uses "Common.Ged.Erreurs." followed by nameof of the field, so
        /// AccesGEDErreur resolves to "Common.Ged.Erreurs.AccesGEDErreur". The whole group shares
        /// one flat prefix, so a new field gets its own key as long as its name is not already used
        /// here.
        /// </summary>
        public static class Ged
        {
            public static readonly string ParamGedEtatStdExistePas = $"Common.Ged.Erreurs.{nameof(ParamGedEtatStdExistePas)}";

            public static readonly string ParamGedPlaquetteStdExistePas = $"Common.Ged.Erreurs.{nameof(ParamGedPlaquetteStdExistePas)}";

            public static readonly string ParamGedAucunTypeEtatTrouve = $"Common.Ged.Erreurs.{nameof(ParamGedAucunTypeEtatTrouve)}";

            public static readonly string ParamGedAucunePlaquetteEtatTrouve = $"Common.Ged.Erreurs.{nameof(ParamGedAucunePlaquetteEtatTrouve)}";

            public static readonly string ActionParDefautObligatoire = $"Common.Ged.Erreurs.{nameof(ActionParDefautObligatoire)}";

            public static readonly string ConfirmationParDefautObligatoire = $"Common.Ged.Erreurs.{nameof(ConfirmationParDefautObligatoire)}";

            public static readonly string FichierDiffusionNonValide = $"Common.Ged.Erreurs.{nameof(FichierDiffusionNonValide)}";

            public static readonly string SectionExistePas = $"Common.Ged.Erreurs.{nameof(SectionExistePas)}";

            public static readonly string DocumentExistePas = $"Common.Ged.Erreurs.{nameof(DocumentExistePas)}";

            /// <summary>
            /// DocumentExistePas and DocumentSelonIdExistePas are two separate keys, each with its
            /// own resource entry under the Ged prefix.
            /// </summary>
            public static readonly string DocumentSelonIdExistePas = $"Common.Ged.Erreurs.{nameof(DocumentSelonIdExistePas)}";

            public static readonly string CheminSectionNonValide = $"Common.Ged.Erreurs.{nameof(CheminSectionNonValide)}";

            public static readonly string CheminFichierMalRenseigne = $"Common.Ged.Erreurs.{nameof(CheminFichierMalRenseigne)}";

            public static readonly string AnnulationUtilisateurDeposeDocument = $"Common.Ged.Erreurs.{nameof(AnnulationUtilisateurDeposeDocument)}";

            public static readonly string CheminDeposeDifferent = $"Common.Ged.Erreurs.{nameof(CheminDeposeDifferent)}";

            public static readonly string EmplacementFichierPourReceptionVide = $"Common.Ged.Erreurs.{nameof(EmplacementFichierPourReceptionVide)}";

            public static readonly string EmplacementRepertoirePourReceptionInexistant = $"Common.Ged.Erreurs.{nameof(EmplacementRepertoirePourReceptionInexistant)}";

            public static readonly string EmplacementFichierPourReceptionExisteDejaAvecFichierEnLectureSeul = $"Common.Ged.Erreurs.{nameof(EmplacementFichierPourReceptionExisteDejaAvecFichierEnLectureSeul)}";

            public static readonly string AccesGEDErreur = $"Common.Ged.Erreurs.{nameof(AccesGEDErreur)}";

            public static readonly string SuppressionFichierImpossible = $"Common.Ged.Erreurs.{nameof(SuppressionFichierImpossible)}";

            public static readonly string EnregistrementFichierImpossible = $"Common.Ged.Erreurs.{nameof(EnregistrementFichierImpossible)}";

            public static readonly string DepotSectionPublicationNonTraiteCarVide = $"Common.Ged.Erreurs.{nameof(DepotSectionPublicationNonTraiteCarVide)}";

            public static readonly string DeposeImpossible = $"Common.Ged.Erreurs.{nameof(DeposeImpossible)}";

            public static readonly string PrefixeViolationOrigineGED = $"Common.Ged.Erreurs.{nameof(PrefixeViolationOrigineGED)}";

            public static readonly string IntegrationDocUrlImpossiblePFDNonParametre = $"Common.Ged.Erreurs.{nameof(IntegrationDocUrlImpossiblePFDNonParametre)}";

            public static readonly string IntegrationDocRefPfdNonParametre = $"Common.Ged.Erreurs.{nameof(IntegrationDocRefPfdNonParametre)}";

            /// <summary>
            /// This is the last key of the group, "Common.Ged.Erreurs.ErreurAccesPFD".
            /// AccesGEDErreur above is a separate key with its own resource entry.
            /// </summary>
            public static readonly string ErreurAccesPFD = $"Common.Ged.Erreurs.{nameof(ErreurAccesPFD)}";
        }

        /// <summary>
        /// The middle segment comes from nameof(FiltreConsultationMvt), so FiltreJournalObligatoire
        /// resolves to
        /// "ComptaGenerale.ComptaGenerale.Consultations.FiltreConsultationMvt.FiltreJournalObligatoire".
        /// All five keys of the group use nameof(FiltreConsultationMvt), so renaming this class
        /// changes that segment in all of them at once.
        /// </summary>
        public static class FiltreConsultationMvt
        {
            public static readonly string FiltreGrandLivreObligatoire = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(FiltreConsultationMvt)}.{nameof(FiltreGrandLivreObligatoire)}";

            public static readonly string FiltreGrandLivreAnalytiqueObligatoire = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(FiltreConsultationMvt)}.{nameof(FiltreGrandLivreAnalytiqueObligatoire)}";

            public static readonly string FiltreJournalObligatoire = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(FiltreConsultationMvt)}.{nameof(FiltreJournalObligatoire)}";

            public static readonly string FiltreRechercheEcritureObligatoire = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(FiltreConsultationMvt)}.{nameof(FiltreRechercheEcritureObligatoire)}";

            /// <summary>
            /// The last segment is the literal "CompteIdObligatoireObligatoire" instead of
            /// nameof(CompteIdObligatoire). The key is therefore
            /// "...FiltreConsultationMvt.CompteIdObligatoireObligatoire", and it keeps that text if
            /// the field is renamed.
            /// </summary>
            public static readonly string CompteIdObligatoire = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(FiltreConsultationMvt)}.CompteIdObligatoireObligatoire";
        }

        /// <summary>
        /// Every key here is a literal under
        /// "ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm." whose last
        /// segment is "Message" followed by the field name. DateFinExoArchive, for example,
        /// resolves to "...SelectionPeriodesTravailForm.MessageDateFinExoArchive". No nameof is
        /// used, so renaming a field leaves its key as written, and a new field has to repeat the
        /// Message prefix by hand to follow the pattern.
        /// </summary>
        public static class PeriodesTravail
        {
            public static readonly string DateDoitAppartenirExoExistant = "ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessageDateDoitAppartenirExoExistant";

            public static readonly string DateFinDoitEtrePosterieureADateDebut = "ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessageDateFinDoitEtrePosterieureADateDebut";

            public static readonly string DateDebutFinObligatoires = "ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessageDateDebutFinObligatoires";

            public static readonly string PeriodeNonValide = "ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessagePeriodeNonValide";

            public static readonly string PeriodeNonAutorise = "ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessagePeriodeNonAutorise";

            public static readonly string DateDebutExoArchive = "ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessageDateDebutExoArchive";

            public static readonly string DateFinExoArchive = "ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm.MessageDateFinExoArchive";
        }

        /// <summary>
        /// The three private constants are compile-time constants, joined by the compiler into
        /// "ComptaGenerale.Editions.Erreurs". Only Racine and the key built from it are visible
        /// outside the class.
        /// </summary>
        public static class Editions
        {
            private const string Namespace = "ComptaGenerale.Editions";
            private const string ResourceName = "Erreurs";
            /// <summary>
            /// A concatenation of constants is itself a constant, so the order of these three
            /// declarations does not matter to the compiler.
            /// </summary>
            private const string ResourceNameComplet = Namespace + "." + ResourceName;

            /// <summary>
            /// Racine is static readonly, not const, so it is set at run time when the class's
            /// static field initializers run, in the order they are written. Any field that reads
            /// Racine must come after this line; the comment in Revisions shows what an earlier
            /// field would get. Because Racine is public, callers can also build a key by appending
            /// a name to "ComptaGenerale.Editions.Erreurs.".
            /// </summary>
            public static readonly string Racine = ResourceNameComplet + ".";

            /// <summary>
            /// The appended segment is the literal "EtatNonAccessible", so the key is
            /// "ComptaGenerale.Editions.Erreurs.EtatNonAccessible" and does not follow the field
            /// name. Revisions has a field with this same name whose key ends in
            /// CodeLibelleObligatoires, so the two are not interchangeable.
            /// </summary>
            public static readonly string CodeLibelleObligatoires = string.Concat(Racine, "EtatNonAccessible");
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// des restitutions
        public static class Restitutions
        {
            /// <summary>
            /// This uses the same layout as Editions and produces the base path
            /// "ComptaGenerale.Restitutions.Erreurs".
            /// </summary>
            private const string Namespace = "ComptaGenerale.Restitutions";
            private const string ResourceName = "Erreurs";
            private const string ResourceNameComplet = Namespace + "." + ResourceName;

            /// <summary>
            /// This group exposes no keys of its own, only this prefix with its trailing dot.
            /// Callers form a key by appending a message name to it; for example, Racine + "X"
            /// gives "ComptaGenerale.Restitutions.Erreurs.X".
            /// </summary>
            public static readonly string Racine = ResourceNameComplet + ".";
        }

        /// <summary>
        /// Keys are built as Racine + nameof(field), so CodeDomaineNonValide resolves to
        /// "ComptaGenerale.Administrations.Revisions.Erreurs.CodeDomaineNonValide". Only
        /// ActionBrancheNonAutorise appends a literal instead of its own name.
        /// </summary>
        public static class Revisions
        {
            private const string Namespace = "ComptaGenerale.Administrations.Revisions";
            private const string ResourceName = "Erreurs";
            private const string ResourceNameComplet = Namespace + "." + ResourceName;

            /// <summary>
            /// Static readonly fields of a class are initialized in the order they appear, so every
            /// key below reads Racine only after it has been set. If a key were declared above this
            /// line, Racine would still be null when its initializer ran. String concatenation
            /// treats null as empty, so that key would become just "CodeLibelleObligatoires", with
            /// no prefix.
            /// </summary>
            public static readonly string Racine = ResourceNameComplet + ".";
            public static readonly string CodeLibelleObligatoires = Racine + nameof(CodeLibelleObligatoires);
            public static readonly string CodeDomaineNonValide = Racine + nameof(CodeDomaineNonValide);
            public static readonly string NumeroVersionObligatoire = Racine + nameof(NumeroVersionObligatoire);
            public static readonly string SuppressionVersionImpossible = Racine + nameof(SuppressionVersionImpossible);
            public static readonly string ProgTravailSuppressionInterdite = Racine + nameof(ProgTravailSuppressionInterdite);
            public static readonly string SuppressionVersionInterdite = Racine + nameof(SuppressionVersionInterdite);
            public static readonly string VersionACopierObligatoire = Racine + nameof(VersionACopierObligatoire);
            /// <summary>
            /// nameof copies the identifier exactly, so the key ends in
            /// "BrancheEmplacemenNonAutorise" with that spelling, and the resource entry must use
            /// the same letters. The same holds for BrancheEmplacemenCopieNonAutorise.
            /// </summary>
            public static readonly string BrancheEmplacemenNonAutorise = Racine + nameof(BrancheEmplacemenNonAutorise);
            public static readonly string BrancheSuppressionInterdite = Racine + nameof(BrancheSuppressionInterdite);
            public static readonly string BrancheEmplacemenCopieNonAutorise = Racine + nameof(BrancheEmplacemenCopieNonAutorise);
            /// <summary>
            /// The appended segment is the literal "OperationNonAutorisee", so the key is
            /// "ComptaGenerale.Administrations.Revisions.Erreurs.OperationNonAutorisee" and not the
            /// field name.
            /// </summary>
            public static readonly string ActionBrancheNonAutorise = Racine + "OperationNonAutorisee";
            public static readonly string ProgrammeACopierObligatoire = Racine + nameof(ProgrammeACopierObligatoire);
            public static readonly string DatesCloture = Racine + nameof(DatesCloture);
            public static readonly string ProgTrvCodeExistant = Racine + nameof(ProgTrvCodeExistant);
            public static readonly string NumeroVersionExistant = Racine + nameof(NumeroVersionExistant);
            public static readonly string VersionArchive = Racine + nameof(VersionArchive);
            public static readonly string VersionEnTestExistante = Racine + nameof(VersionEnTestExistante);
            public static readonly string BrancheModifieeAutreUtilisateur = Racine + nameof(BrancheModifieeAutreUtilisateur);
            public static readonly string ErreurAssoProgTrvNull = Racine + nameof(ErreurAssoProgTrvNull);


            /// <summary>
            /// This key is separate from Common.CptDebutSuperieurCptFin. This one is
            /// "ComptaGenerale.Administrations.Revisions.Erreurs.CptDebSuperieurACptFin", the other
            /// is "Common.CommonErrors.CptDebutSuperieurCptFin".
            /// </summary>
            public static readonly string CptDebSuperieurACptFin = Racine + nameof(CptDebSuperieurACptFin);

            public static readonly string CptDebCptFinObligatoires = Racine + nameof(CptDebCptFinObligatoires);

            public static readonly string ErreurCptDoitEtreNumerique = Racine + nameof(ErreurCptDoitEtreNumerique);

            public static readonly string ErreurCptDoitEtreDansIntervalle1 = Racine + nameof(ErreurCptDoitEtreDansIntervalle1);

            public static readonly string ErreurChevauchementCycle = Racine + nameof(ErreurChevauchementCycle);

            public static readonly string ErreurChevauchementChapitre = Racine + nameof(ErreurChevauchementChapitre);

            public static readonly string ErreurCycleOrphelinNonRepris = Racine + nameof(ErreurCycleOrphelinNonRepris);

            public static readonly string ErreurStructureArbreIncorrecte = Racine + nameof(ErreurStructureArbreIncorrecte);

            public static readonly string ErreurBrancheOrpheline = Racine + nameof(ErreurBrancheOrpheline);

            public static readonly string ErreurConditionVisa = Racine + nameof(ErreurConditionVisa);
            public static readonly string FeuilTrvCodeExistant = Racine + nameof(FeuilTrvCodeExistant);
            public static readonly string NumeroVersionFeuilTrvObligatoire = Racine + nameof(NumeroVersionFeuilTrvObligatoire);
            public static readonly string NumeroVersionFeuilTrvDejaExistant = Racine + nameof(NumeroVersionFeuilTrvDejaExistant);
            /// <summary>
            /// The mixed casing of "IDfonctionnel" is carried into the key unchanged by nameof, so
            /// the resource entry has to match it exactly.
            /// </summary>
            public static readonly string FeuilTrvIDfonctionnelExistant = Racine + nameof(FeuilTrvIDfonctionnelExistant);
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// des journaux
        public static class Journaux
        {
            /// <summary>
            /// nameof(Journaux) yields "Journaux", so every key here has the form
            /// "Common.Journaux.Erreurs." plus the field name, for example
            /// "Common.Journaux.Erreurs.CodeIncorrect". Renaming the class changes the middle
            /// segment of all eight keys.
            /// </summary>
            public static readonly string ClasseObligatoire = $"Common.{nameof(Journaux)}.Erreurs.{nameof(ClasseObligatoire)}";

            public static readonly string CodeObligatoire = $"Common.{nameof(Journaux)}.Erreurs.{nameof(CodeObligatoire)}";

            public static readonly string LibelleObligatoire = $"Common.{nameof(Journaux)}.Erreurs.{nameof(LibelleObligatoire)}";

            public static readonly string CodeIncorrect = $"Common.{nameof(Journaux)}.Erreurs.{nameof(CodeIncorrect)}";

            public static readonly string TypeExtourneAbsent = $"Common.{nameof(Journaux)}.Erreurs.{nameof(TypeExtourneAbsent)}";

            public static readonly string TypeExtourneIncorrect = $"Common.{nameof(Journaux)}.Erreurs.{nameof(TypeExtourneIncorrect)}";

            public static readonly string MaJNonAutorisee = $"Common.{nameof(Journaux)}.Erreurs.{nameof(MaJNonAutorisee)}";

            public static readonly string DroitCreationJournalEtalonInexistant = $"Common.{nameof(Journaux)}.Erreurs.{nameof(DroitCreationJournalEtalonInexistant)}";
        }

        public static class ValDico
        {
            /// <summary>
            /// Both keys of this group sit under "ComptaGenerale.AccesValeursDico.Erreurs.". The
            /// Fmt suffix is part of each identifier and therefore part of each key.
            /// </summary>
            public static readonly string DictionnaireInexistantFmt = $"ComptaGenerale.AccesValeursDico.Erreurs.{nameof(DictionnaireInexistantFmt)}";
            public static readonly string VariableInexistantFmt = $"ComptaGenerale.AccesValeursDico.Erreurs.{nameof(VariableInexistantFmt)}";
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// de formulire du virement de mouvements
        public static class VirmtMvt
        {
            /// <summary>
            /// Here Racine is a private const rather than a public static readonly field. It is
            /// fixed at compile time and hidden from callers, so the order of declarations in this
            /// class cannot leave a key without its prefix.
            /// </summary>
            private const string Namespace = "ComptaGenerale.ComptaGenerale.Consultations.Virements";
            private const string ResourceName = "VrmtMvtErrors";
            private const string ResourceNameComplet = Namespace + "." + ResourceName;
            private const string Racine = ResourceNameComplet + ".";

            /// <summary>
            /// This resolves to
            /// "ComptaGenerale.ComptaGenerale.Consultations.Virements.VrmtMvtErrors.VrmtImpPeriodeVisee".
            /// The resource name VrmtMvtErrors is spelled differently from the class name VirmtMvt,
            /// and it comes from the constant, not from nameof.
            /// </summary>
            public static readonly string VrmtImpPeriodeVisee = Racine + nameof(VrmtImpPeriodeVisee);

            public static readonly string VrmtImpSituClose = Racine + nameof(VrmtImpSituClose);
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// de formulire du virement de mouvements sur compte
        public static class VirmtMvtSurCpt
        {
            /// <summary>
            /// This uses the same const-based layout as VirmtMvt with a deeper path.
            /// EcritureNonModifiable resolves to
            /// "ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.EcritureNonModifiable".
            /// Every field except PeriodeSituationClose appends its own name.
            /// </summary>
            private const string Namespace = "ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes";
            private const string ResourceName = "VirmtMvtSurCptErrors";
            private const string ResourceNameComplet = Namespace + "." + ResourceName;
            private const string Racine = ResourceNameComplet + ".";

            public static readonly string EcritureNonModifiable = Racine + nameof(EcritureNonModifiable);

            public static readonly string JournalArrete = Racine + nameof(JournalArrete);

            public static readonly string JournalANouveau = Racine + nameof(JournalANouveau);

            public static readonly string MouvementLettre = Racine + nameof(MouvementLettre);

            public static readonly string MouvementPointe = Racine + nameof(MouvementPointe);

            public static readonly string MouvementVerrouille = Racine + nameof(MouvementVerrouille);

            public static readonly string EcritureValidee = Racine + nameof(EcritureValidee);

            public static readonly string PeriodeVisee = Racine + nameof(PeriodeVisee);

            public static readonly string MvtTVASurCptNonTVA = Racine + nameof(MvtTVASurCptNonTVA);

            public static readonly string CptTVASurCptNonTVA = Racine + nameof(CptTVASurCptNonTVA);

            public static readonly string CptDestPlusieursTVA = Racine + nameof(CptDestPlusieursTVA);

            public static readonly string CptOriginePlusieursTVA = Racine + nameof(CptOriginePlusieursTVA);

            public static readonly string ConfirmVrmtCptTVA = Racine + nameof(ConfirmVrmtCptTVA);

            public static readonly string CptTiersGC = Racine + nameof(CptTiersGC);

            public static readonly string CptTiersEcritureTVARadDiff = Racine + nameof(CptTiersEcritureTVARadDiff);

            public static readonly string CptTiersMVTFA = Racine + nameof(CptTiersMVTFA);

            public static readonly string VisaCptOrigineSuppr = Racine + nameof(VisaCptOrigineSuppr);

            public static readonly string VisaCptDestSuppr = Racine + nameof(VisaCptDestSuppr);

            public static readonly string VisaCptOriEtDestSuppr = Racine + nameof(VisaCptOriEtDestSuppr);

            public static readonly string CptOrigineSupervise = Racine + nameof(CptOrigineSupervise);

            public static readonly string CptDestSupervise = Racine + nameof(CptDestSupervise);

            public static readonly string CptOriEtDestSupervises = Racine + nameof(CptOriEtDestSupervises);

            public static readonly string PlusieursCptBal = Racine + nameof(PlusieursCptBal);

            public static readonly string CptDestObligatoire = Racine + nameof(CptDestObligatoire);

            public static readonly string JournalArreteDateLibre = Racine + nameof(JournalArreteDateLibre);

            public static readonly string ExerciceClosDateLibre = Racine + nameof(ExerciceClosDateLibre);

            public static readonly string ExerciceClosPrEcri = Racine + nameof(ExerciceClosPrEcri);

            public static readonly string CptDestSuperviseSansDroit = Racine + nameof(CptDestSuperviseSansDroit);

            public static readonly string JournalObligatoire = Racine + nameof(JournalObligatoire);

            public static readonly string CptDestIdentiqueCptOri = Racine + nameof(CptDestIdentiqueCptOri);

            public static readonly string MvtTvaTiersVrmtMvtGloba = Racine + nameof(MvtTvaTiersVrmtMvtGloba);

            public static readonly string TVACptAutoLiquidation = Racine + nameof(TVACptAutoLiquidation);

            /// <summary>
            /// The appended segment is the literal "SituationClose", so the key ends in
            /// "VirmtMvtSurCptErrors.SituationClose" and stays that way if the field is renamed.
            /// </summary>
            public static readonly string PeriodeSituationClose = Racine + "SituationClose";
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// de formulire du virement de mouvements sur journal
        public static class VirmtMvtSurJnl
        {
            /// <summary>
            /// This uses the same const-based layout, rooted at
            /// "...Virements.Journaux.VirmtMvtSurJnlErrors.". Every field appends its own name, so
            /// VrmtImpEcriDeclTVA resolves to that root plus "VrmtImpEcriDeclTVA".
            /// </summary>
            private const string Namespace = "ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux";
            private const string ResourceName = "VirmtMvtSurJnlErrors";
            private const string ResourceNameComplet = Namespace + "." + ResourceName;
            private const string Racine = ResourceNameComplet + ".";

            public static readonly string ExerciceNonUnique = Racine + nameof(ExerciceNonUnique);

            public static readonly string JournalNonUnique = Racine + nameof(JournalNonUnique);

            public static readonly string VirmtImpDtEcriDtSitu = Racine + nameof(VirmtImpDtEcriDtSitu);

            public static readonly string VirmtImpOrigJnlArrete = Racine + nameof(VirmtImpOrigJnlArrete);

            public static readonly string VrmtImpDestJnlArrete = Racine + nameof(VrmtImpDestJnlArrete);

            public static readonly string VrmtImpEcriGC = Racine + nameof(VrmtImpEcriGC);

            public static readonly string VrmtImpEcriNonModif = Racine + nameof(VrmtImpEcriNonModif);

            public static readonly string VrmtImpEcriValidee = Racine + nameof(VrmtImpEcriValidee);

            public static readonly string VrmtImpJnlMensNnMens = Racine + nameof(VrmtImpJnlMensNnMens);

            public static readonly string VrmtImpJnlNnMensMens = Racine + nameof(VrmtImpJnlNnMensMens);

            public static readonly string VrmtImpEcriChg = Racine + nameof(VrmtImpEcriChg);

            public static readonly string VrmtImpJnlDestIdentiqueJnlOri = Racine + nameof(VrmtImpJnlDestIdentiqueJnlOri);

            public static readonly string VrmtImpEcriDeclTVA = Racine + nameof(VrmtImpEcriDeclTVA);
        }

        /// Définit les constantes pour les clés de ressource pour les messages
        /// de consultatuion de mouvements ouverture
        public static class ConsultationMvt
        {
            /// <summary>
            /// The middle segment is nameof(ConsultationMvt), so each key reads
            /// "ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt." followed by the field
            /// name. These keys share the Consultations level with FiltreConsultationMvt but not
            /// its class segment, so equal field names in the two groups would still give different
            /// keys.
            /// </summary>
            public static readonly string PlusieursLignesSelectionneesOuvertureEmprunt = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(ConsultationMvt)}.{nameof(PlusieursLignesSelectionneesOuvertureEmprunt)}";

            public static readonly string PlusieursLignesSelectionneesOuvertureImmo = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(ConsultationMvt)}.{nameof(PlusieursLignesSelectionneesOuvertureImmo)}";

            public static readonly string PlusieursLignesSelectionneesOuvertureCessionImmo = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(ConsultationMvt)}.{nameof(PlusieursLignesSelectionneesOuvertureCessionImmo)}";

            public static readonly string PlusieursLignesSelectionneesOuvertureRembEmprunt = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(ConsultationMvt)}.{nameof(PlusieursLignesSelectionneesOuvertureRembEmprunt)}";

            /// <summary>
            /// This resolves to
            /// "ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.PlusieursLignesSelectionneesOuvertureRembContrat",
            /// separate from the RembEmprunt key above.
            /// </summary>
            public static readonly string PlusieursLignesSelectionneesOuvertureRembContrat = $"ComptaGenerale.ComptaGenerale.Consultations.{nameof(ConsultationMvt)}.{nameof(PlusieursLignesSelectionneesOuvertureRembContrat)}";
        }

        /// <summary>
        /// The nesting of classes inside Analytique does not show in the keys; each field writes
        /// out its full prefix. Repartition and RepartitionActivite both use
        /// "ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.", so a name must be unique across
        /// both classes to get its own resource entry.
        /// </summary>
        public static class Analytique
        {
            public static class Repartition
            {
                /// <summary>
                /// This resolves to
                /// "ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.NecessiteActivite"; the
                /// Repartition class name is not part of it.
                /// </summary>
                public static readonly string NecessiteActivite = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(NecessiteActivite)}";

                public static readonly string UniciteActivite = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(UniciteActivite)}";

                public static readonly string ControleBornesPourcentageRepartition = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(ControleBornesPourcentageRepartition)}";

                public static readonly string AffectationSuperieureA100Pourcent = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(AffectationSuperieureA100Pourcent)}";

                public static readonly string SommePourcentagesAffectation = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(SommePourcentagesAffectation)}";

                public static readonly string NecessiteProrata = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(NecessiteProrata)}";

                public static readonly string ProratasDifferents = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(ProratasDifferents)}";

                public static readonly string ProratasDifferentsEtPourcentagesManquants = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(ProratasDifferentsEtPourcentagesManquants)}";

                public static readonly string Repartition100PourcentEtProrata = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(Repartition100PourcentEtProrata)}";

                public static readonly string SommePourcentagesDifferenteDe100Pourcent = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(SommePourcentagesDifferenteDe100Pourcent)}";

                public static readonly string CorrespondanceActiviteEtMasqueDebut = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(CorrespondanceActiviteEtMasqueDebut)}";

                public static readonly string CorrespondanceActiviteEtMasqueFin = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(CorrespondanceActiviteEtMasqueFin)}";

                public static readonly string RepartitionSup100PourCentEtProrata = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(RepartitionSup100PourCentEtProrata)}";

                public static readonly string RepartitionAnalytiqueNonValide = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(RepartitionAnalytiqueNonValide)}";
            }

            public static class RepartitionActivite
            {
                /// <summary>
                /// This key ends in UniciteActivitePourRepartition, so it is distinct from
                /// Repartition.UniciteActivite even though both resolve under the same
                /// Analytiques.Erreurs prefix.
                /// </summary>
                public static readonly string UniciteActivitePourRepartition = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(UniciteActivitePourRepartition)}";
                public static readonly string ActiviteObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.{nameof(ActiviteObligatoire)}";
            }

            /// <summary>
            /// Quantites, Activites and ModelesQuantites all resolve under
            /// "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.", one level below
            /// the Repartition keys. Field names therefore have to stay distinct across these three
            /// classes, not only within each one.
            /// </summary>
            public static class Parametrages
            {
                public static class Quantites
                {
                    public static readonly string CreationQuantiteUniciteCode = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(CreationQuantiteUniciteCode)}";
                    public static readonly string CodeQuantiteObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(CodeQuantiteObligatoire)}";
                    public static readonly string LibelleQuantiteObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(LibelleQuantiteObligatoire)}";
                    public static readonly string SuppressionQuantiteImpossible = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(SuppressionQuantiteImpossible)}";
                }
                public static class Activites
                {
                    public static readonly string CreationActiviteUniciteCode = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(CreationActiviteUniciteCode)}";
                    public static readonly string CodeActiviteObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(CodeActiviteObligatoire)}";
                    public static readonly string LibelleActiviteObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(LibelleActiviteObligatoire)}";
                    public static readonly string QuantiteActiviteObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(QuantiteActiviteObligatoire)}";
                    public static readonly string AssociationQuantiteActiviteDoublon = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(AssociationQuantiteActiviteDoublon)}";
                    public static readonly string SuppressionActiviteImpossible = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(SuppressionActiviteImpossible)}";
                    public static readonly string SuppressionActiviteImpossibleDetail = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(SuppressionActiviteImpossibleDetail)}";
                    public static readonly string AjoutActiviteDansSonPropreGroupe = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(AjoutActiviteDansSonPropreGroupe)}";
                    public static readonly string AjoutActiviteDejaPresenteDansGroupe = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(AjoutActiviteDejaPresenteDansGroupe)}";
                    /// <summary>
                    /// The last segment is the literal "infoActiviteVide", so the key does not
                    /// follow the field name and keeps its text if the field is renamed.
                    /// </summary>
                    public static readonly string ActiviteMasqueAbsent = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.infoActiviteVide";
                    /// <summary>
                    /// The last segment is likewise the literal "infoDecoupeVide" and does not
                    /// follow the field name.
                    /// </summary>
                    public static readonly string NouvelleDecoupeAbsente = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.infoDecoupeVide";
                }
                public static class ModelesQuantites
                {
                    public static readonly string ModeleQuantiteObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(ModeleQuantiteObligatoire)}";
                    public static readonly string CreationUniciteCodeEtTypeExercice = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(CreationUniciteCodeEtTypeExercice)}";
                    public static readonly string MasqueModeleActiviteObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(MasqueModeleActiviteObligatoire)}";
                    public static readonly string UniciteMasque = $"ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.{nameof(UniciteMasque)}";
                }
            }

            public static class UIControl
            {
                /// <summary>
                /// The class name is part of the key through nameof(FiltreBalanceAnaUIControl), so
                /// DateDebutObligatoire resolves to
                /// "ComptaGenerale.ComptaGenerale.Analytiques.UIControl.FiltreBalanceAnaUIControl.DateDebutObligatoire".
                /// The UIControl level is written in the literal, so renaming that outer class does
                /// not affect the keys, while renaming FiltreBalanceAnaUIControl does.
                /// </summary>
                public static class FiltreBalanceAnaUIControl
                {
                    public static readonly string DateDebutObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.UIControl.{nameof(FiltreBalanceAnaUIControl)}.{nameof(DateDebutObligatoire)}";

                    public static readonly string DateFinObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.UIControl.{nameof(FiltreBalanceAnaUIControl)}.{nameof(DateFinObligatoire)}";

                    public static readonly string CompteDebutObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.UIControl.{nameof(FiltreBalanceAnaUIControl)}.{nameof(CompteDebutObligatoire)}";

                    public static readonly string CompteFinObligatoire = $"ComptaGenerale.ComptaGenerale.Analytiques.UIControl.{nameof(FiltreBalanceAnaUIControl)}.{nameof(CompteFinObligatoire)}";

                    public static readonly string CompteFinSuperieurCompteDebut = $"ComptaGenerale.ComptaGenerale.Analytiques.UIControl.{nameof(FiltreBalanceAnaUIControl)}.{nameof(CompteFinSuperieurCompteDebut)}";
                }
            }

        }

        public static class Administrations
        {

            /// <summary>
            /// Every key here is a literal under
            /// "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.", so renaming a field
            /// never changes its key. Most last segments repeat the field name;
            /// ChoixImpossibleImmoStock does not.
            /// </summary>
            public static class DossierEtalon
            {
                /// <summary>
                /// The literal ends in "ChoixImpossibleStockImmo", with the two last words in the
                /// opposite order from the field name, so the resource entry carries that order.
                /// </summary>
                public static readonly string ChoixImpossibleImmoStock = "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.ChoixImpossibleStockImmo";

                public static readonly string SuppressionLienEtalonImpossible = "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.SuppressionLienEtalonImpossible";

                public static readonly string DecochageParamGenImpossible = "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.DecochageParamGenImpossible";

                public static readonly string NbMaxParamGenAtteint = "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.NbMaxParamGenAtteint";

                public static readonly string NonPresent = "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.NonPresent";

                public static readonly string PermierLienEstEtalonStandard = "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.PermierLienEstEtalonStandard";
                
                /// <summary>
                /// This is a literal whose last segment equals the field name. Since it is plain
                /// text, renaming the field alone leaves the key as it is.
                /// </summary>
                public static readonly string PossedeEtalonNonValide = "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.PossedeEtalonNonValide";

            }

            public static class ParametragesStandards
            {
                /// <summary>
                /// Most keys here resolve under
                /// "ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs." followed by
                /// the field name. Three keys instead use the "SaisieParametrageStandardTVAForm."
                /// segment, so their entries sit in a different resource set. They are
                /// SuppressionExisteTypeTauxPourTerritoireTVA, SuppressionFormulaireConfirmation
                /// and SuppressionRubriqueConfirmation. The line comments split the fields into
                /// blocks but do not change any key.
                /// </summary>
                public static class TVAs
                {
                    // nature d'opération
                    public static readonly string CreationNatureOperationUniciteCode = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationNatureOperationUniciteCode)}";
                    
                    /// <summary>
                    /// This resolves to
                    /// "ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.CodeNatureOperationObligatoire".
                    /// </summary>
                    public static readonly string CodeNatureOperationObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeNatureOperationObligatoire)}";
                    
                    public static readonly string LibelleNatureOperationObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(LibelleNatureOperationObligatoire)}";
                    
                    public static readonly string SuppressionNatureOperationUtiliseeParTypeOp = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionNatureOperationUtiliseeParTypeOp)}";
                    
                    public static readonly string SuppressionNatureOperationEstEnvoyee = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionNatureOperationEstEnvoyee)}";

                    // territoire
                    public static readonly string CreationTypeDossierUniciteCode = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationTypeDossierUniciteCode)}";

                    public static readonly string CreationTerritoireUniciteCode = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationTerritoireUniciteCode)}";

                    public static readonly string SuppressionTerritoireUtiliseParTypeOp = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionTerritoireUtiliseParTypeOp)}";
                    
                    public static readonly string SuppressionTerritoireEstEnvoye = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionTerritoireEstEnvoye)}";

                    /// <summary>
                    /// This uses the form segment instead of Erreurs, so the key is
                    /// "ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVAForm.SuppressionExisteTypeTauxPourTerritoireTVA".
                    /// </summary>
                    public static readonly string SuppressionExisteTypeTauxPourTerritoireTVA = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVAForm.{nameof(SuppressionExisteTypeTauxPourTerritoireTVA)}";
                    
                    public static readonly string CodeTerritoireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeTerritoireObligatoire)}";

                    public static readonly string LibelleTerritoireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(LibelleTerritoireObligatoire)}";
                    
                    // type de taux
                    public static readonly string CreationTypeTauxUniciteCode = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationTypeTauxUniciteCode)}";
                    public static readonly string CodeTypeTauxObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeTypeTauxObligatoire)}";
                    public static readonly string LibelleTypeTauxObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(LibelleTypeTauxObligatoire)}";
                    
                    public static readonly string SuppressionTypeTauxEstEnvoye = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionTypeTauxEstEnvoye)}";

                    // taux
                    public static readonly string DateDebutSuperieureDateFin = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(DateDebutSuperieureDateFin)}";

                    /// <summary>
                    /// This is distinct from DateDebutSuperieureDateFin just above, because the
                    /// Officielle suffix is part of the identifier and so of the key. That field in
                    /// turn differs from the same-named fields of ParametrageTVA and Common.
                    /// </summary>
                    public static readonly string DateDebutSuperieureDateFinOfficielle = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(DateDebutSuperieureDateFinOfficielle)}";

                    public static readonly string CreationValeurTauxUniciteCode = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationValeurTauxUniciteCode)}";
                    
                    public static readonly string ValeurTauxObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(ValeurTauxObligatoire)}";
                    
                    // type d'opération
                    public static readonly string CodeTypeOperationObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeTypeOperationObligatoire)}";
                    
                    public static readonly string NatureOperationTypeOperationObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(NatureOperationTypeOperationObligatoire)}";
                    
                    public static readonly string TerritoireTypeOperationObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(TerritoireTypeOperationObligatoire)}";
                    
                    public static readonly string LibelleTypeOperationObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(LibelleTypeOperationObligatoire)}";
                    
                    public static readonly string CreationTypeOperationUniciteCode = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationTypeOperationUniciteCode)}";
                    
                    public static readonly string SuppressionTypeOperationEstEnvoye = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionTypeOperationEstEnvoye)}";
                    
                    public static readonly string SuppressionTypeOperationUtiliseParEmplacementTVA = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionTypeOperationUtiliseParEmplacementTVA)}";
                    
                    public static readonly string DateFinValiditePosterieureDateDebutValiditeTypeOperation = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(DateFinValiditePosterieureDateDebutValiditeTypeOperation)}";
                    
                    public static readonly string CodeTerritoireInconnu = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeTerritoireInconnu)}";

                    // formulaire d'une déclaration de TVA
                    public static readonly string CreationFormulaireUniciteCode = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationFormulaireUniciteCode)}";
                    
                    public static readonly string CodeFormulaireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeFormulaireObligatoire)}";
                    
                    public static readonly string LibelleFormulaireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(LibelleFormulaireObligatoire)}";
                    
                    public static readonly string EtatFormulaireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(EtatFormulaireObligatoire)}";
                    
                    public static readonly string SuppressionFormulaireEstEnvoye = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionFormulaireEstEnvoye)}";
                    
                    public static readonly string DateFinValiditePosterieureDateDebutValiditeFormulaire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(DateFinValiditePosterieureDateDebutValiditeFormulaire)}";
                    
                    /// <summary>
                    /// This resolves under the SaisieParametrageStandardTVAForm segment, not
                    /// Erreurs, like SuppressionRubriqueConfirmation further down.
                    /// </summary>
                    public static readonly string SuppressionFormulaireConfirmation = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVAForm.{nameof(SuppressionFormulaireConfirmation)}";
                    
                    public static readonly string TauxTVALigneFormulaireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(TauxTVALigneFormulaireObligatoire)}";
                    
                    // formulaire d'une déclaration de TVA / acompte
                    public static readonly string CreationAcompteUniciteOrdre = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationAcompteUniciteOrdre)}";
                    
                    public static readonly string OrdreAcompteTVAObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(OrdreAcompteTVAObligatoire)}";

                    // formulaire d'une déclaration de TVA / rubrique
                    public static readonly string CreationRubriqueUniciteCode = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationRubriqueUniciteCode)}";
                    
                    public static readonly string CodeRubriqueFormulaireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeRubriqueFormulaireObligatoire)}";
                    
                    public static readonly string LibelleRubriqueFormulaireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(LibelleRubriqueFormulaireObligatoire)}";
                    
                    /// <summary>
                    /// This also resolves under the SaisieParametrageStandardTVAForm segment,
                    /// ending in "SuppressionRubriqueConfirmation".
                    /// </summary>
                    public static readonly string SuppressionRubriqueConfirmation = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVAForm.{nameof(SuppressionRubriqueConfirmation)}";
                    
                    public static readonly string SuppressionFormulaireUtiliseParDeclaration = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionFormulaireUtiliseParDeclaration)}";

                    // formulaire d'une déclaration de TVA / ligne
                    public static readonly string CreationLigneUniciteCode = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CreationLigneUniciteCode)}";
                    
                    public static readonly string CodeLigneFormulaireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeLigneFormulaireObligatoire)}";
                    
                    public static readonly string LibelleLigneFormulaireObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(LibelleLigneFormulaireObligatoire)}";
                    
                    public static readonly string CodeLigneFormulaireTVAInconnue = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeLigneFormulaireTVAInconnue)}";
                    
                    public static readonly string DonneeHTOuTVAObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(DonneeHTOuTVAObligatoire)}";
                    
                    public static readonly string SuppressionLigneFormulaireUtiliseParParamEmplacement = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(SuppressionLigneFormulaireUtiliseParParamEmplacement)}";
                    
                    /// <summary>
                    /// CodeLigneFormulaireTVACodeObligatoire, CodeLigneFormulaireObligatoire and
                    /// CodeLigneFormulaireTVAInconnue are three separate keys under the same
                    /// Erreurs prefix, each with its own resource entry.
                    /// </summary>
                    public static readonly string CodeLigneFormulaireTVACodeObligatoire = $"ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.{nameof(CodeLigneFormulaireTVACodeObligatoire)}";
                }

            }
        }
    }
}
