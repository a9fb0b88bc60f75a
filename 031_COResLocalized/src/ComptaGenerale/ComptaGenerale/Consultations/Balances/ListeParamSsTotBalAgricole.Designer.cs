namespace CO.Res.Localized.ComptaGenerale.ComptaGenerale.Consultations.Balances {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ListeParamSsTotBalAgricole {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ListeParamSsTotBalAgricole() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CO.Res.Localized.ComptaGenerale.ComptaGenerale.Consultations.Balances.Li" +
                            "steParamSsTotBalAgricole", typeof(ListeParamSsTotBalAgricole).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Achats.
        /// </summary>
        internal static string Achats {
            get {
                return ResourceManager.GetString("Achats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Achats animaux.
        /// </summary>
        internal static string AchatsAnimaux {
            get {
                return ResourceManager.GetString("AchatsAnimaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Achats d&apos;approvisionnements.
        /// </summary>
        internal static string AchatsApprovisionnement {
            get {
                return ResourceManager.GetString("AchatsApprovisionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres achats d&apos;approvisionnements.
        /// </summary>
        internal static string AchatsAutresApprovisionnements {
            get {
                return ResourceManager.GetString("AchatsAutresApprovisionnements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Achats de marchandises.
        /// </summary>
        internal static string AchatsMarchandises {
            get {
                return ResourceManager.GetString("AchatsMarchandises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Achats de matières premières et fournitures non stockées.
        /// </summary>
        internal static string AchatsNonStockesFournitures {
            get {
                return ResourceManager.GetString("AchatsNonStockesFournitures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Achats de travaux, études, prestations de services, matériel et équipements, travaux et fournitures incorporés immédiatement aux productions.
        /// </summary>
        internal static string AchatsTravauxServicesIncorpProd {
            get {
                return ResourceManager.GetString("AchatsTravauxServicesIncorpProd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Amortissements des immobilisations.
        /// </summary>
        internal static string AmortissementsImmobilisations {
            get {
                return ResourceManager.GetString("AmortissementsImmobilisations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Approvisionnements en marchandises à la vente par le marchand.
        /// </summary>
        internal static string ApprovisionnementsMarchandises {
            get {
                return ResourceManager.GetString("ApprovisionnementsMarchandises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres approvisionnements.
        /// </summary>
        internal static string AutresApprovisionnements {
            get {
                return ResourceManager.GetString("AutresApprovisionnements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres charges exceptionnelles.
        /// </summary>
        internal static string AutresChargesExceptionnelles {
            get {
                return ResourceManager.GetString("AutresChargesExceptionnelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres charges financières.
        /// </summary>
        internal static string AutresChargesFinancieres {
            get {
                return ResourceManager.GetString("AutresChargesFinancieres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres charges de gestion courante.
        /// </summary>
        internal static string AutresChargesGestionCourante {
            get {
                return ResourceManager.GetString("AutresChargesGestionCourante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres charges de personnel.
        /// </summary>
        internal static string AutresChargesPersonnel {
            get {
                return ResourceManager.GetString("AutresChargesPersonnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres charges sociales.
        /// </summary>
        internal static string AutresChargesSociales {
            get {
                return ResourceManager.GetString("AutresChargesSociales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres immobilisations financières et gages.
        /// </summary>
        internal static string AutresImmobilisationsFinancieres {
            get {
                return ResourceManager.GetString("AutresImmobilisationsFinancieres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres impôts, taxes et versements assimilés afférents à l&apos;administration des impôts.
        /// </summary>
        internal static string AutresImpotsTaxesAdmImpots {
            get {
                return ResourceManager.GetString("AutresImpotsTaxesAdmImpots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres impôts, taxes et versements assimilés, versés à d&apos;autres organismes.
        /// </summary>
        internal static string AutresImpotsTaxesVersAssimAutresOrg {
            get {
                return ResourceManager.GetString("AutresImpotsTaxesVersAssimAutresOrg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres indemnités d&apos;exploitation.
        /// </summary>
        internal static string AutresIndemnitesExploitation {
            get {
                return ResourceManager.GetString("AutresIndemnitesExploitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres produits exceptionnels.
        /// </summary>
        internal static string AutresProduitsExceptionnels {
            get {
                return ResourceManager.GetString("AutresProduitsExceptionnels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres produits financiers.
        /// </summary>
        internal static string AutresProduitsFinanciers {
            get {
                return ResourceManager.GetString("AutresProduitsFinanciers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres produits de gestion courante.
        /// </summary>
        internal static string AutresProduitsGestionCourante {
            get {
                return ResourceManager.GetString("AutresProduitsGestionCourante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres services extérieurs.
        /// </summary>
        internal static string AutresServicesExterieurs {
            get {
                return ResourceManager.GetString("AutresServicesExterieurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Banques, établissements financiers et assimilés.
        /// </summary>
        internal static string BanquesEtablissementsFinanciers {
            get {
                return ResourceManager.GetString("BanquesEtablissementsFinanciers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caisse(s).
        /// </summary>
        internal static string Caisse {
            get {
                return ResourceManager.GetString("Caisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Capital et réserves.
        /// </summary>
        internal static string CapitalReserves {
            get {
                return ResourceManager.GetString("CapitalReserves", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CAPITAUX PROPRES.
        /// </summary>
        internal static string CAPITAUX {
            get {
                return ResourceManager.GetString("CAPITAUX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CHARGES D&apos;EXPLOITATION.
        /// </summary>
        internal static string CHARGES {
            get {
                return ResourceManager.GetString("CHARGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges diverses de gestion courante.
        /// </summary>
        internal static string ChargesDiversesGestionCourante {
            get {
                return ResourceManager.GetString("ChargesDiversesGestionCourante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges exceptionnelles.
        /// </summary>
        internal static string ChargesExceptionnelles {
            get {
                return ResourceManager.GetString("ChargesExceptionnelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges exceptionnelles sur opérations de gestion.
        /// </summary>
        internal static string ChargesExceptionnellesOperationsGestion {
            get {
                return ResourceManager.GetString("ChargesExceptionnellesOperationsGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges except. rel. à des pénalités, amendes fiscales ou pénales.
        /// </summary>
        internal static string ChargesExceptRelPenalitesStatutaires {
            get {
                return ResourceManager.GetString("ChargesExceptRelPenalitesStatutaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges financières.
        /// </summary>
        internal static string ChargesFinancieres {
            get {
                return ResourceManager.GetString("ChargesFinancieres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges d&apos;intérêts.
        /// </summary>
        internal static string ChargesInterets {
            get {
                return ResourceManager.GetString("ChargesInterets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges locatives et de copropriété.
        /// </summary>
        internal static string ChargesLocativesCopropriete {
            get {
                return ResourceManager.GetString("ChargesLocativesCopropriete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges nettes sur cessions de valeurs mobilières de placement.
        /// </summary>
        internal static string ChargesNettesCessValMobPlac {
            get {
                return ResourceManager.GetString("ChargesNettesCessValMobPlac", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges de personnel.
        /// </summary>
        internal static string ChargesPersonnel {
            get {
                return ResourceManager.GetString("ChargesPersonnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges de sécurité sociale et de prévoyance.
        /// </summary>
        internal static string ChargesSecuriteSocialePrevoyance {
            get {
                return ResourceManager.GetString("ChargesSecuriteSocialePrevoyance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clients et Comptes rattachés.
        /// </summary>
        internal static string ClientsComptesRattaches {
            get {
                return ResourceManager.GetString("ClientsComptesRattaches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comptes de liaison des établissements et des sociétés en participation.
        /// </summary>
        internal static string ComptesLiaisonEtabltsSocietesParticipation {
            get {
                return ResourceManager.GetString("ComptesLiaisonEtabltsSocietesParticipation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comptes de régularisation.
        /// </summary>
        internal static string ComptesRegularisation {
            get {
                return ResourceManager.GetString("ComptesRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comptes transitoires ou d&apos;attente.
        /// </summary>
        internal static string ComptesTransitoiresAttente {
            get {
                return ResourceManager.GetString("ComptesTransitoiresAttente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cotisations sociales personnelles obligatoires de l&apos;exploitant.
        /// </summary>
        internal static string CotisationsSocialesPersonnellesExploitant {
            get {
                return ResourceManager.GetString("CotisationsSocialesPersonnellesExploitant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Débiteurs divers et Créditeurs divers.
        /// </summary>
        internal static string DebiteursDiversCrediteursDivers {
            get {
                return ResourceManager.GetString("DebiteursDiversCrediteursDivers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déplacements, missions et réceptions.
        /// </summary>
        internal static string DeplacementsMissionsReceptions {
            get {
                return ResourceManager.GetString("DeplacementsMissionsReceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépréciation des immobilisations.
        /// </summary>
        internal static string DepreciationImmobilisations {
            get {
                return ResourceManager.GetString("DepreciationImmobilisations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépréciations des comptes de tiers.
        /// </summary>
        internal static string DepreciationsComptesTiers {
            get {
                return ResourceManager.GetString("DepreciationsComptesTiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépréciation des stocks en cours.
        /// </summary>
        internal static string DepreciationStocksEnCours {
            get {
                return ResourceManager.GetString("DepreciationStocksEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dettes rattachées à des participations.
        /// </summary>
        internal static string DettesRattacheesParticipations {
            get {
                return ResourceManager.GetString("DettesRattacheesParticipations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Divers.
        /// </summary>
        internal static string Divers {
            get {
                return ResourceManager.GetString("Divers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Divers.
        /// </summary>
        internal static string Divers1 {
            get {
                return ResourceManager.GetString("Divers1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dot.amortissements, dépréciations et provisions aux charges exceptionnelles.
        /// </summary>
        internal static string DotAmortProvChargesExcept {
            get {
                return ResourceManager.GetString("DotAmortProvChargesExcept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dot.amortissements, dépréciations et provisions aux charges d&apos;exploitations.
        /// </summary>
        internal static string DotAmortProvChargesExpl {
            get {
                return ResourceManager.GetString("DotAmortProvChargesExpl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dot. amortissements, dépréciations et provisions aux charges financières.
        /// </summary>
        internal static string DotAmortProvChargesFinanc {
            get {
                return ResourceManager.GetString("DotAmortProvChargesFinanc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dotations aux amortissements, dépréciations et provisions.
        /// </summary>
        internal static string DotationsAmortDeprecProvisions {
            get {
                return ResourceManager.GetString("DotationsAmortDeprecProvisions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emprunts et dettes assimilées.
        /// </summary>
        internal static string EmpruntsDettesAssimiles {
            get {
                return ResourceManager.GetString("EmpruntsDettesAssimiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Encours de production de biens.
        /// </summary>
        internal static string EnCoursProductionBiens {
            get {
                return ResourceManager.GetString("EnCoursProductionBiens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Encours de production de services.
        /// </summary>
        internal static string EnCoursProductionServices {
            get {
                return ResourceManager.GetString("EnCoursProductionServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entretien et réparations.
        /// </summary>
        internal static string EntretienReparations {
            get {
                return ResourceManager.GetString("EntretienReparations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Escomptes accordés.
        /// </summary>
        internal static string EscomptesAccordes {
            get {
                return ResourceManager.GetString("EscomptesAccordes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Escomptes obtenus.
        /// </summary>
        internal static string EscomptesObtenus {
            get {
                return ResourceManager.GetString("EscomptesObtenus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat et autres collectivité publiques.
        /// </summary>
        internal static string EtatAutresCollectivitésPubliques {
            get {
                return ResourceManager.GetString("EtatAutresCollectivitésPubliques", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etudes et recherches.
        /// </summary>
        internal static string EtudesRecherches {
            get {
                return ResourceManager.GetString("EtudesRecherches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à COMPTES FINANCIERS.
        /// </summary>
        internal static string FINANCIERS {
            get {
                return ResourceManager.GetString("FINANCIERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseurs et Comptes rattachés.
        /// </summary>
        internal static string FournisseursComptesRattaches {
            get {
                return ResourceManager.GetString("FournisseursComptesRattaches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais bancaires et assimilés.
        /// </summary>
        internal static string FraisBancairesAssimiles {
            get {
                return ResourceManager.GetString("FraisBancairesAssimiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais postaux et frais de télécommunications.
        /// </summary>
        internal static string FraisPostauxFraisTelecommunications {
            get {
                return ResourceManager.GetString("FraisPostauxFraisTelecommunications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gains de change.
        /// </summary>
        internal static string GainsChange {
            get {
                return ResourceManager.GetString("GainsChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe et associés.
        /// </summary>
        internal static string GroupeAssocies {
            get {
                return ResourceManager.GetString("GroupeAssocies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IMMOBILISATIONS.
        /// </summary>
        internal static string IMMOBILISATIONS {
            get {
                return ResourceManager.GetString("IMMOBILISATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Immobilisations corporelles (biens vivants).
        /// </summary>
        internal static string ImmobilisationsCorporellesBiensVivants {
            get {
                return ResourceManager.GetString("ImmobilisationsCorporellesBiensVivants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Immobilisations corporelles (hors biens vivants).
        /// </summary>
        internal static string ImmobilisationsCorporellesHorsBiensVivants {
            get {
                return ResourceManager.GetString("ImmobilisationsCorporellesHorsBiensVivants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Immobilisations en cours.
        /// </summary>
        internal static string ImmobilisationsCours {
            get {
                return ResourceManager.GetString("ImmobilisationsCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Immobilisations incorporelles.
        /// </summary>
        internal static string ImmobilisationsIncorporelles {
            get {
                return ResourceManager.GetString("ImmobilisationsIncorporelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Immobilisations mises en concession.
        /// </summary>
        internal static string ImmobilisationsMisesConcession {
            get {
                return ResourceManager.GetString("ImmobilisationsMisesConcession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imposition forfaitaire annuelle des sociétés.
        /// </summary>
        internal static string ImpositionForfaitaireAnnuelleSocietes {
            get {
                return ResourceManager.GetString("ImpositionForfaitaireAnnuelleSocietes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impôts sur les bénéfices.
        /// </summary>
        internal static string ImpotsBenefices {
            get {
                return ResourceManager.GetString("ImpotsBenefices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impôts, taxes et remboursements afférents à l&apos;administration des impôts.
        /// </summary>
        internal static string ImpotsTaxesRemAdmImpots {
            get {
                return ResourceManager.GetString("ImpotsTaxesRemAdmImpots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impôts, taxes et remboursements d&apos;autres organismes.
        /// </summary>
        internal static string ImpotsTaxesRemAutresOrg {
            get {
                return ResourceManager.GetString("ImpotsTaxesRemAutresOrg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impôts, taxes et versements assimilés.
        /// </summary>
        internal static string ImpotsTaxesVersementsAssimiles {
            get {
                return ResourceManager.GetString("ImpotsTaxesVersementsAssimiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indemnités du fonds nat. de garantie des calamités agricoles.
        /// </summary>
        internal static string IndemnFondsNatGarantieCalamAgri {
            get {
                return ResourceManager.GetString("IndemnFondsNatGarantieCalamAgri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indemnités d&apos;assurances d&apos;exploitation.
        /// </summary>
        internal static string IndemnitesAssuranceExploitation {
            get {
                return ResourceManager.GetString("IndemnitesAssuranceExploitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indemnités et subventions d&apos;exploitation.
        /// </summary>
        internal static string IndemnitesSubventionsExploitation {
            get {
                return ResourceManager.GetString("IndemnitesSubventionsExploitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instruments de trésorerie.
        /// </summary>
        internal static string InstrumentsTresorerie {
            get {
                return ResourceManager.GetString("InstrumentsTresorerie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jetons de présence.
        /// </summary>
        internal static string JetonsPresence {
            get {
                return ResourceManager.GetString("JetonsPresence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jetons de présence et rémunérations des administrateurs, gérants.
        /// </summary>
        internal static string JetonsPresRemunAdminGerants {
            get {
                return ResourceManager.GetString("JetonsPresRemunAdminGerants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Locations.
        /// </summary>
        internal static string Locations {
            get {
                return ResourceManager.GetString("Locations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matières premières et fournitures.
        /// </summary>
        internal static string MatièresPremieresFournitures {
            get {
                return ResourceManager.GetString("MatièresPremieresFournitures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Participations et créances rattachées.
        /// </summary>
        internal static string ParticipationsCreancesRattachees {
            get {
                return ResourceManager.GetString("ParticipationsCreancesRattachees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Participation des salariés aux résultats, impôts sur les bénéfices et assimilés.
        /// </summary>
        internal static string ParticipationsSalariesImpotsBeneficesAssimiles {
            get {
                return ResourceManager.GetString("ParticipationsSalariesImpotsBeneficesAssimiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Participation des salariés aux fruits de l&apos;expansion.
        /// </summary>
        internal static string PartsalariesFruitsexpansion {
            get {
                return ResourceManager.GetString("PartsalariesFruitsexpansion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Parts dans les entreprises liées et créances.
        /// </summary>
        internal static string PartsEntreprisesLieesCreances {
            get {
                return ResourceManager.GetString("PartsEntreprisesLieesCreances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personnel (salaires), comptes rattachés.
        /// </summary>
        internal static string PersonnelComptesRattaches {
            get {
                return ResourceManager.GetString("PersonnelComptesRattaches", resourceCulture);
            }
        }
        
        internal static string PersonnelExterieurEntreprise {
            get {
                return ResourceManager.GetString("PersonnelExterieurEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pertes de change.
        /// </summary>
        internal static string PertesChange {
            get {
                return ResourceManager.GetString("PertesChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pertes sur créances irrécouvrables.
        /// </summary>
        internal static string PertesCreancesIrrecouvrables {
            get {
                return ResourceManager.GetString("PertesCreancesIrrecouvrables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pertes de créances liées à des participations.
        /// </summary>
        internal static string PertesCreancesLiesParticipations {
            get {
                return ResourceManager.GetString("PertesCreancesLiesParticipations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Primes d&apos;assurances.
        /// </summary>
        internal static string PrimesAssurances {
            get {
                return ResourceManager.GetString("PrimesAssurances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produc. immobilisée (immob.incorporel.).
        /// </summary>
        internal static string ProdImmobiliseeImmobIncorporelles {
            get {
                return ResourceManager.GetString("ProdImmobiliseeImmobIncorporelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Production immobilisée (immob.corporelles biens vivants.).
        /// </summary>
        internal static string ProdImmobImmobCorpBiensVivants {
            get {
                return ResourceManager.GetString("ProdImmobImmobCorpBiensVivants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Production immobilisée (immob.corporelles hors biens vivants.).
        /// </summary>
        internal static string ProdImmobImmobCorpHorsBiensVivants {
            get {
                return ResourceManager.GetString("ProdImmobImmobCorpHorsBiensVivants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Production consommée en interne.
        /// </summary>
        internal static string Productionautoconsommee {
            get {
                return ResourceManager.GetString("Productionautoconsommee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Production immobilisée auto consommée.
        /// </summary>
        internal static string ProductionImmobiliseeAutoConsommee {
            get {
                return ResourceManager.GetString("ProductionImmobiliseeAutoConsommee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRODUITS D&apos;EXPLOITATION.
        /// </summary>
        internal static string PRODUITS {
            get {
                return ResourceManager.GetString("PRODUITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits d&apos;activités annexes.
        /// </summary>
        internal static string ProduitsActivitesAnnexes {
            get {
                return ResourceManager.GetString("ProduitsActivitesAnnexes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits des autres immobilisations financières.
        /// </summary>
        internal static string ProduitsAutresImmobilisationsFinancieres {
            get {
                return ResourceManager.GetString("ProduitsAutresImmobilisationsFinancieres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits nets partiels sur cessions courantes d’éléments d’actif.
        /// </summary>
        internal static string ProduitsCessionsCourantesElementsActif {
            get {
                return ResourceManager.GetString("ProduitsCessionsCourantesElementsActif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits nets partiels sur cess. d’éléments d’actif.
        /// </summary>
        internal static string ProduitsCessionsElementsActif {
            get {
                return ResourceManager.GetString("ProduitsCessionsElementsActif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits divers de gestion courante.
        /// </summary>
        internal static string ProduitsDiversGestionCourante {
            get {
                return ResourceManager.GetString("ProduitsDiversGestionCourante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits exceptionnels.
        /// </summary>
        internal static string ProduitsExceptionnels {
            get {
                return ResourceManager.GetString("ProduitsExceptionnels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits except. sur opérations de gestion.
        /// </summary>
        internal static string ProduitsExceptionnelsOperationsGestion {
            get {
                return ResourceManager.GetString("ProduitsExceptionnelsOperationsGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits financiers.
        /// </summary>
        internal static string ProduitsFinanciers {
            get {
                return ResourceManager.GetString("ProduitsFinanciers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits nets partiels sur opérations à moins d’un an (83).
        /// </summary>
        internal static string ProduitsNetPartielsOperationsEnCours {
            get {
                return ResourceManager.GetString("ProduitsNetPartielsOperationsEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits nets partiels sur opérations à plus d’un an (84).
        /// </summary>
        internal static string ProduitsNetPartielsOperationsTerminees {
            get {
                return ResourceManager.GetString("ProduitsNetPartielsOperationsTerminees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits nets sur cess. de val. mob. de placement.
        /// </summary>
        internal static string ProduitsNetsCessValMobPlacement {
            get {
                return ResourceManager.GetString("ProduitsNetsCessValMobPlacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits nets partiels sur opérations à plus d&apos;un an à durée indéterminée renouvelable par tacite reconduction (85).
        /// </summary>
        internal static string ProduitsNetsPartielsOperationsLongTerme {
            get {
                return ResourceManager.GetString("ProduitsNetsPartielsOperationsLongTerme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits des participations.
        /// </summary>
        internal static string ProduitsParticipations {
            get {
                return ResourceManager.GetString("ProduitsParticipations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits des reports en arrière des déficits (Carry-Back).
        /// </summary>
        internal static string ProduitsReportsArriereDeficits {
            get {
                return ResourceManager.GetString("ProduitsReportsArriereDeficits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Provisions et dépréciations des comptes financiers.
        /// </summary>
        internal static string ProvisionsDeprComptesFinanciers {
            get {
                return ResourceManager.GetString("ProvisionsDeprComptesFinanciers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Provisions réglementées.
        /// </summary>
        internal static string ProvisionsReglementees {
            get {
                return ResourceManager.GetString("ProvisionsReglementees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Provisions pour risques et charges.
        /// </summary>
        internal static string ProvisionsRisquesCharges {
            get {
                return ResourceManager.GetString("ProvisionsRisquesCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Publicité publications relations publiques.
        /// </summary>
        internal static string PublicitePublicationsRelationsPubliques {
            get {
                return ResourceManager.GetString("PublicitePublicationsRelationsPubliques", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quote-parts de résultats sur opérations faites en commun.
        /// </summary>
        internal static string QuotePartsResultatsOpFaitesCommun {
            get {
                return ResourceManager.GetString("QuotePartsResultatsOpFaitesCommun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quote-part de subventions d’investissement virées au résultat de l’exercice.
        /// </summary>
        internal static string QuotePartSubvInvResExercice {
            get {
                return ResourceManager.GetString("QuotePartSubvInvResExercice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quote-part de résultat sur opérations faites en commun.
        /// </summary>
        internal static string QuotesPartResultatOpFaitesCommun {
            get {
                return ResourceManager.GetString("QuotesPartResultatOpFaitesCommun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rabais, remises, ristournes obtenus sur achats.
        /// </summary>
        internal static string RabaisRemisesRistournesObtenusAchats {
            get {
                return ResourceManager.GetString("RabaisRemisesRistournesObtenusAchats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rabais, remises et ristournes accordés par l’entreprise.
        /// </summary>
        internal static string RabaisRemRistAccordesEntreprise {
            get {
                return ResourceManager.GetString("RabaisRemRistAccordesEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rabais, remises, ristournes obtenus sur autres services extérieurs.
        /// </summary>
        internal static string RabaisRemRistObtAutresServExt {
            get {
                return ResourceManager.GetString("RabaisRemRistObtAutresServExt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rabais remises et ristournes obtenus sur services extérieurs.
        /// </summary>
        internal static string RabaisRemRistObtenusServExterieurs {
            get {
                return ResourceManager.GetString("RabaisRemRistObtenusServExterieurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redevances pour concessions, brevets, licences, procédés, droits et valeurs similaires.
        /// </summary>
        internal static string RedevancesConcessionsValeursSimilaires {
            get {
                return ResourceManager.GetString("RedevancesConcessionsValeursSimilaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redevances pour créations de logiciels, licences d’exploitation ou assimilés.
        /// </summary>
        internal static string RedevancesCreditBail {
            get {
                return ResourceManager.GetString("RedevancesCreditBail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redevances pour concessions, brevets, licences, procédés, droits, logiciels et valeurs similaires.
        /// </summary>
        internal static string RedevPrConcessionsValeursSimilaires {
            get {
                return ResourceManager.GetString("RedevPrConcessionsValeursSimilaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régies d&apos;avance et accréditifs.
        /// </summary>
        internal static string RegiesAvanceAccreditifs {
            get {
                return ResourceManager.GetString("RegiesAvanceAccreditifs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remboursement forfaitaire TVA.
        /// </summary>
        internal static string RemboursementForfaitaireTVA {
            get {
                return ResourceManager.GetString("RemboursementForfaitaireTVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rémunérations d’intermédiaires et honoraires.
        /// </summary>
        internal static string RemunerationsIntermediairesHonoraires {
            get {
                return ResourceManager.GetString("RemunerationsIntermediairesHonoraires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rémunérations du personnel.
        /// </summary>
        internal static string RemunerationsPersonnel {
            get {
                return ResourceManager.GetString("RemunerationsPersonnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rémunérations du travail de l&apos;exploitant.
        /// </summary>
        internal static string RemunerationTravailExploitant {
            get {
                return ResourceManager.GetString("RemunerationTravailExploitant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Report à nouveau.
        /// </summary>
        internal static string ReportANouveau {
            get {
                return ResourceManager.GetString("ReportANouveau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprises sur amortissements et provisions.
        /// </summary>
        internal static string RepriseAmortProvisions {
            get {
                return ResourceManager.GetString("RepriseAmortProvisions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprises d&apos;amortissements et provisions aux produits d&apos;exploitation.
        /// </summary>
        internal static string ReprisesAmortProvProduitsExpl {
            get {
                return ResourceManager.GetString("ReprisesAmortProvProduitsExpl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprises sur provisions aux produits exceptionnels.
        /// </summary>
        internal static string ReprisesProvisionsProduitsExceptionnels {
            get {
                return ResourceManager.GetString("ReprisesProvisionsProduitsExceptionnels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprises sur provisions aux produits financiers.
        /// </summary>
        internal static string ReprisesProvisionsProduitsFinanciers {
            get {
                return ResourceManager.GetString("ReprisesProvisionsProduitsFinanciers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultat net de l&apos;exercice (bénéfice ou perte).
        /// </summary>
        internal static string Resultat {
            get {
                return ResourceManager.GetString("Resultat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Revenus des autres créances.
        /// </summary>
        internal static string RevenusAutresCreances {
            get {
                return ResourceManager.GetString("RevenusAutresCreances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Revenus des immeubles non affectés à l&apos;exercice de l&apos;activité professionnelle.
        /// </summary>
        internal static string RevenusImmeublesNonAffActProf {
            get {
                return ResourceManager.GetString("RevenusImmeublesNonAffActProf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Revenus des valeurs mobilières de placements et des créances assimilées.
        /// </summary>
        internal static string RevenusValeursMobilieresPlacements {
            get {
                return ResourceManager.GetString("RevenusValeursMobilieresPlacements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ristournes PERCUES des coop. agricoles sur provisions excéd.
        /// </summary>
        internal static string RistPerçuesCoopAgriProvExced {
            get {
                return ResourceManager.GetString("RistPerçuesCoopAgriProvExced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sécurité sociale, autres organismes sociaux.
        /// </summary>
        internal static string SecuriteSocialeAutresOrganismesSociaux {
            get {
                return ResourceManager.GetString("SecuriteSocialeAutresOrganismesSociaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Services extérieurs.
        /// </summary>
        internal static string ServicesExterieurs {
            get {
                return ResourceManager.GetString("ServicesExterieurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-traitance générale.
        /// </summary>
        internal static string SousTraitanceGenerale {
            get {
                return ResourceManager.GetString("SousTraitanceGenerale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à STOCKS ET EN-COURS.
        /// </summary>
        internal static string STOCKSETENCOURS {
            get {
                return ResourceManager.GetString("STOCKSETENCOURS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stocks de marchandises.
        /// </summary>
        internal static string StocksMarchandises {
            get {
                return ResourceManager.GetString("StocksMarchandises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stocks de produits.
        /// </summary>
        internal static string StocksProduits {
            get {
                return ResourceManager.GetString("StocksProduits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stocks (Immobillisations).
        /// </summary>
        internal static string StocksProvenantImmobilisations {
            get {
                return ResourceManager.GetString("StocksProvenantImmobilisations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stocks en voie d&apos;acheminement et stocks à l&apos;extérieur.
        /// </summary>
        internal static string StocksVoieAcheminement {
            get {
                return ResourceManager.GetString("StocksVoieAcheminement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Subventions d&apos;exploitation.
        /// </summary>
        internal static string SubventionsExploitation {
            get {
                return ResourceManager.GetString("SubventionsExploitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Subventions d&apos;investissement virées au résultat de l&apos;exercice.
        /// </summary>
        internal static string SubventionsInvestissement {
            get {
                return ResourceManager.GetString("SubventionsInvestissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppléments d&apos;impôts sur les sociétés liés aux distributions.
        /// </summary>
        internal static string SupplémentsImpotsSocietesLiesDistributions {
            get {
                return ResourceManager.GetString("SupplémentsImpotsSocietesLiesDistributions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taxes spécifiques liées aux produits d’exploitation.
        /// </summary>
        internal static string TaxesSpecProduitsExploitation {
            get {
                return ResourceManager.GetString("TaxesSpecProduitsExploitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à COMPTES DE TIERS.
        /// </summary>
        internal static string TIERS {
            get {
                return ResourceManager.GetString("TIERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transferts de charges.
        /// </summary>
        internal static string TransfertCharges {
            get {
                return ResourceManager.GetString("TransfertCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transferts de charges.
        /// </summary>
        internal static string TransfertsCharges {
            get {
                return ResourceManager.GetString("TransfertsCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transferts de charges exceptionnelles.
        /// </summary>
        internal static string TransfertsChargesExceptionnelles {
            get {
                return ResourceManager.GetString("TransfertsChargesExceptionnelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transferts de charges d&apos;exploitation.
        /// </summary>
        internal static string TransfertsChargesExploitation {
            get {
                return ResourceManager.GetString("TransfertsChargesExploitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transferts de charges financières.
        /// </summary>
        internal static string TransfertsChargesFinancieres {
            get {
                return ResourceManager.GetString("TransfertsChargesFinancieres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transports de biens et transports collectifs du personnel.
        /// </summary>
        internal static string TranspBiensTranspCollectifPersonnel {
            get {
                return ResourceManager.GetString("TranspBiensTranspCollectifPersonnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Travaux à façon, redevances.
        /// </summary>
        internal static string Travauxfaçon {
            get {
                return ResourceManager.GetString("Travauxfaçon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeurs comptables des éléments d’actif cédés - Immob. incorporelles.
        /// </summary>
        internal static string ValeursComptablesElementsActifCedes {
            get {
                return ResourceManager.GetString("ValeursComptablesElementsActifCedes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeurs comptables des éléments d’actif cédés - Immob. corporelles.
        /// </summary>
        internal static string ValeursComptablesElementsActifCedes1 {
            get {
                return ResourceManager.GetString("ValeursComptablesElementsActifCedes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeurs mobilières de placement.
        /// </summary>
        internal static string ValeursMobilieresPlacement {
            get {
                return ResourceManager.GetString("ValeursMobilieresPlacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Variation des stocks (approvisionnements et marchandises).
        /// </summary>
        internal static string VariationInventaire {
            get {
                return ResourceManager.GetString("VariationInventaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Variation des inventaires - Rep. et anim.
        /// </summary>
        internal static string VarInvAnimauxReproducteursImmobilises {
            get {
                return ResourceManager.GetString("VarInvAnimauxReproducteursImmobilises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Variation des inventaires - Biens Vivants.
        /// </summary>
        internal static string VarInvBiensVivantsNonImmobProduits {
            get {
                return ResourceManager.GetString("VarInvBiensVivantsNonImmobProduits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Variation des stocks (approvisionnements et marchandises).
        /// </summary>
        internal static string VarStocksApprosMarchandises {
            get {
                return ResourceManager.GetString("VarStocksApprosMarchandises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventes.
        /// </summary>
        internal static string Ventes {
            get {
                return ResourceManager.GetString("Ventes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventes d&apos;animaux.
        /// </summary>
        internal static string VentesAnimaux {
            get {
                return ResourceManager.GetString("VentesAnimaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventes de marchandises.
        /// </summary>
        internal static string VentesMarchandises {
            get {
                return ResourceManager.GetString("VentesMarchandises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventes de produits animau.
        /// </summary>
        internal static string VentesProduitsAnimaux {
            get {
                return ResourceManager.GetString("VentesProduitsAnimaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventes de produits résiduels.
        /// </summary>
        internal static string VentesProduitsResiduels {
            get {
                return ResourceManager.GetString("VentesProduitsResiduels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventes de produits transformés.
        /// </summary>
        internal static string VentesProduitsTransformes {
            get {
                return ResourceManager.GetString("VentesProduitsTransformes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventes de produits végétaux.
        /// </summary>
        internal static string VentesProduitsVegetaux {
            get {
                return ResourceManager.GetString("VentesProduitsVegetaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Virements internes.
        /// </summary>
        internal static string VirementsInternes {
            get {
                return ResourceManager.GetString("VirementsInternes", resourceCulture);
            }
        }
    }
}
