namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Classe contenant les codes d'erreurs du module Emprunts (et de ses sous-modules).
    /// Les codes d'erreurs doivent avoir pour valeur namespace+"."+CodeErreur
    /// Le code de l'erreur est unique pour l'application toute entière.
    /// </summary>
    public static class EmpruntsErrorsCodes
    {
        #region Namespace et Ressouces pour les erreurs

        /// <summary>Racine des codes d'erreurs dans le namespace. </summary>
        private const string Namespace = "ComptaGenerale.Emprunt";
        /// <summary>Racine des codes d'erreurs dans le resource. </summary>
        private const string ResourceName = "EmpruntsErrors";
        /// <summary>Racine des codes d'erreurs dans le namespace.ResourceName</summary>
        private const string ResourceNameComplet = "ComptaGenerale.Emprunt.EmpruntsErrors";
        /// <summary>Racine des codes d'erreurs dans le namespace.ResourceName.CodeErreur</summary>
        private const string Racine = "ComptaGenerale.Emprunt.EmpruntsErrors.";
        #endregion
        #region Codes d'erreurs uniquement dans Emprunt
        /// <summary>L'emprunt n'appartient pas à l'entité en cours</summary>
        public static readonly string EmpruntHorsContexte = Racine + nameof(EmpruntHorsContexte);
        /// <summary>la date du premier échéancier capital ne peut être
        /// antérieure à la date de réalisation de l'emprunt.</summary>
        public static readonly string DatePremierEcheanceCapitalIncorrectInferieureDateRealisation = Racine + nameof(DatePremierEcheanceCapitalIncorrectInferieureDateRealisation);
        /// <summary>la date du premier échéancier intérêts ne peut être
        /// antérieure à la date de réalisation de l'emprunt ou postérieure
        /// à la date du premier échéancier capital.</summary>
        public static readonly string DatePremiereEcheanceInteretsIncorrecteNonCompriseDateRealisationDatePremEcheanceCapital = Racine + nameof(DatePremiereEcheanceInteretsIncorrecteNonCompriseDateRealisationDatePremEcheanceCapital);
        /// <summary>la date du premier échéancier intérêts doit
        /// être identique à la date de réalisation de l'emprunt.</summary>
        public static readonly string DatePremiereEcheanceInteretsIncorrecteDifferenteDateRealisation = Racine + nameof(DatePremiereEcheanceInteretsIncorrecteDifferenteDateRealisation);
        /// <summary>les intérêts ne peuvent être payés mensuellement
        /// que pour des dates de réalisation correspondant à la fin d'un mois.</summary>
        public static readonly string PaiementInteretsFinMoisIncorrectDateNonFinMois = Racine + nameof(PaiementInteretsFinMoisIncorrectDateNonFinMois);
        /// <summary>la date du premier échéancier assurance ne peut être
        /// antérieure à la date de réalisation de l'emprunt ou postérieure
        /// à la date du premier échéancier intérêts.</summary>
        public static readonly string DatePremiereEcheanceAssuranceIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets = Racine + nameof(DatePremiereEcheanceAssuranceIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets);
        /// <summary>la périodicité des assurances ne peut être
        /// supérieure à celle du capital.</summary>
        public static readonly string PeriodiciteAssuranceIncorrecteSupPeriodiciteCapital = Racine + nameof(PeriodiciteAssuranceIncorrecteSupPeriodiciteCapital);
        /// <summary>seuls les emprunts à versements constants
        /// peuvent avoir des assurances comprises.</summary>
        public static readonly string AssuranceCompriseVersementConstantIncorrect = Racine + nameof(AssuranceCompriseVersementConstantIncorrect);
        /// <summary>la date du premier échéancier autres frais ne peut être
        /// antérieure à la date de réalisation de l'emprunt ou postérieure
        /// à la date du premier échéancier intérêts.</summary>
        public static readonly string DatePremiereEcheanceAutresFraisIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets = Racine + nameof(DatePremiereEcheanceAutresFraisIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets);
        /// <summary>la périodicité des autres frais ne peut être
        /// supérieure à celle du capital.</summary>
        public static readonly string PeriodiciteAutresFraisIncorrecteSupPeriodiciteCapital = Racine + nameof(PeriodiciteAutresFraisIncorrecteSupPeriodiciteCapital);
        /// <summary>seuls les emprunts à versements constants
        /// peuvent avoir des autres frais compris.</summary>
        public static readonly string AutresFraisComprisVersementConstantIncorrect = Racine + nameof(AutresFraisComprisVersementConstantIncorrect);
        /// <summary>le nombre de périodes de différé ne peut être
        /// supérieur au nombre total de périodes de l'emprunt.</summary>
        public static readonly string NombrePeriodesDiffereIncorrectSuperieurNombrePeriodesTotal = Racine + nameof(NombrePeriodesDiffereIncorrectSuperieurNombrePeriodesTotal);
        /// <summary>le type de différé ne permet pas de
        /// capitaliser les intérêts en fin de différé.</summary>
        public static readonly string CapitalisationFinDiffereIncorrectTypeDiffereInvalide = Racine + nameof(CapitalisationFinDiffereIncorrectTypeDiffereInvalide);
        /// <summary>le mode d'amortissement ne permet pas
        /// d'avoir des échéances à annuité constante.</summary>
        public static readonly string ModeAmortissementNonVersementConstant = Racine + nameof(ModeAmortissementNonVersementConstant);
        /// <summary>la saisie des caractéristiques de l'emprunt
        /// ne peut avoir de cumul sur les déblocages supérieur à son montant total.</summary>
        public static readonly string CumulDeblocagesCapitalIncorrectSuperieurMontantEmprunte = Racine + nameof(CumulDeblocagesCapitalIncorrectSuperieurMontantEmprunte);
        /// <summary>la date d'un déblocage ne peut être
        /// postérieure à la date de réalisation de l'emprunt.</summary>
        public static readonly string DateDeblocageCapitalIncorrectSuperieureDateRealisation = Racine + nameof(DateDeblocageCapitalIncorrectSuperieureDateRealisation);
        /// <summary>le montant ne peut être négatif.</summary>
        public static readonly string MontantNegatif = Racine + nameof(MontantNegatif);
        /// <summary>le taux saisi n'est pas valide, il doit être positif.</summary>
        public static readonly string TauxIncorrect = Racine + nameof(TauxIncorrect);
        /// <summary> La date du premier taux est incorrecte - ne peut être antérieur à la date de réalisation de l'emprunt.</summary>
        public static readonly string DatePremierTauxIncorrecte = Racine + nameof(DatePremierTauxIncorrecte);
        /// <summary> La date de ce taux est incorrecte - elle doit être supérieure à celle du taux précédent.</summary>
        public static readonly string DateTauxIncorrecte = Racine + nameof(DateTauxIncorrecte);
        /// <summary> Ce taux est déjà existant à la date saisie.</summary>
        public static readonly string DateTauxExisteDeja = Racine + nameof(DateTauxExisteDeja);
        /// <summary>La date du taux est obligatoire.</summary>
        public static readonly string DateObligatoire = Racine + nameof(DateObligatoire);
        /// <summary>Le taux est obligatoire.</summary>
        public static readonly string TauxObligatoire = Racine + nameof(TauxObligatoire);
        /// <summary> La date de réalisation de l'emprunt est incorrecte - elle doit être supérieure ou égale à celle du taux.</summary>
        public static readonly string DateRealisationIncorrectInferieureDateTauxInterets = Racine + nameof(DateRealisationIncorrectInferieureDateTauxInterets);
        /// <summary> Le cumul des périodes de tous les paliers est incorrect - il doit être égal au nombre de périodes total.</summary>
        public static readonly string CumulPeriodesPaliersIncorrectDifferentPeriodesTotal = Racine + nameof(CumulPeriodesPaliersIncorrectDifferentPeriodesTotal);
        /// <summary> La date du premier palier est incorrecte - ne peut être antérieur à la date de réalisation de l'emprunt.</summary>
        public static readonly string DatePremierPalierIncorrecte = Racine + nameof(DatePremierPalierIncorrecte);
        /// <summary> La date de ce palier est incorrecte - elle doit être supérieure à celle du palier précédent.</summary>
        public static readonly string DatePalierIncorrecte = Racine + nameof(DatePalierIncorrecte);
        /// <summary> Ce palier existe déjà à la date indiquée.</summary>
        public static readonly string DatePalierExisteDeja = Racine + nameof(DatePalierExisteDeja);
        /// <summary> Le palier doit avoir la même date que l'échéance correspondante.</summary>
        public static readonly string DatePalierDifferentDateEcheance = Racine + nameof(DatePalierDifferentDateEcheance);
        /// <summary> Le montant est obligatoire.</summary>
        public static readonly string MontantEmprunteAbsent = Racine + nameof(MontantEmprunteAbsent);
        /// <summary> La date de réalisation est obligatoire.</summary>
        public static readonly string DateRealisationAbsente = Racine + nameof(DateRealisationAbsente);
        /// <summary> Ce déblocage existe déjà.</summary>
        public static readonly string DateDeblocageExisteDeja = Racine + nameof(DateDeblocageExisteDeja);
        /// <summary> Le montant du déblocage est obligatoire.</summary>
        public static readonly string MontantObligatoire = Racine + nameof(MontantObligatoire);
        /// <summary>La date de réalisation de l'emprunt est incorrecte - ne peut être inférieure à au moins une date de déblocage.</summary>
        public static readonly string DateRealisationIncorrectInferieureDateDeblocages = Racine + nameof(DateRealisationIncorrectInferieureDateDeblocages);
        /// <summary> Le nombre de périodes ne peut être négatif.</summary>
        public static readonly string NombrePeriodesNegatif = Racine + nameof(NombrePeriodesNegatif);
        /// <summary>La date du premier échéancier capital ne peut être inférieure à la date du premier palier.</summary>
        public static readonly string Date1ereEcheanceCapitalIncorrectInferieureDatePalier = Racine + nameof(Date1ereEcheanceCapitalIncorrectInferieureDatePalier);
        /// <summary>le jour de paiement défini pour le compte bancaire sélectionné
        /// ne peut entraîner de date d'échéance postérieure à la date de réalisation de l'emprunt.</summary>
        public static readonly string JourPaiementIncorrect = Racine + nameof(JourPaiementIncorrect);
        /// <summary>la date du premier échéancier assurance doit
        /// être identique à la date de réalisation de l'emprunt.</summary>
        public static readonly string DatePremiereEcheanceAssuranceIncorrecteDifferenteDateRealisation = Racine + nameof(DatePremiereEcheanceAssuranceIncorrecteDifferenteDateRealisation);
        /// <summary>la date du premier échéancier autres frais doit
        /// être identique à la date de réalisation de l'emprunt.</summary>
        public static readonly string DatePremiereEcheanceAutresFraisIncorrecteDifferenteDateRealisation = Racine + nameof(DatePremiereEcheanceAutresFraisIncorrecteDifferenteDateRealisation);
        /// <summary> La date de réalisation de l'emprunt est incorrecte - elle doit être inférieure ou égale à celle du taux d'assurance le plus récent.</summary>
        public static readonly string DateRealisationIncorrectInferieureDateTauxAssurance = Racine + nameof(DateRealisationIncorrectInferieureDateTauxAssurance);
        /// <summary> La date de réalisation de l'emprunt est incorrecte - elle doit être inférieure ou égale à celle du taux d'autres frais le plus récent.</summary>
        public static readonly string DateRealisationIncorrectInferieureDateTauxAutresFrais = Racine + nameof(DateRealisationIncorrectInferieureDateTauxAutresFrais);
        /// <summary>La périodicité est obligatoire.</summary>
        public static readonly string PeriodiciteObligatoire = Racine + nameof(PeriodiciteObligatoire);
        /// <summary>Le nombre de périodes est obligatoire.</summary>
        public static readonly string NombrePeriodesObligatoire = Racine + nameof(NombrePeriodesObligatoire);
        /// <summary>(Emprunt) Le taux d'intérêts est obligatoire</summary>
        public static readonly string TauxInteretsObligatoire = Racine + nameof(TauxInteretsObligatoire);
        /// <summary>(Emprunt) La date de la 1ère échéance est obligatoire</summary>
        public static readonly string Date1ereEcheanceObligatoire = Racine + nameof(Date1ereEcheanceObligatoire);
        /// <summary>Un emprunt ne peut être supprimé si le module
        /// comptable concerné a déjà visé des données jusqu'à sa date de réalisation.(BDV ou BDC)</summary>
        public static readonly string SuppressionEmpruntInterditeVisa = Racine + nameof(SuppressionEmpruntInterditeVisa);
        /// <summary>Un emprunt ne peut être supprimé si un exercice clos de
        /// l'entité contient des informations de clôture liées à ce dernier.(Clôture clients fournisseurs)</summary>
        public static readonly string SuppressionEmpruntInterditeInfosCloture = Racine + nameof(SuppressionEmpruntInterditeInfosCloture);
        /// <summary>Ajout impossible pour ce emprunt. La date de réalisation est antérieure
        /// à la date de fin du dernier exercice visé d'un module comptable.</summary>
        public static readonly string CreationEmpruntInterditeVisaModule = Racine + nameof(CreationEmpruntInterditeVisaModule);
        /// <summary>Le compte d'emprunt est obligatoire.</summary>
        public static readonly string CompteEmpruntObligatoire = Racine + nameof(CompteEmpruntObligatoire);
        /// <summary>Le numéro d'emprunt doit être unique.</summary>
        public static readonly string NumeroEmpruntUnique = Racine + nameof(NumeroEmpruntUnique);
        /// <summary>La date de la première date de déblocage doit être identique à la date de réalisation de l'emprunt.</summary>
        public static readonly string PremiereDateDeblocageEgaleDateRealisation = Racine + nameof(PremiereDateDeblocageEgaleDateRealisation);
        /// <summary>Un emprunt ne peut être supprimé s'il existe des écritures liées en compabilité.(Ecritures comptables)</summary>
        public static readonly string SuppressionEmpruntInterditeEcritureLiee = Racine + nameof(SuppressionEmpruntInterditeEcritureLiee);
        /// <summary>Le numéro d'ordre doit être supérieur ou égal à 0.</summary>
        public static readonly string NumeroOrdreNegatif = Racine + nameof(NumeroOrdreNegatif);
        /// <summary>L'emprunt a été modifié depuis son dernier chargement. Impossible de le viser.</summary>
        public static readonly string EmpruntModifieDepuisDernierChargementPourVisa = Racine + nameof(EmpruntModifieDepuisDernierChargementPourVisa);
        /// <summary>L'emprunt a été modifié depuis son dernier chargement. Impossible de l'enregistrer.</summary>
        public static readonly string EmpruntModifieDepuisDernierChargementPourModification = Racine + nameof(EmpruntModifieDepuisDernierChargementPourModification);
        /// <summary>L'emprunt a été supprimé depuis son dernier chargement. Impossible de le viser.</summary>
        public static readonly string EmpruntSupprimeDepuisDernierChargement = Racine + nameof(EmpruntSupprimeDepuisDernierChargement);
        /// <summary>L'emprunt a été créé depuis son dernier chargement. Impossible de le viser.</summary>
        public static readonly string EmpruntAjouteDepuisDernierChargement = Racine + nameof(EmpruntAjouteDepuisDernierChargement);
        /// <summary>La date de réalisation est incorrecte - elle doit être inférieure ou égale à la dernière date du dernier exercice du dossier.</summary>
        public static readonly string DateRealisationSuperieureDateDernierExerciceDossier = Racine + nameof(DateRealisationSuperieureDateDernierExerciceDossier);
        /// <summary>La date de réalisation est incorrecte - elle doit être supérieure
        /// ou égale à la dernière date du dernier exercice visé (module comptable).</summary>
        public static readonly string DateRealisationInferieureDateFinDernierExerciceVisaModule = Racine + nameof(DateRealisationInferieureDateFinDernierExerciceVisaModule);
        /// <summary> Les remboursements d'échéance(s) ne peuvent pas être gérés car l'emprunt n'a pas d'échéancier.</summary>
        public static readonly string EmpruntNAPasDEcheancier = Racine + nameof(EmpruntNAPasDEcheancier);
        /// <summary>Un emprunt ne peut être supprimé si l'entité concernée a
        /// déjà visé des données jusqu'à sa date de réalisation.(BDV ou BDC)</summary>
        public static readonly string SuppressionEmpruntViseEntite = Racine + nameof(SuppressionEmpruntViseEntite);
        /// <summary>Suppression impossible pour cet emprunt. La date de réalisation est antérieure
        /// à la date de fin du dernier exercice visé d'un module comptable (impossible de supprimer).</summary>
        public static readonly string SuppressionEmpruntViseModule = Racine + nameof(SuppressionEmpruntViseModule);
        /// <summary>Un emprunt ne peut être supprimé si un exercice clos
        /// de l'entité contient des informations de crëation liées à ce dernier.(Import de caisses-repères)</summary>
        public static readonly string SuppressionEmpruntExerciceCreationClos = Racine + nameof(SuppressionEmpruntExerciceCreationClos);
        /// <summary>Un emprunt ne peut être supprimé si un exercice clos
        /// de l'entité contient des informations de moulinette liées à ce dernier.(Moulinette comptable)</summary>
        public static readonly string SuppressionEmpruntExerciceMoulinetteClos = Racine + nameof(SuppressionEmpruntExerciceMoulinetteClos);
        /// <summary>La date de recalcul de l’échéancier est incorrecte - elle doit être supérieure ou égale à la date de la dernière échéance remboursée.</summary>
        public static readonly string DateRecalculEcheancierIncorrecteInferieurDateDernierEcheanceRemboursee = Racine + nameof(DateRecalculEcheancierIncorrecteInferieurDateDernierEcheanceRemboursee);
        /// <summary>La date de recalcul de l’échéancier est incorrecte - elle doit être supérieure
        /// ou égale à la dernière date du dernier exercice clos du dossier.</summary>
        public static readonly string DateRecalculEcheancierIncorrecteInferieureDateFinDernierExerciceClos = Racine + nameof(DateRecalculEcheancierIncorrecteInferieureDateFinDernierExerciceClos);
        /// <summary>La date de recalcul de l’échéancier est incorrecte - elle doit être supérieure
        /// ou égale à la date de fin du dernier exercice visé.(module comptable)</summary>
        public static readonly string DateRecalculEcheancierIncorrecteInferieureDateDernierVisa = Racine + nameof(DateRecalculEcheancierIncorrecteInferieureDateDernierVisa);
        /// <summary>La date de recalcul de l’échéancier est incorrecte - elle doit être supérieure
        /// ou égale à la date de la dernière échéance ayant fait l'objet d'un verrouillage et d'un report.</summary>
        public static readonly string DateRecalculEcheancierIncorrecteInferieureDateDernierEcheanceVerrouillageReport = Racine + nameof(DateRecalculEcheancierIncorrecteInferieureDateDernierEcheanceVerrouillageReport);
        /// <summary>Pour les échéances à une date antérieure (ou égale) à la dernière échéance verrouillée, vous avez le choix entre le scénario - report d'échéance, suivi d'un remboursement.</summary>
        public static readonly string InsertionEcheanceInterditeAvantEcheanceVerrouillee = Racine + nameof(InsertionEcheanceInterditeAvantEcheanceVerrouillee);
        /// <summary> La date saisie n'est pas comprise entre la date de la dernière échéance ayant fait l'objet d'un verrouillage et la date de la prochaine échéance.</summary>
        public static readonly string ModificationEcheanceInterditeHorsDates = Racine + nameof(ModificationEcheanceInterditeHorsDates);
        /// <summary> Impossible de modifier une échéance verrouillée.</summary>
        public static readonly string ModificationEcheanceInterditeEcheanceVerrouillee = Racine + nameof(ModificationEcheanceInterditeEcheanceVerrouillee);
        /// <summary> Impossible de modifier une échéance remboursée.</summary>
        public static readonly string ModificationEcheanceInterditeEcheanceRemboursee = Racine + nameof(ModificationEcheanceInterditeEcheanceRemboursee);
        /// <summary> Impossible de supprimer des échéances verrouillées<para>En cliquant sur le bouton 'Aucune' de l'onglet 'Verrouillées').</para></summary>
        public static readonly string SuppressionEcheanceInterditeEcheanceVerrouillee = Racine + nameof(SuppressionEcheanceInterditeEcheanceVerrouillee);
        /// <summary>Impossible de supprimer des échéances remboursées.</summary>
        public static readonly string SuppressionEcheanceInterditeEcheanceRemboursee = Racine + nameof(SuppressionEcheanceInterditeEcheanceRemboursee);
        /// <summary>Vous ne pouvez pas interroger les remboursements d'une échéance pour laquelle un verrouillage a déjà été effectué.</summary>
        public static readonly string RemboursementEcheanceInterditEcheanceVerrouillee = Racine + nameof(RemboursementEcheanceInterditEcheanceVerrouillee);
        /// <summary> Impossible de rembourser une échéance remboursée.</summary>
        public static readonly string RemboursementEcheanceInterditEcheanceRemboursee = Racine + nameof(RemboursementEcheanceInterditEcheanceRemboursee);
        /// <summary> Impossible d'éclater une échéance verrouillée.</summary>
        public static readonly string EclatementEcheanceInterditEcheanceVerrouillee = Racine + nameof(EclatementEcheanceInterditEcheanceVerrouillee);
        /// <summary> Impossible d'éclater une échéance remboursée.</summary>
        public static readonly string EclatementEcheanceInterditEcheanceRemboursee = Racine + nameof(EclatementEcheanceInterditEcheanceRemboursee);
        /// <summary> Les montants éclatés ne permettent pas de rebâtir le montant global de l'échéance mère.</summary>
        public static readonly string EclatementEcheanceInterditMontantsNonTotalementRepartis = Racine + nameof(EclatementEcheanceInterditMontantsNonTotalementRepartis);
        /// <summary> Les dates de première ou deuxième échance à éclater ne peuvent être inférieures à la date de l'échéance d'origine.</summary>
        public static readonly string EclatementEcheanceInterditDatesNouvellesInferieuresDateMere = Racine + nameof(EclatementEcheanceInterditDatesNouvellesInferieuresDateMere);
        /// <summary> Impossible de reporter une échéance verrouillée.</summary>
        public static readonly string ReportEcheanceInterditEcheanceVerrouillee = Racine + nameof(ReportEcheanceInterditEcheanceVerrouillee);
        /// <summary> Impossible de reporter une échéance remboursée.</summary>
        public static readonly string ReportEcheanceInterditEcheanceRemboursee = Racine + nameof(ReportEcheanceInterditEcheanceRemboursee);
        /// <summary> La date de report ne peut être inférieure à la date de l'échéance à reporter.</summary>
        public static readonly string ReportEcheanceInterditDateReportInferieureDateEcheance = Racine + nameof(ReportEcheanceInterditDateReportInferieureDateEcheance);
        /// <summary> Vous ne pouvez pas reporter l'échéance dans une période clôturée.</summary>
        public static readonly string ReportEcheanceInterditDateReportInferieureDateFinDernierExerciceClos = Racine + nameof(ReportEcheanceInterditDateReportInferieureDateFinDernierExerciceClos);
        /// <summary> Vous ne pouvez pas reporter l'échéance dans une période déjà visée.</summary>
        public static readonly string ReportEcheanceInterditDateReportInferieureDateDernierVisa = Racine + nameof(ReportEcheanceInterditDateReportInferieureDateDernierVisa);
        /// <summary> Vous ne pouvez pas interroger les remboursements d'un emprunt pour lequel un verrouillage a déjà été effectué.</summary>
        public static readonly string RemboursementEmpruntInterditEcheanceVerrouillee = Racine + nameof(RemboursementEmpruntInterditEcheanceVerrouillee);
        /// <summary> Aucune échéance n'a encore été remboursée.</summary>
        public static readonly string AucuneEcheanceRemboursee = Racine + nameof(AucuneEcheanceRemboursee);
        /// <summary> Impossible de générer des fichiers ou des états dans la mesure où l'échéancier de l'emprunt n'a pas été entièrement calculé.</summary>
        public static readonly string EcheancierNonCalcule = Racine + nameof(EcheancierNonCalcule);
        /// <summary> Impossible de modifier une échéance remboursée.</summary>
        public static readonly string ModificationEcheanceInterdite = Racine + nameof(ModificationEcheanceInterdite);
        /// <summary> La date de l'échéance doit être supérieure à la date de l'échéance verrouillée la plus récente.</summary>
        public static readonly string DateEcheanceInferieureADateDerniereEcheanceVerrouillee = Racine + nameof(DateEcheanceInferieureADateDerniereEcheanceVerrouillee);
        /// <summary> La date d'échéance est obligatoire</summary>
        public static readonly string DateEcheanceObligatoire = Racine + nameof(DateEcheanceObligatoire);
        /// <summary> La date de report est obligatoire</summary>
        public static readonly string DateReportObligatoire = Racine + nameof(DateReportObligatoire);
        /// <summary>Impossible de créer une échéance avec le statut "Reportée"</summary>
        public static readonly string EcheanceStatutReportInterditEnCreation = Racine + nameof(EcheanceStatutReportInterditEnCreation);
        /// <summary>La date de l'échéance saisie est incorrecte:<br/>
        /// Impossible de créer une échéance avec le statut 'Prévue' dans une période
        /// postérieure ou égale à la date d'origine de report la plus ancienne de l'emprunt en cours</summary>
        public static readonly string EcheanceStatutPrevuInterditDateOriginePeriodeBloquee = Racine + nameof(EcheanceStatutPrevuInterditDateOriginePeriodeBloquee);
        /// <summary> Options de remboursement par anticipation interdite pour la période considérée</summary>
        public static readonly string RemboursementParAnticipationInterdit = Racine + nameof(RemboursementParAnticipationInterdit);
        /// <summary> La date du remboursement par anticipation doit être postérieure à la date d'arrêté comptable en cours du dossier.</summary>
        public static readonly string RemboursementParAnticipationDateEcheanceInferieureDateDernierVisa = Racine + nameof(RemboursementParAnticipationDateEcheanceInferieureDateDernierVisa);
        /// <summary> La date du remboursement par anticipation doit être postérieure à la date de fin du dernier exercice clôturé du dossier.</summary>
        public static readonly string RemboursementParAnticipationDateEcheanceInferieureDateFinDernierExerciceClos = Racine + nameof(RemboursementParAnticipationDateEcheanceInferieureDateFinDernierExerciceClos);
        /// <summary> Le montant du solde du capital est obligatoire</summary>
        public static readonly string RemboursementParAnticipationSoldeCapitalObligatoire = Racine + nameof(RemboursementParAnticipationSoldeCapitalObligatoire);
        /// <summary> Le montant du solde du capital ne peut être négatif</summary>
        public static readonly string RemboursementParAnticipationSoldeCapitalMontantNegatif = Racine + nameof(RemboursementParAnticipationSoldeCapitalMontantNegatif);
        /// <summary> Le montant du solde du capital ne peut être supérieur
        /// au montant du capital restant à rembourser sur l'emprunt à la date de remboursement.</summary>
        public static readonly string RemboursementParAnticipationSoldeCapitalMontantSuperieurCapitalRestantDu = Racine + nameof(RemboursementParAnticipationSoldeCapitalMontantSuperieurCapitalRestantDu);
        /// <summary> La date du remboursement par anticipation doit être postérieure à la date de réalisation de l'emprunt.</summary>
        public static readonly string RemboursementParAnticipationDateEcheanceInferieureDateRealisation = Racine + nameof(RemboursementParAnticipationDateEcheanceInferieureDateRealisation);
        /// <summary> La date du remboursement par anticipation doit être postérieure à la date
        /// de la dernière échéance remboursée.</summary>
        public static readonly string RemboursementParAnticipationDateEcheanceInferieureDateDerniereEcheanceRemboursee = Racine + nameof(RemboursementParAnticipationDateEcheanceInferieureDateDerniereEcheanceRemboursee);
        /// <summary>Vous ne pouvez pas reporter une échéance dans une période clôturée (Date incorrecte).</summary>
        public static readonly string EcheanceStatutReporteInterditDateEcheancePeriodeBloquee = Racine + nameof(EcheanceStatutReporteInterditDateEcheancePeriodeBloquee);
        /// <summary>Le CRD de l'échéancier n'est pas nul, l'emprunt ne peut pas être clôturé</summary>
        public static readonly string EcheancierCapitalFinalEcheancierDifferentZero = Racine + nameof(EcheancierCapitalFinalEcheancierDifferentZero);
        /// <summary>La date de l'échéance doit être supérieure ou égale à la date de l'emprunt </summary>
        public static readonly string DateEcheanceSuperieureDateRealisation = Racine + nameof(DateEcheanceSuperieureDateRealisation);
        /// <summary>La date d'origine d'une échéance à reporter doit être postérieure à la date de calcul de son premier report.</summary>
        public static readonly string DateOrigineReportAvantDateRecalcul = Racine + nameof(DateOrigineReportAvantDateRecalcul);
        /// <summary>Attention : le cumul du capital de l'échéancier ne correspond pas au montant de l'emprunt en cours.</summary>
        public static readonly string CumulCapitalEcheanceDifferentMontantEmprunte = Racine + nameof(CumulCapitalEcheanceDifferentMontantEmprunte);
        /// <summary>Attention : le montant global du remboursement est différent de la
        /// somme des montants de capital déboursés à cette date.</summary>
        public static readonly string CumulCapitalVerseDifferentCumulCapitalDebloque = Racine + nameof(CumulCapitalVerseDifferentCumulCapitalDebloque);
        /// <summary> Les montants éclatés ne peuvent pas être négatifs.</summary>
        public static readonly string EclatementEcheanceInterditMontantsNegatifs = Racine + nameof(EclatementEcheanceInterditMontantsNegatifs);
        /// <summary>Potentiel problème de clôture d'emprunt : il existe des emprunts non totalement remboursés sur
        /// une période que vous souhaitez clôturer.<para>Nombre d'emprunts concernés :</para></summary>
        public static readonly string PotentielProblemeClotureEmprunt = Racine + nameof(PotentielProblemeClotureEmprunt);
        /// <summary>Le code compte est numérique.</summary>
        public static readonly string CodeCompteNumerique = Racine + nameof(CodeCompteNumerique);
        /// <summary>Le code compte doit avoir une longueur comprise entre 2 et 20 radicaux pour les comptes fournisseurs</summary>
        public static readonly string CodeCompteTaille = Racine + nameof(CodeCompteTaille);
        /// <summary>\nUn code compte finit et commence par un chiffre et ne doit pas contenir deux '_' successifs.</summary>
        public static readonly string CodeCompteIntervalle = Racine + nameof(CodeCompteIntervalle);
        /// <summary>Le code compte comptable est obligatoire.</summary>
        public static readonly string CodeCompteObligatoire = Racine + nameof(CodeCompteObligatoire);
        /// <summary>Le libellé du compte comptable est obligatoire.</summary>
        public static readonly string LibelleCompteObligatoire = Racine + nameof(LibelleCompteObligatoire);
        /// <summary>Le libellé du compte comptable doit avoir 34 caractères maximum.</summary>
        public static readonly string LibelleCompteLongeurMaxi = Racine + nameof(LibelleCompteLongeurMaxi);
        /// <summary>Un compte avec ces premiers radicaux existe déjà.</summary>
        public static readonly string CompteCorrespondanceRadical = Racine + nameof(CompteCorrespondanceRadical);
        /// <summary> Aucun compte comptable ne correspond aux premiers radicaux.</summary>
        public static readonly string RadicalLePlusProcheNonTrouve = Racine + nameof(RadicalLePlusProcheNonTrouve);
        /// <summary>Ajout impossible il existe des anomalies dans la hiérarchie de vos comptes, reprenez
        /// la structure de votre plan comptable dans le module 'Fichiers -> Plan comptable'.</summary>
        public static readonly string AjoutCompteInterditNiveau = Racine + nameof(AjoutCompteInterditNiveau);
        /// <summary>Suppression impossible il existe des anomalies dans la hiérarchie de vos comptes, reprenez
        /// la structure de votre plan comptable dans le module 'Fichiers -> Plan comptable'.</summary>
        public static readonly string SuppressionCompteInterditeNiveau = Racine + nameof(SuppressionCompteInterditeNiveau);
        /// <summary>Modification impossible, compte d'origine du programme standard.</summary>
        public static readonly string ModificationCompteInterditeOrigine = Racine + nameof(ModificationCompteInterditeOrigine);
        /// <summary>Suppression impossible, il reste un sous-compte ou un compte utilisé par un emprunt.</summary>
        public static readonly string SuppressionCompteInterditeEmpruntLie = Racine + nameof(SuppressionCompteInterditeEmpruntLie);
        /// <summary> Ce code compte existe déjà dans le plan comptable.</summary>
        public static readonly string CodeCompteExisteDejaDansPlanComptable = Racine + nameof(CodeCompteExisteDejaDansPlanComptable);
        /// <summary>Ce numéro ne correspond pas aux premiers radicaux indiqués au niveau de l'emprunt sélectionné.</summary>
        public static readonly string CompteCorrespondanceIntervalle = Racine + nameof(CompteCorrespondanceIntervalle);
        /// <summary>Vous ne pouvez pas rajouter un radical à un compte relié aux
        /// statistiques car le radical actuel est le plus précis.</summary>
        public static readonly string AjoutRadicalInterditEtalonAttache = Racine + nameof(AjoutRadicalInterditEtalonAttache);
        /// <summary>Le programme ne vous autorise pas à rajouter un compte comptable qui
        /// pourrait porter un compte d'emprunt ou de remboursement sous-jacent à un compte capital.</summary>
        public static readonly string CompteCapitalSousCompteCodeCompteEmprunt = Racine + nameof(CompteCapitalSousCompteCodeCompteEmprunt);
        /// <summary>Le numéro doit commencer par un de ces radicaux :</summary>
        public static readonly string NumeroAppartientRadicauxNonControles = Racine + nameof(NumeroAppartientRadicauxNonControles);
        /// <summary>Le numéro doit commencer par un de ces radicaux non contrôlés dans
        /// les préférences de l'application : {0}." Les radicaux sont tous valides.</summary>
        public static readonly string CreationCompteAppartientRadicalNonControlePreferences = Racine + nameof(CreationCompteAppartientRadicalNonControlePreferences);
        /// <summary>Ce n'est pas un compte d'emprunt valide.</summary>
        public static readonly string CompteEmpruntInexistant = Racine + nameof(CompteEmpruntInexistant);
        /// <summary>Le code de provenance de l'emprunt n'a pas pu être retrouvé</summary>
        public static readonly string ProvenanceInconnue = Racine + nameof(ProvenanceInconnue);
        /// <summary>Le niveau ciblé pour les comptes d'emprunts est sûrement incohérent. </summary>
        public static readonly string NiveauInconnu = Racine + nameof(NiveauInconnu);
        /// <summary>Le parcours de retaillage comptable ne prend pas en compte les comptes d'emprunts.</summary>
        public static readonly string ComptesEmpruntNonRetaillable = Racine + nameof(ComptesEmpruntNonRetaillable);
        /// <summary>L'emprunt porte sur un compte de type Dossier.
        /// Le parcours de retaillage ne prend pas en compte ce type de compte.</summary>
        public static readonly string CompteEmpruntAnomalieTypeDossier = Racine + nameof(CompteEmpruntAnomalieTypeDossier);
        /// <summary> Impossible de modifier l'emprunt, il n'existe plus.
        /// En cliquant sur le bouton 'Non', les informations seront rafraichies.</summary>
        public static readonly string EmpruntAModifierNExistePas = Racine + nameof(EmpruntAModifierNExistePas);
        /// <summary> Impossible de modifier l'emprunt, il n'existe plus. La liste et les informations seront rafraichies.</summary>
        public static readonly string EmpruntInexistantRafraichir = Racine + nameof(EmpruntInexistantRafraichir);
        ///<summary>Une erreur a eu lieu lors de la modification de l'emprunt</summary>
        public static readonly string EmpruntErreurModification = Racine + nameof(EmpruntErreurModification);
        /// <summary>Le code saisi doit avoir une longueur d'au moins 2 radicaux pour les comptes fournisseurs (num.tiers non renseigné pour écriture de creation).</summary>
        public static readonly string CodeSaisieDoitAvoirRadical = Racine + nameof(CodeSaisieDoitAvoirRadical);
        /// <summary>Le nouveau compte doit comporter le même radical que l'ancien compte et le même nombre de radicaux.</summary>
        public static readonly string NouveauCompteDoitAvoirMemeRadical = Racine + nameof(NouveauCompteDoitAvoirMemeRadical);
        /// <summary> L'enregistrement n'a pas été possible car la purge des informations de charges globales de début d'année est interdite</summary>
        public static readonly string EnregistrementChargeDebutImpossible = Racine + nameof(EnregistrementChargeDebutImpossible);
        /// <summary> Impossible de viser. Des filtres sont actifs sur les données.</summary>
        public static readonly string EmpruntVisaModuleDonneesFiltrees = Racine + nameof(EmpruntVisaModuleDonneesFiltrees);
        /// <summary> Impossible de viser des données appartenant à un exercice clos</summary>
        public static readonly string EmpruntVisaModuleExerciceClos = Racine + nameof(EmpruntVisaModuleExerciceClos);
        /// <summary> Impossible de viser. Des données existent sur le dossier à une date supérieure à la date de réalisation.</summary>
        public static readonly string EmpruntVisaModuleExistePlusRecent = Racine + nameof(EmpruntVisaModuleExistePlusRecent);
        /// <summary>Des paliers ont un montant qui est supérieur au montant emprunté</summary>
        public static readonly string EmpruntAjustementEcartTropImportant = Racine + nameof(EmpruntAjustementEcartTropImportant);
        /// <summary> Impossible d'affecter l'emprunt à un compte comptable sans radical déclaré dans 'Fichier-Radicaux comptables'.</summary>
        public static readonly string EmpruntCompteEmpruntSansRadicalAssocie = Racine + nameof(EmpruntCompteEmpruntSansRadicalAssocie);
        /// <summary>Impossible de modifier une échéance remboursée</summary>
        public static readonly string EcheanceNonModifiable = Racine + nameof(EcheanceNonModifiable);
        /// <summary>Un emprunt doit être sélectionné</summary>
        public static readonly string EmpruntNonSelectionne = Racine + nameof(EmpruntNonSelectionne);
        /// <summary>Une échéance doit être sélectionnée</summary>
        public static readonly string EcheanceNonSelectionnee = Racine + nameof(EcheanceNonSelectionnee);
        /// <summary>Erreur dans l'enregistrement du remboursement global</summary>
        public static readonly string EmpruntRemboursementGlobal = Racine + nameof(EmpruntRemboursementGlobal);
        /// <summary> La date de la pièce ne peut être inférieure à la date de réalisation de l'emprunt.</summary>
        public static readonly string DatePieceAvantDateRealisation = Racine + nameof(DatePieceAvantDateRealisation);
        /// <summary>Ecart trop important</summary>
        public static readonly string EcartTropImportant = Racine + nameof(EcartTropImportant);
        /// <summary>Le montant d'un palier est supérieur au montant emprunté</summary>
        public static readonly string MontantPalierSuperieurMontantEmprunte = Racine + nameof(MontantPalierSuperieurMontantEmprunte);
        /// <summary>Le cumul des montants de chaque palier est supérieur au montant emprunté</summary>
        public static readonly string CumulMontantPalierSuperieurMontantEmprunte = Racine + nameof(CumulMontantPalierSuperieurMontantEmprunte);
        /// <summary>Le taux ou montant assurance est obligatoire</summary>
        public static readonly string TauxOuMontantAssuranceObligatoire = Racine + nameof(TauxOuMontantAssuranceObligatoire);
        /// <summary>Le taux ou montant autres frais est obligatoire</summary>
        public static readonly string TauxOuMontantAutresFraisObligatoire = Racine + nameof(TauxOuMontantAutresFraisObligatoire);

        #endregion
    }
}
