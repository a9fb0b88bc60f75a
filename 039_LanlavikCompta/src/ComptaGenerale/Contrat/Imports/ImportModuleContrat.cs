/*
 * Imports lease and credit contracts from a file into the accounting dossier. The constructor
 * declares the row types and their parent keys; each Stocker callback attaches a parsed row to the
 * ContratImport held for its group in DicoContratsImport, so a Contrat row must be stored before
 * its child rows. When a lot is closed on the Contrat key, ControlerEtEnregistrerLotContratImport
 * turns each buffered import into a Contrat entity through the Copier methods, checks it and saves
 * the whole lot with one service call, then sends attachments to the document store. Per-contract
 * outcomes are written back onto each group through Actualiser, and lot-level violations go into
 * Rapport. The dictionary, the object context, the data provider and the visa cache are kept on
 * the instance and shared across lots.
 */
using System;
using System.Collections.Generic;

using System.Text;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Contrat.Import;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Imports
{
    /// <summary>
    /// Classe permettant de gérer les imports de type Contrat.
    /// </summary>
    public class ImportModuleContrat : ImportModuleGenerique<EnumTypeContratImport>
    {
        /// <summary>
        /// Contexte d'accès aux objets.
        /// </summary>
        private Lanlavik.ComponentModel.ObjectContext _context;

        /// <summary>
        /// Provider à utiliser pendant l'import.
        /// Mémorise l'activité et l'état de cache entre les entités importées.
        /// </summary>
        private ImportContratDataProvider _importContratDataProvider;

        /// <summary>
        /// Dictionnaire de contrats.
        /// Clé = Grappe.
        /// Valeur = Contrat d'import.
        /// </summary>
        private Dictionary<ImportGroupeLignes, ContratImport> DicoContratsImport { get; set; }

        #region Contract

        /// <summary>
        /// Gets the context.
        /// </summary>
        /// <value>The context.</value>
        private Lanlavik.ComponentModel.ObjectContext Context
        {
            get
            {
                // The context is created on first access with a null argument and then reused for
                // the life of the module; the lot control, account formatting, dossier type and
                // account-length lookups all read this same instance.
                if (this._context == null)
                {
                    this._context = new Lanlavik.ComponentModel.ObjectContext(null);
                }

                return this._context;
            }
        }
        /// <summary>
        /// Mémorise le résultat du visa pour l'exercice de fin en cours de traitement.
        /// Clé = date de fin de l'exercice.
        /// Valeur = résultat du visa.
        /// </summary>
        Dictionary<DateTime, bool> _dicoVisaExercice = null;

        /// <summary>
        /// Mémorise le résultat du visa pour l'exercice de fin en cours de traitement.
        /// Clé = date de fin de l'exercice.
        /// Valeur = résultat du visa.
        /// </summary>
        private Dictionary<DateTime, bool> DicoVisaExercice
        {
            get
            {
                // The visa cache is created on first use and never cleared, so one result per
                // exercise end date is kept for the whole import.
                if (_dicoVisaExercice == null)
                {
                    _dicoVisaExercice = new Dictionary<DateTime, bool>();
                }

                return _dicoVisaExercice;
            }
        }


        /// <summary>
        /// Message affiché en fin de traitement de l'import.
        /// </summary>
        protected override string MessageResumeImportModule
        {
            get
            {
                // The resource string is formatted with the valid entity count first and the
                // invalid count second.
                string sRes = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportContratResultat", NbEntiteValide, NbEntiteInValide);
                return sRes;
            }
        }
        #endregion
        #region Stockage des entités dans le lot

        /// <summary>
        /// Stocker un contrat.
        /// </summary>
        /// <param name="grappe">grappe.</param>
        /// <param name="contrat">Contrat à stocker.</param>
        private void StockerContrat(ImportGroupeLignes grappe, ContratImport contrat)
        {
            // Dictionary.Add throws if an equal grappe key is already present, so a group can
            // register only one contract between two clearings of the dictionary, which happen in
            // InitialiserObjet and at the end of each contract lot.
            DicoContratsImport.Add(grappe, contrat);
        }
        /// <summary>
        /// Stocker une modalité de paiement.
        /// </summary>
        /// <param name="grappe">grappe.</param>
        /// <param name="modalite">Modalité à buffériser.</param>
        private void StockerModalitePaiement(ImportGroupeLignes grappe, ModalitePaiementContratImport modalite)
        {
            // Precondition: the Contrat row of this group was stored first, since Contrat is the
            // parent key of this row type; the lookup result is dereferenced without a check.
            ContratImport contrat;
            DicoContratsImport.TryGetValue(grappe, out contrat);
            // The list is created only when the first payment row arrives, so Modalites stays null
            // for a contract without such rows; CopierContratImportVersEntiteModaliteContrat uses
            // that null to build a single modality from the header fields instead.
            if (contrat.Modalites == null)
            {
                contrat.Modalites = new List<ModalitePaiementContratImport>();
            }
            contrat.Modalites.Add(modalite);

        }

        /// <summary>
        /// Stocker une immobilisation.
        /// </summary>
        /// <param name="grappe">grappe.</param>
        /// <param name="immo">immobilisation à buffériser.</param>
        private void StockerImmobilisation(ImportGroupeLignes grappe, ImmoContratImport immo)
        {
            ContratImport contrat;
            DicoContratsImport.TryGetValue(grappe, out contrat);
            // A plain assignment: the ImmoContrat line type is declared non-repeatable, and a
            // second immobilisation row for the same group would replace the first one together
            // with any amortisation rows already attached to it.
            contrat.ImmoContrat = immo;
        }


        /// <summary>
        /// Stocker un amortissement.
        /// </summary>
        /// <param name="grappe">grappe.</param>
        /// <param name="amort">amortissement à buffériser.</param>
        private void StockerAmortissement(ImportGroupeLignes grappe, AmortImmoContratImport amort)
        {
            ContratImport contrat;
            DicoContratsImport.TryGetValue(grappe, out contrat);
            // Amortisation rows have ImmoContrat as their parent key, so they hang off the stored
            // immobilisation; when no immobilisation row was stored for the group, the
            // amortisation row is dropped without any violation.
            if (contrat.ImmoContrat != null)
            {
                if (contrat.ImmoContrat.Amortissements == null)
                {
                    // The list becomes non-null only through this method, and its presence later
                    // makes CopierContratImportVersEntiteImmoContrat copy the imported plan
                    // instead of computing one.
                    contrat.ImmoContrat.Amortissements = new List<AmortImmoContratImport>();
                }
                contrat.ImmoContrat.Amortissements.Add(amort);
            }
        }

        /// <summary>
        /// Stocker une pièce jointe.
        /// </summary>
        /// <param name="grappe">Structure de la grappe.</param>
        /// <param name="pieceJointe">Pièce jointe.</param>
        private void StockerPieceJointe(ImportGroupeLignes grappe, PieceJointeImport pieceJointe)
        {
            ContratImport contrat;
            DicoContratsImport.TryGetValue(grappe, out contrat);
            // Attachments are collected per contract; each one is later turned into a
            // document-store item only if the exercise code for the contract's realisation date
            // can be obtained.
            if (contrat.PiecesJointes == null)
            {
                contrat.PiecesJointes = new List<PieceJointeImport>();
            }
            contrat.PiecesJointes.Add(pieceJointe);
        }

        /// <summary>
        /// Stocker les charges de début.
        /// </summary>
        /// <param name="grappe">Structure de la grappe.</param>
        /// <param name="charge">Charges de début.</param>
        private void StockerChargesDebut(ImportGroupeLignes grappe, ChargesDebutContratImport charge)
        {
            ContratImport contrat;
            DicoContratsImport.TryGetValue(grappe, out contrat);
            // The presence of this object is what makes the lot create an InfoClotureContrat for
            // the contract; a second row for the same group would overwrite it.
            contrat.ChargeDebut = charge;
        }

        /// <summary>
        /// Stocker une ventillation analytique.
        /// </summary>
        /// <param name="grappe">Structure de la grappe.</param>
        /// <param name="analytique">Ventilation analytique.</param>
        private void StockerAnalytique(ImportGroupeLignes grappe, AnalytiqueImport analytique)
        {
            ContratImport contrat;
            DicoContratsImport.TryGetValue(grappe, out contrat);
            // A null list and an empty list are treated alike later, since the analytic copy
            // checks both null and Count before using the imported lines.
            if (contrat.Analytiques == null)
            {
                contrat.Analytiques = new List<AnalytiqueImport>();
            }
            contrat.Analytiques.Add(analytique);

        }
        /// <summary>
        /// Stocker un véhicule.
        /// </summary>
        /// <param name="grappe">Structure de la grappe.</param>
        /// <param name="vehicule">Véhicule.</param>
        private void StockerVehicule(ImportGroupeLignes grappe, VehiculeParticulierContratImport vehicule)
        {
            ContratImport contrat;
            DicoContratsImport.TryGetValue(grappe, out contrat);
            // Whether this field is null decides which type-of-goods rule runs in
            // CopierContratImportVersEntiteVehicule, and whether a vehicle entity is built at all.
            contrat.VehiculeParticulier = vehicule;
        }

        /// <summary>
        /// Stocker une information d'échéance.
        /// </summary>
        /// <param name="grappe">Structure de la grappe.</param>
        /// <param name="echeance">Echéance.</param>
        private void StockerEcheance(ImportGroupeLignes grappe, EcheanceContratImport echeance)
        {
            ContratImport contrat;
            DicoContratsImport.TryGetValue(grappe, out contrat);
            // When no due-date rows are stored, Echeances stays null and a single placeholder due
            // date spanning the exercise is created instead, provided an exercise was found.
            if (contrat.Echeances == null)
            {
                contrat.Echeances = new List<EcheanceContratImport>();
            }
            contrat.Echeances.Add(echeance);
        }

        #endregion


        #region ImportContratDataProvider
        private ImportContratDataProvider ImportContratDataProvider
        {
            get
            {
                // The provider is created once and reused across lots, so its caches carry over;
                // GetCompteContrat clears its contract-account cache after saving a newly created
                // account.
                if (_importContratDataProvider == null)
                    _importContratDataProvider = new ImportContratDataProvider();
                return _importContratDataProvider;
            }
        }

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportModuleContrat"/> class.
        /// </summary>
        /// <param name="sFichier">Fichier d'import.</param>
        /// <param name="isSupprimerModule">True pour supprimer les données du module avant l'import.</param>
        public ImportModuleContrat(string sFichier, bool isSupprimerModule)
            : base(sFichier, isSupprimerModule)
        {
            // The dictionary is created once here and never replaced; it is only cleared between
            // objects and lots.
            this.DicoContratsImport = new Dictionary<ImportGroupeLignes, ContratImport>();

            // Types de lignes supportés au niveau import
            this.TypeLignes.Add(new ImportTypeLigne<ExerciceImport>(this.StockerExercice) { Cle = EnumTypeContratImport.Exercice.ToString(), CleParent = null, NombreEntiteParLot = 1 });
            // Contrat is the root, repeatable and mandatory row type, with a lot size of 100
            // contracts, whereas Exercice is declared with a lot size of one.
            this.TypeLignes.Add(new ImportTypeLigne<ContratImport>(this.StockerContrat) { Cle = EnumTypeContratImport.Contrat.ToString(), CleParent = null, IsRepetable = true, Obligatoire = true, NombreEntiteParLot = 100 });
            // Repeatable child types (payments, due dates, amortisations, analytics, attachments)
            // accumulate in lists, while the non-repeatable ones (immobilisation, vehicle, opening
            // charges) are stored as single fields of the contract.
            this.TypeLignes.Add(new ImportTypeLigne<ModalitePaiementContratImport>(this.StockerModalitePaiement) { Cle = EnumTypeContratImport.ModalitePaiementContrat.ToString(), CleParent = EnumTypeContratImport.Contrat.ToString(), IsRepetable = true, Obligatoire = false });
            this.TypeLignes.Add(new ImportTypeLigne<EcheanceContratImport>(this.StockerEcheance) { Cle = EnumTypeContratImport.EcheanceContrat.ToString(), CleParent = EnumTypeContratImport.Contrat.ToString(), IsRepetable = true, Obligatoire = false });
            this.TypeLignes.Add(new ImportTypeLigne<ImmoContratImport>(this.StockerImmobilisation) { Cle = EnumTypeContratImport.ImmoContrat.ToString(), CleParent = EnumTypeContratImport.Contrat.ToString(), IsRepetable = false, Obligatoire = false });
            // Unlike the other children, amortisation rows name ImmoContrat as their parent,
            // matching the lookup through contrat.ImmoContrat in StockerAmortissement.
            this.TypeLignes.Add(new ImportTypeLigne<AmortImmoContratImport>(this.StockerAmortissement) { Cle = EnumTypeContratImport.AmortImmoContrat.ToString(), CleParent = EnumTypeContratImport.ImmoContrat.ToString(), IsRepetable = true, Obligatoire = false });
            this.TypeLignes.Add(new ImportTypeLigne<AnalytiqueImport>(this.StockerAnalytique) { Cle = EnumTypeContratImport.AnaContrat.ToString(), CleParent = EnumTypeContratImport.Contrat.ToString(), IsRepetable = true, Obligatoire = false });
            this.TypeLignes.Add(new ImportTypeLigne<VehiculeParticulierContratImport>(this.StockerVehicule) { Cle = EnumTypeContratImport.VehiculeParticulierContrat.ToString(), CleParent = EnumTypeContratImport.Contrat.ToString(), IsRepetable = false, Obligatoire = false });
            this.TypeLignes.Add(new ImportTypeLigne<ChargesDebutContratImport>(this.StockerChargesDebut) { Cle = EnumTypeContratImport.ChargesDebut.ToString(), CleParent = EnumTypeContratImport.Contrat.ToString(), IsRepetable = false, Obligatoire = false });
            this.TypeLignes.Add(new ImportTypeLigne<PieceJointeImport>(this.StockerPieceJointe) { Cle = EnumTypeContratImport.PieceJointe.ToString(), CleParent = EnumTypeContratImport.Contrat.ToString(), IsRepetable = true, Obligatoire = false });
        }

        /// <summary>
        /// Initialise un objet en cours d'import avant le traitement d'une ligne.
        /// </summary>
        /// <param name="cleRupture">Clé de rupture.</param>
        public override void InitialiserObjet(EnumTypeContratImport cleRupture)
        {
            // The buffered contracts are discarded whatever the break key, so every new object
            // starts from an empty dictionary.
            this.DicoContratsImport.Clear();
        }

        /// <summary>
        /// Controle le lot de l'objet en cours d'import et enregistre le lot.
        /// </summary>
        /// <param name="cleRupture">Clé indiquant l'unicité du lot à importer.</param>
        /// <returns>True si le traitement est correct.</returns>
        public override bool ControlerEtEnregistrerLot(EnumTypeContratImport cleRupture)
        {
            // A fresh result is used for each lot; its violations are copied into Rapport at the
            // end, while a break key other than Exercice or Contrat leaves isSuccess at true
            // without doing anything.
            BusinessResult brLot = new BusinessResult();
            bool isSuccess = true;

            if (cleRupture == EnumTypeContratImport.Exercice)
            {
                isSuccess = this.ControlerEtEnregistrerLotExerciceImport(brLot);
            }
            else if (cleRupture == EnumTypeContratImport.Contrat)
            {
                // The lazily created object context is passed down as the IObjectProvider used for
                // account formatting and TVA lookups.
                isSuccess = this.ControlerEtEnregistrerLotContratImport(Context, brLot);
            }

            // Only violations gathered in the lot-level result land here; per-contract outcomes
            // are also applied to each group through Actualiser.
            foreach (BusinessViolation violation in brLot.Violations)
            {
                this.Rapport.Add(violation);
            }

            return isSuccess;
        }


        /// <summary>
        /// Vérificateur du visa d'un module pour les modules pouvant être pris en charge par les POSE (sauf paie et immo)
        /// </summary>
        /// <param name="dateFinExo">Date de fin d'exercice.</param>
        /// <param name="br">Resultat du chargement du visa.</param>
        /// <returns>Retourne vrai si un visa est correct sinon retourne faux.</returns>
        protected override bool VerifierVisaModulePose(DateTime dateFinExo, BusinessResult br)
        {
            bool bRes = false;

            // Results are cached per exercise end date, and only after a successful load, so a
            // failed load is retried on the next call and returns false meanwhile.
            if (DicoVisaExercice.ContainsKey(dateFinExo))
            {
                bRes = DicoVisaExercice[dateFinExo];
            }
            else
            {
                BusinessResult brVisa;
                // The visa is loaded through the contract visa service for the dossier of the
                // default UI context.
                VisaModule visaModuleSynthese = ServiceProviderHelper<IVisaContratService>.Instance.ChargerVisaModuleContrat(dateFinExo, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out brVisa);

                // The success check is made on the caller's result after the merge, so an error
                // already present in br also skips the verification and leaves the date uncached.
                br.Merge(brVisa);
                if (br.IsSuccess)
                {
                    // The cached value is the verdict of VisaRules on the loaded visa, not the
                    // success of the load.
                    bRes = VisaRules.VerifierVisaModulePose(visaModuleSynthese);

                    DicoVisaExercice.Add(dateFinExo, bRes);
                }
            }

            return bRes;
        }


        /// <summary>
        /// Controle l'exercice module import.
        /// </summary>
        /// <param name="br">Résultat du controle.</param>
        /// <returns>Lanlavik.Data.BusinessResult.</returns>
        protected override bool ControlerEtEnregistrerLotExerciceModuleImport(BusinessResult br)
        {
            // No specific control or save is done for the exercise part of this module; the lot is
            // always reported as correct.
            return true;
        }

        /// <summary>
        /// Controle et enregistre le lot de contrats.
        /// </summary>
        /// <param name="contexte">Contexte.</param>
        /// <param name="br">Résultat du traitement.</param>
        /// <returns>Toujours vrai.</returns>
        private bool ControlerEtEnregistrerLotContratImport(IObjectProvider contexte, BusinessResult br)
        {
            // Allocation is paired with DesallouerFonctions in the finally block, so the release
            // runs even when a step throws; GetCompteContrat reads the uncontrolled radicals from
            // ManagerPreferenceContrat during this window.
            ManagerPreferenceContrat.AllouerFonctions();
            try
            {
                List<Contrat> lstContrats = new List<Contrat>();
                List<InfoClotureContrat> lstInfoClotureContrats = new List<InfoClotureContrat>();
                // Attachments are gathered for the whole lot and sent only after the contracts are
                // saved, inside Persister.
                List<GedPieceJointeImport> lstPiecesJointes = new List<GedPieceJointeImport>();

                // Maps each generated contract Id back to its group and import entry, so the
                // per-contract results returned by the save can be routed to the right group.
                Dictionary<Guid, KeyValuePair<ImportGroupeLignes, ContratImport>> dicoGuidContrats = new Dictionary<Guid, KeyValuePair<ImportGroupeLignes, ContratImport>>();

                foreach (var kpContrat in this.DicoContratsImport)
                {
                    ImportGroupeLignes structGroupeLigne = kpContrat.Key;

                    // Groups already flagged in error while reading the file are skipped and
                    // produce no entity.
                    if (structGroupeLigne.IsObjetEnErreur)
                    {
                        continue;
                    }

                    ContratImport contrat;
                    this.DicoContratsImport.TryGetValue(structGroupeLigne, out contrat);
                    // The exercise is resolved from the contract's end-of-exercise date and
                    // realisation date; any problem is added to br and caught by the Actualiser
                    // call that follows.
                    Exercice exercice = this.GetExercicePourEntite(contrat.DateFinExercice, contrat.DateRealisation, br);

                    // The same br is shared by every contract of the lot; after each step
                    // Actualiser applies it to the group, and a false return abandons this
                    // contract and moves to the next group.
                    if (structGroupeLigne.Actualiser(br, GetDescriptionContrat(contrat)) == false)
                    {
                        continue;
                    }

                    // Business-entity creation can add violations, for example unknown supplier
                    // account or TVA code, which the next Actualiser call picks up.
                    Contrat contratMetier = this.CreerContratMetierDepuisContratImport(contrat, exercice, contexte, br);

                    if (structGroupeLigne.Actualiser(br, GetDescriptionContrat(contrat)) == false)
                    {
                        continue;
                    }

                    // Controles avant d'enregistrer
                    Controler(contratMetier, br);
                    // After creation the description comes from the business entity, which can
                    // read the resolved contract account rather than the raw imported code.
                    if (structGroupeLigne.Actualiser(br, this.GetDescriptionContrat(contratMetier)) == false)
                    {
                        continue;
                    }

                    // The group's object id is the Guid generated in AllouerEntiteContrat, and the
                    // same Guid keys dicoGuidContrats.
                    structGroupeLigne.IdObjet = contratMetier.Id.ToString();
                    lstContrats.Add(contratMetier);
                    dicoGuidContrats.Add(contratMetier.Id, kpContrat);

                    // A closing-information record is added only when an opening-charges row was
                    // imported for this contract.
                    if ((contrat.ChargeDebut != null))
                    {
                        lstInfoClotureContrats.Add(CreerInfoClotureContratDepuisContratImport(contrat, contratMetier, exercice));
                    }

                    if (contrat.PiecesJointes != null)
                    {
                        foreach (PieceJointeImport pieceJointeImport in contrat.PiecesJointes)
                        {
                            // The exercise code is requested once per attachment from the
                            // contract's realisation date; an attachment whose lookup fails is
                            // skipped without any violation.
                            BusinessResult<int> brChargeCodeExercice = ExerciceDataProvider.ObtenirCodeExercicePourGED(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, contrat.DateRealisation);

                            if (brChargeCodeExercice.IsSuccess == true)
                            {
                                // Each attachment is prepared with the contract's Id and the
                                // contract provenance constant, then queued for Persister.
                                GedPieceJointeImport gedPiecesJointes = GedInteropServiceSender.InitialiserPieceJointeEmpruntContrat(brChargeCodeExercice.Value, contratMetier.Id, pieceJointeImport, GedInteropServiceSender.CST_PROVENANCE_CONTRAT);

                                lstPiecesJointes.Add(gedPiecesJointes);
                            }
                        }
                    }
                }

                Dictionary<Guid, BusinessResult> dicoBr = null;
                // Contracts, closing information and attachments of the lot are all persisted
                // together; dicoBr receives results keyed by Guid.
                Persister(lstContrats, lstInfoClotureContrats, lstPiecesJointes, out dicoBr);

                if (!EnumerableHelper.IsNullOrEmpty(dicoBr))
                {
                    foreach (KeyValuePair<Guid, BusinessResult> kp in dicoBr)
                    {
                        KeyValuePair<ImportGroupeLignes, ContratImport> ctrImport;
                        dicoGuidContrats.TryGetValue(kp.Key, out ctrImport);
                        // Each returned result is applied to the group found through the contract
                        // Id, with the import-side description of that contract.
                        ctrImport.Key.Actualiser(kp.Value, GetDescriptionContrat(ctrImport.Value));
                    }
                }

                // After the results have been applied, the buffered contracts are handed to the
                // base Rejeter and then to ViderDictionnaire.
                this.Rejeter<ContratImport>(this.DicoContratsImport);
                this.ViderDictionnaire<ContratImport>(this.DicoContratsImport);
            }
            finally
            {
                ManagerPreferenceContrat.DesallouerFonctions();
            }

            // The lot always reports success; failures are carried by the groups and by the
            // violations copied into Rapport.
            return true;
        }

        /// <summary>
        /// Traite la persistance des contrats avec une méthode traitant plusieurs contrats.
        /// </summary>
        /// <param name="contrats">Liste des contrats.</param>
        /// <param name="infoClotureContrats">Liste de info de clôtures.</param>
        /// <param name="listeBr">Liste des business results.</param>
        /// <param name="listePieceJointeContrat">liste des pièces jointes contrat.</param>
        private static void Persister(List<Contrat> contrats, List<InfoClotureContrat> infoClotureContrats, List<GedPieceJointeImport> listePieceJointeContrat, out Dictionary<Guid, BusinessResult> listeBr)
        {
            // A single service call saves all contracts with their closing information and fills
            // listeBr with results keyed by Guid.
            ServiceProviderHelper<IContratService>.Instance.EnregistrerContratsImport(contrats, infoClotureContrats, out listeBr);

            // Intégration des pieces jointes contrat

            using (GedInteropServiceSender gedInteropSender = new GedInteropServiceSender())
            {
                // Attachments are sent one by one on a sender that is disposed at the end of the
                // block.
                foreach (IGedInterop item in listePieceJointeContrat)
                {
                    // An item is sent only when its Identifiant has no entry yet in the result
                    // dictionary; a failed send is recorded under that same Identifiant.
                    if (!listeBr.ContainsKey(item.Identifiant))
                    {
                        BusinessResult brGed;
                        gedInteropSender.Enregistrer(item, out brGed);
                        if (!brGed.IsSuccess)
                            listeBr.Add(item.Identifiant, brGed);
                    }
                }
            }

        }

        /// <summary>
        /// Vérifie le contrat à l'aide des règles.
        /// </summary>
        /// <param name="contratMetier">Contrat métier.</param>
        /// <param name="br">Business result à alimenter.</param>
        private static void Controler(Contrat contratMetier, BusinessResult br)
        {
            // A null result throws before any rule runs, because the rules write their violations
            // into it.
            if (br == null)
            {
                throw new ArgumentNullException("br");
            }

            // All business coherence checks of the contract are delegated to ImportContratRules.
            ImportContratRules.VerifierCoherenceContrat(contratMetier, br);
        }

        /// <summary>
        /// Crée une entité contrat à partir d'un import contrat.
        /// </summary>
        /// <param name="contrat">Contrat d'import.</param>
        /// <param name="exercice">Exercice.</param>
        /// <param name="contexte">Contexte.</param>
        /// <param name="br">objet pour stocker les violations.</param>
        /// <returns>Retourne l'entité contrat.</returns>
        private Contrat CreerContratMetierDepuisContratImport(ContratImport contrat, Exercice exercice, IObjectProvider contexte, BusinessResult br)
        {
            // The order of the copies matters: the base copy sets ExerciceId and Exercice used by
            // the analytic copy and by GetCompteContrat, the vehicle is attached before the
            // immobilisation reads it for the amortisation plan, and the description reformats the
            // import's account codes in place.
            Contrat contratMetier = AllouerEntiteContrat();

            CopierImportContratVersEntiteContrat(contratMetier, exercice);

            this.CopierContratImportVersEntiteAnalytique(contratMetier, contrat, br);

            this.CopierContratImportVersEntiteDescriptionContrat(contexte, contratMetier, contrat, exercice, br);


            CopierContratImportVersEntiteCriteresSimplesCalculEcheancierContratComptable(contratMetier, contrat);

            CopierContratImportVersEntiteEcheanceContrat(contratMetier, contrat, exercice);

            CopierContratImportVersEntiteLeveeOptionResiliationContrat(contratMetier, contrat);

            CopierContratImportVersEntiteTaxeFonciereContrat(contratMetier, contrat);

            CopierContratImportVersEntiteVehicule(contratMetier, contrat, br);

            CopierContratImportVersEntiteImmoContrat(contratMetier, contrat, contexte, exercice, br);

            CopierContratImportVersEntiteModaliteContrat(contratMetier, contrat);

            return contratMetier;
        }

        /// <summary>
        /// Copie les lignes de paiement depuis l'import dans l'entité métier.
        /// </summary>
        /// <param name="contratMetier">Entité métier du contrat.</param>
        /// <param name="contratImport">Entité import du contrat.</param>
        private static void CopierContratImportVersEntiteModaliteContrat(Contrat contratMetier, ContratImport contratImport)
        {
            // Without payment rows, one modality is built from the header only when DatePaiement
            // is present; a missing MontantLoyer then becomes zero through GetValueOrDefault, and
            // without DatePaiement no modality is created.
            if (contratImport.Modalites == null)
            {
                if (contratImport.DatePaiement.HasValue)
                {
                    ModalitePaiementContrat modalitePaiementContrat = new ModalitePaiementContrat
                    {
                        ContratId = contratMetier.Id,
                        Id = Guid.NewGuid(),
                        ModalitePaiementComptable = new Lanlavik.Compta.MoteurComptable.Contrat.ModalitePaiementContratComptable()
                    };
                    // The ModalitePaiement list comes from AllouerEntiteContrat and survives the
                    // two copy methods that replace other parts of CriteresCalculEcheancier.
                    contratMetier.CriteresCalculEcheancier.ModalitePaiement.Add(modalitePaiementContrat);

                    Lanlavik.Compta.MoteurComptable.Contrat.ModalitePaiementContratComptable modalitePaiementContratComptable = modalitePaiementContrat.ModalitePaiementComptable;
                    modalitePaiementContratComptable.DatePaiement = contratImport.DatePaiement.GetValueOrDefault();
                    modalitePaiementContratComptable.MontantLoyer = contratImport.MontantLoyer.GetValueOrDefault();
                    modalitePaiementContratComptable.MontantAssurance = contratImport.MontantAssurance;
                    modalitePaiementContratComptable.MontantPrestationAnnexe = contratImport.MontantPrestationAnnexe;

                }
            }
            else
            {
                // With payment rows, each row gives one modality with its own Guid, copied field
                // by field, and the header payment fields are ignored.
                foreach (ModalitePaiementContratImport modalitePaiementContratImport in contratImport.Modalites)
                {
                    ModalitePaiementContrat modalitePaiementContrat = new ModalitePaiementContrat
                    {
                        ContratId = contratMetier.Id,
                        Id = Guid.NewGuid(),
                        ModalitePaiementComptable = new Lanlavik.Compta.MoteurComptable.Contrat.ModalitePaiementContratComptable()
                    };
                    contratMetier.CriteresCalculEcheancier.ModalitePaiement.Add(modalitePaiementContrat);

                    Lanlavik.Compta.MoteurComptable.Contrat.ModalitePaiementContratComptable modalitePaiementContratComptable = modalitePaiementContrat.ModalitePaiementComptable;
                    modalitePaiementContratComptable.DatePaiement = modalitePaiementContratImport.DatePaiement;
                    modalitePaiementContratComptable.MontantLoyer = modalitePaiementContratImport.MontantLoyer;
                    modalitePaiementContratComptable.MontantAssurance = modalitePaiementContratImport.MontantAssurance;
                    modalitePaiementContratComptable.MontantPrestationAnnexe = modalitePaiementContratImport.MontantPrestationAnnexe;
                }
            }
        }

        /// <summary>
        /// Copie l'entité véhicules depuis l'entité import vers l'entité métier.
        /// </summary>
        /// <param name="contratMetier">Contrat métier.</param>
        /// <param name="contratImport">Contrat d'import.</param>
        /// <param name="br">BusinessResult pour collecter les violations.</param>
        private static void CopierContratImportVersEntiteVehicule(Contrat contratMetier, ContratImport contratImport, BusinessResult br)
        {
            BusinessResult brControles = new BusinessResult();

            // The rule run depends on whether a vehicle row was imported; any violation is merged
            // into br and the method returns without building a vehicle.
            if (contratImport.VehiculeParticulier == null)
            {
                ContratRules.VerifierContratNonVehicule(contratImport.TypeBienContrat, brControles);

                if (brControles.HasViolations())
                {
                    br.Merge(brControles);
                    return;
                }
            }
            else
            {
                ContratRules.VerifierContratVehicule(contratImport.TypeBienContrat, brControles);

                if (brControles.HasViolations() == true)
                {
                    br.Merge(brControles);
                    return;
                }
            }

            // The vehicle entity is built only when a vehicle row exists and
            // VerifierContratVehicule reported no violation.
            if (contratImport.VehiculeParticulier != null)
            {
                VehiculeParticulierContrat entVehiculeParticulier = new VehiculeParticulierContrat();

                // Both sub-objects are created before the fields are copied into them, and the
                // entity is linked to the contract before filling, so the immobilisation copy
                // later finds it.
                entVehiculeParticulier.InfosTVTS = new Lanlavik.Compta.ComptaGenerale.Immobilisation.InfoTVTS();
                entVehiculeParticulier.VehiculeParticulierComptable = new Lanlavik.Compta.MoteurComptable.Immobilisation.VehiculeParticulierComptable();
                entVehiculeParticulier.ContratId = contratMetier.Id;

                contratMetier.VehiculeParticulier = entVehiculeParticulier;

                entVehiculeParticulier.VehiculeParticulierComptable.DatePremiereMiseEnCirculation = contratImport.VehiculeParticulier.DatePremiereMiseEnCirculation;
                entVehiculeParticulier.VehiculeParticulierComptable.MontantPlafondAmort = contratImport.VehiculeParticulier.MontantPlafondAmort;
                entVehiculeParticulier.VehiculeParticulierComptable.MontantAmortExcedentaireAnterieur = contratImport.VehiculeParticulier.MontantAmortExcedentaireAnterieur;

                entVehiculeParticulier.InfosTVTS.AssujettiTVTS = contratImport.VehiculeParticulier.AssujettiTVTS;
                entVehiculeParticulier.InfosTVTS.ImmatriculationVehicule = contratImport.VehiculeParticulier.ImmatriculationVehicule;
                entVehiculeParticulier.InfosTVTS.Marque = contratImport.VehiculeParticulier.Marque;
                entVehiculeParticulier.InfosTVTS.Genre = contratImport.VehiculeParticulier.Genre;
                entVehiculeParticulier.InfosTVTS.ObjetReceptionIntraCommunautaire = contratImport.VehiculeParticulier.ObjetReceptionIntraCommunautaire;
                entVehiculeParticulier.InfosTVTS.DesignationCommerciale = contratImport.VehiculeParticulier.DesignationCommerciale;
                entVehiculeParticulier.InfosTVTS.SourceEnergie = contratImport.VehiculeParticulier.SourceEnergie;
                entVehiculeParticulier.InfosTVTS.TypeCarrosserie = contratImport.VehiculeParticulier.TypeCarrosserie;
                entVehiculeParticulier.InfosTVTS.PuissanceFiscaleVehicule = contratImport.VehiculeParticulier.PuissanceFiscaleVehicule;
                entVehiculeParticulier.InfosTVTS.TauxEmissionCO2 = contratImport.VehiculeParticulier.TauxEmissionCO2;
                entVehiculeParticulier.InfosTVTS.DateImmatriculation = contratImport.VehiculeParticulier.DateImmatriculation;
            }
        }

        /// <summary>
        /// Ajout des éléments Levée d'option/Résiliation dans le contrat métier.
        /// </summary>
        /// <param name="contratMetier">Entité métier du contrat.</param>
        /// <param name="contratImport">Entité import du contrat.</param>
        private static void CopierContratImportVersEntiteLeveeOptionResiliationContrat(Contrat contratMetier, ContratImport contratImport)
        {
            if (contratMetier.CriteresCalculEcheancier == null)
            {
                contratMetier.CriteresCalculEcheancier = new CriteresCalculEcheancierContrat();
            }
            // The levée d'option object created in AllouerEntiteContrat is always replaced by a
            // new one here; the null check above only matters for a contract built another way.
            contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation = new Lanlavik.Compta.MoteurComptable.Contrat.LeveeOptionResiliationContrat();
            Lanlavik.Compta.MoteurComptable.Contrat.LeveeOptionResiliationContrat leveeOptionResContrat = contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation;

            leveeOptionResContrat.DateRachat = contratImport.DateRachat;
            leveeOptionResContrat.DateResiliation = contratImport.DateResiliation;
            leveeOptionResContrat.MontantRachat = contratImport.MontantRachat;
        }

        /// <summary>
        /// Ajout des éléments Taxe fonciere dans le contrat métier.
        /// </summary>
        /// <param name="contratMetier">Entité métier du contrat.</param>
        /// <param name="contratImport">Entité import du contrat.</param>
        private static void CopierContratImportVersEntiteTaxeFonciereContrat(Contrat contratMetier, ContratImport contratImport)
        {
            // The property-tax block is created when either value is present; when both are
            // absent, TaxeFonciere is left untouched.
            if ((contratImport.SoumisTaxeFonciere.HasValue == true) || (contratImport.MontantValeurLocative.HasValue == true))
            {
                contratMetier.TaxeFonciere = new TaxeFonciereContrat();
                contratMetier.TaxeFonciere.ContratId = contratMetier.Id;
                contratMetier.TaxeFonciere.TaxeFonciereComptable = new Lanlavik.Compta.ComptaGenerale.Immobilisation.TaxeFonciereComptable
                {
                    MontantValeurLocative = contratImport.MontantValeurLocative,
                    SoumisTaxeFonciere = contratImport.SoumisTaxeFonciere
                };
            }
        }

        /// <summary>
        /// Copie les éléments Immobilisation dans le contrat métier.
        /// </summary>
        /// <param name="contratMetier">Entité métier du contrat.</param>
        /// <param name="contratImport">Entité import du contrat.</param>
        /// <param name="contexte">contexte.</param>
        /// <param name="exercice">exercice.</param>
        /// <param name="br"> Business Result.</param>
        private void CopierContratImportVersEntiteImmoContrat(Contrat contratMetier, ContratImport contratImport, IObjectProvider contexte, Exercice exercice, BusinessResult br)
        {
            if (contratImport.ImmoContrat != null)
            {
                // Formatage des comptes saisis en colonne (FormatColonne) en format avec tirets
                contratImport.ImmoContrat.Compte = this.FormateCompteComptable(contratImport.ImmoContrat.Compte, contexte);

                ImmoContrat immoContrat = new ImmoContrat
                {
                    DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                    DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    AmortissementAnterieur = new Lanlavik.Compta.MoteurComptable.Immobilisation.AmortAnterieurImmoComptable(),
                    AmortissementImmo = new List<AmortissementImmoContrat>(),
                    CriteresAmortissement = new Lanlavik.Compta.MoteurComptable.Immobilisation.CriteresSimplesImmoComptable()
                };
                contratMetier.ImmoContrat = immoContrat;

                immoContrat.ContratId = contratMetier.Id;
                immoContrat.Compte = contratImport.ImmoContrat.Compte;
                immoContrat.DateFinAmortissement = contratImport.ImmoContrat.DateFinAmortissement;
                immoContrat.AmortissementAnterieur.MontantAmortEconomiqueAnterieur = contratImport.ImmoContrat.MontantAmortEconomiqueAnterieur;
                immoContrat.AmortissementAnterieur.NombreAnneeRestant = contratImport.ImmoContrat.NombreAnneeRestantAmortir;
                immoContrat.AmortissementAnterieur.NombreMoisRestant = contratImport.ImmoContrat.NombreMoisRestantAmortir;

                Lanlavik.Compta.MoteurComptable.Immobilisation.CriteresSimplesImmoComptable criteresSimples = contratMetier.ImmoContrat.CriteresAmortissement;

                criteresSimples.DateAcquisition = contratImport.ImmoContrat.DateAcquisition;
                criteresSimples.DateAmort = contratImport.ImmoContrat.DateAmort;
                criteresSimples.MontantAmort = contratImport.ImmoContrat.MontantAmort.GetValueOrDefault();
                criteresSimples.NombreAnneeAmort = contratImport.ImmoContrat.NombreAnneeAmort;
                criteresSimples.NombreMoisAmort = contratImport.ImmoContrat.NombreMoisAmort;
                criteresSimples.TauxAmort = contratImport.ImmoContrat.TauxAmort;
                criteresSimples.ModeAmort = contratImport.ImmoContrat.ModeAmort;

                immoContrat.CriteresAmortissement = criteresSimples;

                // Two paths: without imported amortisation rows a plan is computed, which requires
                // a non-empty account and inputs accepted by
                // EstPossibleCalculerPlanAmortissementContrat; otherwise the imported rows are
                // copied without any calculation.
                if (contratImport.ImmoContrat.Amortissements == null)
                {
                    if ((string.IsNullOrEmpty(immoContrat.Compte) == false) && (Lanlavik.Compta.ComptaGenerale.Immobilisation.PlanAmortRules.EstPossibleCalculerPlanAmortissementContrat(criteresSimples.MontantAmort, criteresSimples.DateAmort, criteresSimples.NombreAnneeAmort, criteresSimples.NombreMoisAmort, criteresSimples.TauxAmort) == true))
                    {
                        Lanlavik.Compta.MoteurComptable.Immobilisation.CriteresCalculImmoComptable criteresCalculImmoComptable = new Lanlavik.Compta.MoteurComptable.Immobilisation.CriteresCalculImmoComptable
                        {
                            AmortAnterieur = immoContrat.AmortissementAnterieur,
                            CriteresSimples = criteresSimples,
                            ExerciceComptable = new List<Lanlavik.Compta.MoteurComptable.Immobilisation.PeriodeImmoComptable>(),
                            TauxAmort = new List<Lanlavik.Compta.MoteurComptable.Immobilisation.TauxSimpleImmoComptable>()
                        };

                        // For a private vehicle, its accounting data are passed to the plan
                        // calculation.
                        if (contratMetier.VehiculeParticulier != null)
                        {
                            criteresCalculImmoComptable.VehiculeParticulier = contratMetier.VehiculeParticulier.VehiculeParticulierComptable;
                        }

                        // Loading the exercises adds its violations to br even when the plan is
                        // then computed without error.
                        Lanlavik.Data.BusinessResult<List<Exercice>> brChargement = ExerciceDataProvider.ObtenirListeExercicesApresPremierExerciceOuvert(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                        br.Merge(brChargement);

                        if (brChargement.IsSuccess == true)
                        {
                            if (brChargement.Value != null)
                            {
                                // Only exercises still in Initialisation state and ending no
                                // earlier than the contract's exercise are kept; with a contract
                                // exercise ending in year N, an exercise ending in N-1 is removed
                                // and one ending in N+1 is kept if it is in Initialisation.
                                brChargement.Value.RemoveWhere(e => (e.EtatExerciceId != Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Initialisation) || (Lanlavik.DateHelper.ComparesDates(e.DtFin, exercice.DtFin, Lanlavik.DateComparisonType.DateOnly) < 0));

                                // When no exercise remains, AmortissementImmo keeps the empty list
                                // created in the initializer.
                                if (brChargement.Value.Count > 0)
                                {
                                    Lanlavik.Compta.ComptaGenerale.Immobilisation.PlanAmortRules.RenseignerPeriodeCritere(criteresCalculImmoComptable, brChargement.Value, criteresSimples.DateAcquisition);

                                    // The calculation can add violations through br passed by
                                    // reference and can return null, in which case
                                    // AmortissementImmo is set to null below.
                                    List<AmortissementImmoContrat> listeAmortissementContrat = Lanlavik.Compta.ComptaGenerale.Immobilisation.PlanAmortRules.CalculPlanAmortissement(criteresCalculImmoComptable, ref br);

                                    if (listeAmortissementContrat != null)
                                    {
                                        foreach (AmortissementImmoContrat amortissementImmoContrat in listeAmortissementContrat)
                                        {
                                            // Computed lines receive new Ids and the contract link
                                            // before being attached.
                                            amortissementImmoContrat.Id = Guid.NewGuid();
                                            amortissementImmoContrat.ImmoContratContratId = contratMetier.Id;
                                        }
                                    }

                                    immoContrat.AmortissementImmo = listeAmortissementContrat;
                                }
                            }
                        }
                    }
                } // Sinon on a des amortissements en colonne, on les renseigne et on supposera que l'utilisateur ne bouge pas l'import.
                else
                {
                    foreach (AmortImmoContratImport amortImportPlan in contratImport.ImmoContrat.Amortissements)
                    {
                        // Nullable current and residual amounts default to zero, while the
                        // anterior amounts are copied as they are.
                        AmortissementImmoContrat amortPlan = new AmortissementImmoContrat()
                        {
                            Id = Guid.NewGuid(),
                            ImmoContratContratId = contratMetier.Id,
                            Amortissement = new Lanlavik.Compta.MoteurComptable.Immobilisation.AmortissementImmoComptable()
                            {
                                DateFinPeriode = amortImportPlan.DateFinPeriode,
                                NombreAnneeRestantAmortir = amortImportPlan.NombreAnneeRestantAmortir,
                                NombreMoisRestantAmortir = amortImportPlan.NombreMoisRestantAmortir,
                                NumeroOrdre = amortImportPlan.NumeroOrdre,
                                AmortEconomique = new Lanlavik.Compta.MoteurComptable.Immobilisation.MontantAmortImmoComptable()
                                {
                                    MontantAmort = amortImportPlan.MontantAmortEco.GetValueOrDefault(),
                                    MontantAmortAnterieur = amortImportPlan.MontantAmortAnterieurEco,
                                    MontantResiduel = amortImportPlan.MontantResiduelEco.GetValueOrDefault()
                                },
                                AmortExcedentaire = new Lanlavik.Compta.MoteurComptable.Immobilisation.MontantAmortImmoComptable()
                                {
                                    MontantAmort = amortImportPlan.MontantAmortExcedentaire.GetValueOrDefault(),
                                    MontantAmortAnterieur = amortImportPlan.MontantAmortAnterieurExcedentaire,
                                    MontantResiduel = amortImportPlan.MontantResiduelExcedentaire.GetValueOrDefault()
                                }
                            }
                        };
                        contratMetier.ImmoContrat.AmortissementImmo.Add(amortPlan);
                    }
                }
            }
        }

        /// <summary>
        /// Ajout des enregistrements d'échéances dans le contrat métier.
        /// </summary>
        /// <param name="contratMetier">Entité métier du contrat.</param>
        /// <param name="contratImport">Entité import du contrat.</param>
        /// <param name="exercice">Exercice ouvert à la réalisation du contrat.</param>
        private static void CopierContratImportVersEntiteEcheanceContrat(Contrat contratMetier, ContratImport contratImport, Exercice exercice)
        {
            // Without due-date rows, one placeholder due date covering the whole exercise is
            // added, with zero rent, order 0 and status NonComptabilise; when no exercise was
            // found, none is added.
            if (contratImport.Echeances == null)
            {
                if (exercice != null)
                {
                    EcheanceContrat echeance = new EcheanceContrat
                    {
                        ContratId = contratMetier.Id,
                        DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                        Id = Guid.NewGuid(),
                        EcheanceComptable = new Lanlavik.Compta.MoteurComptable.Contrat.EcheanceContratComptable
                        {
                            DateDebutPeriode = exercice.DtDeb,
                            DateFacture = exercice.DtDeb,
                            DateFinPeriode = exercice.DtFin,
                            MontantLoyer = decimal.Zero,
                            NumeroOrdre = 0,
                            StatutEcheanceContrat = Lanlavik.Compta.MoteurComptable.Contrat.EnumStatutEcheanceContrat.NonComptabilise
                        }
                    };
                    contratMetier.Echeancier.Add(echeance);
                }
            }
            else
            {
                foreach (EcheanceContratImport echeanceImportation in contratImport.Echeances)
                {
                    // Each imported due date gets its own Guid and is linked to the contract and
                    // to the current dossier.
                    EcheanceContrat echeance = new EcheanceContrat
                    {
                        ContratId = contratMetier.Id,
                        DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                        Id = Guid.NewGuid(),
                        EcheanceComptable = new Lanlavik.Compta.MoteurComptable.Contrat.EcheanceContratComptable()
                    };
                    contratMetier.Echeancier.Add(echeance);

                    Lanlavik.Compta.MoteurComptable.Contrat.EcheanceContratComptable echeanceCptable = echeance.EcheanceComptable;
                    echeanceCptable.MontantAssurance = echeanceImportation.MontantAssurance;
                    echeanceCptable.DateDebutPeriode = echeanceImportation.DateDebutPeriode;
                    echeanceCptable.DateFacture = echeanceImportation.DateFacture;
                    echeanceCptable.DateFinPeriode = echeanceImportation.DateFinPeriode;
                    echeanceCptable.MontantLoyer = echeanceImportation.MontantLoyer;
                    echeanceCptable.MontantPrestationAnnexe = echeanceImportation.MontantPrestationAnnexe;
                    echeanceCptable.MontantTVA = echeanceImportation.MontantTVA;
                    echeanceCptable.NumeroOrdre = echeanceImportation.NumeroOrdre;

                    // A due date invoiced before the start of the contract's exercise is forced to
                    // Comptabilisee; for an exercise starting on the first day of year N, an
                    // invoice dated in year N-1 is marked accounted whatever status was imported.
                    if (echeanceCptable.DateFacture.IsLessThan(exercice.DtDeb, Lanlavik.DateComparisonType.DateOnly))
                    {
                        echeanceCptable.StatutEcheanceContrat = Lanlavik.Compta.MoteurComptable.Contrat.EnumStatutEcheanceContrat.Comptabilisee;
                    }
                    else
                    {
                        echeanceCptable.StatutEcheanceContrat = echeanceImportation.StatutEcheanceContrat;
                    }
                }
            }
        }

        /// <summary>
        /// Ajout des éléments Crietères simples de calcul échéancier dans le contrat métier.
        /// </summary>
        /// <param name="contratMetier">Entité métier du contrat.</param>
        /// <param name="contratImport">Entité import du contrat.</param>
        private static void CopierContratImportVersEntiteCriteresSimplesCalculEcheancierContratComptable(Contrat contratMetier, ContratImport contratImport)
        {
            if (contratMetier.CriteresCalculEcheancier == null)
            {
                contratMetier.CriteresCalculEcheancier = new CriteresCalculEcheancierContrat();
            }
            // The simple criteria created in AllouerEntiteContrat are replaced by a new object
            // filled from the import fields.
            contratMetier.CriteresCalculEcheancier.CriteresSimples = new Lanlavik.Compta.MoteurComptable.Contrat.CriteresSimplesCalculEcheancierContratComptable();
            Lanlavik.Compta.MoteurComptable.Contrat.CriteresSimplesCalculEcheancierContratComptable criteresSimplesCalculEcheancier = contratMetier.CriteresCalculEcheancier.CriteresSimples;


            criteresSimplesCalculEcheancier.Date1ereFacture = contratImport.Date1ereFacture;
            criteresSimplesCalculEcheancier.DateDebut1erePeriodeLoyer = contratImport.DateDebut1erePeriodeLoyer;
            criteresSimplesCalculEcheancier.FinPeriodeFinMois = contratImport.FinPeriodeFinMois;
            criteresSimplesCalculEcheancier.AmortirEcheance1DureeTotale = contratImport.AmortirEcheance1DureeTotale;
            criteresSimplesCalculEcheancier.NbPeriode = contratImport.NbPeriode;
            criteresSimplesCalculEcheancier.PeriodiciteContrat = contratImport.PeriodiciteContrat;
        }

        /// <summary>
        /// Ajout des éléments dans la description du contrat métier.
        /// </summary>
        /// <param name="contexte">Contexte.</param>
        /// <param name="contratMetier">Entité métier du contrat.</param>
        /// <param name="contrat">Entité import du contrat.</param>
        /// <param name="exercice">Exercice en cours.</param>
        /// <param name="br">Business Result.</param>
        private void CopierContratImportVersEntiteDescriptionContrat(IObjectProvider contexte, Contrat contratMetier, ContratImport contrat, Exercice exercice, BusinessResult br)
        {
            DescriptionContrat descriptionContrat = contratMetier.Description;
            // Formatage des comptes saisis en colonne (FormatColonne) en format avec tirets
            contrat.CompteContratCpt = this.FormateCompteComptable(contrat.CompteContratCpt, this.Context);
            contrat.CompteFournisseurCode = this.FormateCompteComptable(contrat.CompteFournisseurCode, 10);

            descriptionContrat.Commentaire = contrat.Commentaire;
            descriptionContrat.DateRealisation = contrat.DateRealisation;
            descriptionContrat.Groupe = contrat.Groupe;
            descriptionContrat.Libelle = contrat.Libelle;

            BusinessResult brCompte;
            // The contract account is looked up by its accounting number and created and saved
            // when missing.
            CompteContrat compteContrat = this.GetCompteContrat(contrat.CompteContratCpt, contratMetier, out brCompte);
            br.Merge(brCompte);
            // The check is made on the accumulated br, which is shared by the whole lot, so any
            // earlier error in it also leaves CompteContratId unset.
            if (br.IsSuccess && compteContrat != null)
            {
                descriptionContrat.CompteContratId = compteContrat.Id;
            }

            if (!string.IsNullOrEmpty(contrat.CompteFournisseurCode))
            {
                // The supplier account is loaded or created by number for the dossier and the
                // contract's exercise; a failure or a null value adds a CompteFournisseurInconnu
                // error.
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> brCompteFour = ImportContratDataProvider.CptGeneDataProvider.ChargerCreerCompteParNumero(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exercice.Id, contrat.CompteFournisseurCode, ContextDossierCourantHelper.Instance.TailleNumeroCompte);
                if (brCompteFour.IsSuccess && brCompteFour.Value != null)
                {
                    descriptionContrat.CompteFournisseur = brCompteFour.Value.CompteInfosBase.Compte;
                }
                else
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsCompteFournisseurInexistant, BusinessViolationLevel.Error, ImportErrorsCodes.CompteFournisseurInconnu, contrat.CompteFournisseurCode);
                }
            }

            descriptionContrat.MontantOrigine = contrat.MontantOrigine;
            descriptionContrat.MontantTVA = contrat.MontantTVA;
            descriptionContrat.Numero = contrat.Numero;
            descriptionContrat.NumeroOrdre = contrat.NumeroOrdre;
            descriptionContrat.OrganismeLoueur = contrat.OrganismeLoueur;
            descriptionContrat.PlafonnementDeductLoyers = contrat.PlafonnementDeductLoyers;
            descriptionContrat.Simulation = contrat.Simulation;
            if (!string.IsNullOrEmpty(contrat.TvaCode))
            {
                // The TVA rate is loaded or created by code using the dossier and account length
                // read from the passed context.
                var brTva = contexte.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerCreerTVAParCode(contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).DossierCourant.Id,
                    exercice.Id,
                    contrat.TvaCode,
                   contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte);
                // A failed service call adds no violation here and leaves TVAId unset; a
                // successful call with no value adds a CodeTvaInconnu error.
                if (brTva.IsSuccess)
                {
                    if (brTva.Value != null)
                        descriptionContrat.TVAId = brTva.Value.Id;
                    else
                        br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsCodeTVAInexistant, BusinessViolationLevel.Error, ImportErrorsCodes.CodeTvaInconnu, contrat.TvaCode);
                }
            }
            descriptionContrat.TVANonRecuperable = contrat.TVANonRecuperable;
            descriptionContrat.TypeBienContrat = contrat.TypeBienContrat;
            // Without an imported contract type, the default depends on the dossier type: an
            // Agricole dossier gets CreditBailMobilier and any other gets AutreCreditBailMobilier.
            if (!contrat.TypeContrat.HasValue)
            {
                if (string.Equals(Context.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TypeDossier, Lanlavik.Compta.ComptaGenerale.Common.ParametragesTypes.Agricole))
                {
                    descriptionContrat.TypeContrat = EnumTypeContrat.CreditBailMobilier;
                }
                else
                {
                    descriptionContrat.TypeContrat = EnumTypeContrat.AutreCreditBailMobilier;
                }
            }
            else
            {
                descriptionContrat.TypeContrat = contrat.TypeContrat.GetValueOrDefault();
            }
            descriptionContrat.CoefficientSIG = contrat.CoefficientSIG;
            descriptionContrat.PourcentageLoyerPasserEnAmort = contrat.PourcentageLoyerPasserEnAmort;
            descriptionContrat.Etablissement = contrat.Etablissement;
        }

        /// <summary>
        /// Ajout des ventillations analytiques dans le contrat métier.
        /// </summary>
        /// <param name="contratMetier">Entité métier du contrat.</param>
        /// <param name="contratImport">Entité import du contrat.</param>
        /// <param name="br">Business result à alimenter.</param>
        private void CopierContratImportVersEntiteAnalytique(Contrat contratMetier, ContratImport contratImport, BusinessResult br)
        {
            int pourcent100 = 100;
            contratMetier.Analytique = new AnalytiqueContrat();

            contratMetier.Analytique.ContratId = contratMetier.Id;

            // Imported analytic rows take precedence; otherwise a single Activite field becomes
            // one line on the default axis at a rate of 100; otherwise the affectations are an
            // empty list.
            if ((contratImport.Analytiques != null) && (contratImport.Analytiques.Count != 0))
            {
                contratMetier.Analytique.Affectations = this.CopierAnalytiqueImportVersEntiteAnalytique(contratMetier.DossierId, contratMetier.ExerciceId, contratImport.Analytiques, br);
            }
            else if (!string.IsNullOrEmpty(contratImport.Activite))
            {
                List<AnalytiqueImport> listeAnalytiquesImportation = new List<AnalytiqueImport>();

                listeAnalytiquesImportation.Add(new AnalytiqueImport() { Activite = contratImport.Activite, Axe = ImportModuleGenerique<EnumTypeContratImport>.AxeDefaut, Taux = pourcent100 });
                contratMetier.Analytique.Affectations = this.CopierAnalytiqueImportVersEntiteAnalytique(contratMetier.DossierId, contratMetier.ExerciceId, listeAnalytiquesImportation, br);
            }
            else
            {
                contratMetier.Analytique.Affectations = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>();
            }
        }




        /// <summary>
        /// The module name shown to the user comes from the application resources.
        /// </summary>
        public override string NomModule
        {
            get
            {
                return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportContratNomModule");
            }
        }

		/// <summary>
		/// Builds the label from the resolved contract account when it has an accounting code,
		/// otherwise from the trimmed label, then appends " - " and the trimmed number; account "A"
		/// with number "N" gives "A - N".
		/// </summary>
		public string GetDescriptionContrat(Contrat contratMetier)
		{
			BusinessResult br;
			// The account is fetched through the shared provider; the result of that lookup is not
			// used.
			CompteContrat compte = this.ImportContratDataProvider.CompteContratDataProvider.GetCompteContrat(contratMetier.Description.CompteContratId, out br);

			string res = string.Empty;

			if (compte != null && !string.IsNullOrEmpty(compte.CompteContratComptable))
			{
				res = string.IsNullOrEmpty(compte.CompteContratComptable) ? string.Empty : compte.CompteContratComptable;
			}
			else
			{
				res = string.IsNullOrEmpty(contratMetier.Description.Libelle) ? string.Empty : contratMetier.Description.Libelle.Trim();
			}

			if (!string.IsNullOrEmpty(res) && !string.IsNullOrEmpty(contratMetier.Description.Numero))
			{
				res += " - ";
			}

			res += string.IsNullOrEmpty(contratMetier.Description.Numero) ? string.Empty : contratMetier.Description.Numero.Trim();

			return res;
		}

		/// <summary>
		/// Import-side variant: uses the raw imported account code when present, otherwise the
		/// trimmed label, and appends the number untrimmed; an empty account, label " Tracteur "
		/// and number "12" give "Tracteur - 12".
		/// </summary>
		private static string GetDescriptionContrat(ContratImport contratImport)
		{
			string res = string.Empty;

			if (string.IsNullOrEmpty(contratImport.CompteContratCpt))
			{
				res = string.IsNullOrEmpty(contratImport.Libelle) ? string.Empty : contratImport.Libelle.Trim();
			}
			else
			{
				res = contratImport.CompteContratCpt;
			}

			if (!string.IsNullOrEmpty(res) && !string.IsNullOrEmpty(contratImport.Numero))
			{
				res += " - ";
			}

			res += contratImport.Numero;

			return res;
		}

        /// <summary>
        /// Retourne un contrat alloué mais non initialisé.
        /// </summary>
        /// <returns>Contrat.</returns>
        private static Contrat AllouerEntiteContrat()
        {
            // The Id is generated here on the client and used as the dictionary key in the lot and
            // as the parent link of every child entity created afterwards.
            return new Contrat
            {
                Id = Guid.NewGuid(),
                DomaineId = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId,
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                Description = new DescriptionContrat(),
                Echeancier = new List<EcheanceContrat>(),
                CriteresCalculEcheancier = new CriteresCalculEcheancierContrat()
                {
                    CriteresSimples = new Lanlavik.Compta.MoteurComptable.Contrat.CriteresSimplesCalculEcheancierContratComptable(),
                    LeveeOptionResiliation = new Lanlavik.Compta.MoteurComptable.Contrat.LeveeOptionResiliationContrat(),
                    ModalitePaiement = new List<ModalitePaiementContrat>()
                }
            };
        }

        /// <summary>
        /// Copie un enregistrement d'import d'un contrat dans l'entité métier contrat.
        /// </summary>
        /// <param name="contratMetier">Entité métier du contrat.</param>
        /// <param name="exercice">Exercice ouvert à la réalisation du contrat.</param>
        private static void CopierImportContratVersEntiteContrat(Contrat contratMetier, Exercice exercice)
        {
            // Each timestamp reads DateTime.Now separately, so the five modification dates can
            // differ slightly.
            contratMetier.ProvenanceContrat = EnumProvenanceContrat.ImportDonnees;
            contratMetier.DateModifAnalytique = DateTime.Now;
            contratMetier.DateModifCriteresEcheancier = DateTime.Now;
            contratMetier.DateModifDescription = DateTime.Now;
            contratMetier.DateModifEcheancier = DateTime.Now;
            contratMetier.DateModifImmobilisation = DateTime.Now;
            // Without an exercise, Exercice and ExerciceId keep their default values.
            if (exercice != null)
            {
                contratMetier.Exercice = exercice.Code;
                contratMetier.ExerciceId = exercice.Id;
            }
        }

        /// <summary>
        /// Creer l'info de cloture contrat.
        /// </summary>
        /// <param name="contratImport">Contrat d'import.</param>
        /// <param name="contratMetier">Contrat metier.</param>
        /// <param name="exercice">Exercice.</param>
        /// <returns>Info de clôture contrat.</returns>
        private static InfoClotureContrat CreerInfoClotureContratDepuisContratImport(ContratImport contratImport, Contrat contratMetier, Exercice exercice)
        {
            // The opening-charge amounts are copied one to one, and the reference date is the end
            // of the contract's exercise.
            InfoClotureContrat infoClotureContrat = new InfoClotureContrat
            {
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                ContratId = contratMetier.Id,
                MontantChgeCADebutLoyer = contratImport.ChargeDebut.MontantCCA_DebutLoyer,
                MontantChgeAPDebutLoyer = contratImport.ChargeDebut.MontantCAP_DebutLoyer,
                MontantChgeCADebutAss = contratImport.ChargeDebut.MontantCCA_DebutAss,
                MontantChgeAPDebutAss = contratImport.ChargeDebut.MontantCAP_DebutAss,
                MontantChgeCADebutPrest = contratImport.ChargeDebut.MontantCCA_DebutPrest,
                MontantChgeAPDebutPrest = contratImport.ChargeDebut.MontantCAP_DebutPrest,
                DateReference = exercice.DtFin
            };
            return infoClotureContrat;
        }

        /// <summary>
        /// Looks the account up by number; when it is missing, initialises one from the number, the
        /// contract label, domain, dossier, exercise code, account length and uncontrolled
        /// radicals, saves it with the complete extent, and clears the provider cache so later
        /// lookups see it.
        /// </summary>
        private CompteContrat GetCompteContrat(string numeroCpt, Contrat contrat, out BusinessResult br)
        {
            br = new BusinessResult();
            BusinessResult br2 = null;

            CompteContrat compteContrat = ImportContratDataProvider.CompteContratDataProvider.GetCompteContratPourCompteComptable(numeroCpt, out br2);
            br.Merge(br2);
            // The radicals come from ManagerPreferenceContrat, which is allocated for the duration
            // of the contract lot.
            string[] radicaux = ManagerPreferenceContrat.ObtenirRadicauxNonControles();
            if (compteContrat == null)
            {
                br2 = new BusinessResult();
                compteContrat = ImportContratDataProvider.CompteContratDataProvider.InitialiserCompteContratAPartirNumero(numeroCpt, contrat.Description.Libelle, Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, contrat.Exercice, (int)Context.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte, radicaux, true, ref br2);
                br.Merge(br2);

                if (compteContrat != null)
                {
                    // The save result is merged into br and the cache is cleared whatever that
                    // result is.
                    ServiceProviderHelper<ICompteContratService>.Instance.EnregistrerCompteContrat(compteContrat, EnumCriteresEtendueCompteContrat.Complete, out br2);

                    br.Merge(br2);

                    ImportContratDataProvider.CompteContratDataProvider.ClearCache();
                }
            }

            return compteContrat;
        }

        /// <summary>
        /// Ne fait rien.
        /// </summary>
        /// <param name="numLigneCourante">Numéro ligne courante.</param>
        /// <param name="grappe">Grappe courante.</param>
        /// <param name="objetPrec">Objet precedent.</param>
        /// <param name="objetSuivant">Objet suivant.</param>
        /// <param name="cleSuivante">Clé suivante.</param>
        /// <returns>True si cohérent.</returns>
        public override bool InternalTraiterInCoherence(int numLigneCourante, ImportGroupeLignes grappe, ImportTypeLigne objetPrec, ImportTypeLigne objetSuivant, string cleSuivante)
        {
            // No incoherence check is done between consecutive lines; every case is reported as
            // coherent.
            return true;
        }

        /// <summary>
        /// To Detecter Rupture.
        /// </summary>
        /// <param name="objetPrec">Objet precedent.</param>
        /// <param name="objetCourant">Objet courant.</param>
        /// <returns>true si rupture.</returns>
        public override bool InternalDetecterRupture(ImportTypeLigne objetPrec, ImportTypeLigne objetCourant)
        {
            // Returns true for every pair of lines, whatever their types.
            return true;
        }

        /// <summary>
        /// Suppression du module.
        /// </summary>
        /// <param name="br">BusinessResult contenant le résultat de la procedure.</param>
        public override void SupprimerModule(BusinessResult br)
        {
            // All Contrat-module data of the current dossier are deleted through the enterprise
            // deletion service, and its result is merged into the caller's br.
            BusinessResult brTemp = ServiceProviderHelper<Lanlavik.Compta.Common.ISuppressionEntrepriseService>.Instance.SuppressionModuleEntreprise(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, false, EnumTypeModule.Contrat);

            br.Merge(brTemp);

            // Every cache is cleared after the deletion, whatever the deletion result.
            Lanlavik.Data.CacheHelper.ClearAllCache();
        }
    }
}
