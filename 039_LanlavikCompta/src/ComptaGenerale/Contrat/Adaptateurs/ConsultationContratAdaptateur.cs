namespace Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
    using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.Exceptions;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;

    /// <summary>
    /// Adaptateur pour la gestion du module Consultation Contrat.
    /// </summary>
    [Guid("41E2DA31-B3B6-41BD-947C-8CCEC8EE1ED0")]
    public class ConsultationContratAdaptateur : Adaptateur<ConsultationContratAdaptateur>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConsultationContratAdaptateur"/>.
        /// </summary>
        public ConsultationContratAdaptateur()
        {
            // The cache of external charge movements per account is reset by each full load and
            // each contract addition.
            this.CumulMvtChargeExterne = new Dictionary<string, List<CumulMouvement>>();
        }

        /// <summary>
        /// Représente l'événement survenant quand lesdonnées sont purgées de façon à ce
        /// qu'elles soient rechargées lors du prochain affichage.
        /// </summary>
        public event EventHandler<DataChangedEventArgs> OnDataLazyRefresh;

        /// <summary>
        /// Prop du dictionnaire pour chaque compte de charge de type prestation/assurance,
        /// la liste des cumuls lié à ce compte pour ne pas appeler la méthode ChargerMontantsDepuisLaComptabilite à chaque contrats
        /// NB : cette variable est vidée à chaque appel du chargement de la consultation (recharger tout, chargement d'un nouveau contrat et mise à jour d'un contrat).
        /// </summary>
        private Dictionary<string, List<CumulMouvement>> CumulMvtChargeExterne { get; set; }

        /// <summary>
        /// Lève l'évènement OnDataLazyRefresh.
        /// </summary>
        /// <param name="sender">L'expéditeur.</param>
        /// <param name="e">Les données dans l'évènements.</param>
        private void DoDataLazyRefresh(object sender, DataChangedEventArgs e)
        {
            if (this.OnDataLazyRefresh != null)
            {
                this.OnDataLazyRefresh(sender, e);
            }
        }

        /// <summary>
        /// Obtient le fournisseur de données pour <see cref="CompteContrat"/>.
        /// </summary>
        public CompteContratDataProvider CompteContratDataProvider
        {
            get { return this.InstanceFor<CompteContratDataProvider>(CompteContratDataProvider.Description); }
        }

        /// <summary>
        /// Obtient le fournisseur de données des comptes généraux.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider CompteDataProvider
        {
            get { return this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        /// <summary>
        /// Obtient le fournisseur de données pour <see cref="RadicalContratConsultationContrat"/>.
        /// </summary>
        public RadicalContratConsultationDataProvider RadicalContratProvider
        {
            get { return this.InstanceFor<RadicalContratConsultationDataProvider>(RadicalContratConsultationDataProvider.Description); }
        }

        /// <summary>
        /// Obtient le fournisseur de données pour <see cref="Exercice"/>.
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        #region Méthodes traitant dans le chargement complet, le rechargement complet des consultations de contrat

        /// <summary>
        /// Chargement de la liste des contrat pour la consultation.
        /// </summary>
        /// <param name="racine">Entite racine visuelle a initialiser.</param>
        /// <param name="exercice">Exercice courant.</param>
        /// <param name="exerciceAnalytiqueId">Exercice Analytique Courant.</param>
        /// <param name="filtre">Filtre pour la liste des contrats à consulter.</param>
        /// <param name="chargerInfosCloture">Si chargerInfosClotures.</param>
        /// <param name="br">Résultat métier.</param>
        public void ChargerEntitesConsultationContratVisuel(
                                                 RacineConsultationContratVisuel racine,
                                                 Exercice exercice,
                                                 Guid exerciceAnalytiqueId,
                                                 FiltresConsultationContrat filtre,
                                                 bool chargerInfosCloture,
                                                 BusinessResult br)
        {
            if (racine == null) throw new ArgumentNullException("racine");

            BusinessResult reportBr;

            //Cast resultats du service de lecture
            List<Contrat> listeContratsMetiers = new List<Contrat>();
            List<CalculContrat> listeCumulsMetier = new List<CalculContrat>();
            List<InfoClotureContrat> listeInfoCloture = null;
            List<VisaEntite> listeVisaEntite = new List<VisaEntite>();

            //1. On initialise et figeons les Entites visuelles dans la racine
            InitialiserEntitesVisuelles(
                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                racine);

            //2. Recuperation des listes radical contrats
            ChargerListeRadicalConsultationContratVisuel(
                racine,
                out reportBr);
            br.Merge(reportBr);

            if (br.IsSuccess)
            {
                //3. On charge les listes des contrats avec Cumuls et Info cloture (DetailContrat) depuis le metier
                VisaModule listeVisaModule;

                // Closing data is requested only when asked for and when a financial year is
                // known, because the closing tab needs that year's start date.
                if (chargerInfosCloture && exercice != null)
                {
                    listeContratsMetiers = ServiceProviderHelper<IConsultationContratService>.Instance
                        .ChargerListeContratAvecFiltreConsultationPourCloture(
                        UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                        exerciceAnalytiqueId, // #Analytique
                        filtre,
                        out listeCumulsMetier,
                        out listeInfoCloture,
                        out listeVisaEntite,
                        out listeVisaModule,
                        out reportBr);
                    br.Merge(reportBr);
                }
                else
                {
                    listeContratsMetiers = ServiceProviderHelper<IConsultationContratService>.Instance
                        .ChargerListeContratAvecFiltreConsultation(
                        UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                        exerciceAnalytiqueId, // #Analytique
                        filtre,
                        out listeCumulsMetier,
                        out listeVisaEntite,
                        out listeVisaModule,
                        out reportBr);
                    br.Merge(reportBr);
                }

                if (br.IsSuccess)
                {
                    //4.On transmet la liste des contrats issue du metier a une methode qui sait valoriser un contrat visuel.
                    ChargerListeContratConsultationContratVisuel(
                        racine,
                        exercice,
                        listeContratsMetiers,
                        listeCumulsMetier,
                        listeInfoCloture,
                        listeVisaEntite,
                        listeVisaModule,
                        filtre,
                        out reportBr);
                    br.Merge(reportBr);

                    //5. Valoriser l'onglet Synthèse
                    br.Merge(ValoriserOngletSynthese(racine, this));

                    //6.Valoriser l'onglet Cloture si filtre chargerInfosClotures est renseigné coté appel
                    if (listeInfoCloture != null)
                    {
                        ValoriserOngletCloture(
                            racine,
                            exercice.Id,
                            exercice.DtDeb, // #Données de rapprochement
                            filtre.DateFin, // #Données de rapprochement
                            listeContratsMetiers,
                            listeCumulsMetier,
                            listeInfoCloture,
                            br);
                    }

                    //7.Ajouter une ligne pour les charges non encore percu de l'exe precedent
                    foreach (var contratVisuel in racine.Contrats)
                    {
                        AjouterChargesClotureEnRepriseDossier(contratVisuel, racine);
                    }
                }
            }
        }

        /// <summary>
        /// Remplir l'onglet Cloture
        /// </summary>
        /// <param name="racine">Entité racine visuelle à remplir.</param>
        /// <param name="exerciceId">Identifiant unique de l'exercice.</param>
        /// <param name="dtDebut">Date de début de l'exercice.</param>
        /// <param name="dtFin">Date de fin l'exercice.</param>
        /// <param name="listeContratMetier">Liste des contrats metier.</param>
        /// <param name="listeContratCumuls">Liste des cumuls contrat.</param>
        /// <param name="listeInfoCloture">Liste des infos de cloture contrats.</param>
        /// <param name="br">Résultat métier.</param>
        private void ValoriserOngletCloture(
                                            RacineConsultationContratVisuel racine,
                                            Guid exerciceId,
                                            DateTime dtDebut,
                                            DateTime dtFin,
                                            List<Contrat> listeContratMetier,
                                            List<CalculContrat> listeContratCumuls,
                                            List<InfoClotureContrat> listeInfoCloture,
                                            BusinessResult br)
        {
            //Traitement pour les infosClotureContrat(fonctionnalité cloture)
            BusinessResult reportBr = null;
            ContextDossierCourant contexteDossierCourant = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

            List<CompteContrat> listeCompte = CompteContratDataProvider.GetEntities(out reportBr).ToList();
            br.Merge(reportBr);

            // Ici il faut charger les préférences d'entreprise
            BusinessResult<CO_PrefContrat> prefContrat = this.InstanceFor<ContratPrefDataProvider>(ContratPrefDataProvider.Description).ChargerSynthese(contexteDossierCourant.DossierCourant.Id);
            br.Merge(prefContrat);

            if (br.IsSuccess)
            {
                // This dossier-level setting is passed to the calculation and decides whether CCA
                // and CAP are computed on the pre-rent only.
                BusinessResult<bool> estCalculPreLoyerSeulement = ServiceProviderHelper<IContratCalculChargesService>.Instance.EstCalculCcaCapPreLoyerSeulement(contexteDossierCourant.DossierCourant.Id);
                br.Merge(estCalculPreLoyerSeulement);
                if (br.IsSuccess)
                {
                    BusinessResult<List<LigneClotureContrat>> calculChargeCloture = ServiceProviderHelper<IContratCalculChargesService>.Instance
                        .CalculerChargesContrat(
                        contexteDossierCourant.DossierCourant.Id,
                        contexteDossierCourant.GereTVA,
                        contexteDossierCourant.NombreDecimalesArrondiMontant,
                        contexteDossierCourant.TailleNumeroCompte,
                        prefContrat.Value,
                        dtDebut,
                        dtFin,
                        listeContratMetier,
                        listeContratCumuls,
                        listeCompte,
                        listeInfoCloture,
                        out listeInfoCloture,
                        estCalculPreLoyerSeulement.Value);
                    br.Merge(calculChargeCloture);

                    if (br.IsSuccess)
                    {
                        foreach (var ligneCloture in calculChargeCloture.Value)
                        {
                            // Stops at the first line that fails; lines added before it remain in
                            // the root.
                            br.Merge(this.ValoriserLigneOngletCloture(racine, exerciceId, ligneCloture));

                            if (!br.IsSuccess)
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sous-méthode de <see cref="ValoriserOngletCloture"/>.
        /// Pour valoriser une ligne de l'onglet Cloture.
        /// </summary>
        /// <param name="racine">Entité racine visuelle.</param>
        /// <param name="exerciceId">Identifiant unique de l'exercice.</param>
        /// <param name="ligneCloture">Ligne cloture contrat.</param>
        /// <returns>Résultat métier.</returns>
        private BusinessResult ValoriserLigneOngletCloture(RacineConsultationContratVisuel racine, Guid exerciceId, LigneClotureContrat ligneCloture)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<Compte> reportBr = CompteDataProvider.ChargerCompteParNumero(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, exerciceId, ligneCloture.Compte);
            br.Merge(reportBr);

            if (br.IsSuccess)
            {
                // Resultat de votre calcul
                LigneClotureConsultationContratVisuel visuel = new LigneClotureConsultationContratVisuel
                {
                    ContratId = ligneCloture.ContratId,
                    Compte = ligneCloture.Compte,
                    Numero = ligneCloture.Numero,
                    LibelleCompte = reportBr.Value != null ? reportBr.Value.CompteInfosExercice.Libelle : null,
                    MontantChgeCADebut = ligneCloture.MontantChgeCADebut,
                    MontantChgeAPDebut = ligneCloture.MontantChgeAPDebut,
                    MontantLoyersPeriode = ligneCloture.MontantLoyersPeriode,
                    MontantCCA = ligneCloture.MontantCCA,
                    MontantCCASurPreLoyer = ligneCloture.MontantChgeLoyerCAPreLoyer,
                    MontantCAP = ligneCloture.MontantCAP,
                    MontantTVAsurCAP = ligneCloture.MontantTVAsurCAP,
                    MontantChargesNettes = ligneCloture.MontantChargesNettes,
                    MontantChargesComptabilite = ligneCloture.MontantChargesComptabilite,
                    MontantEcart = ligneCloture.MontantEcart,
                    IsMontantChargesDebutExerciceModifiable = racine.IsChargesDebutExeModifiables,
                    MontantRegroupementComptabilite = ligneCloture.MontantRegroupementComptabilite.GetValueOrDefault(),
                    MontantRegroupementContrat = ligneCloture.MontantRegroupementContrat.GetValueOrDefault(),
                    MontantRegroupementEcart = ligneCloture.MontantRegroupementEcart.GetValueOrDefault(),
                    DetailsCloture = new List<DetailClotureConsultationContratVisuel>(),
                    NatureCharge = ligneCloture.TypeCharge,
                };

                foreach (var detailCloture in ligneCloture.Detail)
                {
                    DetailClotureConsultationContratVisuel detailVisuel = new DetailClotureConsultationContratVisuel
                    {
                        DateDebut = detailCloture.DateDebut,
                        DateFin = detailCloture.DateFin,
                        DateFacture = detailCloture.DateFacture,
                        Indicateur = detailCloture.Indicateur,
                        Montant = detailCloture.Montant,
                        MontantCAP = detailCloture.MontantCAP,
                        MontantCCA = detailCloture.MontantCCA,
                        MontantTVAsurCAP = detailCloture.MontantTVAsurCAP,
                        NbJoursPeriode = detailCloture.NbJoursPeriode,
                        NbJoursTotal = detailCloture.NbJoursTotal,
                    };

                    visuel.DetailsCloture.Add(detailVisuel);
                }

                // Ajout dans la racine
                racine.LignesCloture.Add(visuel);
            }

            return br;
        }

        /// <summary>
        /// Initialiser les Entites visuelles ainsi que la racine.
        /// </summary>
        /// <param name="dossierId">Identifiant unique du dossier.</param>
        /// <param name="entiteRacine">Entité racine visuelle à initialiser.</param>
        private static void InitialiserEntitesVisuelles(
            Guid dossierId,
            RacineConsultationContratVisuel entiteRacine)
        {
            //Infos pour la racine
            entiteRacine.DossierId = dossierId;

            //Liste des objets à appair
            if (entiteRacine.Radicaux == null)
            {
                entiteRacine.Radicaux = new List<RadicalConsultationContratVisuel>();
            }

            // On nettoie la liste
            entiteRacine.Radicaux.Clear();

            //Liste des contrats
            if (entiteRacine.Contrats == null)
            {
                entiteRacine.Contrats = new List<ContratConsultationContratVisuel>();
            }

            // On nettoie la liste
            entiteRacine.Contrats.Clear();

            //Liste des Situations de charges
            if (entiteRacine.SituationsCharges == null)
            {
                entiteRacine.SituationsCharges = new List<SituationChargesConsultationContratVisuel>();
            }

            // On nettoie la liste
            entiteRacine.SituationsCharges.Clear();

            // Liste des lignes de cloture
            if (entiteRacine.LignesCloture == null)
            {
                entiteRacine.LignesCloture = new List<LigneClotureConsultationContratVisuel>();
            }

            // On nettoie la liste
            entiteRacine.LignesCloture.Clear();
        }

        /// <summary>
        /// Methode faisant appel au service pour la liste des radical contrats pour les ordonner et les figer dans la racine visuelle.
        /// </summary>
        /// <param name="racine">Entité racine visuelle à alimenter.</param>
        /// <param name="br">Résultat métier.</param>
        private void ChargerListeRadicalConsultationContratVisuel(
                                            RacineConsultationContratVisuel racine,
                                            out BusinessResult br)
        {
            //Cast resultats des services des Radical
            var listeRadicaux = racine.Radicaux;

            //Creation des elements visuels de la liste des radicaux
            foreach (var radicalVisuel in RadicalContratProvider.GetEntities(out br))
            {
                var ligne = listeRadicaux
                                      .Where(rad => string.Equals(rad.Code, radicalVisuel.Radical))
                                      .FirstOrDefault();

                if (ligne == null)
                {
                    ligne = new RadicalConsultationContratVisuel
                    {
                        Code = radicalVisuel.Radical,
                        Libelle = radicalVisuel.Libelle
                    };

                    listeRadicaux.Add(ligne);
                }
                else
                {
                    ligne.Libelle = radicalVisuel.Libelle;
                }
            }
        }

        /// <summary>
        /// Creer les elements visuels de la liste des Contrats avec les
        /// information relatives au cumul et a la cloture.
        /// </summary>
        /// <param name="racine">Entité racine visuelle à initialiser.</param>
        /// <param name="exercice">Exercice courant.</param>
        /// <param name="listeContratsMetier">Liste des contrats métier retournée par le service.</param>
        /// <param name="listeCumulsMetier">Liste des cumuls des contrats métier retournée par le service.</param>
        /// <param name="listeInfoCloture">Liste des infos de cloture contrats retournée par le service.</param>
        /// <param name="listeVisaEntite">Liste des visa entite retournée par le service.</param>
        /// <param name="visaModule">Visa module issu du service.</param>
        /// <param name="filtre">filtre de la consultation contrat.</param>
        /// <param name="br">Resultat métier.</param>
        private void ChargerListeContratConsultationContratVisuel(
            RacineConsultationContratVisuel racine,
            Exercice exercice,
            List<Contrat> listeContratsMetier,
            List<CalculContrat> listeCumulsMetier,
            List<InfoClotureContrat> listeInfoCloture,
            List<VisaEntite> listeVisaEntite,
            VisaModule visaModule,
            FiltresConsultationContrat filtre,
            out BusinessResult br)
        {
            br = new BusinessResult();

            BusinessResult reportBr;

            List<CompteContrat> listeCompte = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteContratService>.Instance
                .ChargerListeCompteContrat(
                EnumCriteresEtendueCompteContrat.Base,
                UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                out reportBr);
            br.Merge(reportBr);

            ValoriserRacineConsultationContratVisuelAPartirVisaModule(
                racine,
                visaModule);

            // When the account list cannot be loaded, no contract is added, but the sign-off
            // fields of the root were already set above.
            if (listeCompte == null)
            {
                return;
            }

            // On va chercher le cumul des contrats associés à leur id
            Dictionary<Guid, CalculContrat> cumulsAssocies = listeCumulsMetier.ToDictionary(c => c.IdContrat, c => c);
            Dictionary<Guid, InfoClotureContrat> basicAssocies = null;
            if (listeInfoCloture != null)
            {
                basicAssocies = listeInfoCloture.ToDictionary(c => c.ContratId, c => c);
            }

            // The per-account cache of external charges is cleared so that this load reads current
            // booked amounts for the filter's dates.
            this.CumulMvtChargeExterne.Clear();

            foreach (var contratMetier in listeContratsMetier)
            {
                CalculContrat cumul;
                // A contract with no matching calculation keeps cumul as null.
                cumulsAssocies.TryGetValue(contratMetier.Id, out cumul);

                InfoClotureContrat basic = null;
                if (basicAssocies != null)
                {
                    basicAssocies.TryGetValue(contratMetier.Id, out basic);
                }

                VisaEntite visaEntite = listeVisaEntite.Where(visa =>
                GuidHelper.IsEqual(visa.Id, contratMetier.Id)
                ).FirstOrDefault();

                //Constuire et ajouter le contrat
                this.CreerContratConsultationContratVisuel(
                    false,
                    racine,
                    exercice,
                    contratMetier,
                    cumul,
                    basic,
                    visaEntite,
                    filtre,
                    out reportBr);

                br.Merge(reportBr);
            }
        }

        /// <summary>
        /// Ajoute une ligne de cloture virtuelle (montant chargé début exercice
        /// avancés l'année précédente) quand une reprise dossier (v24.20.16)
        /// a eu lieu.
        /// </summary>
        /// <param name="visuel">Visuel du contrat.</param>
        /// <param name="racine">La racine visuelle.</param>
        private static void AjouterChargesClotureEnRepriseDossier(ContratConsultationContratVisuel visuel, RacineConsultationContratVisuel racine)
        {
            // This runs only when the preference for opening-of-year charges is on. The radical
            // must exist in the root for the contract's RadicalCode, or the addition will fail.
            if (ManagerPreferenceContrat.Instance.EntitePreference.GestionChgeDebutExerciceSit.GetValueOrDefault())
            {
                var radical = racine.Radicaux
                    .Where(r => string.Equals(r.Code, visuel.RadicalCode))
                    .FirstOrDefault();

                foreach (LigneClotureConsultationContratVisuel ligneCloture in racine.LignesCloture
                    .Where(l => GuidHelper.IsEqual(l.ContratId, visuel.ContratId)))
                {
                    // The opening balance of the line is its accrued charges minus its prepaid
                    // charges at the start, and it is added to the contract side. For example, CA
                    // 300 and AP 100 add 200, which also lowers the contract's gap by 200.
                    var montantChargeDebut = ligneCloture.MontantChgeCADebut.GetValueOrDefault() - ligneCloture.MontantChgeAPDebut.GetValueOrDefault();
                    radical.MontantCumulContrat += montantChargeDebut;
                    radical.MontantCumulEcart = ContratRules.CalculerEcartComptaContrat(radical.MontantCumulComptabilite, radical.MontantCumulContrat);
                    visuel.MontantCumulContrat += montantChargeDebut;
                    visuel.MontantCumulEcart -= montantChargeDebut;
                }
            }
        }

        /// <summary>
        /// Creer et alimenter un élément <see cref="ContratConsultationContratVisuel"/>
        /// avec les informations Cumul contrat et info cloture depuis le metier.
        /// </summary>
        /// <param name="ajoutContratDepuisSaisie">Valeur True si l'ajout a été fait depuis le SaisieContrat.</param>
        /// <param name="racine">Entite racine visuelle à initialiser.</param>
        /// <param name="exercice">Exercice courant.</param>
        /// <param name="contratMetier">Contrat métier.</param>
        /// <param name="calculContrat">Calcul contrat.</param>
        /// <param name="clotureContrat">Clôture contrat.</param>
        /// <param name="visaEntite">Visa Entite.</param>
        /// <param name="filtre">filtre de la consultation contrat.</param>
        /// <param name="br">Résultat métier.</param>
        /// <returns>Renvoi le contrat visuel.</returns>
        private ContratConsultationContratVisuel CreerContratConsultationContratVisuel(
            bool ajoutContratDepuisSaisie,
            RacineConsultationContratVisuel racine,
            Exercice exercice,
            Contrat contratMetier,
            CalculContrat calculContrat,
            InfoClotureContrat clotureContrat,
            VisaEntite visaEntite,
            FiltresConsultationContrat filtre,
            out BusinessResult br)
        {
            br = new BusinessResult();

            BusinessResult reportBr;

            //1. Instance visuelle du Contrat
            ContratConsultationContratVisuel contratVisuel = ContratConsultationContratVisuelHelper.Creer(contratMetier);

            //2. Contruire et alimenter le cumul contrat
            contratVisuel.Cumul = calculContrat;

            //3. Valoriser l'entité visuelle depuis l'entité métier
            CompteContrat compteContrat = this.CompteContratDataProvider.GetCompteContrat(contratMetier.Description.CompteContratId, out reportBr);
            contratVisuel.ValoriserDescription(contratMetier.Description, compteContrat);

            br.Merge(reportBr);

            ValoriserContratConsultationVisuelAPartirCriteresSimplesCalculEcheancierContratComptable(
                contratVisuel,
                contratMetier.CriteresCalculEcheancier.CriteresSimples);

            contratVisuel.ValoriserLeveeOptionRealisationContrat(contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation);

            contratVisuel.ValoriserAnalytiqueContrat(contratMetier.Analytique);

            // Valoriser le VisaModule Contrat
            bool visaPose = visaEntite != null && VisaRules.VerifierVisaPose(visaEntite);

            contratVisuel.ValoriserVisaEntite(visaEntite, visaPose);

            contratVisuel.ValoriserCalculContrat(calculContrat);

            // C'est vrai seulement pour le rechargement slick de la liste des contrats
            contratVisuel.IsDetailSyntheseCharge = false;

            // Valoriser l'entité visuelle avec le radical
            this.ValoriserOngletSyntheseRadicalConsultationContratVisuel(racine, contratVisuel, out reportBr);
            br.Merge(reportBr);

            br.Merge(this.ChargerSituationChargesConsultationContratVisuel(racine, contratVisuel, filtre, contratMetier));

            // Ajouter le contrat à la racine visuelle avant l'ajout des charges en reprise dossier
            racine.Contrats.Add(contratVisuel);

            // calcul cloture charge en reprise dossier
            if (clotureContrat != null && ajoutContratDepuisSaisie)
            {
                var dossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
                BusinessResult<CO_PrefContrat> prefContrat = this.InstanceFor<ContratPrefDataProvider>(ContratPrefDataProvider.Description).ChargerSynthese(dossierId);
                br.Merge(prefContrat);
                BusinessResult<System.Collections.Generic.List<TVA>> listTVA = this.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVAEntreprise(null, dossierId);
                br.Merge(listTVA);

                if (br.IsSuccess)
                {
                    BusinessResult<bool> estCalculPreLoyerSeulement = Lanlavik.ServiceModel.ServiceProviderHelper<IContratCalculChargesService>.Instance.EstCalculCcaCapPreLoyerSeulement(dossierId);
                    br.Merge(estCalculPreLoyerSeulement);

                    if (br.IsSuccess)
                    {
                        // Closing amounts are computed only while the module sign-off is not in
                        // place; with sign-off, the stored values are shown.
                        var calculPossible = VisaRules.VerifierVisaModulePose(racine.DatePoseVisaModule, racine.DateRetraitVisaModule);

                        BusinessResult<List<LigneClotureContrat>> resultClotureChgExerciceDebut = CalculContratRules.CalculerChargesPourUnContrat(
                                exercice.DtFin,
                                contratMetier,
                                contratVisuel.Compte,
                                calculContrat,
                                clotureContrat,
                                calculPossible,
                                prefContrat.Value,
                                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA,
                                listTVA.Value,
                                estCalculPreLoyerSeulement.Value);
                        br.Merge(resultClotureChgExerciceDebut);

                        if (br.IsSuccess && !resultClotureChgExerciceDebut.Value.IsNullOrEmpty())
                        {
                            foreach (var ligneCloture in resultClotureChgExerciceDebut.Value)
                            {
                                br.Merge(this.ValoriserLigneOngletCloture(racine, exercice.Id, ligneCloture));

                                if (!br.IsSuccess)
                                {
                                    break; // Si pb, on sort mais on rend quand meme le visuel
                                }
                            }
                        }

                        // Si le visa module n'est pas posé, on recalcule la comptabilité cloture en même temps que les montants de cloture
                        if (calculPossible)
                        {
                            ValoriserComptabiliteCloture(racine, this);
                        }
                    }
                }
            }

            return contratVisuel;
        }

        /// <summary>
        /// Methode faisant appel au service pour la liste des contrats et leurs details
        /// pour les ordonner et les figer dans la racine visuelle.
        /// </summary>
        /// <param name="racine">Entite racine visuelle à initialiser.</param>
        /// <param name="contratVisuel">Entite contrat visuel alimenté.</param>
        /// <param name="br">Résultat métier.</param>
        private void ValoriserOngletSyntheseRadicalConsultationContratVisuel(
            RacineConsultationContratVisuel racine,
            ContratConsultationContratVisuel contratVisuel,
            out BusinessResult br)
        {
            BusinessResult reportBr = null;
            br = new BusinessResult();

            RadicalContratConsultationContrat radicalMetier = null;

            if (!string.IsNullOrEmpty(contratVisuel.Compte.CompteContratComptable))
            {
                radicalMetier = this.RadicalContratProvider.GetRadicalConsultationContrat(contratVisuel.Compte.CompteContratComptable, out reportBr);
                br.Merge(reportBr);

                // The radical cache may predate the account's creation, so it is cleared and
                // queried once more before the user is warned.
                if (radicalMetier == null)
                {
                    // On essaie de rafraichir le cache des radicaux, si le compte a été créé entre-temps
                    this.RadicalContratProvider.ClearCache();
                    radicalMetier = this.RadicalContratProvider.GetRadicalConsultationContrat(contratVisuel.Compte.CompteContratComptable, out reportBr);
                    br.Merge(reportBr);

                    if (radicalMetier == null)
                    {
                        // On n'a pas trouvé le radical
                        DialogBox.Warning(string.Format(
                            CultureInfo.CurrentCulture,
                            GetResource("ErreurComptePasDeRadical"),
                            contratVisuel.Compte.CompteContratComptable
                            ));

                        // An empty radical is used as a fallback so that the contract can still be
                        // placed, under the "Aucun" group below.
                        radicalMetier = new RadicalContratConsultationContrat { Radical = string.Empty };
                    }
                }
            }

            if (radicalMetier != null)
            {
                //Rajouter le Radical du compte et le valoriser le radical du contrat courant
                RadicalConsultationContratVisuel ligneRadical = ObtenirRadical(radicalMetier.Radical, racine);

                // If no root radical matches, a "none" line with an empty code is added and the
                // contract is attached to it. Each miss adds one more such line.
                if (ligneRadical == null)
                {
                    var ligneRadicalNonVide = new RadicalConsultationContratVisuel
                    {
                        Code = string.Empty,
                        Libelle = GetResource("Aucun")
                    };

                    //Ajouter dans la racine
                    racine.Radicaux.Add(ligneRadicalNonVide);

                    contratVisuel.RadicalCode = string.Empty;

                    return;
                }

                contratVisuel.RadicalCode = ligneRadical.Code;
            }
        }

        private static string GetResource(string nomRessourceCourt)
        {
            string nom = "ComptaGenerale.Contrat.ConsultationContratsForm" + "." + nomRessourceCourt;
            return ApplicationResources.Instance.GetString(nom);
        }

        /// <summary>
        /// Methode faisant appel au service pour charger les details sans recalculs
        /// pour les ordonner et les figer dans la racine visuelle.
        /// </summary>
        /// <param name="filtre">L'objet filtre.</param>
        /// <param name="contrat">L'entite contrat visuel a completer avec les details du synthese.</param>
        /// <param name="exerciceId">Identifiant unique de l'exercice.</param>
        /// <param name="isForcerRechargementEcheancier">Si chargerEcheancier.</param>
        /// <param name="br">Résultat métier.</param>
        private static void ChargerDetailSyntheseConsultationContratVisuel(
            FiltresConsultationContrat filtre,
            ContratConsultationContratVisuel contrat,
            Guid exerciceId,
            bool isForcerRechargementEcheancier,
            BusinessResult br)
        {
            BusinessResult reportBr = null;
            DateTime dateDernierEcheancierGeneree;

            // Details are loaded once per contract unless a reload is forced; the flag stays false
            // if the load fails, so that it is retried next time.
            bool isCharger = !contrat.IsDetailSyntheseCharge;

            if (!br.IsSuccess)
            {
                return;
            }

            if (isForcerRechargementEcheancier || isCharger)
            {
                contrat.DetailsSynthese = ServiceProviderHelper<IConsultationContratService>.Instance.ChargerDetailSynthese(
                    contrat.ContratId,
                    filtre.DateDebut,
                    filtre.DateFin,
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    exerciceId,
                    out dateDernierEcheancierGeneree,
                    out reportBr);
                br.Merge(reportBr);

                contrat.IsDetailSyntheseCharge = br.IsSuccess;
                contrat.DateModifEcheancier = dateDernierEcheancierGeneree;
            }
        }

        /// <summary>
        /// Méthode pour charger et alimenter les situation des charges de chaque contrat.
        /// </summary>
        /// <param name="racine">Entite racine visuelle à initialiser.</param>
        /// <param name="contrat">Entité visuelle contrat à initialiser.</param>
        /// <param name="filtre">Le filtre de la récupération des données.</param>
        /// <param name="contratMetier">Le modèle de contrat.</param>
        /// <returns>Resultats métier.</returns>
        private BusinessResult ChargerSituationChargesConsultationContratVisuel(
            RacineConsultationContratVisuel racine,
            ContratConsultationContratVisuel contrat,
            FiltresConsultationContrat filtre,
            Contrat contratMetier)
        {
            BusinessResult br = new BusinessResult();

            //Valoriser l'onglet Synthèse
            //1 Prestation
            if (ManagerPreferenceContrat.Instance.EntitePreference.GestionCalculChgePrest.GetValueOrDefault())
            {
                br.Merge(this.ValoriserOngletSyntheseLigneSituationChargesSelonNature(racine, EnumNatureChargeConsultationContratVisuel.PrestationsAnnexes, contrat, filtre));
            }

            //2 Assurance
            if (ManagerPreferenceContrat.Instance.EntitePreference.GestionCalculChgeAss.GetValueOrDefault())
            {
                br.Merge(this.ValoriserOngletSyntheseLigneSituationChargesSelonNature(racine, EnumNatureChargeConsultationContratVisuel.Assurances, contrat, filtre));
            }

            return br;
        }

        /// <summary>
        /// Méthode pour alimenter les lignes des situation des charges selon la nature pour le contrat courant.
        /// </summary>
        /// <param name="racine">Entite racine visuelle à initialiser.</param>
        /// <param name="nature">Nature de la charge.</param>
        /// <param name="contrat">Entité visuelle contrat à initialiser.</param>
        /// <param name="filtre">Le filtre de la récupération des données.</param>
        /// <returns>Resultats métier.</returns>
        private BusinessResult ValoriserOngletSyntheseLigneSituationChargesSelonNature(
            RacineConsultationContratVisuel racine,
            EnumNatureChargeConsultationContratVisuel nature,
            ContratConsultationContratVisuel contrat,
            FiltresConsultationContrat filtre)
        {
            BusinessResult br = new BusinessResult();

            SituationChargesConsultationContratVisuel ligneChargeVisuel = null;
            bool isChargeExterne = false;
            bool isContratCharge = false;

            switch (nature)
            {
                case EnumNatureChargeConsultationContratVisuel.PrestationsAnnexes:
                    if (!ManagerPreferenceContrat.Instance.EntitePreference.GestionPrest.GetValueOrDefault())
                    {
                        return br;
                    }

                    if (!string.IsNullOrEmpty(contrat.Compte.CompteChgePrestationAnnexe))
                    {
                        // A charge account equal to the contract's own account is not treated as
                        // external. Its amounts are already in the contract line, so no separate
                        // line is created for it.
                        isChargeExterne = !string.Equals(contrat.Compte.CompteChgePrestationAnnexe, contrat.Compte.CompteContratComptable);
                        if (isChargeExterne)
                        {
                            ligneChargeVisuel = ObtenirLigneSituationChargeSelonNature(
                                contrat.Compte.CompteChgePrestationAnnexe, nature, racine);
                        }
                    }

                    break;
                case EnumNatureChargeConsultationContratVisuel.Assurances:
                    if (!ManagerPreferenceContrat.Instance.EntitePreference.GestionAss.GetValueOrDefault())
                    {
                        return br;
                    }

                    if (!string.IsNullOrEmpty(contrat.Compte.CompteChgeAssurance))
                    {
                        isChargeExterne = !string.Equals(contrat.Compte.CompteChgeAssurance, contrat.Compte.CompteContratComptable);
                        if (isChargeExterne)
                        {
                            ligneChargeVisuel = ObtenirLigneSituationChargeSelonNature(
                                                   contrat.Compte.CompteChgeAssurance, nature, racine);
                        }
                    }

                    break;
            }

            // A line is created only the first time an external account is met for this nature;
            // later contracts on the same account add their contract amounts to the existing line
            // without reloading the booked amount.
            if (ligneChargeVisuel == null && isChargeExterne)
            {
                ligneChargeVisuel = new SituationChargesConsultationContratVisuel
                {
                    NatureCharge = nature,
                    CompteContrat = contrat.Compte
                };

                switch (nature)
                {
                    case EnumNatureChargeConsultationContratVisuel.PrestationsAnnexes:
                        if (!string.IsNullOrEmpty(contrat.Compte.CompteChgePrestationAnnexe))
                        {
                            ligneChargeVisuel.Compte = contrat.Compte.CompteChgePrestationAnnexe;

                            // On charge le cumul about a cet exercice
                            BusinessResult<decimal> mouvement = ChargerMontantComptabilitePourChargesExternes(
                                racine.DossierId,
                                filtre.DateDebut,
                                filtre.DateFin,
                                contrat.Compte.CompteChgePrestationAnnexe,
                                false);

                            br.Merge(mouvement);
                            if (br.IsSuccess)
                            {
                                ligneChargeVisuel.MontantCumulComptabilite += mouvement.Value;
                            }
                        }

                        break;
                    case EnumNatureChargeConsultationContratVisuel.Assurances:
                        if (!string.IsNullOrEmpty(contrat.Compte.CompteChgeAssurance))
                        {
                            ligneChargeVisuel.Compte = contrat.Compte.CompteChgeAssurance;

                            // On charge le cumul about a cet exercice
                            BusinessResult<decimal> mouvement = this.ChargerMontantComptabilitePourChargesExternes(
                                racine.DossierId,
                                filtre.DateDebut,
                                filtre.DateFin,
                                contrat.Compte.CompteChgeAssurance,
                                false);

                            br.Merge(mouvement);
                            if (br.IsSuccess)
                            {
                                ligneChargeVisuel.MontantCumulComptabilite += mouvement.Value;
                            }
                        }

                        break;
                }

                isContratCharge = true;
            }

            if (ligneChargeVisuel != null)
            {
                // On accumule les montant de synthèse associés aux charges de prestations
                switch (nature)
                {
                    case EnumNatureChargeConsultationContratVisuel.PrestationsAnnexes:
                        ligneChargeVisuel.MontantCumulContrat += contrat.Cumul.MontantPrestAnnexes.GetValueOrDefault();
                        break;
                    case EnumNatureChargeConsultationContratVisuel.Assurances:
                        ligneChargeVisuel.MontantCumulContrat += contrat.Cumul.MontantAssurances.GetValueOrDefault();
                        break;
                }

                ligneChargeVisuel.MontantCumulEcart = ContratRules.CalculerEcartComptaContrat(ligneChargeVisuel.MontantCumulComptabilite, ligneChargeVisuel.MontantCumulContrat);

                // Only a newly created line is added to the root, and only if it carries a
                // non-zero amount. Existing lines are already present and are just updated.
                if (isContratCharge)
                {
                    if (ligneChargeVisuel.MontantCumulComptabilite != 0 || ligneChargeVisuel.MontantCumulContrat != 0)
                    {
                        // Cas particulier si le contrat est seulement une charge et que le compte charge n'est pas déclaré en dehors du contrat.
                        // Dans ce cas, on affiche pas la ligne en double dans synthèse linéaire
                        racine.SituationsCharges.Add(ligneChargeVisuel);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Methode faisant appel au service pour de la PreferenceContrat
        /// pour la valoriser dans la racine visuelle.
        /// </summary>
        /// <param name="visuel">Entité racine visuelle à initialiser.</param>
        /// <param name="visaModule">Entité visa module pour la valosiration de la racine.</param>
        private static void ValoriserRacineConsultationContratVisuelAPartirVisaModule(RacineConsultationContratVisuel visuel, VisaModule visaModule)
        {
            if (visaModule != null)
            {
                visuel.CollaborateurPoseVisaModule = visaModule.CollaborateurPoseVisa;
                visuel.CollaborateurRetraitVisaModule = visaModule.CollaborateurRetraitVisa;
                visuel.Commentaire = visaModule.Commentaire;
                visuel.DatePoseVisaModule = visaModule.DatePoseVisa;
                visuel.DateRetraitVisaModule = visaModule.DateRetraitVisa;
            }
            else
            {
                visuel.CollaborateurPoseVisaModule = string.Empty;
                visuel.CollaborateurRetraitVisaModule = string.Empty;
                visuel.Commentaire = string.Empty;
                visuel.DatePoseVisaModule = null;
                visuel.DateRetraitVisaModule = null;
            }
        }

        /// <summary>
        /// Méthode pour valoriser les information depuis la preference contrat
        /// pour on Contrat dans leur visuel.
        /// </summary>
        /// <param name="visuel">Entité visuel pour la valorisation du contrat.</param>
        /// <param name="metier">Entité métier pour la valorisation du contrat.</param>
        private static void ValoriserContratConsultationVisuelAPartirCriteresSimplesCalculEcheancierContratComptable(ContratConsultationContratVisuel visuel, Lanlavik.Compta.MoteurComptable.Contrat.CriteresSimplesCalculEcheancierContratComptable metier)
        {
            // On alimente la méthode suivant la règle InfosEcheancier
            visuel.DatePremiereFacture = metier.Date1ereFacture;
            visuel.DateDebutPremiereEcheance = metier.DateDebut1erePeriodeLoyer;
            visuel.NombrePeriodes = metier.NbPeriode;
            visuel.Periodicite = metier.PeriodiciteContrat;
        }
        #endregion

        #region Méthodes traitant la synthèse de la consultation de contrat

        /// <summary>
        /// Remplir l'onglet Synthèse.
        /// </summary>
        /// <param name="racine">Entité racine visuelle à remplir.</param>
        /// <param name="contexte">Interface récupération des dépendances.</param>
        /// <returns>Résultat métier.</returns>
        private static BusinessResult ValoriserOngletSynthese(RacineConsultationContratVisuel racine, IObjectProvider contexte)
        {
            BusinessResult br = new BusinessResult();

            //Enlever les contrats fictifs
            racine.Contrats.RemoveAll(c => c.IsContratFictif);

            // Only parent radicals produce intervals, which avoids overlapping account ranges in
            // the single booked-amounts load below.
            List<IntervalleDetail> listeIntervalles = DetermineIntervallesComptes(
                                                    racine.Filtre.CompteDebut,
                                                    racine.Filtre.CompteFin,
                                                    racine.Radicaux,
                                                    contexte).Items.Select(i => new IntervalleDetail { CompteDebut = i.CompteDebut, CompteFin = i.CompteFin }).ToList();

            // On charge le cumul comptabilité pour les radicaux
            var reportListeCumulMouvement = ChargerMontantsDepuisLaComptabilite(
                                                            racine.DossierId,
                                                            racine.Filtre.DateDebut,
                                                            racine.Filtre.DateFin,
                                                            listeIntervalles,
                                                            false,
                                                            true,
                                                            contexte);
            br.Merge(reportListeCumulMouvement);
            if (br.IsSuccess && reportListeCumulMouvement.Value != null)
            {
                foreach (var ligneRadical in racine.Radicaux)
                {
                    // The totals are reset because the synthesis can be recomputed on an already
                    // filled root, for example through MettreAJourSynthese.
                    ligneRadical.MontantCumulComptabilite = 0;
                    ligneRadical.MontantCumulContrat = 0;
                    ligneRadical.MontantCumulEcart = 0;
                    ligneRadical.EstEcartNonJustifie = false;
                    ligneRadical.AfficherLigneNonJustifie = false;

                    ValoriserOngletSynthesePourUnRadical(
                        racine,
                        ligneRadical,
                        reportListeCumulMouvement.Value,
                        contexte);
                }
            }

            return br;
        }

        /// <summary>
        /// Pour obtenir le cumul des contrats associé à un radical.
        /// </summary>
        /// <param name="entiteRacine">Entité racine visuelle à remplir.</param>
        /// <param name="ligneRadical">Entité visuelle du radical.</param>
        /// <param name="dicoNbContratParCompte">Dictionnaire du nombre de contrat par compte.</param>
        /// <returns>Valeur correspond au cumul des contrats pour un radical.</returns>
        private static decimal ObtenirCumulContratPourUnRadical(
            RacineConsultationContratVisuel entiteRacine,
            RadicalConsultationContratVisuel ligneRadical,
            out Dictionary<string, int> dicoNbContratParCompte)
        {
            decimal montantPourLeRadical = 0;
            dicoNbContratParCompte = new Dictionary<string, int>();

            foreach (var contrat in entiteRacine.Contrats.Where(contrat => string.Equals(contrat.RadicalCode, ligneRadical.Code)))
            {
                montantPourLeRadical += contrat.MontantCumulContrat;
                contrat.MontantCumulComptabilite = 0;
                // Counts contracts per account so that later matching knows whether an account
                // holds a single contract.
                if (dicoNbContratParCompte.ContainsKey(contrat.Compte.CompteContratComptable))
                {
                    dicoNbContratParCompte[contrat.Compte.CompteContratComptable] += 1;
                }
                else
                {
                    dicoNbContratParCompte.Add(contrat.Compte.CompteContratComptable, 1);
                }
            }

            return montantPourLeRadical;
        }

        /// <summary>
        /// Methode qui indique si le radical a ignorer via les prefs
        /// </summary>
        /// <param name="radical">le radical</param>
        /// <returns>true/false</returns>
        private static bool EstRadicalAIgnorer(string radical)
        {
            bool toRetour = false;

            if (!string.IsNullOrEmpty(ManagerPreferenceContrat.Instance.EntitePreference.ListeRadicalNonControle))
            {
                // The preference holds radical codes separated by ';', and the match is exact, not
                // by prefix.
                toRetour = ManagerPreferenceContrat.Instance.EntitePreference.ListeRadicalNonControle.Split(';').Contains(radical);
            }

            return toRetour;
        }

        /// <summary>
        /// Valoriser les élément de l'onglet synthèse pour un radical en particulier.
        /// </summary>
        /// <param name="racine">Entité racine visuelle à remplir.</param>
        /// <param name="ligneRadical">Entité visuelle pour une ligne radical à remplir.</param>
        /// <param name="listeCumulMouvement">Liste des montants cumules des contrats.</param>
        /// <param name="contexte">Interface récupération des dépendances.</param>
        private static void ValoriserOngletSynthesePourUnRadical(
            RacineConsultationContratVisuel racine,
            RadicalConsultationContratVisuel ligneRadical,
            List<CumulMouvement> listeCumulMouvement,
            IObjectProvider contexte)
        {
            decimal totalMontantContrat = 0;

            //On construit la liste des comptes à exclure
            List<string> comptesAIgnorer = racine.Radicaux
                                    .Where(r => r.Code.StartsWith(ligneRadical.Code, StringComparison.Ordinal) &&
                                    !string.Equals(r.Code, ligneRadical.Code))
                                    .Select(r => r.Code)
                                    .ToList();

            ligneRadical.MontantCumulComptabilite = ObtenirCumulComptabiliteAPartirListeMouvement(listeCumulMouvement, ligneRadical.Code, comptesAIgnorer);

            Dictionary<string, int> dicoNbContratParCompte;
            // This also resets each contract's MontantCumulComptabilite to zero before it is
            // recomputed per contract.
            ligneRadical.MontantCumulContrat = ObtenirCumulContratPourUnRadical(racine, ligneRadical, out dicoNbContratParCompte);

            // With no contract on the radical but a booked amount, a placeholder row is added so
            // that the amount is still visible, unless the radical is listed in the preference of
            // radicals left unchecked.
            if (dicoNbContratParCompte.Count > 0)
            {
                totalMontantContrat = ValoriserOngletSynthesePourUnRadicalEtCesContrats(racine, ligneRadical, listeCumulMouvement, dicoNbContratParCompte);
            }
            else if (ligneRadical.MontantCumulComptabilite != 0 && !EstRadicalAIgnorer(ligneRadical.Code))
            {
                // Ici on a pas de montant pour le radical
                ContratConsultationContratVisuelHelper.LigneVide(
                                    racine.Contrats,
                                    CompteRules.CompleterCompte(
                                            ligneRadical.Code,
                                            CaractereCompletionCompte.Avant00,
                                            contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte))
                                    .RadicalCode = ligneRadical.Code;
            }

            ValoriserOngletSyntheseEcartRadical(
                                ligneRadical,
                                totalMontantContrat,
                                racine.Contrats);
        }

        /// <summary>
        ///  Méthode interne pour méthode appelante <see cref="ValoriserOngletSynthesePourUnRadical"/>
        ///  alimenter la grille de l'onglet synthèse avec le radical et les contrats qui appartiennent au radical.
        /// </summary>
        /// <param name="radical">Ligne visuelle du radical.</param>
        /// <param name="montantAffecte">Montant affecte a des contrats.</param>
        /// <param name="contrats">Liste des contrats visuels.</param>
        private static void ValoriserOngletSyntheseEcartRadical(
            RadicalConsultationContratVisuel radical,
            decimal montantAffecte,
            List<ContratConsultationContratVisuel> contrats)
        {
            // When the amount attributed to contracts equals the account total for the radical,
            // the gap is reported as accounting against contract. Otherwise the unexplained
            // remainder is shown instead; for example, 1000 booked with 800 attributed gives a gap
            // of 200 flagged as unjustified.
            if (montantAffecte.Equals(radical.MontantCumulComptabilite))
            {
                //Faire le calcul ecart entre le montant radical comptable et le montant radical contrat
                radical.EstEcartNonJustifie = false;
                radical.MontantCumulEcart = ContratRules.CalculerEcartComptaContrat(radical.MontantCumulComptabilite, radical.MontantCumulContrat);
            }
            else
            {
                radical.EstEcartNonJustifie = true;
                radical.AfficherLigneNonJustifie = true;

                //Faire le calcul ecart entre le montant radical et le montant ses contrats
                radical.MontantCumulEcart = radical.MontantCumulComptabilite - montantAffecte;
            }
        }

        /// <summary>
        /// Remplir la comptabilité pour l'onglet Cloture
        /// </summary>
        /// <param name="racine">Entité racine visuelle à remplir.</param>
        /// <param name="contexte">Interface récupération des dépendances.</param>
        /// <returns>Résultat métier.</returns>
        private static BusinessResult ValoriserComptabiliteCloture(RacineConsultationContratVisuel racine, IObjectProvider contexte)
        {
            BusinessResult br = new BusinessResult();

            // Lines are grouped by account so that each account's booked movements are loaded
            // once; the count per account decides whether contract numbers must match exactly
            // (only one line on the account) or whether unnumbered entries can also be attributed.
            foreach (var ligneNumCompte in racine.LignesCloture.GroupBy(ligne => ligne.Compte).Select(g => new { Key = g.Key, Nombre = g.Count() }).ToDictionary(c => c.Key, c => c.Nombre))
            {
                var compte = ligneNumCompte.Key;
                var nombreLigne = ligneNumCompte.Value;
                var reportListeMvtDuCompte = ChargerMontantsDepuisLaComptabilite(racine.DossierId, racine.Filtre.DateDebut, racine.Filtre.DateFin, compte, compte, false, false, contexte);
                br.Merge(reportListeMvtDuCompte);

                if (!br.IsSuccess || reportListeMvtDuCompte.Value == null)
                {
                    break;
                }

                var totalMontantComptaPourCompte = ObtenirCumulComptabiliteAPartirListeMouvement(reportListeMvtDuCompte.Value);

                var estContratCompteUnique = nombreLigne == 1;

                foreach (var ligneCloture in racine.LignesCloture.Where(l => string.Equals(l.Compte, compte)))
                {
                    // On additionne toutes les lignes de mouvement dans la comptabilité si elles correspondent à une ligne de la cloture (si les numeros sont identiques ou si numero contrat non rempli)
                    var montantcompta = reportListeMvtDuCompte.Value.Where(mvt => string.Equals(mvt.Compte, compte) &&
                        ConsultationModuleRules.ComparerNumeroAvecComptabilite(ligneCloture.Numero, mvt.Numero, estContratCompteUnique)
                        ).Sum(mvt => mvt.CumulDebit - mvt.CumulCredit);

                    ligneCloture.MontantChargesComptabilite = montantcompta;
                    // The matched movements are zeroed after being added so that a later closing
                    // line on the same account cannot claim the same entry a second time. This
                    // means the order of LignesCloture decides which line receives an ambiguous
                    // movement, and the movement list must not be reused afterwards expecting the
                    // original amounts.
                    reportListeMvtDuCompte.Value.Where(mvt => string.Equals(mvt.Compte, compte) &&
                        ConsultationModuleRules.ComparerNumeroAvecComptabilite(ligneCloture.Numero, mvt.Numero, estContratCompteUnique)
                        ).ToList().ForEach(mvt => { mvt.CumulCredit = 0; mvt.CumulDebit = 0; });
                    // The group total is the whole account balance regardless of contract number,
                    // so MontantRegroupementEcart compares the account as a whole against the sum
                    // of net charges of every line on that account.
                    ligneCloture.MontantRegroupementComptabilite = totalMontantComptaPourCompte;
                    ActualiserRegroupementLigneCloture(ligneCloture, racine.LignesCloture);
                }
            }

            return br;
        }

        /// <summary>
        /// Actualiser les montants de regroupement dans l'onglet cloture.
        /// </summary>
        /// <param name="ligneCourante">La ligne ou le regroupement doit être modifié.</param>
        /// <param name="lignesTotales">Les lignes qui doivent faire le total.</param>
        public static void ActualiserRegroupementLigneCloture(
            LigneClotureConsultationContratVisuel ligneCourante,
            IEnumerable<LigneClotureConsultationContratVisuel> lignesTotales)
        {
            // The group contract total adds MontantChargesNettes across every line sharing the
            // account, including the current one. Null amounts drop out of the Sum and an all-null
            // group yields zero.
            decimal totalMontantContratPourCompte = lignesTotales.Where(l => string.Equals(l.Compte, ligneCourante.Compte)).Select(l => l.MontantChargesNettes).Sum().GetValueOrDefault();
            decimal montantEcart = ligneCourante.MontantRegroupementComptabilite.GetValueOrDefault() - totalMontantContratPourCompte;

            ligneCourante.MontantEcart = ContratRules.CalculerEcartComptaContrat(ligneCourante.MontantChargesComptabilite.GetValueOrDefault(), ligneCourante.MontantChargesNettes.GetValueOrDefault());
            ligneCourante.MontantRegroupementContrat = totalMontantContratPourCompte;
            ligneCourante.MontantRegroupementEcart = montantEcart;
        }

        /// <summary>
        /// Valoriser l'onglet synthese du detail pour un contrat par rapport a un radical.
        /// </summary>
        /// <param name="racine">Entité racine visuelle à remplir.</param>
        /// <param name="radical">Entité du radical.</param>
        /// <param name="listeCumulMouvement">Liste des cumuls pour comparaison.</param>
        /// <param name="dicoNbContratParCompte">Dictionnaire contenant le numéro du compte en clé, et en valeur le nombre de contrats associés.</param>
        /// <returns>Retourne le montant total pour le radical.</returns>
        private static decimal ValoriserOngletSynthesePourUnRadicalEtCesContrats(
            RacineConsultationContratVisuel racine,
            RadicalConsultationContratVisuel radical,
            List<CumulMouvement> listeCumulMouvement,
            Dictionary<string, int> dicoNbContratParCompte)
        {
            decimal totalMontantContrat = 0;

            foreach (var contrat in racine.Contrats.Where(contrat => string.Equals(contrat.RadicalCode, radical.Code)))
            {
                if (contrat.DetailsSynthese != null)
                {
                    foreach (var d in contrat.DetailsSynthese)
                    {
                        d.MontantCumulComptabilite = 0;
                    }
                }

                contrat.MontantCumulComptabilite = 0;

                var numeroCompte = contrat.Compte.CompteContratComptable;
                // dicoNbContratParCompte is built by ObtenirCumulContratPourUnRadical from the
                // same RadicalCode filter, so every account looked up here is guaranteed to be a
                // key.
                var estContratCompteUnique = dicoNbContratParCompte[numeroCompte] == 1;

                foreach (var mouvement in listeCumulMouvement
                    .Where(m => string.Equals(m.Compte, numeroCompte) &&
                        ConsultationModuleRules.ComparerNumeroAvecComptabilite(contrat.Numero, m.Numero, estContratCompteUnique)))
                {
                    // On additionne toutes les lignes de mouvement dans la comptabilité si elles correspondent
                    // à une ligne de la cloture (si les numeros sont identiques ou si numero contrat non rempli)
                    {
                        // Each matched movement is zeroed once it is counted, so that two
                        // contracts on the same account cannot both take the same entry. Contracts
                        // earlier in racine.Contrats therefore take precedence.
                        contrat.MontantCumulComptabilite += mouvement.CumulDebit - mouvement.CumulCredit;
                        mouvement.CumulCredit = 0;
                        mouvement.CumulDebit = 0;
                    }
                }

                contrat.MontantCumulEcart = ContratRules.CalculerEcartComptaContrat(contrat.MontantCumulComptabilite, contrat.MontantCumulContrat);

                totalMontantContrat += contrat.MontantCumulComptabilite;
            }

            return totalMontantContrat;
        }

        /// <summary>
        /// Valorise l'onglet synthese du detail pour un contrat.
        /// </summary>
        /// <param name="racine">Racine contenant le filtre de la consultation.</param>
        /// <param name="contratId">Clé du contrat.</param>
        /// <param name="idExercice">Identifiant unique de l'exercice.</param>
        /// <param name="isForcerRechargementEcheancier">Valeur pour forcer le recalcul de l'échéancier.</param>
        /// <param name="br">Resultat métier.</param>
        public static void ValoriserComptaSyntheseDetailPourUnContrat(
                RacineConsultationContratVisuel racine,
                Guid contratId,
                Guid idExercice,
                bool isForcerRechargementEcheancier,
                BusinessResult br)
        {
            // Charger des informations de l'échéancier et du cumul comptable
            ContratConsultationContratVisuel contratVisuel = racine.ObtenirContrat(contratId);

            //Charger le detail pour un contrat.
            ChargerDetailSyntheseConsultationContratVisuel(racine.Filtre, contratVisuel, idExercice, isForcerRechargementEcheancier, br);

            if (!br.IsSuccess)
            {
                return;
            }

            string compte = contratVisuel.Compte.CompteContratComptable;
            string numero = contratVisuel.Numero;

            //Connaitre si c'est un contrat simple ou mutli sur un meme compte
            int nbContratParCompte = racine.Contrats
                                     .Where(contrat => string.Equals(contrat.Compte.CompteContratComptable, compte))
                                     .Count();

            //Initialisation a zero du montant compta pour le contrat visuel.
            foreach (DetailSynthese d in contratVisuel.DetailsSynthese)
            {
                d.MontantCumulComptabilite = 0;
                d.MontantCumulEcart = ContratRules.CalculerEcartComptaContrat(0, d.MontantCumulContrat);
            }

            var typesConsolidation = new List<TypeJournal> { TypeJournal.Extourne, TypeJournal.Consolidation };

            // Si le compte est rattaché a plusieurs contrats, on affiche les montants sintuées uniquement pour le cumul du compte
            // Car quand il y en a plusieurs, il n'est pas possible de rapatrier la compta par contrat pour chaque compte
            BusinessResult<List<CumulMensuel>> resultCumulMensuel = null;

            // A contract alone on its account gets the account's monthly booked amounts in full.
            // When several contracts share the account, monthly amounts are fetched only for a
            // contract with a number, filtered by that number.
            if (nbContratParCompte == 1)
            {
                resultCumulMensuel = ServiceProviderHelper<ICumulMouvementService>.Instance.LanceRecuperationCumulMensuel(racine.DossierId, racine.Filtre.DateDebut, racine.Filtre.DateFin, compte, numero, typesConsolidation, true);
                br.Merge(resultCumulMensuel);
            }
            else if (!string.IsNullOrEmpty(numero))
            {
                // On lance tout de même le calcul du cumul mensuel afin d'effectuer le rattrapage sur les 100 premières lignes si le n°contrat est trouvé dans celles ci
                resultCumulMensuel = ServiceProviderHelper<ICumulMouvementService>.Instance.LanceRecuperationCumulMensuel(racine.DossierId, racine.Filtre.DateDebut, racine.Filtre.DateFin, compte, numero, typesConsolidation, false);
                br.Merge(resultCumulMensuel);
            }

            if (br.IsSuccess && resultCumulMensuel != null && resultCumulMensuel.Value != null)
            {
                foreach (DetailSynthese d in contratVisuel.DetailsSynthese)
                {
                    foreach (CumulMensuel m in resultCumulMensuel.Value)
                    {
                        // Monthly booked amounts are added to the synthesis period with the same
                        // year and month; periods with no booking keep zero.
                        if (d.Periode.Year == m.Annee)
                        {
                            if (d.Periode.Month == m.Mois)
                            {
                                d.MontantCumulComptabilite += (m.CumulDebit - m.CumulCredit);
                            }
                        }
                    }

                    d.MontantCumulEcart = ContratRules.CalculerEcartComptaContrat(d.MontantCumulComptabilite, d.MontantCumulContrat);
                }
            }
        }

        /// <summary>
        /// Obtenir le montant à partir d'une liste de mouvements.
        /// </summary>
        /// <param name="listeCumulMouvement">Liste des montants des cumuls de mouvement.</param>
        /// <returns>Montant converti depuis une liste de mouvement.</returns>
        public static decimal ObtenirCumulComptabiliteAPartirListeMouvement(List<CumulMouvement> listeCumulMouvement)
        {
            return listeCumulMouvement
                .Sum(mvt => mvt.CumulDebit - mvt.CumulCredit);
        }

        /// <summary>
        /// Obtenir le montant compta par rapport a un listeMouvement et un compte
        /// selon la liste des comptes a ignorer.
        /// </summary>
        /// <param name="listeCumulMouvement">Liste des montants des cumuls de mouvement.</param>
        /// <param name="compte">Compte plage a controler la comptabilité.</param>
        /// <param name="comptesAIgnorer">Les comptes a ignorer.</param>
        /// <returns>Montant converti depuis une liste de mouvement pour un compte, avec ignorance des comptesAIgnorer.</returns>
        public static decimal ObtenirCumulComptabiliteAPartirListeMouvement(List<CumulMouvement> listeCumulMouvement, string compte, List<string> comptesAIgnorer)
        {
            return listeCumulMouvement
                .Where(mvt => mvt.Compte != null &&
                mvt.Compte.StartsWith(compte, StringComparison.Ordinal) &&
                (comptesAIgnorer == null || !comptesAIgnorer.Any(c => mvt.Compte.StartsWith(c, StringComparison.Ordinal))))
                .Sum(m => m.CumulDebit - m.CumulCredit);
        }

        /// <summary>
        /// Obtenir le montant compta par rapport a un listeMouvement et un compte.
        /// </summary>
        /// <param name="listeCumulMouvement">Liste des montants des cumuls de mouvement.</param>
        /// <param name="compte">Compte plage a controler la comptabilité.</param>
        /// <returns>Montant converti depuis une liste de mouvement pour un compte, avec ignorance des comptesAIgnorer.</returns>
        public static decimal ObtenirCumulComptabiliteAPartirListeMouvement(List<CumulMouvement> listeCumulMouvement, string compte)
        {
            return ObtenirCumulComptabiliteAPartirListeMouvement(listeCumulMouvement, compte, null);
        }

        /// <summary>
        /// Charger les montant pour une intervalle compte depuis la comptabilité.
        /// </summary>
        /// <param name="dossierId">Identifiant unique du dossier.</param>
        /// <param name="dateDebut">Date de l'intervalle de compte début.</param>
        /// <param name="dateFin">Date de l'intervalle de compte fin.</param>
        /// <param name="compteDebut">Compte première intervalle.</param>
        /// <param name="compteFin">Compte de la intervalle.</param>
        /// <param name="exclureJournalTresorerie">Si besoin il faut exclure journal trésorie des résultat.</param>
        /// <param name="exclureJournalExtourne">Si besoin il faut exclure extourne des résultat.</param>
        /// <param name="contexte">Contexte courant.</param>
        /// <returns>Résultats métier.</returns>
        public static BusinessResult<List<CumulMouvement>> ChargerMontantsDepuisLaComptabilite(
                                                                                    Guid dossierId,
                                                                                    DateTime dateDebut,
                                                                                    DateTime dateFin,
                                                                                    string compteDebut,
                                                                                    string compteFin,
                                                                                    bool exclureJournalTresorerie,
                                                                                    bool exclureJournalExtourne,
                                                                                    IObjectProvider contexte)
        {
            List<IntervalleDetail> listeIntervallesComptes = new List<IntervalleDetail>
            {
                new IntervalleDetail { CompteDebut = compteDebut, CompteFin = compteFin },
            };

            return ChargerMontantsDepuisLaComptabilite(
                dossierId,
                dateDebut,
                dateFin,
                listeIntervallesComptes,
                exclureJournalTresorerie,
                exclureJournalExtourne,
                contexte);
        }

        /// <summary>
        /// Charger les montant pour une intervalle compte depuis la comptabilité.
        /// </summary>
        /// <param name="dossierId">Identifiant unique du dossier.</param>
        /// <param name="dateDebut">Date de l'intervalle de compte début.</param>
        /// <param name="dateFin">Date de l'intervalle de compte fin.</param>
        /// <param name="listeIntervallesComptes">Liste intervalles de compte.</param>
        /// <param name="exclureJournalTresorerie">Si besoin il faut exclure journal trésorie des résultat.</param>
        /// <param name="exclureJournalExtourne">Si besoin il faut exclure extourne des résultat.</param>
        /// <param name="contexte">Contexte courant.</param>
        /// <returns>Résultats métier.</returns>
        public static BusinessResult<List<CumulMouvement>> ChargerMontantsDepuisLaComptabilite(
            Guid dossierId,
            DateTime dateDebut,
            DateTime dateFin,
            List<IntervalleDetail> listeIntervallesComptes,
            bool exclureJournalTresorerie,
            bool exclureJournalExtourne,
            IObjectProvider contexte)
        {
            List<TypeJournal> listeTypeJournal = new List<TypeJournal>
            {
                TypeJournal.Consolidation,
                TypeJournal.OD,
            };

            // The three exclusion flags add journal types to the list passed to the service;
            // Consolidation and Diverse are always in it.
            if (exclureJournalExtourne)
            {
                listeTypeJournal.Add(TypeJournal.Extourne);
            }

            if (exclureJournalTresorerie)
            {
                listeTypeJournal.Add(TypeJournal.Tresorerie);
            }

            // An empty interval list returns an empty successful result without calling the
            // service.
            if (listeIntervallesComptes.IsNullOrEmpty())
            {
                return new BusinessResult<List<CumulMouvement>>
                {
                    Value = new List<CumulMouvement>(),
                };
            }

            return ServiceProviderHelper<ICumulMouvementService>.Instance.LanceRecuperationCumulMouvementContrat(
                dossierId,
                dateDebut,
                dateFin,
                listeIntervallesComptes,
                listeTypeJournal,
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
        }

        /// <summary>
        /// Récupérer les montants compta pour les charges externes au contrat.
        /// </summary>
        /// <param name="dossierId">Identifiant unique du dossier.</param>
        /// <param name="dateDebut">Date de l'intervalle de compte début.</param>
        /// <param name="dateFin">Date de l'intervalle de compte fin.</param>
        /// <param name="compte">Compte charge a controler la comptabilité.</param>
        /// <param name="exclureJournalTresorerie">Si besoin il faut exclure journal trésorie des résultat.</param>
        /// <returns>Résultats métier.</returns>
        private BusinessResult<decimal> ChargerMontantComptabilitePourChargesExternes(
            Guid dossierId,
            DateTime dateDebut,
            DateTime dateFin,
            string compte,
            bool exclureJournalTresorerie)
        {
            BusinessResult<decimal> resultat = new BusinessResult<decimal>();

            // si on a déjà un cumul pour un compte donné, on ne relance pas le calcul
            List<CumulMouvement> listeCumulMvt;
            // Results are cached per charge account so that several contracts sharing one service
            // or insurance account cause a single load. The cache is cleared before each full load
            // and each addition, because it ignores the dates passed.
            this.CumulMvtChargeExterne.TryGetValue(compte, out listeCumulMvt);

            if (listeCumulMvt == null)
            {
                var listeCumulMouvement = ChargerMontantsDepuisLaComptabilite(
                                                            dossierId,
                                                            dateDebut,
                                                            dateFin,
                                                            compte,
                                                            compte,
                                                            exclureJournalTresorerie,
                                                            true,
                                                            this);
                resultat.Merge(listeCumulMouvement);

                // A failed load is not cached, so a later contract retries it.
                if (resultat.IsSuccess)
                {
                    listeCumulMvt = listeCumulMouvement.Value;
                    this.CumulMvtChargeExterne.Add(compte, listeCumulMvt);
                }
            }

            if (resultat.IsSuccess && listeCumulMvt != null)
            {
                resultat.Value = listeCumulMvt.Sum(mvt => mvt.CumulDebit - mvt.CumulCredit);
            }

            return resultat;
        }

        /// <summary>
        /// Obtenir un radical via ses code à partir d'une racine visuelle.
        /// </summary>
        /// <param name="codeRadical">Le code du radical à trouver.</param>
        /// <param name="entiteRacine">Entité racine visuelle à remplir.</param>
        /// <returns> Renvoi le radical trouvé. </returns>
        private static RadicalConsultationContratVisuel ObtenirRadical(string codeRadical, RacineConsultationContratVisuel entiteRacine)
        {
            return entiteRacine.Radicaux
                .Where(ligne => string.Equals(ligne.Code, codeRadical))
                .FirstOrDefault();
        }

        /// <summary>
        /// Obtenir la ligne du résumé des charges du contrat par rapport au compte et au type de charge.
        /// </summary>
        /// <param name="compte">Numéro de compte comptable contrat à obtenir.</param>
        /// <param name="nature">Type de charge à obtenir.</param>
        /// <param name="entiteRacine">Entité racine visuelle à remplir.</param>
        /// <returns>Ligne du résumé des charges du contrat.</returns>
        private static SituationChargesConsultationContratVisuel ObtenirLigneSituationChargeSelonNature(
                                                                            string compte,
                                                                            EnumNatureChargeConsultationContratVisuel nature,
                                                                            RacineConsultationContratVisuel entiteRacine)
        {
            return entiteRacine.SituationsCharges
                .Where(ligne => string.Equals(ligne.Compte, compte) && ligne.NatureCharge == nature)
                .FirstOrDefault();
        }

        #endregion

        #region Méthode de rechargement selon la consultation contrat

        /// <summary>
        /// Mettre a jour l'entité racine après avoir mis a jour le contrat dans l'écran de levée d'option résiliation.
        /// </summary>
        /// <param name="racine">La racine visuelle.</param>
        /// <param name="filtre">filtre de la consultation contrat.</param>
        /// <param name="exercice">L'exercice.</param>
        /// <param name="exerciceAnalytiqueId">Le PK de l'exercice analytique courant.</param>
        /// <param name="contratId">Le PK du contrat traité.</param>
        /// <param name="modeMAJ">Mode de MAJ: levée ou résiliation.</param>
        /// <param name="dateTraitement">La date de l'opération.</param>
        /// <param name="montant">Le montant futur du loyer.</param>
        /// <param name="br">Résultats métier.</param>
        public void MettreAJourContratApresLeveeOptionOuResiliation(
                                            RacineConsultationContratVisuel racine,
                                            FiltresConsultationContrat filtre,
                                            Exercice exercice,
                                            Guid exerciceAnalytiqueId,
                                            Guid contratId,
                                            EnumLeveeOptionResiliationModeMiseAJour modeMAJ,
                                            DateTime dateTraitement,
                                            decimal? montant,
                                            BusinessResult br)
        {
            if (exercice == null) throw new ArgumentNullException("exercice");

            BusinessResult reportBr = null;

            Guid dossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            bool? isGestionAss = ManagerPreferenceContrat.Instance.EntitePreference.GestionAss;
            bool? isGestionPrest = ManagerPreferenceContrat.Instance.EntitePreference.GestionPrest;
            short nombreDecimaleArrondiMontant = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

            // reportBr is still null here, so this check sees only violations already present in
            // br.
            br.Merge(reportBr);
            if (br.HasViolations())
            {
                return;
            }

            // On cherche le dernier exercice        
            BusinessResult<Exercice> resultDernierExercice = this.ExerciceDataProvider.ChargerDernierExerciceClosOuArchive(dossierId);
            br.Merge(resultDernierExercice);
            if (!br.IsSuccess)
            {
                return;
            }

            // Charge le contrat
            Contrat contrat = ServiceProviderHelper<IContratService>.Instance
                    .ChargerContrat(
                    contratId,
                    EnumCriteresEtendueContrat.EntiteContrat,
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    exercice.Id,
                    out reportBr);
            br.Merge(reportBr);

            if (br.HasViolations())
            {
                return;
            }

            BusinessResult<Exercice> resultatExerciceDuContrat = ExerciceDataProvider.ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, contrat.ExerciceId);
            br.Merge(resultatExerciceDuContrat);
            if (!br.IsSuccess)
            {
                return;
            }

            // The contract's year counts as the latest when it is neither closed nor archived.
            bool estExerciceCourantLeDernier = !ExerciceRules.EstExerciceClosOuArchive(resultatExerciceDuContrat.Value);

            // charger les exercices (on les recharge au cas où on aurait modifié les exercices entre-temps)
            FiltreExercice filtreExercice = new FiltreExercice
            {
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                EtatExercice = null
            };

            BusinessResult<List<Exercice>> resultatListeExercice = ExerciceDataProvider.ChargerListeExercice(filtreExercice);
            br.Merge(resultatListeExercice);
            if (br.IsSuccess)
            {
                ServiceProviderHelper<IConsultationContratService>.Instance
                    .MettreAJourContratApresLeveeOptionOuResiliation(
                    dossierId,
                    contratId,
                    exercice.Id,
                    modeMAJ,
                    dateTraitement,
                    montant,
                    resultatListeExercice.Value,
                    isGestionAss,
                    isGestionPrest,
                    nombreDecimaleArrondiMontant,
                    resultDernierExercice.Value != null ? (DateTime?)resultDernierExercice.Value.DtFin : DateTime.MinValue,
                    estExerciceCourantLeDernier,
                    out reportBr);

                br.Merge(reportBr);
            }

            if (br.HasViolations())
            {
                return;
            }

            this.MettreAJourConsultationContratApresModification(racine, filtre, exercice, exerciceAnalytiqueId, contratId, null, br);

            return;
        }

        /// <summary>
        /// Logique de consultation contrat après une modification d'un contrat.
        /// </summary>
        /// <param name="racine">La racine visuelle.</param>
        /// <param name="filtre">filtre de la consultation contrat.</param>
        /// <param name="exercice">L'exercice.</param>
        /// <param name="exerciceAnalytiqueId">Le PK de l' exercice analytique courant.</param>
        /// <param name="idContrat">Le PK du contrat traité.</param>
        /// <param name="ancienCompteContrat">Le PK de l'ancien compte contrat.</param>
        /// <param name="br">Résultats métier.</param>
        public void MettreAJourConsultationContratApresModification(
            RacineConsultationContratVisuel racine,
            FiltresConsultationContrat filtre,
            Exercice exercice,
            Guid exerciceAnalytiqueId,
            Guid idContrat,
            Guid? ancienCompteContrat,
            BusinessResult br)
        {
            BusinessResult reportBr = null;

            //Charger le contrat depuis sa consultation
            CalculContrat calculContrat = null;
            InfoClotureContrat infoClotureContrat = null;
            VisaEntite visaEntite = null;

            //Recuperer le contrat visuel et cloture a modifier
            ContratConsultationContratVisuel contratVisuel = racine.ObtenirContrat(idContrat);

            // When no former account is given, the current account is used, which later makes
            // MettreAJourCommun skip the radical update.
            if (ancienCompteContrat == null || !ancienCompteContrat.HasValue)
            {
                ancienCompteContrat = contratVisuel.Compte.Id;
            }

            Contrat contratMetier = ServiceProviderHelper<IConsultationContratService>.Instance.ChargerContratPourConsultation(
                contratVisuel.ContratId,
                filtre,
                UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                exerciceAnalytiqueId,
                out calculContrat,
                out infoClotureContrat,
                out visaEntite,
                out reportBr);

            br.Merge(reportBr);

            // Valoriser et mettre à jour les informations du contrat visuel.
            contratVisuel.Cumul = calculContrat;
            contratVisuel.Valoriser(contratMetier);
            contratVisuel.ValoriserDescription(contratMetier.Description, CompteContratDataProvider.GetCompteContrat(contratMetier.Description.CompteContratId, out reportBr));
            br.Merge(reportBr);

            // Valoriser les informations du levée d'option/Résiliation du contrat visuel.
            contratVisuel.ValoriserLeveeOptionRealisationContrat(contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation);
            contratVisuel.ValoriserCalculContrat(calculContrat);

            // Valoriser les informations du analytique du contrat visuel.
            contratVisuel.ValoriserAnalytiqueContrat(contratMetier.Analytique);

            // Valoriser la pose de visa contrat visuel.
            bool visaPose = visaEntite != null && VisaRules.VerifierVisaPose(visaEntite);

            contratVisuel.ValoriserVisaEntite(visaEntite, visaPose);

            this.MettreAJourCommun(
                racine,
                exercice,
                contratVisuel,
                ancienCompteContrat.GetValueOrDefault(),
                contratMetier,
                calculContrat,
                infoClotureContrat,
                out reportBr);
            br.Merge(reportBr);
        }

        /// <summary>
        /// Logique de consultation contrat depuis l'ajout du contrat venant de la saisie des contrats.
        /// </summary>
        /// <param name="racine">La racine visuelle.</param>
        /// <param name="exercice">L'exercice.</param>        
        /// <param name="idContrat">Le PK du contrat traité.</param>
        /// <param name="filtre">Le filtre de consultation.</param>
        /// <param name="br">Résultats métier.</param>
        public void MettreAJourConsultationContratApresAjout(
                            RacineConsultationContratVisuel racine,
                            Exercice exercice,
                            Guid idContrat,
                            FiltresConsultationContrat filtre,
                            BusinessResult br)
        {
            // A new result replaces the caller's argument, so errors from this method never reach
            // the caller's result.
            br = new BusinessResult();

            BusinessResult reportBr = null;

            //Charger le contrat depuis sa consultation
            CalculContrat calculContrat = null;
            InfoClotureContrat infoClotureContrat = null;
            VisaEntite visaEntite = null;

            //Recuperer le contrat complet par ContratId
            Contrat contratMetier = ServiceProviderHelper<IConsultationContratService>.Instance.ChargerContratPourConsultation(
                idContrat,
                filtre,
                UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                exercice.Id,
                out calculContrat,
                out infoClotureContrat,
                out visaEntite,
                out reportBr);
            br.Merge(reportBr);

            this.CumulMvtChargeExterne.Clear();
            this.CreerContratConsultationContratVisuel(
                true,
                racine,
                exercice,
                contratMetier,
                calculContrat,
                infoClotureContrat,
                visaEntite,
                filtre,
                out reportBr);
            br.Merge(reportBr);

            // Lever les evenements
            this.DoDataLazyRefresh(this, new DataChangedEventArgs(EnumDataLazyRefresh.Synthese));
            this.DoDataLazyRefresh(this, new DataChangedEventArgs(EnumDataLazyRefresh.Cloture));
        }

        /// <summary>
        /// Logique de consultation après suppression.
        /// </summary>
        /// <param name="racine">La racine visuelle.</param>
        /// <param name="contratId">Le PK du contrat supprimé.</param>
        public void MettreAJourConsultationContratApresSuppression(
            RacineConsultationContratVisuel racine,
            Guid contratId)
        {
            if (racine.LignesCloture != null)
            {
                // Supprimer le contrat des listes cloture
                racine.LignesCloture.RemoveAll(c => GuidHelper.IsEqual(c.ContratId, contratId));
            }

            // First throws if the contract id is not in the list.
            racine.Contrats.Remove(racine.Contrats.Where(ligne => GuidHelper.IsEqual(ligne.ContratId, contratId)).First());

            // Lever les evenements
            this.DoDataLazyRefresh(this, new DataChangedEventArgs(EnumDataLazyRefresh.Synthese));
            this.DoDataLazyRefresh(this, new DataChangedEventArgs(EnumDataLazyRefresh.Cloture));
        }

        /// <summary>
        /// Problématique commune à MettreAJourConsultationContratApresModification et MettreAJourConsultationContratApresAjout.
        /// </summary>
        /// <param name="racine">La racine visuelle.</param>
        /// <param name="exercice">L'exercice.</param>
        /// <param name="contrat">Le PK du contrat traité.</param>
        /// <param name="ancienIdCompte">Le PK de l'ancien compte.</param>
        /// <param name="contratMetier">L'entité métier du contrat.</param>
        /// <param name="calculContrat">Le calcul du contrat.</param>
        /// <param name="clotureContrat">La cloture du contrat.</param>
        /// <param name="br">Résultats métier.</param>
        private void MettreAJourCommun(
                                RacineConsultationContratVisuel racine,
                                Exercice exercice,
                                ContratConsultationContratVisuel contrat,
                                Guid ancienIdCompte,
                                Contrat contratMetier,
                                CalculContrat calculContrat,
                                InfoClotureContrat clotureContrat,
                                out BusinessResult br)
        {
            br = new BusinessResult();

            BusinessResult reportBr = null;
            CompteContratDataProvider.GetCompteContrat(ancienIdCompte, out reportBr);
            br.Merge(reportBr);

            // The radical is recomputed only when the account changed, because the radical depends
            // on the contract account.
            if (!GuidHelper.IsEqual(contrat.Compte.Id, ancienIdCompte))
            {
                // Mettre à jour les informations du Radical et de l'onglet synthèse seulement si l'ancien compte est différent du nouveau compte.
                this.ValoriserOngletSyntheseRadicalConsultationContratVisuel(racine, contrat, out reportBr);
                br.Merge(reportBr);
            }

            if (racine.LignesCloture != null && exercice != null)
            {
                // On recalcule les info cloture
                // Supprimer le contrat des listes cloture
                racine.LignesCloture.RemoveAll(c => GuidHelper.IsEqual(c.ContratId, contrat.ContratId));

                if (clotureContrat == null)
                {
                    // A blank closing info is built for the filter's end date when none is stored,
                    // so that the calculation can still run.
                    clotureContrat = new InfoClotureContrat { ContratId = contrat.ContratId, DateReference = racine.Filtre.DateFin, DossierId = racine.DossierId };
                }

                BusinessResult<CO_PrefContrat> prefContrat = this.InstanceFor<ContratPrefDataProvider>(ContratPrefDataProvider.Description).ChargerSynthese(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
                br.Merge(prefContrat);

                BusinessResult<System.Collections.Generic.List<TVA>> listTVA = this.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVAEntreprise(null, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
                br.Merge(listTVA);

                if (br.IsSuccess)
                {
                    BusinessResult<bool> estCalculPreLoyerSeulement = ServiceProviderHelper<IContratCalculChargesService>.Instance.EstCalculCcaCapPreLoyerSeulement(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
                    br.Merge(estCalculPreLoyerSeulement);

                    if (br.IsSuccess)
                    {
                        var calculPossible = VisaRules.VerifierVisaModulePose(racine.DatePoseVisaModule, racine.DateRetraitVisaModule);

                        var resultClotureChgExerciceDebut = CalculContratRules.CalculerChargesPourUnContrat(
                            exercice.DtFin,
                            contratMetier,
                            contrat.Compte,
                            calculContrat,
                            clotureContrat,
                            calculPossible,
                            prefContrat.Value,
                            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA,
                            listTVA.Value,
                            estCalculPreLoyerSeulement.Value);
                        br.Merge(resultClotureChgExerciceDebut);

                        if (br.IsSuccess && !resultClotureChgExerciceDebut.Value.IsNullOrEmpty())
                        {
                            foreach (var ligneCloture in resultClotureChgExerciceDebut.Value)
                            {
                                br.Merge(this.ValoriserLigneOngletCloture(racine, exercice.Id, ligneCloture));

                                if (!br.IsSuccess)
                                {
                                    break;
                                }
                            }
                        }

                        // Si le visa module n'est pas posé, on recalcule la comptabilité cloture en même temps que les montants de cloture
                        if (calculPossible)
                        {
                            ValoriserComptabiliteCloture(racine, this);
                        }
                    }
                }

                // On supprime ces emplacements car le contrat n'est plus affectés dans la cloture (Soit par la suppression soit par l'import de contrat).
                racine.LignesCloture.RemoveAll(ligne => GuidHelper.IsEqual(ligne.ContratId, contratMetier.Id) && ligne.MontantCAP.GetValueOrDefault() == 0 && ligne.MontantCCA.GetValueOrDefault() == 0 &&
                ligne.MontantChargesComptabilite.GetValueOrDefault() == 0 && ligne.MontantChgeCADebut.GetValueOrDefault() == 0 && ligne.MontantChargesNettes.GetValueOrDefault() == 0 &&
                ligne.MontantCCASurPreLoyer.GetValueOrDefault() == 0 && ligne.MontantEcart.GetValueOrDefault() == 0 && ligne.MontantLoyersPeriode.GetValueOrDefault() == 0 && ligne.MontantTVAsurCAP.GetValueOrDefault() == 0);
            }

            // Lever les evenements, les données ont été modifiée en mémoire mais pas en base
            // Voir S#736109 et S#1155702
            this.DoDataLazyRefresh(this, new DataChangedEventArgs(EnumDataLazyRefresh.Synthese));
            this.DoDataLazyRefresh(this, new DataChangedEventArgs(EnumDataLazyRefresh.Cloture));
        }

        /// <summary>
        /// Méthode publique pour mettre à jour l'onglet Synthèse de consultation.
        /// </summary>
        /// <param name="racine">La racine visuelle.</param>
        /// <returns>Résultats métier.</returns>
        public BusinessResult MettreAJourSynthese(RacineConsultationContratVisuel racine)
        {
            BusinessResult br = new BusinessResult();

            // Valoriser l'onglet Synthèse
            racine.SituationsCharges.Clear();
            foreach (ContratConsultationContratVisuel item in racine.Contrats.Where(c => !c.IsContratFictif))
            {
                br.Merge(this.ValoriserOngletSyntheseLigneSituationChargesSelonNature(racine, EnumNatureChargeConsultationContratVisuel.Assurances, item, racine.Filtre));
                br.Merge(this.ValoriserOngletSyntheseLigneSituationChargesSelonNature(racine, EnumNatureChargeConsultationContratVisuel.PrestationsAnnexes, item, racine.Filtre));
            }

            br.Merge(ValoriserOngletSynthese(racine, this));

            return br;
        }

        /// <summary>
        /// Méthode publique pour mettre à jour l'onglet Cloture de consultation.
        /// </summary>
        /// <param name="racine">La racine visuelle.</param>
        /// <param name="contexte">Interface récupération des dépendances.</param>
        /// <returns>Résultats métier.</returns>
        public static BusinessResult MettreAJourCloture(RacineConsultationContratVisuel racine, IObjectProvider contexte)
        {
            // Valoriser l'onglet Cloture
            return ValoriserComptabiliteCloture(racine, contexte);
        }

        #endregion

        #region Méthodes traitant l'enregistrement des données par rapport au contrat visuel

        /// <summary>
        /// Methode qui permettra de mettre a jour le commentaire d'un contrat sans forcement passer par le AC, pour des raisons de perfs.
        /// </summary>
        /// <param name="contratVisuel">Le contrat visuel.</param>
        /// <param name="br">Résultats métier.</param>
        public static void EnregistrerModifierCommentaire(ContratConsultationContratVisuel contratVisuel, BusinessResult br)
        {
            BusinessResult reportBr = null;

            Contrat contrat = ServiceProviderHelper<IContratService>.Instance
                .ChargerContrat(
                contratVisuel.ContratId,
                EnumCriteresEtendueContrat.DescriptionContrat | EnumCriteresEtendueContrat.CriteresCompletCalculEcheancier,
                UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                null,
                out reportBr);

            br.Merge(reportBr);
            if (br.HasViolations())
            {
                return;
            }

            // On met à jour du commentaire
            contrat.Description.Commentaire = contratVisuel.Commentaire;

            // On enregistre les modifications
            ServiceProviderHelper<IContratService>.Instance.EnregistrerContrat(
                contrat,
                null, // Pas besoin de l'exercice ici car on modifie juste le commentaire
                EnumCriteresEtendueContrat.DescriptionContrat | EnumCriteresEtendueContrat.CriteresCompletCalculEcheancier,
                out reportBr);
            br.Merge(reportBr);
        }

        /// <summary>
        /// Methode pour l'enregistrement d'un contrat depuis consultation uniquement pour la grille
        /// pour le recalcul des charges.
        /// </summary>
        /// <param name="racine">La racine visuelle.</param>
        /// <param name="filtre">filtre de la consultation contrat.</param>
        /// <param name="exercice">L'exercice.</param>
        /// <param name="exerciceAnalytiqueId">PK de l'exercice analytique.</param>
        /// <param name="contratVisuel">Le contrat visuel à enregistrer.</param>
        /// <param name="br">Résultats métier.</param>
        public void EnregistrerContratGrille(
            RacineConsultationContratVisuel racine,
            FiltresConsultationContrat filtre,
            Exercice exercice,
            Guid exerciceAnalytiqueId,
            ContratConsultationContratVisuel contratVisuel,
            BusinessResult br)
        {
            BusinessResult reportBr = null;

            // Charger le contrat 
            Contrat contrat = ServiceProviderHelper<IContratService>.Instance
                .ChargerContrat(
                contratVisuel.ContratId,
                EnumCriteresEtendueContrat.DescriptionContrat | EnumCriteresEtendueContrat.CriteresCompletCalculEcheancier,
                UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                exercice.Id,
                out reportBr);
            br.Merge(reportBr);

            if (br.HasViolations())
            {
                return;
            }

            // Mettre a jour des informations métier.
            bool isRechargementNecessaire = !GuidHelper.IsEqual(contrat.Description.CompteContratId, contratVisuel.Compte.Id) ||
                                                      !string.Equals(contrat.Description.Numero, contratVisuel.Numero);

            // This is captured before the account is copied into the business entity, but it is
            // read from the visual, which already holds the edited account.
            Guid? ancienCompteIdContrat = contratVisuel.Compte.Id;

            contrat.Description.Numero = contratVisuel.Numero;
            contrat.Description.NumeroOrdre = contratVisuel.NumeroOrdre;
            contrat.Description.Libelle = contratVisuel.Libelle;
            contrat.Description.Groupe = contratVisuel.Groupe;
            contrat.Description.Etablissement = contratVisuel.Etablissement;
            contrat.Description.OrganismeLoueur = contratVisuel.OrganismeLoueur;
            contrat.Description.TypeBienContrat = contratVisuel.TypeBien;
            contrat.Description.TypeContrat = contratVisuel.TypeContrat;
            contrat.Description.CompteContratId = contratVisuel.Compte.Id;
            contrat.Analytique = ReconstruireAnalytiqueContrat(contrat.Analytique, contratVisuel);

            // Actualiser le cache pour le groupe / prêteur / établissement
            CacheHelper.ClearAllCache(GroupeDataProviderCommon<GroupeContratDataProvider>.GroupePourListeCacheDescription);
            CacheHelper.ClearAllCache(OrganismePreteurDataProviderCommon<OrganismePreteurContratDataProvider>.OrganismePreteurPourListeCacheDescription);
            CacheHelper.ClearAllCache(EtablissementContratDataProvider.EtablissementContratCacheDescription);

            ServiceProviderHelper<IContratService>.Instance.EnregistrerContrat(
                contrat,
                exercice.Id,
                EnumCriteresEtendueContrat.DescriptionContrat | EnumCriteresEtendueContrat.CriteresCompletCalculEcheancier | EnumCriteresEtendueContrat.EntiteAnalytiqueContrat,
                out contrat,
                out br); // Update se fait toujours depuis le contrat ensemble.

            // Valoriser les données du contrat visuel
            contratVisuel.Valoriser(contrat);
            contratVisuel.ValoriserDescription(contrat.Description, this.CompteContratDataProvider.GetCompteContrat(contrat.Description.CompteContratId, out reportBr));

            br.Merge(reportBr);

            // Recharger la racine (modif compte du contrat).
            if (isRechargementNecessaire)
            {
                this.MettreAJourConsultationContratApresModification(
                    racine,
                    filtre,
                    exercice,
                    exerciceAnalytiqueId,
                    contrat.Id,
                    ancienCompteIdContrat,
                    br);
            }
        }

        /// <summary>
        /// Methode pour l'enregistrement d'un contrat depuis consultation uniquement pour la cloture.
        /// </summary>
        /// <param name="racine">La racine visuelle.</param>
        /// <param name="ligneClotureVisuel">Le contrat visuel à enregistrer.</param>
        /// <param name="br">Résultats métier.</param>
        public static void EnregistrerClotureGrille(
            RacineConsultationContratVisuel racine,
            LigneClotureConsultationContratVisuel ligneClotureVisuel,
            BusinessResult br)
        {
            // Preparer le contrat ensemble a enregistré
            BusinessResult reportBr = null;

            InfoClotureContrat infoClotureContrat = ReconstruireInfoClotureContrat(racine, ligneClotureVisuel.ContratId);

            // Only the opening accrued and prepaid amounts come from the edited line; the other
            // closing amounts come from the root's lines for that contract.
            switch (ligneClotureVisuel.NatureCharge)
            {
                case EnumTypeChargeContrat.EstLoyer:
                    infoClotureContrat.MontantChgeCADebutLoyer = ligneClotureVisuel.MontantChgeCADebut;
                    infoClotureContrat.MontantChgeAPDebutLoyer = ligneClotureVisuel.MontantChgeAPDebut;
                    break;

                case EnumTypeChargeContrat.EstAssurance:
                    infoClotureContrat.MontantChgeCADebutAss = ligneClotureVisuel.MontantChgeCADebut;
                    infoClotureContrat.MontantChgeAPDebutAss = ligneClotureVisuel.MontantChgeAPDebut;
                    break;

                case EnumTypeChargeContrat.EstPrestation:
                    infoClotureContrat.MontantChgeCADebutPrest = ligneClotureVisuel.MontantChgeCADebut;
                    infoClotureContrat.MontantChgeAPDebutPrest = ligneClotureVisuel.MontantChgeAPDebut;
                    break;

                // Only rent, insurance and service lines are allowed; any other nature throws.
                default:
                    throw new EnumException(ligneClotureVisuel.NatureCharge);
            }

            // On enregistre les modifications
            ServiceProviderHelper<IInfoClotureContratService>.Instance.EnregistrerInfoClotureContrat(
                infoClotureContrat,
                out reportBr);
            br.Merge(reportBr);
        }

        /// <summary>
        /// Reconstruire une entité métier valorisée depuis l'entité contrat visuel.
        /// </summary>
        /// <param name="visuel">Entité visuelle contrat.</param>
        /// <returns>Résultats métier.</returns>
        public static Contrat ReconstruireContrat(ContratConsultationContratVisuel visuel)
        {
            Contrat metier = new Contrat
            {
                Id = visuel.ContratId,
            };

            // Pour compatibilité, on valorise les premiers champs du contrat moteur
            visuel.ValoriserMetier(metier);

            metier.Description = ReconstruireDescriptionContrat(visuel);

            // Analytics are rebuilt only when the user has the analytic tag right; otherwise
            // Analytique keeps whatever ValoriserMetier left.
            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette))
            {
                metier.Analytique = ReconstruireAnalytiqueContrat(metier.Analytique, visuel);
            }

            return metier;
        }

        /// <summary>
        /// Reconstruire l'objet métier de la descriptif du contrat.
        /// </summary>
        /// <param name="visuel">Visuel du contrat.</param>
        /// <returns>DescriptionContrat.</returns>
        public static DescriptionContrat ReconstruireDescriptionContrat(ContratConsultationContratVisuel visuel)
        {
            DescriptionContrat contratDescription = new DescriptionContrat();

            visuel.ValoriserMetierDescription(contratDescription);

            return contratDescription;
        }

        /// <summary>
        /// Reconstruire l'objet métier de l'analytique du contrat.
        /// </summary>
        /// <param name="analytique">Analytique du contrat métier.</param>
        /// <param name="contratVisuel">L'entité visuel.</param>
        /// <returns>Analytique du contrat.</returns>
        private static AnalytiqueContrat ReconstruireAnalytiqueContrat(AnalytiqueContrat analytique, ContratConsultationContratVisuel contratVisuel)
        {
            if (analytique == null)
            {
                analytique = new AnalytiqueContrat();
            }

            // Affectations
            if (!contratVisuel.Affectations.IsNullOrEmpty())
            {
                analytique.Affectations = contratVisuel.Affectations;
            }
            else
            {
                analytique.Affectations = new List<LigneAffectationAnalytique>();
            }

            analytique.ContratId = contratVisuel.ContratId;

            return analytique;
        }

        /// <summary>
        /// Construire l'objet métier d'info cloture associé au contrat.
        /// </summary>
        /// <param name="racine">Entité racine visuelle à remplir.</param>
        /// <param name="idContrat">Identifiant unique du contrat.</param>
        /// <returns>Objet métier de info cloture.</returns>
        public static InfoClotureContrat ReconstruireInfoClotureContrat(
            RacineConsultationContratVisuel racine,
            Guid idContrat)
        {
            return ReconstruireInfoClotureContrat(racine, racine.ObtenirContrat(idContrat));
        }

        /// <summary>
        /// Construire l'objet métier d'info cloture associé au contrat.
        /// </summary>
        /// <param name="racine">Entité racine visuelle à remplir.</param>
        /// <param name="contratVisuel">Le contrat visuel du métier info cloture.</param>
        /// <returns>Objet métier de info cloture.</returns>
        public static InfoClotureContrat ReconstruireInfoClotureContrat(
            RacineConsultationContratVisuel racine,
            ContratConsultationContratVisuel contratVisuel)
        {
            return ReconstruireInfoClotureContrat(racine, ReconstruireContrat(contratVisuel));
        }

        /// <summary>
        /// Construire l'objet métier d'info cloture associé au contrat.
        /// </summary>
        /// <param name="racine">Entité racine visuelle à remplir.</param>
        /// <param name="contratMetier">Le contrat métier du métier info cloture.</param>
        /// <returns>Objet métier de info cloture.</returns>
        public static InfoClotureContrat ReconstruireInfoClotureContrat(
            RacineConsultationContratVisuel racine,
            Contrat contratMetier)
        {
            InfoClotureContrat metier = new InfoClotureContrat
            {
                ContratId = contratMetier.Id,
                DossierId = racine.DossierId,
                DateReference = racine.Filtre.DateFinExerciceReference.Value
            };

            // Info provenant du visuel
            foreach (LigneClotureConsultationContratVisuel ligneCloture in racine.LignesCloture
                .Where(l => GuidHelper.IsEqual(l.ContratId, contratMetier.Id)))
            {
                switch (ligneCloture.NatureCharge)
                {
                    case EnumTypeChargeContrat.EstLoyer:
                        metier.MontantChgeCADebutLoyer = ligneCloture.MontantChgeCADebut;
                        metier.MontantChgeAPDebutLoyer = ligneCloture.MontantChgeAPDebut;
                        metier.MontantLoyer = ligneCloture.MontantLoyersPeriode;
                        metier.MontantChgeCAPreLoyer = ligneCloture.MontantCCASurPreLoyer;
                        metier.MontantChgeCALoyer = ligneCloture.MontantCCA;
                        metier.MontantChgeAPLoyer = ligneCloture.MontantCAP;
                        metier.MontantTVAChgeAPLoyer = ligneCloture.MontantTVAsurCAP;
                        metier.MontantChgeNetteLoyer = ligneCloture.MontantChargesNettes;
                        metier.MontantChgeComptableLoyer = ligneCloture.MontantChargesComptabilite;
                        metier.MontantEcartLoyer = ligneCloture.MontantEcart;
                        break;
                    case EnumTypeChargeContrat.EstAssurance:
                        metier.MontantChgeCADebutAss = ligneCloture.MontantChgeCADebut;
                        metier.MontantChgeAPDebutAss = ligneCloture.MontantChgeAPDebut;
                        metier.MontantAss = ligneCloture.MontantLoyersPeriode;
                        metier.MontantChgeCAAss = ligneCloture.MontantCCA;
                        metier.MontantChgeAPAss = ligneCloture.MontantCAP;
                        metier.MontantTVAChgeAPAss = ligneCloture.MontantTVAsurCAP;
                        metier.MontantChgeNetteAss = ligneCloture.MontantChargesNettes;
                        metier.MontantChgeComptableAss = ligneCloture.MontantChargesComptabilite;
                        metier.MontantEcartAss = ligneCloture.MontantEcart;
                        break;
                    case EnumTypeChargeContrat.EstPrestation:
                        metier.MontantChgeCADebutPrest = ligneCloture.MontantChgeCADebut;
                        metier.MontantChgeAPDebutPrest = ligneCloture.MontantChgeAPDebut;
                        metier.MontantPrest = ligneCloture.MontantLoyersPeriode;
                        metier.MontantChgeCAPrest = ligneCloture.MontantCCA;
                        metier.MontantChgeAPPrest = ligneCloture.MontantCAP;
                        metier.MontantTVAChgeAPPrest = ligneCloture.MontantTVAsurCAP;
                        metier.MontantChgeNettePrest = ligneCloture.MontantChargesNettes;
                        metier.MontantChgeComptablePrest = ligneCloture.MontantChargesComptabilite;
                        metier.MontantChgeComptablePrest = ligneCloture.MontantChargesComptabilite;
                        metier.MontantEcartPrest = ligneCloture.MontantEcart;
                        break;
                    default:
                        throw new EnumException(ligneCloture.NatureCharge);
                }
            }

            return metier;
        }

        /// <summary>
        /// Construire un VisaModule.
        /// </summary>
        /// <param name="dateReference">Date de l'exercice visé.</param>
        /// <param name="visaModule">Le VisaModule modèle pour le contrat.</param>
        /// <returns>VisaModule.</returns>
        public static VisaModule ConstruireVisaModuleTravail(DateTime dateReference, VisaModule visaModule)
        {
            VisaModule visaModuleOperation = new VisaModule
            {
                Commentaire = visaModule.Commentaire,
                DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                DateReference = dateReference,
            };

            // Builds the opposite operation: it sets the sign-off when none is in place, and
            // otherwise removes it, stamped with the current user and local time.
            if (!VisaRules.VerifierVisaModulePose(visaModule))
            {
                visaModuleOperation.CollaborateurPoseVisa = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                visaModuleOperation.DatePoseVisa = System.DateTime.Now;
            }
            else
            {
                visaModuleOperation.CollaborateurRetraitVisa = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                visaModuleOperation.DateRetraitVisa = System.DateTime.Now;
            }

            return visaModuleOperation;
        }

        #endregion

        /// <summary>
        /// Vérifie s'il est possible de traiter la posé de Visa Module selon les règles suivantes :
        /// - Ne pas pouvoir traiter le Visa Module si l'exercice est clos
        /// - Ne pas pouvoir traiter le Visa Module si les données sont filtrées
        /// - Ne pas pouvoir traiter le Visa Module s'il existe un Visa Module plus récent.
        /// </summary>
        /// <param name="filtre">Le filtre en cour.</param>
        /// <param name="exercices">Listes des exercices.</param>
        /// <param name="businessResult">Propriété de type <see cref="BusinessResult"/>.</param>
        public static void VerifierPossibiliteTraiterVisaModule(FiltresConsultationContrat filtre, IEnumerable<Exercice> exercices, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();

            Exercice exerciceTraite = ExerciceRules.ObtenirExercice(exercices, filtre.DateFin);

            // Closed-year and filtered-data checks apply only if a year contains the filter end
            // date; the newer sign-off check always applies.
            if (exerciceTraite != null)
            {
                // On commence par controler si l'exercice n'est pas déjà cloturé ou archivé
                if (ExerciceRules.EstExerciceClosOuArchive(exerciceTraite))
                {
                    businessResult.Violations.Add(
                        BusinessErrorKindsCompta.Contrats.ContratVisaModuleExerciceClos,
                        BusinessViolationLevel.Error,
                        ContratsErrorsCodes.ContratVisaModuleExerciceClos);
                }

                // On controle que les critères ne sont pas filtrés
                if (!DateHelper.IsEqualTo(filtre.DateDebut, exerciceTraite.DtDeb) || !DateHelper.IsEqualTo(filtre.DateFin, exerciceTraite.DtFin) || filtre.EtatContrat != EnumEtatContrat.Tous)
                {
                    businessResult.Violations.Add(
                        BusinessErrorKindsCompta.Contrats.ContratVisaModuleDonneesFiltrees,
                        BusinessViolationLevel.Error,
                        ContratsErrorsCodes.ContratVisaModuleDonneesFiltrees);
                }
            }

            // On charge le prochain VisaModule et on controle qu'il n'existe pas de VisaModule plus récent que l'exercice traite
            VisaModule resultDernierVisaModule = ServiceProviderHelper<IVisaContratService>.Instance.ChargerDernierVisaModule(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out BusinessResult reportBr);

            businessResult.Merge(reportBr);
            // A sign-off dated after the filter end blocks this one, so only the latest sign-off
            // can be set or removed.
            if (resultDernierVisaModule != null && DateHelper.IsGreaterThan(resultDernierVisaModule.DateReference, filtre.DateFin))
            {
                businessResult.Violations.Add(
                    BusinessErrorKindsCompta.Contrats.ContratVisaModuleExistePlusRecent,
                    BusinessViolationLevel.Error,
                    ContratsErrorsCodes.ContratVisaModuleExistePlusRecent);
            }
        }

        /// <summary>
        /// Methode combinant le radical en cours avec les dates des contrats,
        /// En validant la similarité des informations et en renvoyant une structure reutilisable
        /// pour le serveur.
        /// Renvoi un intervalle de comptes correspondant a l'union des 2 critères.
        /// </summary>
        /// <param name="radicalBellatro">radical.</param>
        /// <param name="compteDebutFiltre">compteDebut du filtre.</param>
        /// <param name="compteFinFiltre">compteFin du filtre.</param>
        /// <param name="contexte">Contexte courant.</param>
        /// <returns>IntervalleComptes.</returns>
        private static IntervalleComptes UnionIntervalCompteAutorise(
            string radicalBellatro,
            string compteDebutFiltre,
            string compteFinFiltre,
            IObjectProvider contexte)
        {
            // Construction du debut de compte pour gerer la présencce de ** ou des autorisations de comptes pour les utilisateurs.
            string debut = CompteRules.CompleterCompte(radicalBellatro, CaractereCompletionCompte.Avant00, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            // The upper bound is completed to the maximum account length, not the dossier length,
            // so that longer account numbers under the radical are still included.
            string fin = CompteRules.CompleterCompte(radicalBellatro, CaractereCompletionCompte.Apres99TailleMax, CompteGeneralRules.NumeroLongueurMaximale);

            string debutFiltreToComplet = string.Empty;
            string finFiltretoComplet = string.Empty;

            // Construction du début et fin du compte en fonction des contrats du filtre a afficher et des droits de l'utilisateur
            if (string.IsNullOrEmpty(compteDebutFiltre))
            {
                debutFiltreToComplet = string.Empty;
            }
            else
            {
                // The filter account is padded with '0' to the account length and then cut to the
                // radical's length so that it can be compared with the radical. For example, with
                // a length of 8 and radical 612, "6125" becomes "61250000" and then "612".
                debutFiltreToComplet = compteDebutFiltre.PadRight(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, '0').Substring(0, radicalBellatro.Length);
            }

            if (string.IsNullOrEmpty(compteFinFiltre))
            {
                finFiltretoComplet = string.Empty;
            }
            else
            {
                finFiltretoComplet = compteFinFiltre.PadRight(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, '0').Substring(0, radicalBellatro.Length);
            }

            string newCompteDebut = string.Empty;
            string newCompteFin = string.Empty;

            // cas ou on est sur le bon radical
            if (string.Equals(radicalBellatro, debutFiltreToComplet))
            {
                // si le compte autorisé de l'ut est inférieur au filtre demandé, on prend le filtre comme début
                if (string.Compare(debut, compteDebutFiltre, StringComparison.Ordinal) < 0)
                {
                    newCompteDebut = compteDebutFiltre;
                }
                else
                {
                    newCompteDebut = debut;
                }

                // sinon on prend le début compte autorisé de l'ut  
            }
            else if (string.IsNullOrEmpty(debutFiltreToComplet))
            {
                newCompteDebut = debut;
            }
            else if (string.Compare(radicalBellatro, debutFiltreToComplet, StringComparison.Ordinal) >= 0)
            {
                newCompteDebut = debut;
            }
            else
            {
                newCompteDebut = compteDebutFiltre;
            }

            // cas ou on est sur le bon radical
            if (string.Equals(radicalBellatro, finFiltretoComplet))
            {
                // si le compte autorisé de l'ut est supérieur au filtre demandé, on prend le filtre comme fin.
                if (string.Compare(fin, compteFinFiltre, StringComparison.Ordinal) < 0)
                {
                    newCompteFin = fin;
                }
                else
                {
                    newCompteFin = compteFinFiltre;
                }

                // sinon on prend la fin compte autorisé de l'ut  
            }
            else if (string.IsNullOrEmpty(finFiltretoComplet))
            {
                newCompteFin = fin;
            }
            else if (string.Compare(radicalBellatro, finFiltretoComplet, StringComparison.Ordinal) > 0)
            {
                newCompteFin = compteFinFiltre;
            }
            else
            {
                newCompteFin = fin;
            }

            // on vérifie qu'on a des valeurs correctes (début < fin)
            if (!string.IsNullOrEmpty(newCompteDebut) && !string.IsNullOrEmpty(newCompteFin))
            {
                if (string.Compare(newCompteDebut, newCompteFin, StringComparison.Ordinal) <= 0)
                {
                    return new IntervalleComptes
                    {
                        CompteDebut = newCompteDebut,
                        CompteFin = newCompteFin
                    };
                }
            }

            // Si pas de valeurs correctes, on renvoie un intervalle null
            return null;
        }

        /// <summary>
        /// L'union de plusieurs radicaux contrats en OU logique.
        /// </summary>
        /// <param name="compteDebut">compteDebut du filtre.</param>
        /// <param name="compteFin">compteFin du filtre.</param>
        /// <param name="radicaux">Les radicaux sélectionnés par l'utilisateur.</param>
        /// <param name="contexte">Contexte courant.</param>
        /// <returns>ListeIntervallesComptes.</returns>
        private static ListeIntervallesComptes DetermineIntervallesComptes(
                                                        string compteDebut,
                                                        string compteFin,
                                                        List<RadicalConsultationContratVisuel> radicaux,
                                                        IObjectProvider contexte)
        {
            ListeIntervallesComptes intervalComptesTotal = new ListeIntervallesComptes();
            intervalComptesTotal.Items = new List<IntervalleComptes>();

            if (radicaux != null)
            {
                // on parcoure uniquement les radicaux pere, car on prend la comptabilité dans le but de valoriser le tableau comptable de consultation de contrat
                foreach (RadicalConsultationContratVisuel radical in ObtenirRadicauxPeres(radicaux))
                {
                    // union de l'intervalle de compte déterminé de et vers + attentes de l'utilisateur + droits
                    IntervalleComptes intervalComptes = UnionIntervalCompteAutorise(radical.Code, compteDebut, compteFin, contexte);

                    // si on a pas déjà déclaré l'intervalle
                    if (intervalComptes != null &&
                        intervalComptesTotal.Items.Find(interv => string.Equals(interv.CompteDebut, intervalComptes.CompteDebut) &&
                            string.Equals(interv.CompteFin, intervalComptes.CompteFin)) == null)
                    {
                        // ajouter l'intervalle au total
                        intervalComptesTotal.Items.Add(intervalComptes);
                    }
                }
            }

            return intervalComptesTotal;
        }

        /// <summary>
        /// Obtenir les radicaux pères parmi une liste radicaux fournie.
        /// </summary>
        /// <param name="radicaux">Liste des radicaux fournie.</param>
        /// <returns>Liste des radicaux pères.</returns>
        private static List<RadicalConsultationContratVisuel> ObtenirRadicauxPeres(List<RadicalConsultationContratVisuel> radicaux)
        {
            List<RadicalConsultationContratVisuel> radicauxPeres = new List<RadicalConsultationContratVisuel>();

            // on se base sur l'ordre alphabetique pour le code radical
            foreach (RadicalConsultationContratVisuel radical in radicaux.OrderBy(r => r.Code))
            {
                // Codes are visited in ordinal-like ascending order, so a parent prefix always
                // comes before its children. Any code starting with an already kept code is a
                // child and is skipped; for example, from 612, 6122 and 613, only 612 and 613 are
                // kept.
                if (!radicauxPeres.Where(r => radical.Code.StartsWith(r.Code, StringComparison.Ordinal)).Any())
                {
                    radicauxPeres.Add(radical);
                }
            }

            return radicauxPeres;
        }
    }
}
