namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Contient les codes des erreurs en lien avec la gestion des contrats
    /// </summary>
    public static class ContratsErrorsCodes
    {
        /// <summary>Namespace de vues des erreurs des contrats</summary>
        const string Namespace = "ComptaGenerale.Contrat";

        /// <summary>Nom de vue des erreurs des contrats</summary>
        const string ResourceName = "ContratsErrors";

        /// <summary>Nom complet de vue des erreurs des contrats</summary>
        const string ResourceNameComplet = Namespace + "." + ResourceName;

        /// <summary>Racine des codes de trace relatifs aux messages d'erreurs contrats.</summary>
        const string Racine = ResourceNameComplet + ".";

        /// <summary>Le libelle est vide lors du contrôle avant validation.</summary>
        public static readonly string ContratLibelleVide = Racine + nameof(ContratLibelleVide);

        /// <summary>Montant d'origine negatif ou nul lors du contrôle avant validation.</summary>
        public static readonly string MontantOriginePositif = Racine + nameof(MontantOriginePositif);

        /// <summary>
        /// Montant d'origine superieur ou egal à la valeur maxee (1','e13) à la validation 
        /// </summary>
        public static readonly string MontantOrigineInferieurValeurMaxi = Racine + nameof(MontantOrigineInferieurValeurMaxi);

        /// <summary>Nombre de periodes <> 0 lors du contrôle avant validation.</summary>
        public static readonly string NombrePeriodesRenseigne = Racine + nameof(NombrePeriodesRenseigne);

        /// <summary>
        /// Nombre de periodes identique en calcul d'echeancier et lors d'une modification
        /// </summary>
        public static readonly string NombrePeriodesBornes = Racine + nameof(NombrePeriodesBornes);

        /// <summary>
        /// Date premiere facture <> date nulle lors du contrôle avant validation.
        /// </summary>
        public static readonly string DatePremierFactureRenseigne = Racine + nameof(DatePremierFactureRenseigne);

        /// <summary>
        /// Key for the error raised when the start date of the first rent period is missing. Its
        /// value is Racine plus the field name, here
        /// "ComptaGenerale.Contrat.ContratsErrors.DateDebutPremierePeriodeLoyerRenseigne". Because
        /// nameof builds the suffix, renaming this field also changes the key, so the matching
        /// entry in the ContratsErrors resource must be renamed with it, or the message lookup will
        /// no longer find it.
        /// </summary>
        public static readonly string DateDebutPremierePeriodeLoyerRenseigne = Racine + nameof(DateDebutPremierePeriodeLoyerRenseigne);

        /// <summary>Valeur de rachat negatif ou nulle lors du contrôle avant validation.</summary>
        public static readonly string ValeurRachatPositif = Racine + nameof(ValeurRachatPositif);

        /// <summary>Valeur de rachat superieur ou egal à la valeur maxi (1','e13) à la validation</summary>
        public static readonly string ValeurRachatValeurMaxi = Racine + nameof(ValeurRachatValeurMaxi);

        /// <summary>
        /// Date de rachat superieure à la date de realisation à la validation ou a la modification du contrat
        /// </summary>
        public static readonly string DateRachatSuperieurDateRealisation = Racine + nameof(DateRachatSuperieurDateRealisation);

        /// <summary>
        /// Date de resiliation superieure à la date de realisation lors de la validation ou de la modification du contrat.
        /// </summary>
        public static readonly string DateResiliationSuperieurDateRealisation = Racine + nameof(DateResiliationSuperieurDateRealisation);

        /// <summary>
        /// Date de resiliation nulle dans le cas d'une modification.
        /// </summary>
        public static readonly string DateResiliationNulle = Racine + nameof(DateResiliationNulle);

        /// <summary>
        /// Date de levee d'option nulle dans le cas d'une modification.
        /// </summary>
        public static readonly string DateLeveeOptionNulle = Racine + "DateContratNulle";

        /// <summary>
        /// libelle trop long lors d'une modification de contrat
        /// </summary>
        public static readonly string LibelleLongueurMaxi = Racine + nameof(LibelleLongueurMaxi);

        /// <summary>
        /// Le numero de contrat est trop long
        /// </summary>
        public static readonly string NumeroContratLongueurMaxi = Racine + nameof(NumeroContratLongueurMaxi);

        /// <summary>
        /// Valeur a amortir hors bornes (| valeur |< 1e13)
        /// </summary>
        public static readonly string ValeurAAmortirBornes = Racine + nameof(ValeurAAmortirBornes);

        /// <summary>
        /// Key for the sign check on the value to depreciate. It pairs with ValeurAAmortirBornes
        /// just above, which covers the magnitude limit, so a caller can report the two failures
        /// separately. The value is "ComptaGenerale.Contrat.ContratsErrors.ValeurAAmortirPositif".
        /// It is built from nameof, so the field name and the resource entry name must stay
        /// identical.
        /// </summary>
        public static readonly string ValeurAAmortirPositif = Racine + nameof(ValeurAAmortirPositif);

        /// <summary>
        /// Key for a depreciation year count outside its allowed range. The range itself is not
        /// held here; only the key is. Being static readonly rather than const, the string is read
        /// at run time by other assemblies instead of being copied into them when they compile, so
        /// a change here reaches them without rebuilding them.
        /// </summary>
        public static readonly string NombreAnneesAmortissementBornes = Racine + nameof(NombreAnneesAmortissementBornes);

        /// <summary>
        /// Key for a depreciation month count outside its allowed range. It is distinct from the
        /// year key above, so the two counts are reported with separate messages. The value follows
        /// the same pattern, Racine plus the field name:
        /// "ComptaGenerale.Contrat.ContratsErrors.NombreMoisAmortissementBornes".
        /// </summary>
        public static readonly string NombreMoisAmortissementBornes = Racine + nameof(NombreMoisAmortissementBornes);

        /// <summary>
        /// Key for a depreciation rate outside its allowed range. The missing-rate case uses a
        /// separate key, TauxAmortissementRenseigne, so an empty rate and an out-of-range rate
        /// produce different messages.
        /// </summary>
        public static readonly string TauxAmortissementBornes = Racine + nameof(TauxAmortissementBornes);

        /// <summary>
        /// Key for a prior depreciation amount outside its allowed range. It is one of three keys
        /// for this amount: Bornes for the range, Positif for the sign and Renseigne for a missing
        /// value. Each key is unique only because each field name is unique within this class,
        /// since all of them share the same Racine prefix.
        /// </summary>
        public static readonly string MontantAmortissementAnterieurBornes = Racine + nameof(MontantAmortissementAnterieurBornes);

        /// <summary>
        /// Key for the sign check on the prior depreciation amount, with the value
        /// "ComptaGenerale.Contrat.ContratsErrors.MontantAmortissementAnterieurPositif". Adding a
        /// field with the same name would fail to compile, which keeps two checks from ever sharing
        /// a key.
        /// </summary>
        public static readonly string MontantAmortissementAnterieurPositif = Racine + nameof(MontantAmortissementAnterieurPositif);

        /// <summary>
        /// prerequis pour la validation, le montant amortissement anterieur doit etre renseigné
        /// </summary>
        public static readonly string MontantAmortissementAnterieurRenseigne = Racine + nameof(MontantAmortissementAnterieurRenseigne);

        /// <summary>
        /// Niveau de CO2 emis hors bornes
        /// </summary>
        public static readonly string NiveauCO2EmisBornes = Racine + nameof(NiveauCO2EmisBornes);

        /// <summary>
        /// Valeur de Niveau en g/Km CO2 positif
        /// </summary>
        public static readonly string NiveauCO2EmisPositif = Racine + nameof(NiveauCO2EmisPositif);

        /// <summary>
        /// ecart entre les valeurs (| valeur |< 1e13)
        /// </summary>
        public static readonly string PlafondAmortissementRetenuBornes = Racine + nameof(PlafondAmortissementRetenuBornes);

        /// <summary>
        /// plafond amortissement retenu posotif
        /// </summary>
        public static readonly string PlafondAmortissementRetenuPositif = Racine + nameof(PlafondAmortissementRetenuPositif);

        /// <summary>
        /// puissance fiscale hors bornes
        /// </summary>
        public static readonly string PuissanceFiscaleBornes = Racine + nameof(PuissanceFiscaleBornes);

        /// <summary>
        /// puissance fiscale negatif
        /// </summary>
        public static readonly string PuissanceFiscalePositif = Racine + nameof(PuissanceFiscalePositif);

        /// <summary>
        /// Key for a rental value outside its allowed range. It pairs with ValeurLocativePositif
        /// below for the sign check. Like every key in this class, it is built by concatenating
        /// compile-time constants with nameof, so the string is fixed when the type is initialised
        /// and does not depend on runtime data.
        /// </summary>
        public static readonly string ValeurLocativeBornes = Racine + nameof(ValeurLocativeBornes);

        /// <summary>
        /// valeur locative negatif
        /// </summary>
        public static readonly string ValeurLocativePositif = Racine + nameof(ValeurLocativePositif);

        /// <summary>
        /// prerequis pour la validation, la valeur à amortir doit etre inferieure ou égale à la valeur d'origine
        /// </summary>
        public static readonly string ValeurAAmortirInferieurValeurOrigine = Racine + nameof(ValeurAAmortirInferieurValeurOrigine);

        /// <summary>
        /// prerequis pour la validation, date d'acquisition superieure ou egale a la date d'origine
        /// </summary>
        public static readonly string DateAcquisitionSuperieureEgaleDateOrigine = Racine + nameof(DateAcquisitionSuperieureEgaleDateOrigine);

        /// <summary>
        /// prerequis pour la validation, date d'acquisition immobilisation superieure ou egale a la date d'origine
        /// </summary>
        public static readonly string DateAcquisitionImmoSuperieureEgaleDateOrigine = Racine + nameof(DateAcquisitionImmoSuperieureEgaleDateOrigine);

        /// <summary>
        /// date debut amortissement superieure ou egale a la date d'origine
        /// </summary>
        public static readonly string DateDebutAmortissementSuperieureEgaleDateOrigine = Racine + nameof(DateDebutAmortissementSuperieureEgaleDateOrigine);

        /// <summary>
        /// date debut amortissement superieur ou egale a la date d'acquisition
        /// </summary>
        public static readonly string DateDebutAmortissementSuperieureEgaleDateAcquisition = Racine + nameof(DateDebutAmortissementSuperieureEgaleDateAcquisition);

        /// <summary>
        /// prerequis pour la validation, le montant d'amortissement antérieur est inférieur
        /// ou égal au montant d’amortissement
        /// </summary>
        public static readonly string MontantAmortissementAnterieurInferieurEgalMontantAmortissement = Racine + nameof(MontantAmortissementAnterieurInferieurEgalMontantAmortissement);

        /// <summary>
        /// prerequis pour la validation, la date de premiere MEC est inferieure ou egale à la date de début d’amortissement
        /// </summary>
        public static readonly string DatePremiereMiseCirculationInferieureEgaleDateDebutAmortissement = Racine + nameof(DatePremiereMiseCirculationInferieureEgaleDateDebutAmortissement);

        /// <summary>
        ///contrôle saisie du montant d'amortissement pour validation
        /// </summary>
        public static readonly string MontantAmortissementRenseigne = Racine + nameof(MontantAmortissementRenseigne);

        /// <summary>
        ///contrôle saisie du nb années d'amortissement pour validation
        /// </summary>
        public static readonly string NombreAnneesAmortissementRenseigne = Racine + nameof(NombreAnneesAmortissementRenseigne);

        /// <summary>
        ///contrôle saisie du nb mois d'amortissement pour validation
        /// </summary>
        public static readonly string NombreMoisAmortissementRenseigne = Racine + nameof(NombreMoisAmortissementRenseigne);

        /// <summary>
        ///contrôle saisie du taux d'amortissement pour validation
        /// </summary>
        public static readonly string TauxAmortissementRenseigne = Racine + nameof(TauxAmortissementRenseigne);

        /// <summary>
        /// Amortissement anterieur dans l'immobilisation exterieure negatif
        /// </summary>
        public static readonly string MontantAmortissementExcedentaireAnterieurNegatif = Racine + nameof(MontantAmortissementExcedentaireAnterieurNegatif);

        /// <summary>
        /// Montant amortissement excedentaire anterieur hors bornes
        /// </summary>
        public static readonly string MontantAmortissementExcedentaireAnterieurHorsBornes = Racine + nameof(MontantAmortissementExcedentaireAnterieurHorsBornes);

        /// <summary>
        /// Date realisation non renseignee
        /// </summary>
        public static readonly string DateRealisationNonRenseignee = Racine + nameof(DateRealisationNonRenseignee);

        /// <summary>
        /// Type de contrat non renseigne
        /// </summary>
        public static readonly string TypeContratNonRenseigne = Racine + nameof(TypeContratNonRenseigne);

        /// <summary>
        /// Type de bien non renseigne
        /// </summary>
        public static readonly string TypeBienNonRenseigne = Racine + nameof(TypeBienNonRenseigne);

        /// <summary>
        /// Periodicite non renseignee
        /// </summary>
        public static readonly string PeriodiciteNonRenseigne = Racine + nameof(PeriodiciteNonRenseigne);

        /// <summary>
        /// Date premiere mise en circulation non renseignee
        /// </summary>
        public static readonly string DatePremiereMiseCirculationNonRenseignee = Racine + nameof(DatePremiereMiseCirculationNonRenseignee);

        /// <summary>
        /// Niveau de CO2 non renseigne
        /// </summary>
        public static readonly string NiveauCO2NonRenseigne = Racine + nameof(NiveauCO2NonRenseigne);

        /// <summary>
        /// Puissance fiscale non renseignee
        /// </summary>
        public static readonly string PuissanceFiscaleNonRenseignee = Racine + nameof(PuissanceFiscaleNonRenseignee);

        /// <summary>
        /// Immatriculation non renseignee
        /// </summary>
        public static readonly string ImmatriculationNonRenseignee = Racine + nameof(ImmatriculationNonRenseignee);

        /// <summary>
        /// Date d'immatriculation du vehicule non renseignee
        /// </summary>
        public static readonly string DateImmatriculationNonRenseignee = Racine + nameof(DateImmatriculationNonRenseignee);

        /// <summary>
        /// Longueur de l'immatriculation du véhicule depassée
        /// </summary>
        public static readonly string ImmatriculationTropLongue = Racine + nameof(ImmatriculationTropLongue);

        /// <summary>
        /// Valeur de rachat non renseignee
        /// </summary>
        public static readonly string ValeurRachatNonRenseignee = Racine + nameof(ValeurRachatNonRenseignee);

        /// <summary>
        /// Compte contrat non renseigne
        /// </summary>
        public static readonly string CompteContratNonRenseigne = Racine + nameof(CompteContratNonRenseigne);

        /// <summary>
        /// Modalités de paiements insuffisantes
        /// </summary>
        public static readonly string ModalitesNombreInsuffisant = Racine + nameof(ModalitesNombreInsuffisant);

        /// <summary>
        /// Coefficient SIG non renseigné
        /// </summary>
        public static readonly string CoefficientSIGNonRenseigne = Racine + nameof(CoefficientSIGNonRenseigne);

        /// <summary>
        /// Coefficient SIG hors bornes
        /// </summary>
        public static readonly string CoefficientSIGHorsBornes = Racine + nameof(CoefficientSIGHorsBornes);

        /// <summary>
        /// Contrat déjà racheté
        /// </summary>
        public static readonly string ContratDejaRachete = Racine + nameof(ContratDejaRachete);

        /// <summary>
        /// Contrat déjà résilié
        /// </summary>
        public static readonly string ContratDejaResilie = Racine + nameof(ContratDejaResilie);

        /// <summary>
        /// Contrat est une simulation
        /// </summary>
        public static readonly string ContratEstSimulation = Racine + nameof(ContratEstSimulation);

        /// <summary>
        /// Numero de contrat deja existant
        /// </summary>
        public static readonly string NumeroContratDejaExistant = Racine + nameof(NumeroContratDejaExistant);

        /// <summary>
        /// Date d'acquisition non renseignée
        /// </summary>
        public static readonly string DateAcquisitionNonRenseignee = Racine + nameof(DateAcquisitionNonRenseignee);

        /// <summary>
        /// Longueur du numero d'organisme loueur
        /// </summary>
        public static readonly string OrganismeLoueurLongueurMaxi = Racine + nameof(OrganismeLoueurLongueurMaxi);

        /// <summary>
        /// longueur du groupe > 50
        /// </summary>
        public static readonly string GroupeLongueurMaxi = Racine + nameof(GroupeLongueurMaxi);

        /// <summary>
        /// Le numero doit etre compris entre 1 et 999
        /// </summary>
        public static readonly string NumeroOrdreHorsBornes = Racine + nameof(NumeroOrdreHorsBornes);

        /// <summary>
        /// Le numero ne peut etre negatif
        /// </summary>
        public static readonly string NumeroOrdreNegatif = Racine + nameof(NumeroOrdreNegatif);

        /// <summary>
        /// la date de realisation est superieure à la date de la premiere facture
        /// </summary>
        public static readonly string DateRealisationSuperieureDatePremiereFacture = Racine + nameof(DateRealisationSuperieureDatePremiereFacture);

        /// <summary>
        /// la date de realisation est superieure à la date de la premiere echeance
        /// </summary>
        public static readonly string DateRealisationSuperieureDatePremiereEcheance = Racine + nameof(DateRealisationSuperieureDatePremiereEcheance);

        /// <summary>
        /// Le compte d'immobilisation est hors bornes
        /// </summary>
        public static readonly string NumeroCompteImmobilisationHorsBornes = Racine + nameof(NumeroCompteImmobilisationHorsBornes);

        /// <summary>
        /// Le contrat a une date de resiliation et une date de levée d'option
        /// </summary>
        public static readonly string DateResiliationEtDateLeveeOptionRenseignees = Racine + nameof(DateResiliationEtDateLeveeOptionRenseignees);

        /// <summary>
        /// le montant de la TVA est negatif
        /// </summary>
        public static readonly string MontantTVANegatif = Racine + nameof(MontantTVANegatif);

        /// <summary>
        /// le montant de la TVA est supérieur à la valeur maxi
        /// </summary>
        public static readonly string MontantTVASuperieurValeurMaxi = Racine + nameof(MontantTVASuperieurValeurMaxi);

        /// <summary>
        /// Longueur maximum de l'établissement
        /// </summary>
        public static readonly string EtablissementLongueurMaxi = Racine + nameof(EtablissementLongueurMaxi);

        /// <summary>
        /// La date debut d'amortissement ne peut pas etre superieur à la date du 9999-12-31
        /// </summary>
        public static readonly string DateDebutAmortissementSuperieureDateDernierExerciceOuvert = Racine + nameof(DateDebutAmortissementSuperieureDateDernierExerciceOuvert);

        /// <summary>
        /// verifie que la date debut premiere periode loyer n'est pas inferieure à la date de realisation
        /// </summary>
        public static readonly string DateDebutPremierePeriodeLoyerInferieureDateRealisation = Racine + nameof(DateDebutPremierePeriodeLoyerInferieureDateRealisation);

        /// <summary>
        /// verifie que la date premiere facture n'est pas inferieure à la date de realisation
        /// </summary>
        public static readonly string DatePremiereFactureInferieureDateRealisation = Racine + nameof(DatePremiereFactureInferieureDateRealisation);

        /// <summary>
        /// True si la modification du compte comptable contrat n'est pas autorisée (la gestion comptable est passée en écritures depuis la dernière devise)
        /// </summary>
     public static readonly string ChangementRadicalCompteContratSurClotureVisaNonRenseigne = Racine + nameof(ChangementRadicalCompteContratSurClotureVisaNonRenseigne);

        /// <summary>
        /// le contrat a été modifié depuis le dernier chargement
        /// </summary>
        public static readonly string ContratModifieDepuisDernierChargementPourVisa = Racine + nameof(ContratModifieDepuisDernierChargementPourVisa);

        /// <summary>
        /// le contrat a été modifié depuis le dernier chargement
        /// </summary>
        public static readonly string ContratModifieDepuisDernierChargementPourModification = Racine + nameof(ContratModifieDepuisDernierChargementPourModification);

        /// <summary>
        /// le contrat a été supprimé depuis le dernier chargement
        /// </summary>
        public static readonly string ContratSupprimeDepuisDernierChargement = Racine + nameof(ContratSupprimeDepuisDernierChargement);

        /// <summary>
        /// le contrat a été ajouté depuis le dernier chargement
        /// </summary>
        public static readonly string ContratAjouteDepuisDernierChargement = Racine + nameof(ContratAjouteDepuisDernierChargement);

        /// <summary>
        /// Contrat viséentité exercice postérieur donc impossible de viser
        /// </summary>
        public static readonly string ContratVisaModuleDonneesFiltrees = Racine + nameof(ContratVisaModuleDonneesFiltrees);

        /// <summary>
        /// La gestion de l'exercice du contrat est clos donc impossible de viser
        /// </summary>
        public static readonly string ContratVisaModuleExerciceClos = Racine + nameof(ContratVisaModuleExerciceClos);

        /// <summary>
        /// Contrat viséentité exercice postérieur donc impossible de viser
        /// </summary>
        public static readonly string ContratVisaModuleExistePlusRecent = Racine + nameof(ContratVisaModuleExistePlusRecent);

        /// <summary>
        /// la date de realisation est superieure à la date de la date de fin du dernier exercice du dossier
        /// </summary>
        public static readonly string DateRealisationSuperieureDateDernierExerciceDossier = Racine + nameof(DateRealisationSuperieureDateDernierExerciceDossier);

        /// <summary>
        /// la date de realisation est inférieure à la date de la fin du dernier exercice du dossier
        /// </summary>
        public static readonly string DateRealisationInferieureDateFinDernierExerciceVisaModule = Racine + nameof(DateRealisationInferieureDateFinDernierExerciceVisaModule);

        /// <summary>
        /// Le contrat est deja visé entité
        /// </summary>
        public static readonly string ModificationContratViseEntite = Racine + nameof(ModificationContratViseEntite);

        /// <summary>
        /// Le contrat est deja visé module 
        /// </summary>
        public static readonly string ModificationContratViseModule = Racine + nameof(ModificationContratViseModule);

        /// <summary>
        /// Le contrat est sur exercice clos créé en Gestion
        /// </summary>
        public static readonly string ModificationContratExerciceCreationClos = Racine + nameof(ModificationContratExerciceCreationClos);

        /// <summary>
        /// Le contrat est sur exercice clos créé en moulinette
        /// </summary>
        public static readonly string ModificationContratExerciceMoulinetteClos = Racine + nameof(ModificationContratExerciceMoulinetteClos);

        /// <summary>
        /// Le contrat est deja visé entité
        /// </summary>
        public static readonly string SuppressionContratViseEntite = Racine + nameof(SuppressionContratViseEntite);

        /// <summary>
        /// Le contrat est deja visé module 
        /// </summary>
        public static readonly string SuppressionContratViseModule = Racine + nameof(SuppressionContratViseModule);

        /// <summary>
        /// Le contrat est sur exercice clos créé en Gestion
        /// </summary>
        public static readonly string SuppressionContratExerciceCreationClos = Racine + nameof(SuppressionContratExerciceCreationClos);

        /// <summary>
        /// Le contrat est sur exercice clos créé en moulinette
        /// </summary>
        public static readonly string SuppressionContratExerciceMoulinetteClos = Racine + nameof(SuppressionContratExerciceMoulinetteClos);

        /// <summary>
        /// le contrat est déjà visé module le rachat est impossible
        /// </summary>
        public static readonly string RachatImpossibleVisaModulePose = Racine + nameof(RachatImpossibleVisaModulePose);

        /// <summary>
        /// le contrat est déjà visé entité le rachat est impossible
        /// </summary>
        public static readonly string RachatImpossibleVisaEntitePose = Racine + nameof(RachatImpossibleVisaEntitePose);

        /// <summary>
        /// le contrat est déjà visé module l'annulation du rachat est impossible
        /// </summary>
        public static readonly string AnnulationRachatImpossibleVisaModulePose = Racine + nameof(AnnulationRachatImpossibleVisaModulePose);

        /// <summary>
        /// le contrat est déjà visé entité l'annulation du rachat est impossible
        /// </summary>
        public static readonly string AnnulationRachatImpossibleVisaEntitePose = Racine + nameof(AnnulationRachatImpossibleVisaEntitePose);

        /// <summary>
        /// le contrat est déjà visé module la résiliation est impossible
        /// </summary>
        public static readonly string ResiliationImpossibleVisaModulePose = Racine + nameof(ResiliationImpossibleVisaModulePose);

        /// <summary>
        /// le contrat est déjà visé entité la résiliation est impossible
        /// </summary>
        public static readonly string ResiliationImpossibleVisaEntitePose = Racine + nameof(ResiliationImpossibleVisaEntitePose);

        /// <summary>
        /// le contrat est déjà visé module l'annulation de résiliation est impossible
        /// </summary>
        public static readonly string AnnulationResiliationImpossibleVisaModulePose = Racine + nameof(AnnulationResiliationImpossibleVisaModulePose);

        /// <summary>
        /// le contrat est déjà visé entité l'annulation de résiliation est impossible
        /// </summary>
        public static readonly string AnnulationResiliationImpossibleVisaEntitePose = Racine + nameof(AnnulationResiliationImpossibleVisaEntitePose);

        /// <summary>
        /// le compte contrat n'existe pas le contrôle doit être bloquant</summary>
        public static readonly string CompteContratInexistant = Racine + nameof(CompteContratInexistant);

        /// <summary>
        /// date de résiliation inférieure à la franchise de calcul
        /// </summary>
        public static readonly string DateResiliationSuperieurDateDerniereEcheanceComptabilisee = Racine + nameof(DateResiliationSuperieurDateDerniereEcheanceComptabilisee);

        /// <summary>
        /// date de rachat inférieure à la franchise de calcul
        /// </summary>
        public static readonly string DateRachatSuperieurDateDerniereEcheanceComptabilisee = Racine + nameof(DateRachatSuperieurDateDerniereEcheanceComptabilisee);
        
        /// <summary>
        /// date de résiliation inférieure à la date du dernier visa du dossier le calcul doit être bloquant
        /// </summary>
        public static readonly string DateResiliationInferieureDateDernierVisa = Racine + nameof(DateResiliationInferieureDateDernierVisa);
        
        /// <summary>
        /// date de résiliation inférieure à la date du dernier exercice du dossier le calcul doit être bloquant
        /// </summary>
        public static readonly string DateResiliationInferieureDateDernierExerciceClos = Racine + nameof(DateResiliationInferieureDateDernierExerciceClos);

        /// <summary>
        /// date de rachat inférieure à la date du dernier visa du dossier le calcul doit être bloquant
        /// </summary>
        public static readonly string DateRachatInferieureDateDernierVisa = Racine + nameof(DateRachatInferieureDateDernierVisa);

        /// <summary>
        /// date de rachat inférieure à la date du dernier exercice du dossier le calcul doit être bloquant
        /// </summary>
        public static readonly string DateRachatInferieureDateDernierExerciceClos = Racine + nameof(DateRachatInferieureDateDernierExerciceClos);

        /// <summary>
        /// message pour le dialogue de suppression lorsque le contrat a été modifié depuis le dernier chargement
        /// </summary>
        public static readonly string ContratInexistantRafraichir = Racine + nameof(ContratInexistantRafraichir);

        /// <summary>
        /// Le type de la carrosserie ne doit pas dépasser 75 caractères
        /// </summary>
        public static readonly string TypeCarrosserieLongueurMaxi = Racine + nameof(TypeCarrosserieLongueurMaxi);
        
        /// <summary>
        /// Le genre ne doit pas dépasser 75 caractères
        /// </summary>
        public static readonly string GenreLongueurMaxi = Racine + nameof(GenreLongueurMaxi);

        /// <summary>
        /// La marque ne doit pas dépasser 50 caractères
        /// </summary>
        public static readonly string MarqueLongueurMaxi = Racine + nameof(MarqueLongueurMaxi);

        /// <summary>
        /// Le type de denomination commerciale ne doit pas dépasser 50 caractères
        /// </summary>
        public static readonly string DenominationCommercialeLongueurMaxi = Racine + nameof(DenominationCommercialeLongueurMaxi);

        /// <summary>
        /// Le type de la carrosserie n'est pas renseigné
        /// </summary>
        public static readonly string TypeCarrosserieNonRenseigne = Racine + nameof(TypeCarrosserieNonRenseigne);

        /// <summary>
        /// Le genre n'est pas renseigné
        /// </summary>
        public static readonly string GenreNonRenseigne = Racine + nameof(GenreNonRenseigne);

        /// <summary>
        /// La source d'energie n'est pas renseignée
        /// </summary>
        public static readonly string SourceEnergieNonRenseignee = Racine + nameof(SourceEnergieNonRenseignee);

        /// <summary>
        /// le type de bien ne correspond pas à un vehicule
        /// </summary>
        public static readonly string TypeBienContratVehiculeIncorrect = Racine + nameof(TypeBienContratVehiculeIncorrect);

        /// <summary>
        /// le type de bien correspond à un type vehicule
        /// </summary>
        public static readonly string TypeBienContratNonVehiculeIncorrect = Racine + nameof(TypeBienContratNonVehiculeIncorrect);

        /// <summary>
        /// Compte obligatoire sur l'item "rechercher compte général"
        /// </summary>
        public static readonly string CodeCompteObligatoire = Racine + nameof(CodeCompteObligatoire);

        /// <summary>
        /// Libellé obligatoire sur l'item "rechercher compte général"
        /// </summary>
        public static readonly string LibelleCompteObligatoire = Racine + nameof(LibelleCompteObligatoire);

        /// <summary>
        ///Longueur du libellé sur l'item "rechercher compte général"
        /// </summary>
        public static readonly string LibelleCompteLongeurMaxi = Racine + nameof(LibelleCompteLongeurMaxi);

        /// <summary>
        /// Compte comptable du contrat obligatoire
        /// </summary>
        public static readonly string CompteContratComptableObligatoire = Racine + nameof(CompteContratComptableObligatoire);

        /// <summary>
        /// Radical plus proche non trouvé
        /// </summary>
        public static readonly string RadicalLePlusProcheNonTrouve = Racine + nameof(RadicalLePlusProcheNonTrouve);

        /// <summary>
        /// Suppression d'un cpte interdit car autre niveau dans l'arbre hiérarchique
        /// </summary>
        public static readonly string SuppressionCompteInterditeNiveau = Racine + nameof(SuppressionCompteInterditeNiveau);

        /// <summary>
        /// Suppression d'un cpte interdit car CPT lie à un contrat
        /// </summary>
        public static readonly string SuppressionCompteInterditeContratLie = Racine + nameof(SuppressionCompteInterditeContratLie);

        /// <summary>
        /// Code compte existe déjà dans le plan comptable
        /// </summary>
        public static readonly string CodeCompteExisteDejaDansPlanComptable = Racine + nameof(CodeCompteExisteDejaDansPlanComptable);

        /// <summary>
        /// Le compte comptabilité générale contrat doit posséder un sous compte code compte contrat
        /// </summary>
        public static readonly string CompteComptabiliteGeneraleContratSousCompteCodeCompteContrat = Racine + nameof(CompteComptabiliteGeneraleContratSousCompteCodeCompteContrat);

        /// <summary>
        /// Création d'un radical Interdite
        /// </summary>
        public static readonly string CreationRadicalInterdite = Racine + nameof(CreationRadicalInterdite);

        /// <summary>
        /// La vérification d'appartenance du compte au radical n'est pas controlée car c'est le choix des préférences
        /// </summary>
        public static readonly string CreationCompteAppartientRadicalNonControlePreferences = Racine + nameof(CreationCompteAppartientRadicalNonControlePreferences);

        /// <summary>
        /// Anomalie signalée lors de la saisie des comptes du contrat
        /// </summary>
        public static readonly string AnomalieUnciteCompteContrat = Racine + nameof(AnomalieUnciteCompteContrat);

        /// <summary>
        /// Compte charge loyer obligatoire
        /// </summary>
        public static readonly string CompteChgeLoyerObligatoire = Racine + nameof(CompteChgeLoyerObligatoire);

        /// <summary>
        /// Compte charge a payer loyer obligatoire
        /// </summary>
        public static readonly string CompteChgeAPLoyerObligatoire = Racine + nameof(CompteChgeAPLoyerObligatoire);

        /// <summary>
        /// Compte charge constatee d'avance loyer obligatoire
        /// </summary>
        public static readonly string CompteChgeCALoyerObligatoire = Racine + nameof(CompteChgeCALoyerObligatoire);

        /// <summary>
        /// Compte charge assurance obligatoire
        /// </summary>
        public static readonly string CompteChgeAssuranceObligatoire = Racine + nameof(CompteChgeAssuranceObligatoire);

        /// <summary>
        /// Compte charge a payer assurance obligatoire
        /// </summary>
        public static readonly string CompteChgeAPAssuranceObligatoire = Racine + nameof(CompteChgeAPAssuranceObligatoire);

        /// <summary>
        /// Compte charge constatee d'avance assurance obligatoire
        /// </summary>
        public static readonly string CompteChgeCAAssuranceObligatoire = Racine + nameof(CompteChgeCAAssuranceObligatoire);

        /// <summary>
        /// Compte charge prestation annexe obligatoire
        /// </summary>
        public static readonly string CompteChgePrestationAnnexeObligatoire = Racine + nameof(CompteChgePrestationAnnexeObligatoire);

        /// <summary>
        /// Compte charge a payer prestation annexe obligatoire
        /// </summary>
        public static readonly string CompteChgeAPPrestationAnnexeObligatoire = Racine + nameof(CompteChgeAPPrestationAnnexeObligatoire);

        /// <summary>
        /// Compte charge constatee d'avance prestation annexe obligatoire
        /// </summary>
        public static readonly string CompteChgeCAPrestationAnnexeObligatoire = Racine + nameof(CompteChgeCAPrestationAnnexeObligatoire);

        /// <summary>
        /// Code saisie est obligatoire car l'entête à un radical
        /// </summary>
        public static readonly string CodeSaisieDoitAvoirRadical = Racine + nameof(CodeSaisieDoitAvoirRadical);

        /// <summary>
        /// Affectation analytique obligatoire
        /// </summary>
        public static readonly string AffectationAnalytiqueObligatoire = Racine + nameof(AffectationAnalytiqueObligatoire);

        /// <summary>
        /// Gestion TVA non récupérable obligatoire
        /// </summary>
        public static readonly string TVANonRecuperableObligatoire = Racine + nameof(TVANonRecuperableObligatoire);

        /// <summary>
        /// Type de bien obligatoire
        /// </summary>
        public static readonly string TypeBienObligatoire = Racine + nameof(TypeBienObligatoire);

        /// <summary>
        /// Type de contrat obligatoire
        /// </summary>
        public static readonly string TypeContratObligatoire = Racine + nameof(TypeContratObligatoire);

        /// <summary>
        /// les radicaux du numero ne sont pas controlés car c'est le choix de preferences
        /// </summary>
        public static readonly string NumeroAppartientRadicauxNonControles = Racine + nameof(NumeroAppartientRadicauxNonControles);

        /// <summary>
        /// les comptes du contrat ne sont pas retaillable
        /// </summary>
        public static readonly string ComptesContratNonRetaillable = Racine + nameof(ComptesContratNonRetaillable);
    }
}
