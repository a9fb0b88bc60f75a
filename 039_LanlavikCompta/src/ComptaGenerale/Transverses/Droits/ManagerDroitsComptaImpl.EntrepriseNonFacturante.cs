/*
 * Switches off a fixed list of application features for a company that is not billing. It does
 * this by calling FunctionManagerHelper.MiseAJourFonction once per feature identifier, always with
 * false. The method is private and static and takes no arguments, so every run makes the same
 * calls in the same order unless one of them throws. Its only effect goes through that helper. The
 * regions follow menus rather than the identifier groups of IdentifiantsFonctionnalites, so some
 * identifiers sit in another group's region and several are passed twice.
 */
using Lanlavik.Compta.Common;
using System.Data.Common;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Gestionnaire des droits sur les fonctionnalités ADM_COMPTA
    /// </summary>
    public partial class ManagerDroitsComptaImpl : IManagerDroitsCompta
    {

        /// <summary>
        /// On met a jour les droits relatif a la revision si l'entreprise n'est pas facturante
        /// </summary>
        private static void MettreAJourDroitsEntrepriseNonFacturante()
        {
            // Every call in this method passes false, so it only ever switches features off and
            // never turns one back on. Anything to be shown for a non-billing company has to be
            // enabled somewhere else, after this method has run.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.SituationsIntermediaires, false);
            // Transfer features: sending, receiving, web transfer, transfer settings, folder
            // locations, history and update handling all go off together.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.TransfertPS, false);
            // Reception and both sending variants, with and without the Supp suffix, each have
            // their own identifier next to TransfertPS. Keeping any transfer action for these
            // companies means removing that action's own call, not only the TransfertPS one.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.ReceptionTransfertPS, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.EnvoiTransfertPS, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.EnvoiTransfertPSAvecSupp, false);
            // The WebTransfert parent and its four sub-entries (sending, reception, site reception
            // and administration tools) each get a separate call.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfert, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfertEnvoi, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfertReception, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfertReceptionSite, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfertOutilsAdministration, false);
            // Transfer entries and transfer settings follow the actions, so both the transfer
            // screens and their configuration receive false in this block.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.SaisiesTransferts, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.ParamTransferts, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.EmplacementDossiers, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.HistoriqueTransferts, false);
            // Consultation and purge of updates belong to the Transfert group of identifiers,
            // which is why they are handled in this block.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.ConsultationMAJ, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.PurgeMAJ, false);
            // InitEmpDossier and ParamCommun also come from the Transfert group. They are covered
            // here, not by the Installation or settings calls further down.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.InitEmpDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.ParamCommun, false);

            // Entry features: every kind of entry screen, periodic entries and statements.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisiePiece, false);
            // Each entry screen type has its own identifier: SaisiePiece, SaisieBordereau,
            // purchase, sale, treasury and SaisieOD. To keep one type for these companies, remove
            // only its call and the others stay at false.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieBordereau, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieAchat, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieVente, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieTresorerie, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieOD, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.EcrituresPeriodiques, false);
            // RelevesBancaires is passed here and again in the Banks region, so keeping bank
            // statements would need both calls removed.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesBancaires, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesFactures, false);
            // Both the Saisies and the Composites balance-entry identifiers are switched off.
            // Hiding only one of them would leave the other menu path to balance entry available.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieBalance, false);
            // The Composites identifier in this pair is InterfaceEntreeBalance. The Composites
            // SaisieBalance identifier is passed at the head of the Banks region, and
            // Saisies.SaisieBalance is passed once more in the collaborative product region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.InterfaceEntreeBalance, false);

            #region Sous-menu "BANQUES"
            // Banks sub-menu: bank statements, pending statements, their views and tools, import,
            // sending, and bank settings.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SaisieBalance, false);
            // Pending statements use an identifier separate from RelevesBancaires, and both are
            // passed in this region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesBancairesEnAttente, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesBancaires, false);
            // Each action on a bank statement has its own identifier: consult, qualify, split or
            // merge, and view as a chart. Each one is switched off by its own call.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.ConsulterRelevesbancaires, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.QualifierRelevebancaire, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.EclaterFusionnerRelevesbancaires, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.ConsulterGraphiqueRelevesbancaire, false);
            // Sending and importing statements are passed beside the bank settings screen, so the
            // statement data flow and its configuration go off together.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.EnvoyerRelevebancaire, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.ImporterReleveBancaire, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.ParametrerBanques, false);

            // Supplier payments go off here, both standard and advanced, along with the composite
            // payment entry and the entry templates.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Tiers.ReglementsFournisseurs, false);
            // Creating or modifying payments has a standard and an advanced identifier. The
            // advanced one is passed again at the end of this region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Tiers.CreerModifierReglements, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Tiers.CreerModifierReglementsAvance, false);
            // ReglementsFournisseursAvance and CreerModifierReglementsAvance each appear twice in
            // this region. Re-enabling either of them requires removing both of its calls.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Tiers.ReglementsFournisseursAvance, false);
            // The Composites supplier-payment identifier is distinct from the Tiers ones, and both
            // kinds are passed.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ReglementFournisseur, false);
            // Entry templates, both the general and the classic variant, come from the Ecritures
            // group but are switched off inside the Banks region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.ModelesEcritures, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.ModelesEcrituresClassique, false);
            // These two calls repeat the advanced payment identifiers passed a few calls above,
            // with the same false value.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Tiers.ReglementsFournisseursAvance, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Tiers.CreerModifierReglementsAvance, false);
            #endregion

            #region Modules
            // Modules, analytic part: activities, axes, quantities, allocation, analytic ledgers,
            // balances and reports.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Analytique.ParametrerActivites, false);
            // Analytic setup (axes, quantities and allocation of one activity over others) and the
            // analytic ledger, balance and report entries all receive false here. No analytic
            // identifier in this block is left out.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Analytique.ParametrerAxes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Analytique.ParametrerQuantites, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Analytique.RepartitionActiviteSurAutres, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Analytique.ConsultationGLAnalytique, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Analytique.ConsultationBalanceAnalytique, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Analytique.EditionsAnalytiques, false);
			// Management tools, treasury forecasts and budget forecasts go off as whole modules.
			// The budget forecast print and create/modify entries are also switched off one by
			// one.
			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.OutilsGestion, false);
			// Treasury forecasts are passed as a single module identifier, and none of its
			// sub-entries is named in this method.
			FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.PrevisionsTresorerie, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.PrevisionsBudgetaires, false);
            // The print and create/modify identifiers sit directly under Modules, like
            // PrevisionsBudgetaires itself, rather than in a nested group.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.ImprimerPrevisionsBudgetaires, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.CreerModifierPrevisionsBudgetaires, false);

            // Fixed assets: every sub-feature goes off, plus the composite identifiers for the web
            // migration, the web entry transfer and both module variants. The module therefore
            // stays hidden whichever variant is in use.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsEtiquette, false);
            // The Modules.Immobilisations calls run in one unbroken sequence from the label entry
            // through depreciation control. The Composites calls that follow extend the block.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsParametres, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsControleEcarts, false);
            // The four-year simulation, the options and PassageForfaitReel are separate
            // identifiers, each switched off by its own call.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSimulation4Ans, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsOptions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsPassageForfaitReel, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsInterfaceEntree, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsRenumerotation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsEditions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsPlanComptable, false);
            // Entry, consultation, capital gains consultation and SuiviDPI tracking are passed one
            // by one, like the rest of the fixed-asset entries.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSaisie, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsConsultation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsConsultationPlusValues, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSuiviDPI, false);
            // Depreciation calculation and posting to entries are included, so this block covers
            // computing and posting as well as viewing fixed assets.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsCalculAmortissements, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsPassageEcritures, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationSupport, false);
            // NombreJoursRefCalcul and ControleAmortissements are the last Modules.Immobilisations
            // identifiers before the Composites ones.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.NombreJoursRefCalcul, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ControleAmortissements, false);
            // The two migration identifiers (plain and Support) and the web entry transfer come
            // from the Composites group, not Modules.Immobilisations. A search of that group alone
            // would not find them.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.MigrationImmobilisationsVersWeb, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.MigrationImmobilisationsVersWebSupport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.TransfertEcrituresImmobilisationsWeb, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsWeb, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsDelphi, false);

            // Loans and commitments. The loan simulation is switched off further down, outside
            // this region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsEtiquette, false);
            // The chart of accounts, consultation, reports and import entries for loans each have
            // their own call. Engagements is also in the Emprunts group and is passed here.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsPlanComptable, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsConsultation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntEditions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsImport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.Engagements, false);
            // The loan module has its own Support identifier, as do fixed assets
            // (ImmobilisationSupport) and stocks (StockSupport), and it is passed separately.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntSupport, false);

            // Contracts: tag, chart of accounts, consultation, reports and import.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsEtiquette, false);
            // All five contract calls use Modules.Contrats identifiers, and no contract identifier
            // is passed anywhere else in this method.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsPlanComptable, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsConsultation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsEditions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsImport, false);

            // Stocks: settings, line entry, posting, results, support and all the stock reports.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEtiquette, false);
            // Settings, line entry, posting to entries and results come before the reports. Setup,
            // entry and output of stocks therefore all receive false.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksParametres, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksSaisieLignes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksPassageEcritures, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksResultats, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StockSupport, false);
            // SaisieStockAppro is an entry screen in the Stocks group and is passed between the
            // support entry and the report variants.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.SaisieStockAppro, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsValorises, false);
            // Each stock report variant has its own identifier besides StocksEditions: valued,
            // AvanceTerre, individual animals, grouped animals, pigs and harvested products.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAvanceTerre, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAnimauxIndividualises, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAnimauxGroupes, false);
            // The pig and harvested-products reports are passed again in their own sub-menu region
            // further down. Re-enabling them means removing both calls for each.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsPorcins, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsProduitsRecoltes, false);
            #endregion

            #region Sous-menu "Liaison TVA"
            // Only the VAT declaration link is switched off in this sub-menu.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.TVA.TVADeclaration, false);
            #endregion

            #region Sous-menu Isacotis
            // This region holds a single call. The Liens group also supplies the Cynebex and
            // declaration-tracking identifiers switched off later.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.Isacotis, false);
            #endregion

            // This loan entry sits apart from the other loan features in the Modules region, but
            // it is switched off in the same way.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.SimulationEmprunt, false);

            #region Sous-menu Revision
            // Review sub-menu: generator, access, settings, consultation, reports, removal of year
            // visa, review modules, visa management and supervision.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.GenerateurIsarevise,false);
            // Every Revision identifier in this region receives false, starting with the generator
            // and access entries and ending with supervision.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise,false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionParametrage,false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionConsultation,false);            
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionEditions,false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionRetraitVisaExercice,false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionModules,false);
            // The review modules for contracts and loans are passed next to RevisionModules. They
            // parallel the Contrats and Emprunts blocks in the Modules region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionModuleContrats, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionModuleEmprunts, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionGestionVisas,false);
            // AdministrateurIsarevise, also from the Revision group, is not in this region. It is
            // passed in the final block of the method.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionSupervision, false);
            #endregion

            #region Sous-menu Resultats
            // Results sub-menu: dashboards, financial statements, management file, tax returns,
            // tax visa, annexes, legal work, tax and social simulators, and report booklets.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBord, false);
            // Third-party dashboards have an identifier separate from the general dashboards, and
            // both are passed.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBordTiers, false);
            // The financial statements label entry and the financial statements entry are two
            // identifiers, each with its own call.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciersEtiquette, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciers, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsDossierGestion, false);
            // VisaFiscal is in the Resultats group. It is distinct from the declaration-tracking
            // visa identifiers of the Liens group passed in the Synchronisations region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsLiassesFiscales, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.VisaFiscal, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsAnnexes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsJuridique, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsTraitementECR, false);
            // The BA and BIC simulators are two identifiers, one per simulator, so keeping one of
            // them needs only its own call removed.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBA, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBIC, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.BellatroOffice, false);
            // The report booklet entry and its settings and execution sub-entries each get a
            // separate call.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.Plaquettes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.PlaquettesParametrage, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.PlaquettesExecution, false);
            // Some settings entries are switched off inside this region even though they belong to
            // Parametres, not to Resultats.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresFicheTiers, false);
            // Third-party record settings, third-party preferences, ParamLibAuto and ParSaisieAss
            // are Parametres identifiers. SituationsIntermediaires, from the same group, was
            // passed at the top of the method.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.PreferenceTiers, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParamLibAuto, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParSaisieAss, false);
            // This identifier and the next two are hidden here. As the comments note, they are
            // still shown through the budget forecast module in the IRP case.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresSaisie, false);//Pour IRP, caché ici, vu dans le module prévision budgétaire
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesDossier, false);//Idem
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesUtilisateur, false);//Idem
            // GroupesTaches comes from the Resultats group and sits just before the work-request
            // block, which passes GroupesTachesSupportHorsDossier from the DemandesTravaux group.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.GroupesTaches, false);

            // Work requests: task groups outside a folder, site priorities, processing launch, and
            // the station, office and workshop variants.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.DemandesTravaux.GroupesTachesSupportHorsDossier, false);            
            // Work requests draw on two identifier groups. DemandesTravaux holds site priorities,
            // processing launch and workshop reports. Resultats holds the work request entry and
            // its station, office and workshop variants.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.DemandesTravaux.ParametragePrioritesSites, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.DemandesTravaux.LancementTraitement, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.DemandesTravaux, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.DemandesTravauxPoste, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.DemandesTravauxBureau, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.DemandesTravauxAtelier, false);
            // AtelierEditions is the last call of the Resultats region and belongs to the
            // DemandesTravaux group.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.DemandesTravaux.AtelierEditions, false);
            
            #endregion
            #region Installation
            // Installation: initialising a folder, its parent folder and a template folder go off,
            // along with the online settings and online tools entries.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.InitialisationDossierParent, false);
            // All three Dossier initialisation identifiers receive false: parent, ordinary and
            // template.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.InitialisationDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.InitialisationDossierModele, false);

            // The Cynebex settings come as three Parametres identifiers (Compta, Synchro and
            // Fact). The matching Liens identifiers are passed in the next region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresCynebexCompta, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresCynebexSynchro, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresCynebexFact, false);
            // OutilsEnLigne is a Parametres identifier passed with the Cynebex settings in the
            // Installation region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.OutilsEnLigne, false);
            #endregion
            #region Liens vers Cynebex
            // Links of the Liens group, both the send/receive actions and the site access entries.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexCompta, false);
            // For the accounting link, send, receive and site access each have their own
            // identifier beside CynebexCompta.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexComptaEnvoyer, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexComptaRecevoir, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexAccesSite, false);

            // The CynebexFact link and its site access and receive entries form the second set of
            // Liens calls in this region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexFact, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexFactAccesSite, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexFactRecevoir, false);
            #endregion
            #region Sous-menus Stocks Porcins et Productions
            // These two stock reports were already switched off in the Modules region. They appear
            // again under their own sub-menu heading.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsPorcins, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsProduitsRecoltes, false);
            #endregion
            #region Sous-menu Synchronisations
            // Declaration tracking, including visa placement, VAT visa placement and its
            // administration.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.SuiviDeclarations, false);
            // Visa placement and VAT visa placement are separate identifiers. The VAT one is
            // distinct from the TVADeclaration link passed in the VAT region, and both receive
            // false.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.SuiviDeclarationsAppositionVisa, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.SuiviDeclarationsAppositionVisaTVA, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.SuiviDeclarationsAdministration, false);
            #endregion
            #region Sous-menu hors dossier
            // The only out-of-folder utility switched off here is the entry statistics.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.StatistiquesEcritures, false);
            #endregion
            #region Modules
            // Collaborative modules: settings use, portal, external user rights, and the password,
            // account and login-history screens.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.UtilisationParametrageCollaboratif, false);
            // Three settings-use identifiers are passed: the plain one, the one with the 2 suffix
            // and the activity table one. Each needs its own call removed to keep it.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.UtilisationParametrageCollaboratif2, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.UtilisationParametrageCollaboratifTableauActivite, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.Portail, false);
            // External user rights and the user's password, account and connection history screens
            // close this block. Further Collaboratif identifiers follow in the collaborative
            // product region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.GestionDroitsUtilisateursExterne, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.ModificationMotDePasse, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.ModificationCompte, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.HistoriqueConnexions, false);
            #endregion
            #region Administration de l'application
            // Application administration: the report generator and the review administration.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Administration.AdministrationGenerateurEtat, false);
            // AdminRevise belongs to the Administration group. AdministrateurIsarevise, from the
            // Revision group, is passed at the end of the method, so both are covered.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Administration.AdminRevise, false);
            #endregion
            #region Produit collaboratif
            // Collaborative product: cash and statement entry, posting, web entry and web
            // consultations, imports, and bank access.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.SaisieCaisse, false);
            // Cash entry, statement entry and posting come first, followed by the cash settings
            // and general settings of the collaborative module.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.SaisieReleves, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.Comptabilisation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.ParametrageCaisses, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.ParametragesGeneraux, false);
            // These Ecritures identifiers cover work on statement operations: manual add, delete,
            // entering an entry from a statement, generating entries and associating documents.
            // They are placed in this region although they come from Ecritures.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.AjouterManuellementOperation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SupprimerOperation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisirEcritureReleve, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.GenererEcritures, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.AssocierDocuments, false);
            // This repeats the balance entry switch-off from the Entries part under the
            // collaborative heading, with the same IRP note as the settings above.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieBalance, false);//Pour IRP, caché ici, vu dans le module prévision budgétaire 
            // Each web entry type has its own Saisies identifier: purchases, sales, miscellaneous
            // operations, treasury and cooperative, plus deletion and document association. They
            // are in addition to the desktop entry identifiers passed earlier.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieWebAchats, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieWebVentes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieWebOperationsDiverses, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieWebTresorerie, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieWebCooperative, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieWebSupprimerEcriture, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieWebAssocierDocument, false);
            // The web consultation parent and its eight sub-entries are passed one by one:
            // balance, general ledger, favourites, debts, receivables, matching, activity table
            // and its folder settings.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Consultations.ConsultationWeb, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Consultations.ConsultationWebBalance, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Consultations.ConsultationWebGrandLivre, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Consultations.ConsultationWebFavoris, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Consultations.ConsultationWebTableauDettes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Consultations.ConsultationWebTableauCreances, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Consultations.ConsultationWebLettrage, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Consultations.ConsultationWebTableauActivite, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Consultations.ConsultationWebTableauActiviteParametrageDossier, false);
            // Entry import and configurable imports come from Collaboratif. Bank access and the
            // individual report generator administration that follow come from Composites.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.ImportEcritures, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.ImportsParametrables, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesMesBanques, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AdministrationGenerateurEtatIndiv, false);

            // The report generator was already switched off in the Administration region. It is
            // switched off again here together with the review administrator and year
            // modification, which closes the list.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Administration.AdministrationGenerateurEtat, false);
            // This is the only Revision identifier passed outside the review region.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.AdministrateurIsarevise, false);
            // ModifierExercice, a Composites identifier, is the last call. Nothing in this method
            // runs after it.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModifierExercice, false);
            #endregion
        }
    }            
}
