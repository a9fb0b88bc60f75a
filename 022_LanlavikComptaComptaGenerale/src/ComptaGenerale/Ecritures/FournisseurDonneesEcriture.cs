using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Activite = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Activite;
using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using IEntrepriseService = Lanlavik.CFGIP.General.Tiers.IEntrepriseService;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur des données nécessaires à la saisie des écritures.
    /// </summary>
    public class FournisseurDonneesEcriture : BusinessDataProviderBase, IFournisseurDonneesSaisieEcriture, IFournisseurDonneesEcriture, IFournisseurDonneesReleveBancaire, IFournisseurDonneesEcritureComptable, IFournisseurDonneesEcritureLettrage, IFournisseurDonneesEcritureAnalytique, IFournisseurDonneesControleAnalytiqueEtalon, IFournisseurDonneesDevise
    {
        #region Champs privés
        private Dictionary<Guid, bool> _dicoPeriodeIdProgTravail; // Dictionnaire du cache du résultat de VerifierExistenceProgTrvPerio
        private Dictionary<Guid, bool> _dicoEcritureIdFeuilleTravail; // Dictionnaire du cache du résultat de VerifierLienEcritureEnRevision
        /// <summary>
        /// Dictionnaire d'entreprise
        /// </summary>
        private Dictionary<Guid, Entreprise> _dicoEntrepriseDossier;
        private Dictionary<string, CompteEtalon> _dicoNumeroCptEtalon; // Dictionnaire du cache des comptes étalons
        // Les informations du dernier journal saisie, stocké côté provider pour ne pas être réinitilaisé à chaque changement de dossier
        private InfosDernierJnx _infosDernierJnx;
        // Le nombre de décimales d'affichage de la saisie des écritures
        private int? _nbDecAffPrixUnitaire;
        // Cache de la valeur du paramètre CORRECTGC
        private bool? _estCORRECTGCCharger;
        private bool? _estCLEANMVTSMASQUECharger;
        private Dictionary<Guid, Dictionary<Guid, List<CptPerioVisa>>> _dictionnairePeriodeDicoCptIdPerioVisa;
        private Guid? _dossierCourantId;
        /// <summary>
        /// Dictionnaire associant les ecritureId aux liste de MouvementStockAppro qui leurs sont associées
        /// </summary>
        private Dictionary<Guid, List<MouvementStockAppro>> _dicoListeMvtStockAppro;
        private bool? _estUtilisateurExterne;
        #endregion

        /// <summary>
        /// The description is built once and shared, so every InstanceFor call with it resolves to
        /// the same named scope.
        /// </summary>
        private static BusinessDataProviderDescription<FournisseurDonneesEcriture> _defaultDescription = new BusinessDataProviderDescription<FournisseurDonneesEcriture>(ObjectScope.Context);

        /// <summary>
        /// Description du fournisseur.
        /// </summary>
        public static BusinessDataProviderDescription<FournisseurDonneesEcriture> DefaultDescription
        {
            get { return _defaultDescription; }
        }
       

        ///<summary> 
        ///Description de notre cache pour les MouvementLieRapprochement   
        ///</summary>
        private readonly static CacheDescription<Guid, MouvementLieeRapprochement> MouvementLieRapprochementTvaDescription = new CacheDescription<Guid, MouvementLieeRapprochement>(ObjectScope.Context);

        ///<summary> 
        ///Description de notre cache pour les MouvementLettrePointeEcri   
        ///</summary>
        private readonly static CacheDescription<Guid, MouvementLettrePointeEcri> ListeMouvementLettreDescription = new CacheDescription<Guid, MouvementLettrePointeEcri>(ObjectScope.Context);

        ///<summary> 
        ///Description de notre cache pour les MouvementLettrePointeEcri   
        ///</summary>
        private readonly static CacheDescription<Guid, MouvementLettrePointeEcri> ListeMouvementPointeDescription = new CacheDescription<Guid, MouvementLettrePointeEcri>(ObjectScope.Context);


        /// <summary>
        /// Récupère Le PD des preferences générales. 
        /// </summary>
        protected PrefGeneraleDataProvider PreferencesGenerales
        {
            get { return InstanceFor(PrefGeneraleDataProvider.Description); }
        }

        /// <summary>
        /// Récupère Le PD des preferences Collaboratif. 
        /// </summary>
        private ComptaCollaboratifPrefDataProvider PrefCollaboratifDataProvider
        {
            get { return InstanceFor(ComptaCollaboratifPrefDataProvider.Description); }
        }


        /// <summary>
        /// Récupère le Fournisseur de donnees pour le parametrage.
        /// </summary>
        private ParamSaisieEcrituresDProvider ParamSaisieEcrituresProvider
        {
            get { return InstanceFor(ParamSaisieEcrituresDProvider.Description); }
        }



        /// <summary>
        /// Récupère le Fournisseur de donnees pour le parametrage des écritures de RelevesBancaires.
        /// </summary>
        private ParamSaisieReleveBancaireDataProvider ParamSaisieReleveBancaireDataProvider
        {
            get { return InstanceFor(ParamSaisieReleveBancaireDataProvider.DescriptionReleveBancaire); }
        }


        /// <summary>
        /// Récupère le Fournisseur de donnees pour les journeaux.
        /// </summary>
        private JournalDataProvider JournalDataProvider
        {
            get { return InstanceFor(JournalDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de donnees pour les exercices.
        /// </summary>
        private ExerciceDataProvider ExerciceDataProvider
        {
            get { return InstanceFor(ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de donnees pour les comptes.
        /// </summary>
        private CompteDataProvider CompteDataProvider
        {
            get { return InstanceFor(CompteDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de donnees pour les périodes.
        /// </summary>
        private PeriodeDataProvider PeriodeDataProvider
        {
            get { return InstanceFor(PeriodeDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le fournisseur de données des exercices courants
        /// </summary>
        private ExerciceCourantDProvider ExerciceCourantDProvider
        {
            get { return InstanceFor(ExerciceCourantDProvider.ExerciceCourantDProviderDescription); }
        }


        /// <summary>
        /// Récupère le Fournisseur de donnees pour les LibelleAutomatique
        /// </summary>
        private LibelleAutomatiqueDataProvider LibelleAutomatiqueDataProvider
        {
            get { return InstanceFor(LibelleAutomatiqueDataProvider.Description); }
        }


        /// <summary>
        /// Récupère le Fournisseur de données des TVAs depuis la base locale
        /// </summary>
        private TVADataProvider TVADataProvider
        {
            get { return InstanceFor(TVADataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données des déclaration de TVA (depuis la base locale)
        /// </summary>
        private DeclarationTVADataProvider DeclarationTVADataProvider
        {
            get { return InstanceFor(DeclarationTVADataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données pour les comptes d'emprunts
        /// </summary>
        private CompteEmpruntDataProvider CompteEmpruntDataProvider
        {
            get { return InstanceFor(CompteEmpruntDataProvider.CompteEmpruntDescription); }
        }

        /// <summary>
        /// Récupère le Fournisseur de donnees pour les préférences de lettrage.
        /// </summary>
        private LettragePrefDataProvider LettragePrefDataProvider
        {
            get { return InstanceFor(LettragePrefDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données pour les TypeOperationTVA standard
        /// </summary>
        private TypeOperationTVADataProvider TypeOperationTVADataProvider
        {
            get { return InstanceFor(TypeOperationTVADataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données pour les intervalles
        /// </summary>
        private IntervallesDataProvider IntervallesDataProvider
        {
            get { return InstanceFor(IntervallesDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données pour les modes de réglements
        /// </summary>
        private ModeReglementDataProvider ModeReglementDataProvider
        {
            get { return InstanceFor(ModeReglementDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données pour les Axes
        /// </summary>
        private AxeDataProvider AxeDataProvider
        {
            get { return InstanceFor(AxeDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données pour les Activités
        /// </summary>
        private ActiviteDataProvider ActiviteDataProvider
        {
            get { return InstanceFor(ActiviteDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données pour les Dossier Etalons
        /// </summary>
        private DossierEtalonDataProvider DossierEtalonDataProvider
        {
            get { return InstanceFor(DossierEtalonDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données pour les Quantités
        /// </summary>
        private QuantiteDataProvider QuantiteDataProvider
        {
            get { return InstanceFor(QuantiteDataProvider.Description); }
        }

        /// <summary>
        /// Récupère le Fournisseur de données des dossiers permanents de l'entreprise
        /// </summary>
        private DPEntrepriseDataProvider DPEntrepriseDataProvider
        {
            get { return InstanceFor(DPEntrepriseDataProvider.Description); }
        }
        

        /// <summary>
        /// Récupère le Fournisseur de données pour les catégories libellés automatisés
        /// </summary>
        private CategorieDataProviderDossierCourant CategorieDataProviderDossierCourant
        {
            get { return InstanceFor(CategorieDataProviderDossierCourant.Description); }
        }

        /// <summary>
        /// Méthode permettant de retourner le bon fournisseur pour la saisie des écritures
        /// </summary>
        /// <returns></returns>
        public IFournisseurDonneesControleAnalytiqueEtalon DonnerFournisseurControleAnalytiqueEtalon()
        {
            return InstanceFor(FournisseurDonneesControleAnalytiqueEtalon.DefaultDescription);
        }

        #region Récupération des données
        /// <summary>
        /// Accesseur pour le fournisseur de données de Ecriture
        /// </summary>
        public EcritureDataProvider EcritureDataProvider
        {
            get { return InstanceFor(EcritureDataProvider.Description); }
        }

        /// <summary>
        /// Récupère une écritures d'un exercice d'un dossier.
        /// </summary>
        /// <param name="dossierId">l'identifiant technique du dossier</param>
        /// <param name="ecritureId">L'identifiant technique de l'écriture</param>
        /// <param name="niveauContenuEcriture">Le niveau de l'écriture</param>
        /// <param name="niveauContenuMouvement">Le niveau de l'écriture pour les mouvements</param>
        public BusinessResult<Ecriture> DonnerEcriture(Guid dossierId, Guid ecritureId, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement)
        {
            return EcritureDataProvider.ChargerEcriture(dossierId, ecritureId, niveauContenuEcriture, niveauContenuMouvement);
        }

        /// <summary>
        /// Récupère un compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte </param>
        /// <param name="niveauContenuCompte">Le niveau de contenu du compte</param>
        /// <returns>Le compte identifié par l'identifiant fourni</returns> 
        public BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, Guid compteId, NiveauContenuCompte niveauContenuCompte)
        {
            // An empty account id returns an empty result without calling the loader.
            if (!compteId.IsNullOrEmpty())
                return CompteDataProvider.ChargerCompteParId(dossierId, exerciceId, compteId);
            else
                return new BusinessResult<Compte>();
        }

        /// <summary>
        /// Récupère une liste de comtpe d'un dossier en fonction d'une liste d'id
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="listeCompteId">La liste de comtpe a récupérer</param>
        /// <param name="niveauContenuCompte">Le niveau de contenu du compte</param>
        /// <returns>La liste des comptes</returns> 
        public BusinessResult<List<Compte>> DonnerListeCompte(Guid dossierId, Guid exerciceId, List<Guid> listeCompteId, NiveauContenuCompte niveauContenuCompte)
        {
            BusinessResult<List<Compte>> resultat = new BusinessResult<List<Compte>>();
            // A null or empty id list returns a success with a null value and makes no server
            // call.
            if (listeCompteId != null && listeCompteId.Count > 0)
            {
                // The whole account list of the fiscal year is loaded and then filtered. Requested
                // ids that are not found are simply missing from the result, and the result keeps
                // the loader's order.
                BusinessResult<IEnumerable<Compte>> plv = CompteDataProvider.ChargerListeCompte(dossierId, exerciceId);
                resultat.Merge(plv);
                if (resultat.IsSuccess && plv.Value != null)
                    resultat.Value = plv.Value.Where(c => listeCompteId.Contains(c.Id)).ToList();
            }
            return resultat;
        }

        /// <summary>
        /// Récupère un compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="noCompte">Numero du compte</param>
        /// <param name="niveauContenuCompte">Le niveau de contenu du compte</param>
        /// <returns>Le compte identifié par le numéro fourni</returns> 
        public BusinessResult<Compte> DonnerCompteParNumero(Guid dossierId, Guid exerciceId, string noCompte, NiveauContenuCompte niveauContenuCompte)
        {
            return CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, noCompte);
        }

        /// <summary>
        /// Récupère un compte par numéro
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercie</param>
        /// <param name="numeroCompte">Le numéro de compte</param>
        /// <param name="niveau">Le niveau de contenu du compte</param>
        /// <param name="tailleNoCompte">La taille du numéro de compte</param>
        /// <returns>Le Compte</returns>
        public BusinessResult<Compte> ChargerCreerCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte, NiveauContenuCompte niveau, short tailleNoCompte)
        {
            return CompteDataProvider.ChargerCreerCompteParNumero(dossierId, exerciceId, numeroCompte, tailleNoCompte);
        }
        /// <summary>
        /// Récupère un exercice d'un dossier.
        /// </summary>
        /// <param name="dossierId">l'identifiant technique du dossier</param>
        /// <param name="exerciceId">L'identifiant technique de l'exercice</param>
        public BusinessResult<Exercice> DonnerExercice(Guid dossierId, Guid exerciceId)
        {
            return ExerciceDataProvider.ChargerExercice(dossierId, exerciceId);
        }

        /// <summary>
        /// Récupère un exercice d'un dossier.
        /// </summary>
        /// <param name="dossierId">l'identifiant technique du dossier</param>
        /// <param name="dateExo">La date de l'exercice</param>
        public BusinessResult<Exercice> DonnerExerciceParDate(Guid dossierId, DateTime dateExo)
        {
            FiltreExercice filtre = new FiltreExercice();
            filtre.DossierId = dossierId;
            return DonnerExerciceParDate(filtre, dateExo);
        }

        /// <summary>
        /// Récupère un journal
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <returns>Le journal identifié par l'identifiant fourni</returns> 
        public BusinessResult<Journal> DonnerJournal(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            // An empty journal id returns an empty result without calling the loader.
            if (journalId.IsNullOrEmpty())
                return new BusinessResult<Journal>();
            return JournalDataProvider.ChargerJournal(dossierId, exerciceId, journalId);
        }

        /// <summary>
        /// Récupère un Journal par son code
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="codeJournal">le code du Journal</param>
        /// <returns>Le Journal correspondant au code</returns>
        public BusinessResult<Journal> DonnerJournalParCode(Guid dossierId, Guid exerciceId, string codeJournal)
        {
            return JournalDataProvider.ChargerJournal(dossierId, exerciceId, codeJournal);
        }

        /// <summary>
        /// Recuperer un période
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>Le periode identifié par l'identifiant fourni</returns> 
        public BusinessResult<Periode> DonnerPeriode(Guid dossierId, Guid exerciceId, Guid periodeId)
        {
            BusinessResult<Periode> resultat = new BusinessResult<Periode>();

            // On charge la liste des périodes de l'exercice
            BusinessResult<List<Periode>> brEtat = DonnerListePeriode(dossierId, exerciceId);
            resultat.Merge(brEtat);

            // The period is searched in the fiscal year's list. An unknown id returns a success
            // with a null value.
            if (brEtat.IsSuccess && brEtat.Value != null)
            {
                // On parcours chaque période et on retourne la période qui a le meme Id qu'en parametre
                foreach (Periode periode in brEtat.Value)
                {
                    if (GuidHelper.IsEqual(periode.Id, periodeId))
                    {
                        resultat.Value = periode;
                        break;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Récupère un Intervalle en fonction de son code
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="code">le code de l'intervalle</param>
        /// <returns>Un intervalle</returns> 
        public BusinessResult<IntervalleCompte> DonnerIntervalle(Guid dossierId, Int16 code)
        {
            return IntervallesDataProvider.CodeVersIntervalle(dossierId, code);
        }

        /// <summary>
        /// Récupère un période d'un exercice ouvert
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>La première période hors situation de l'exercice</returns> 
        public BusinessResult<Periode> DonnerPeriodeExercice(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Periode> resultat = new BusinessResult<Periode>();
            BusinessResult<List<Periode>> brPeriode = PeriodeDataProvider.ChargerListePeriodeExercice(dossierId, exerciceId);
            resultat.Merge(brPeriode);
            if (brPeriode.IsSuccess && brPeriode.Value != null)
            {
                // Returns the first period that is not a situation period. It assumes that each
                // fiscal year has only one such period open.
                Periode periodeResultat = brPeriode.Value.FirstOrDefault(p => !p.EstSituation); // On suppose qu'il n'y a qu'une période non situation qui est ouverte par exercice
                resultat.Value = periodeResultat;
            }

            return resultat;
        }


        #endregion


        /// <summary>
        /// Récupère le paramétrage de l'écran de saisie
        /// </summary>
        /// <returns>ParamSaisieEcritures</returns>
        public BusinessResult<ParamSaisieEcritures> DonnerParamEcriture()
        {
            return ParamSaisieEcrituresProvider.DonnerParamSaisieEcritures();
        }

        /// <summary>
        /// Charge la liste des TVAs d'un dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <returns></returns>
        public BusinessResult<List<TVA>> DonnerListeTVA(Guid dossierId)
        {
            return TVADataProvider.ChargerTVAEntreprise(null, dossierId);
        }

        /// <summary>
        /// Charger la TVA id donnée
        /// </summary>
        /// <param name="dossierId">identifiant du dossier, utlisé pour les droits</param>
        /// <param name="tvaId">identifiant de la TVA à charger</param>
        /// <returns>la TVA correspondnate</returns>
        public BusinessResult<TVA> DonnerTVA(Guid dossierId, Guid tvaId)
        {
            return TVADataProvider.ChargerTVA(dossierId, tvaId);
        }

        /// <summary>
        /// Cree la Tva exercice pour affectation depuis etalon (complement code + creation pour affectation dans l'exercice dossier courant)
        /// </summary>
        /// <param name="dossierId">ID du dossier courant</param>
        /// <param name="exerciceId">ID de l'exercice courant</param>
        /// <param name="codeTVA">Code de la Tva à charger</param>
        /// <param name="tailleNoCompte">Taille du numero de compte du dossier</param>
        /// <returns>BusinessResult<TVA></returns>
        public BusinessResult<TVA> CreerTVAExoPourAffectationDepuisEtalon(Guid dossierId, Guid exerciceId, string codeTVA, int  tailleNoCompte)
        {
            return ServiceProviderHelper<ITVAService>.Instance.CreerTVAExoPourAffectationDepuisEtalon(dossierId, exerciceId, codeTVA, tailleNoCompte);
        }


        /// <summary>
        /// récupère un symbole pour une devise
        /// </summary>
        /// <param name="deviseId">Identifiant technique de la devise</param>
        /// <returns>
        /// Le symbole correspondant
        /// </returns>
        public BusinessResult<string> DonnerSymboleDevise(string deviseId)
        {
            return InstanceFor(DossierDataProvider.Description).DonnerSymboleDeviseBase(deviseId);
        }

        /// <summary>
        /// récupère le nombre de décimal pour les montants
        /// </summary>
        /// <param name="deviseId">Identifiant technique de la devise</param>
        /// <returns>
        /// Le nombre de décimal par défaut à 2
        /// </returns>
        public BusinessResult<short> DonnerNbDecimalMontant(string deviseId)
        {
            // The default of 2 decimals is kept when the currency cannot be read, or when its unit
            // price precision does not convert to a short.
            BusinessResult<short> resultat = new BusinessResult<short>();
            resultat.Value = 2;
            string deviseIdServeir = deviseId;
            // An empty currency id means the base currency of the company. If that lookup fails,
            // the blank id is still passed to LireDevise.
            if (string.IsNullOrWhiteSpace(deviseIdServeir))
            {
                BusinessResult<string> brDeviseDossier = DonnerDeviseBase();
                resultat.Merge(brDeviseDossier);
                if (resultat.IsSuccess)
                {
                    deviseIdServeir = brDeviseDossier.Value;
                }

            }

            BusinessResult<Devise> brDevise = InstanceFor(DevisesBusinessDataProvider.DefaultDescription).LireDevise(deviseIdServeir);
            resultat.Merge(brDevise);

            if (resultat.IsSuccess && brDevise.Value != null)
            {
                try
                {
                    // PrecisionPu is converted with the current culture. A value outside the Int16
                    // range, for example 40000, falls back to 2 instead of throwing.
                    resultat.Value = Convert.ToInt16(brDevise.Value.PrecisionPu, CultureInfo.CurrentCulture);
                }
                catch (ArgumentException)
                {
                    resultat.Value = 2;
                }
                catch (FormatException)
                {
                    resultat.Value = 2;
                }
                catch (OverflowException)
                {
                    resultat.Value = 2;
                }

            }


            return resultat;
        }

        /// <summary>
        /// Vérifie si un mouvement est lié à un rapprochement tva
        /// </summary>
        /// <param name="idMouvement">Identifiant du mouvement</param>
        /// <param name="idDossier">Identifiant du dossier</param>
        public BusinessResult<DateTime?> EstMouvementLieARapprochementTva(Guid idMouvement, Guid idDossier)
        {
            BusinessResult<DateTime?> resultatComp = null;

            MouvementLieeRapprochement ecritureEnCache = null;
            // Results from the server are cached per movement id in a named cache. A null date is
            // cached too, so "not reconciled" is remembered as well as a date.
            if (!InstanceFor(MouvementLieRapprochementTvaDescription).TryGetByTechnicalKey(idMouvement, out ecritureEnCache))
            {
                resultatComp = ServiceProviderHelper<IRapprochementService>.Instance.EstMouvementLieARapprochementTva(idMouvement, idDossier);
                //si tout c'est bien passé, on met à jour le cache avec la nouvelle valeur
                if (resultatComp.IsSuccess)
                {
                    InstanceFor(MouvementLieRapprochementTvaDescription).Add(idMouvement, new MouvementLieeRapprochement
                    {
                        MouvementId = idMouvement,
                        DateRapprochementTVA = resultatComp.Value
                    });
                }
            }
            else
            {
                // A cache hit builds a fresh result with no messages. The caller cannot tell it
                // apart from a server answer.
                resultatComp = new BusinessResult<DateTime?>();
                resultatComp.Value = ecritureEnCache.DateRapprochementTVA;
            }

            return resultatComp;
        }


        /// <summary>
        /// Donne la liste des mouvements lettrés d'une écriture
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'écriture</param>
        public BusinessResult<List<Guid>> DonnerListeMvtLettreEcri(Guid dossierId, Guid ecritureId)
        {
            BusinessResult<List<Guid>> resultatComp = null;

            MouvementLettrePointeEcri ecritureEnCache = null;
            // Lettered movements are cached per entry id until
            // MettreAJourDonneesEnCacheLieeEcriture clears the cache.
            if (!InstanceFor(ListeMouvementLettreDescription).TryGetByTechnicalKey(ecritureId, out ecritureEnCache))
            {
                resultatComp = ServiceProviderHelper<IEcritureService>.Instance.DonnerListeMvtLettreEcri(dossierId, ecritureId);
                //si tout c'est bien passé, on met à jour le cache avec la nouvelle valeur
                if (resultatComp.IsSuccess)
                {
                    InstanceFor(ListeMouvementLettreDescription).Add(ecritureId, new MouvementLettrePointeEcri
                    {
                        EcritureId = ecritureId,
                        ListeMouvementLettrePointe = resultatComp.Value
                    });
                }
            }
            else
            {
                // A copy of the cached list is returned, so callers that change their list do not
                // alter the cached one.
                resultatComp = new BusinessResult<List<Guid>>();
                resultatComp.Value = new List<System.Guid>();
                // A null cached list, which happens when the server returned a success with a
                // null list, gives an empty list.
                if (ecritureEnCache.ListeMouvementLettrePointe != null)
                    resultatComp.Value.AddRange(ecritureEnCache.ListeMouvementLettrePointe);
            }

            return resultatComp;
        }

        /// <summary>
        /// Donne la liste des mouvements pointés d'une écriture
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'écriture</param>
        public BusinessResult<List<Guid>> DonnerListeMvtPointeEcri(Guid dossierId, Guid ecritureId)
        {
            BusinessResult<List<Guid>> resultatComp = null;

            MouvementLettrePointeEcri ecritureEnCache = null;
            // Same caching scheme as for lettered movements, kept in a separate cache so pointed
            // and lettered lists for one entry do not overwrite each other.
            if (!InstanceFor(ListeMouvementPointeDescription).TryGetByTechnicalKey(ecritureId, out ecritureEnCache))
            {
                resultatComp = ServiceProviderHelper<IEcritureService>.Instance.DonnerListeMvtPointeEcri(dossierId, ecritureId);
                //si tout c'est bien passé, on met à jour le cache avec la nouvelle valeur
                if (resultatComp.IsSuccess)
                {
                    InstanceFor(ListeMouvementPointeDescription).Add(ecritureId, new MouvementLettrePointeEcri
                    {
                        EcritureId = ecritureId,
                        ListeMouvementLettrePointe = resultatComp.Value
                    });
                }
            }
            else
            {
                // A copy of the cached list is returned, so callers that change their list do not
                // alter the cached one.
                resultatComp = new BusinessResult<List<Guid>>();
                resultatComp.Value = new List<System.Guid>();
                if (ecritureEnCache.ListeMouvementLettrePointe != null)
                    resultatComp.Value.AddRange(ecritureEnCache.ListeMouvementLettrePointe);
            }

            return resultatComp;
        }

        /// <summary>
        /// Récupère le compte étalons
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="numeroCompte">Le numero de compte</param>
        /// <param name="tailleNoCompteDossier">La longueur du numero de comtpe</param>
        /// <returns>Le compte identifié par le numéro fourni</returns> 
        public BusinessResult<CompteEtalon> ChargerCompteEtalon(Guid dossierId, string numeroCompte, int tailleNoCompteDossier)
        {
            // Account standards are cached by account number alone. The dossier id and number
            // length are not part of the key, so the first answer for a number is reused for every
            // later call with that number.
            if (_dicoNumeroCptEtalon == null)
                _dicoNumeroCptEtalon = new Dictionary<string, CompteEtalon>();
            BusinessResult<CompteEtalon> brCompte;
            CompteEtalon compte;
            //si le compte étalon n'a pas déjà été searché, le séarche sinon le récup depuis le cache
            if (_dicoNumeroCptEtalon.TryGetValue(numeroCompte, out compte))
            {
                brCompte = new BusinessResult<CompteEtalon>();
                brCompte.Value = compte;
            }
            else
            {
                // The value is stored only when the load succeeds, including a null value. A
                // later call for the same number then returns a success holding that cached value
                // without asking again. The TryGetValue above guarantees Add never meets a
                // duplicate key.
                brCompte = CompteDataProvider.ChargerCompteEtalon(dossierId, numeroCompte, false, tailleNoCompteDossier);
                if (brCompte.IsSuccess)
                    _dicoNumeroCptEtalon.Add(numeroCompte, brCompte.Value);
            }
            return brCompte;
        }

        /// <summary>
        /// Charge la liste des comptes étalons
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <returns>La liste des comptes étalons</returns>
        public BusinessResult<IEnumerable<CompteEtalon>> ChargerListeCompteEtalon(Guid dossierId)
        {
            return CompteDataProvider.ChargerListeCompteEtalon(dossierId);
        }

        /// <summary>
        /// Charge le dernier numpero de piece de l'exercice
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant affecté à l'exercice</param>
        /// <returns>Le dernier numero de piece inscrit dans l'exercice</returns>
        public BusinessResult<string> DonnerDernierNoPieceExercice(Guid dossierId, Guid exerciceId)
        {
            return ServiceProviderHelper<IEcritureService>.Instance.DonnerDernierNoPieceExercice(dossierId, exerciceId);
        }

        /// <summary>
        /// Charge le dernier numpero de piece du journal
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant affecté à l'exercice</param>
        /// <param name="journalId">l'identifiant affecté au journal</param>
        /// <returns>L'avant dernier numpero de piece du journal si le dernier n'est pas un chiffre</returns>
        public BusinessResult<string> DonnerDernierNoPieceJournal(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return ServiceProviderHelper<IEcritureService>.Instance.DonnerDernierNoPieceJournal(dossierId, exerciceId, journalId);
        }

        /// <summary>
        /// Charge la liste des axes d'un exercice
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <returns>La liste d'axes</returns>
        public BusinessResult<List<Axe>> DonnerListeAxeAnalytique(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<List<Axe>> resultat = new BusinessResult<List<Axe>>();
            // Errors are merged, but the value is always a list, empty on failure, so callers can
            // enumerate it without a null check.
            BusinessResult<IEnumerable<Axe>> brListeAxes = AxeDataProvider.ChargerListeAxe(null, dossierId, exerciceId);
            resultat.Merge(brListeAxes);
            if (brListeAxes.IsSuccess && brListeAxes.Value != null)
                resultat.Value = brListeAxes.Value.ToList();
            else
                resultat.Value = new List<Axe>();

            return resultat;
        }


        /// <summary>
        /// Charge un axe par son id
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="axeId">l'identifiant de l'axe</param>
        /// <returns>L'axe</returns>
        public BusinessResult<Axe> DonnerAxeAnalytique(Guid dossierId, Guid exerciceId, Guid axeId)
        {
            return AxeDataProvider.ChargerAxe(dossierId, exerciceId, axeId);
        }

        /// <summary>
        /// Charge une activité par son id
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="axeId">l'identifiant de l'axe</param>
        /// <param name="activiteId">l'identifiant de l'activité</param>
        /// <returns>L'activvité</returns>
        public BusinessResult<Activite> DonnerActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId)
        {
            // The axis id is not passed on; the activity is loaded by its own id within the fiscal
            // year.
            return ActiviteDataProvider.ChargerActiviteParId(dossierId, exerciceId, activiteId);
        }

        /// <summary>
        /// Charge une quantité par son id
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="quantiteId">l'identifiant de la quantité</param>
        /// <returns>La quantité</returns>
        public BusinessResult<Quantite> DonnerQuantiteAnalytique(Guid dossierId, Guid exerciceId, Guid quantiteId)
        {
            return QuantiteDataProvider.ChargerQuantiteParId(dossierId, exerciceId, quantiteId);
        }

        /// <summary>
        /// Donne la période de situation ouverte pour le dossier et l'exercice du dossier courant
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>La période de situation ouverte pour le dossier et l'exercice du dossier courant</returns>
        public BusinessResult<Periode> DonnerPeriodeSituationOuverteCalcule(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Periode> resultat = new BusinessResult<Periode>();
            BusinessResult<List<Periode>> brListePeriode = PeriodeDataProvider.ChargerListePeriodeExercice(dossierId, exerciceId);
            resultat.Merge(brListePeriode);

            if (brListePeriode.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brListePeriode.Value))
            {
                // A period matches only if it is a situation period, is open and is fed
                // automatically. Find returns null when none matches.
                resultat.Value = brListePeriode.Value.Find(p => p.EstSituation
                                                                && p.EtatPeriodeId == EtatPeriode.Ouverte
                                                                && p.ModeAlimentationSituId.HasValue
                                                                && p.ModeAlimentationSituId.Value == ModeAlimentationSituation.Automatique);
            }
            return resultat;
        }

        /// <summary>
        /// Charge la liste des exercices pour un domaine et un dossier
        /// </summary>
        /// <param name="filtreExercice">Le filtre</param>
        /// <returns>La liste des exercices</returns>
        public BusinessResult<List<Exercice>> DonnerListeExercice(FiltreExercice filtreExercice)
        {
            return ExerciceDataProvider.ChargerListeExercice(filtreExercice);
        }

        /// <summary>
        /// Contrôle l'unicité du numéro de pièce
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="ecritureId">Identifiant de l'écriture</param>
        /// <param name="noPiece">numéro de pièce à contrôler</param>
        /// <returns>retourne si le numéro de pièce est unique</returns>
        public BusinessResult<bool> ControlerUniciteNoPiece(Guid dossierId, Guid exerciceId, Guid? journalId, Guid ecritureId, string noPiece)
        {
            return ServiceProviderHelper<IEcritureService>.Instance.ControlerUniciteNoPiece(dossierId, exerciceId, journalId, ecritureId, noPiece);
        }

        /// <summary>
        /// Donne la date de la pièce de la dernière écriture du journal donné.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice en cours.</param>
        /// <param name="journalId">Identifiant du journal en cours.</param>
        /// <returns>la date de la pièce de la dernière écriture du journal donné.</returns>
        public BusinessResult<DateTime?> DonnerDtPieceDerniereEcriture(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return ServiceProviderHelper<IEcritureService>.Instance.DonnerDatePieceDerniereEcriture(dossierId, exerciceId, journalId);
        }


        /// <summary>
        /// récupère l'identifiant de l'exercice courant
        /// </summary>
        /// <returns>l'identifiant de l'exercice courant</returns>
        public Guid DonnerExerciceIdCourant()
        {
            return ExerciceCourantDProvider.DonnerExerciceIdCourant();
        }

        /// <summary>
        /// Charge liste des périodes pour dossier donnée
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>liste des périodes pour dossier donnée</returns>
        public BusinessResult<List<Periode>> DonnerListePeriode(Guid dossierId, Guid exerciceId)
        {
            return PeriodeDataProvider.ChargerListePeriodeExercice(dossierId, exerciceId);
        }

        /// <summary>
        /// Récupère un exercice d'un dossier a une date donnée.
        /// </summary>
        /// <param name="filtre">filtre de requête permettant de spécifier si la récupération se fait en base collaborative ou non</param>
        /// <param name="dateExercice">date pour la quelle on souhaite récupèrer l'exercice</param>
        public BusinessResult<Exercice> DonnerExerciceParDate(FiltreExercice filtre, DateTime dateExercice)
        {
            return ExerciceDataProvider.ChargerExerciceParDate(filtre, dateExercice);
        }

        /// <summary>
        /// Charge le compte de contrepartie de la derniere écriture du journal donné.
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="exerciceId">Id de l'exercice courant</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>L'id du compte de contrepartie de la derniere écriture du journal donné</returns>
        public BusinessResult<Guid?> ChargerCptContrepartieIdDerniereEcriJnl(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return ServiceProviderHelper<IEcritureService>.Instance.ChargerCptContrepartieIdDerniereEcriJnl(dossierId, exerciceId, journalId);
        }

        /// <summary>
        /// Charge le libellé de la derniere écriture du journal donné.
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="exerciceId">Id de l'exercice courant</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>Le libellé de la derniere écriture du journal donné.</returns>
        public BusinessResult<string> ChargerLibelleDerniereEcriJnl(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            // The label is cached for one fiscal year and journal pair at a time. Changing either
            // one triggers a server call, and the new pair then replaces the old one. The dossier
            // id is not part of the key, and the field lives on the provider so it survives
            // dossier changes.
            if (_infosDernierJnx == null || !GuidHelper.IsEqual(_infosDernierJnx.ExerciceId, exerciceId)
                || !GuidHelper.IsEqual(_infosDernierJnx.JnlId, journalId))
            {
                BusinessResult<string> resultat = ServiceProviderHelper<IEcritureService>.Instance.ChargerLibelleDerniereEcriJnl(dossierId, exerciceId, journalId);
                // A failed call leaves the previous cache untouched and returns the failure as is,
                // so the next call with the same pair asks the server again.
                if (resultat.IsSuccess)
                {
                    _infosDernierJnx = new InfosDernierJnx();
                    _infosDernierJnx.ExerciceId = exerciceId;
                    _infosDernierJnx.JnlId = journalId;
                    _infosDernierJnx.LibelleJnl = resultat.Value;
                }

                return resultat;
            }
            else
                return new BusinessResult<string>() { Value = _infosDernierJnx.LibelleJnl };
        }

        /// <summary>
        /// Détermine si le libellé éxiste dans les libellés automatiques
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="libelle">Le libellé que l'ont veux trouvé</param>
        /// <param name="contexteLibelleAuto">Le contexte </param>
        /// <returns>Vraie ou faux</returns>
        public BusinessResult<Boolean> EstLibelleDansLibelleAuto(Guid dossierId, string libelle, ContexteLibelleAuto contexteLibelleAuto)
        {
            return LibelleAutomatiqueDataProvider.EstLibelleDansLibelleAuto(ClientContext.Current.DomainId, dossierId, libelle, contexteLibelleAuto);
        }

        /// <summary>
        /// Rechercher le libellé suivant celui donné selon la recherche faite
        /// </summary>
        /// <param name="dossierId"> identifiant dossier </param>
        /// <param name="libelleRecherche"> libelle actuel </param>
        /// <param name="contexteLibelleAuto"> contexte recherche </param>
        /// <returns> Le libellelAtauto correcpondant a la recherche</returns>
        public BusinessResult<LibelleAutomatique> RechercherSuivantLibelle(Guid dossierId, string libelleRecherche, ContexteLibelleAuto contexteLibelleAuto)
        {
            return LibelleAutomatiqueDataProvider.RechercherSuivantLibelle(ClientContext.Current.DomainId, dossierId, libelleRecherche, contexteLibelleAuto, false);
        }

        /// <summary>
        /// Charge le compte à partir d'un numero de compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="numeroCompte">Le numéro de compte</param>
        /// <param name="niveauContenuCompte">Le contenu du compte</param>
        /// <returns>Le compte</returns>
        public BusinessResult<Compte> ChargerCompte(Guid dossierId, Guid exerciceId, string numeroCompte, NiveauContenuCompte niveauContenuCompte)
        {
            return CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, numeroCompte);
        }

        /// <summary>
        /// Recupere le TypeOperationTVA standard dont le code est passé en paramètres
        /// </summary>
        /// <param name="code"> code du typeOperationTVA recherché</param>
        /// <returns>le TypeOperationTVA correspondant au code passé en parametres</returns>
        public BusinessResult<TypeOperationTVA> DonnerTypeOperationTVAStd(string code)
        {
            return TypeOperationTVADataProvider.DonneTypeOperationTVAParCode(code);
        }

        /// <summary>
        /// Charger la liste des déclarations de TVA d'un dossier
        /// </summary>
        /// <param name="dossierId">Le dossier à utiliser</param>
        /// <returns>Résultat comportant la liste des déclarations de TVA chargées</returns>
        public BusinessResult<List<DeclarationTVA>> ChargerDeclarationsEntreprise(Guid dossierId)
        {
            return DeclarationTVADataProvider.ChargerDeclarationsEntreprise(dossierId);
        }

        /// <summary>
        /// Récupère le compte de la TVA dans l'exercice correspondant 
        /// </summary>
        /// <param name="liste">La liste des tva du dossier</param>
        /// <param name="exerciceId">L'exerciceId</param>
        /// <returns>Le compteId</returns>
        public Guid ChargerCompteIdCodeTVA(List<TVAExo> liste, Guid exerciceId)
        {
            return TVARules.DonnerCompteTVAId(liste, exerciceId);
        }

        /// <summary>
        /// Permet de créer les éléments liés à partir de leurs codes (compte, journal, TVA, activité et quantité)
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="listecodesComptes">Liste des codes des comptes à créer</param>
        /// <param name="listeCodesJournaux">Liste des codes des journaux à créer</param>
        /// <param name="listeCodesTVA">Liste des codes des TVAs à créer</param>
        /// <param name="listeCodesActivites">Liste des codes des activités à créer</param>
        /// <param name="listeCodesQuantites">Liste des codes des quantités à créer</param>
        /// <param name="tailleNoCompteDossier">Taille du numéro de compte du dossier</param>
        /// <returns>Le résultat contenant les identifiants des éléments créés</returns>
        public BusinessResult<ResultatCreation> CreerElementsLiesParCode(Guid dossierId, Guid exerciceId, List<string> listecodesComptes, List<string> listeCodesJournaux,
            List<string> listeCodesTVA, List<CodeActivite> listeCodesActivites, List<string> listeCodesQuantites, int tailleNoCompteDossier)
        {
            BusinessResult<ResultatCreation> resultat = ServiceProviderHelper<IEcritureService>.Instance.CreerElementsLiesParCode(dossierId, exerciceId, listecodesComptes,
                            listeCodesJournaux, listeCodesTVA, listeCodesActivites, listeCodesQuantites, tailleNoCompteDossier);

            // The caches are synchronised only for the kinds created that are tested here. The
            // journal and TVA cases pass different origins, and both may run for one creation.
            if (resultat.IsSuccess && resultat.Value != null)
            {
                if (resultat.Value.ListeJournalCree != null && resultat.Value.ListeJournalCree.Count > 0)
                {
                    // The whole creation result is passed with the journal origin, not only the
                    // journal list.
                    resultat.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceId, resultat.Value, ProvenanceCreation.IntegrationValeurParDefaut));
                }
                if (resultat.Value.ListeTvaCree != null && resultat.Value.ListeTvaCree.Count > 0)
                {
                    resultat.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceId, resultat.Value, ProvenanceCreation.IntegrationComptable));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Charger Journal par son code 
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exerciceId">exercice courant</param>
        /// <param name="codeJournal">code à rechercher</param>
        /// <returns>le journal associé </returns>
        public BusinessResult<Journal> ChargerJournal(Guid dossierId, Guid exerciceId, string codeJournal)
        {
            // An empty journal code returns an empty result without calling the loader.
            if (StringHelper.IsNullOrEmpty(codeJournal))
                return new BusinessResult<Journal>();

            return JournalDataProvider.ChargerJournal(dossierId, exerciceId, codeJournal);
        }
        /// <summary>
        /// Retourne les journaux filtrés par code ou par type de journal, celon le type de journal passé en entrée.
        /// </summary>
        /// <param name="filtre">filtre fournissant les critères de récupération des journaux</param>
        /// <returns>les journaux filtrés par code ou type</returns>
        public BusinessResult<IEnumerable<Journal>> ObtenirListeJournauxFiltree(JournalQueryFilter filtre)
        {
            return JournalDataProvider.ObtenirListeJournauxFiltree(filtre);
        }

        /// <summary>
        /// Charge une tva du dossier courant en fonction de son code
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeTVA">code Tva à charger</param>
        /// <returns>Résultat comportant la tva chargée</returns>
        public BusinessResult<TVA> ChargerTVA(Guid dossierId, string codeTVA)
        {
            return TVADataProvider.ChargerTVA(dossierId, codeTVA);
        }

        /// <summary>
        /// Vérifie si le compte donné es un compte d'emprunt ou non
        /// </summary>
        /// <param name="numeroCompte">Le numero de compte à vérifier</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="etalonId">L'identifiant de l'étalon du dossier</param>
        /// <param name="domaineEtalonId">Le domaine de l'étalon</param>
        /// <param name="typeDossier">Le nom du type du dossier</param>
        /// <param name="tailleNumeroCompte">La longueur du numéro de compte</param>
        /// <returns>Renvoi si le compte est un compte d'emprunt ou pas</returns>
        public BusinessResult<bool> EstCompteEmprunt(string numeroCompte, Guid dossierId, Guid etalonId, int? domaineEtalonId, string typeDossier, short tailleNumeroCompte)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            BusinessResult brCompteEmprunt;
            // The account counts as a loan account only when the lookup succeeds and returns an
            // entity. A failed lookup still gives false, together with its error messages.
            CompteEmprunt compteEmprunt = CompteEmpruntDataProvider.KeyToEntity(numeroCompte
                                                                               , dossierId
                                                                               , etalonId
                                                                               , domaineEtalonId
                                                                               , typeDossier
                                                                               , tailleNumeroCompte
                                                                               , out brCompteEmprunt);
            resultat.Merge(brCompteEmprunt);

            if (brCompteEmprunt.IsSuccess && compteEmprunt != null)
            {
                resultat.Value = true;
            }

            return resultat;
        }

        /// <summary>
        /// Récupère un mode de réglement
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="modeReglementId">Identifiant du mode de réglement </param>
        /// <returns>Le mode de réglement identifié par l'identifiant fourni</returns> 
        public BusinessResult<ModeReglementCO> DonnerModeReglement(Guid dossierId, Guid modeReglementId)
        {
            return ModeReglementDataProvider.ChargerModeReglement(dossierId, modeReglementId);
        }

        /// <summary>
        /// Charge le mode de règlement associé au type de règlement défini pour le TypeOperation avec le code fourni
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="codeOperation">le code de l'opération </param>
        /// <returns>Le mode de réglement associé au code opération fourni</returns> 
        public BusinessResult<ModeReglementCO> ObtenirModeReglementParTypeOperation(Guid dossierId, string codeOperation)
        {
            BusinessResult<ModeReglementCO> bResult = new BusinessResult<ModeReglementCO>();
            // An empty operation code or dossier id gives an empty success with no lookup.
            if (!string.IsNullOrEmpty(codeOperation) && !dossierId.IsNullOrEmpty())
            {
                var brTypeOperation = InstanceFor(TypeOperationDataProvider.Description).ObtientTypeOperation(codeOperation); // On récupère le type d'opération ayant le code fourni
                bResult.Merge(brTypeOperation);
                if (bResult.IsSuccess && brTypeOperation.Value != null)
                {

                    // Only operation types with a forced payment type lead to a payment mode. For
                    // the others, the result holds a null value.
                    if (brTypeOperation.Value.TypeReglement.HasValue) // Sur les ops de cheque/especes/virement/prelevement le type de réglement est forcé 
                    {
                        var modeReglElements = ModeReglementDataProvider.ChargerListeModeReglement(dossierId); // On récupère la liste des comptes paraémtrés pour les modes des réglements
                        bResult.Merge(modeReglElements);
                        if (bResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(modeReglElements.Value)) // On check qu'il y a des comptes paramètrés
                        {
                            // The first payment mode whose type matches is returned; if none
                            // matches, the value is null.
                            bResult.Value = modeReglElements.Value.Find(o => o.TypeReglement == brTypeOperation.Value.TypeReglement.Value); // On renvoi le compte dont le typeRéglement corresond a celui défini dans le type opération
                        }

                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Permet de récupérer le compteId d'une tva dans l'exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="exerciceId">Id de l'exercice courant</param>
        /// <param name="tvaId">Id de la tva</param>
        /// <returns>Le compteId s'il existe sinon null</returns>
        public BusinessResult<Guid?> DonneCompteIdTvaAExercice(Guid dossierId, Guid exerciceId, Guid tvaId)
        {
            return TVADataProvider.DonneCompteIdTvaAExercice(dossierId, exerciceId, tvaId);
        }

        /// <summary>
        /// Charger les consultations des mouvements en appelant WCF streaming IConsultationMvtStreamingService
        /// </summary>
        /// <param name="filtre">filtre de la consultation</param>
        /// <returns>le résultat de la consultation</returns>
        public ConsultationMvtResultat ChargerConsultationMvts(FiltreConsultationMvt filtre)
        {
            var consultationService = ServiceProviderHelper<IConsultationMvtStreamingService>.Instance;
            try
            {
                // The streaming service is released in finally, so it is freed even when the call
                // throws.
                ConsultationMvtResultat result = consultationService.ChargerConsultationMvts(filtre);
                return result;
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(consultationService);
            }
        }

        /// <summary>
        /// Récupère le premier exercice ouvert du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le premier exercice ouvert</returns>
        public BusinessResult<Exercice> ChargerPremierExerciceOuvert(Guid dossierId)
        {
            return ExerciceDataProvider.ChargerPremierExerciceOuvert(dossierId);
        }


        /// <summary>
        /// Récupère le dernier exercice ouvert du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le dernier exercice ouvert</returns>
        public BusinessResult<Exercice> ChargerDernierExerciceOuvert(Guid dossierId)
        {
            return ExerciceDataProvider.ChargerDernierExerciceOuvert(dossierId);
        }

        /// <summary>
        /// Indique si on a la gestion analytique activée
        /// </summary>
        /// <param name="dossierId">L'idenfiant technique du dossier</param>
        /// <returns>le résultat avec un booleen valant true si on a la gestion analytique activée false sinon</returns>
        public BusinessResult<bool> EstGestionAnalytique(Guid dossierId)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            BusinessResult<CO_PrefGenerale> brPref = PreferencesGenerales.ChargerSynthese(dossierId);
            resultat.Merge(brPref);
            if (brPref.IsSuccess && brPref.Value != null)
            {
                // A null preference counts as "not enabled".
                if (brPref.Value.GestAnal != null)
                {
                    if (brPref.Value.GestAnal.Value)
                    {
                        resultat.Value = true;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Charge le nombre de décimale du prix unitaire
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Nombre de décimales pour le prix unitaire</returns>
        public BusinessResult<int> DonnerNbDecimalPrixUnitaire(Guid dossierId)
        {
            BusinessResult<int> resultat = new BusinessResult<int>();
            resultat.Value = 3;
            // The preference is read only until a value is found. If the preference has no value,
            // nothing is cached and each call reads it again, returning the default of 3 decimals.
            if (_nbDecAffPrixUnitaire == null)
            {
                BusinessResult<CO_PrefGenerale> brPref = PreferencesGenerales.ChargerSynthese(dossierId);
                resultat.Merge(brPref);
                if (brPref.IsSuccess && brPref.Value != null)
                {
                    if (brPref.Value.NbDecAffPrixUnitaire != null)
                    {
                        _nbDecAffPrixUnitaire = brPref.Value.NbDecAffPrixUnitaire.Value;
                    }
                }
            }

            // The cache is not keyed by dossier, so once a value is read it is returned for every
            // dossier id.
            if (_nbDecAffPrixUnitaire != null)
            {
                resultat.Value = _nbDecAffPrixUnitaire.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Charger une activité cible 
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exerciceId">exercice Courant</param>
        /// <param name="axeId">axe Courant</param>
        /// <param name="codeActivite">activité courante</param>
        /// <returns>l'activité</returns>
        public BusinessResult<Activite> DonnerActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid axeId, ICodeActivite codeActivite)
        {
            // The axis id is not used; the activity is looked up by code only.
            return ActiviteDataProvider.ChargerActiviteParCode(dossierId, exerciceId, codeActivite);
        }

        /// <summary>
        /// Charge une quantité par son code
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="code">le code de la quantité</param>
        /// <returns>La quantité</returns>
        public BusinessResult<Quantite> DonnerQuantiteAnalytique(Guid dossierId, Guid exerciceId, string code)
        {
            return QuantiteDataProvider.ChargerQuantiteParCode(dossierId, exerciceId, code);
        }

        /// <summary>
        /// Charge un axe par son code
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="code">le code de l'axe</param>
        /// <returns>L'axe</returns>
        public BusinessResult<Axe> DonnerAxeAnalytique(Guid dossierId, Guid exerciceId, string code)
        {
            return AxeDataProvider.ChargerAxe(dossierId, exerciceId, code);
        }

        /// <summary>
        /// Récupère le compte étalons
        /// </summary>
        /// <param name="compte">Le compte du dossier courant</param>
        /// <param name="doitVerifierDroitCreation">Si c'est une écriture analytic on a pas de droit de modifier l'étalon</param>
        /// <param name="tailleNumeroCompteDossier">Taille du numéro de compte du dossier courant</param>
        /// <returns>Le compte étalon correspondant au compte fourni</returns> 
        public BusinessResult<CompteEtalon> DonnerCompteEtalon(Compte compte, bool doitVerifierDroitCreation,
                                                            int tailleNumeroCompteDossier)
        {
            return CompteDataProvider.ChargerCompteEtalon(compte, doitVerifierDroitCreation, tailleNumeroCompteDossier);
        }

        /// <summary>
        /// Permet de vérifier si le mode de correction de GC est autorisé(CORRECTGC = 1)
        /// </summary>
        /// <returns>Vrai si CORRECTGC = 1, faux sinon</returns>
        public BusinessResult<bool> AutorisationCorrectEcriGC()
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            // The CORRECTGC setting is read once per provider and never refreshed. A value of 1 in
            // Vn1 means true; any other value, a null value or a missing record means false.
            if (_estCORRECTGCCharger == null)
            {
                BusinessResult<CParac> brCparac = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("CORRECTGC");
                resultat.Merge(brCparac);
                if (brCparac.IsSuccess && brCparac.Value != null)
                {
                    if (brCparac.Value.Vn1 != null)
                    {
                        if (brCparac.Value.Vn1.Value == 1)
                        {
                            resultat.Value = true;
                        }
                    }
                }
                // The value is cached even when the load failed, so a failed read is remembered as
                // false until this provider instance is discarded.
                _estCORRECTGCCharger = resultat.Value;
            }
            else
            {
                resultat.Value = _estCORRECTGCCharger.Value;
            }


            return resultat;
        }

        /// <summary>
        /// Reads the CLEANMVTSMASQUE setting once and caches it. It returns true only when Vn1
        /// equals 1, and a failed read is cached as false.
        /// </summary>
        public BusinessResult<bool> SupprimerLigneAZeroPourModele()
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            if(_estCLEANMVTSMASQUECharger == null)
            {
                resultat.Value = false;
                BusinessResult<CParac> brCparac = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("CLEANMVTSMASQUE");
                resultat.Merge(brCparac);
                if (brCparac.IsSuccess && brCparac.Value != null)
                {
                    if (brCparac.Value.Vn1 != null)
                    {
                        if (brCparac.Value.Vn1.Value == 1)
                        {
                            resultat.Value = true;
                        }
                    }
                }
                _estCLEANMVTSMASQUECharger = resultat.Value;
            }
            else
            {
                resultat.Value = _estCLEANMVTSMASQUECharger.Value;
            }


            return resultat;
        }

        /// <summary>
        /// Récupère le paramétrage de l'écran de saisie de releve bancaire
        /// </summary>
        /// <returns>ParamSaisieReleveBancaire</returns>
        public BusinessResult<ParamSaisieReleveBancaire> DonnerParamReleveBancaire()
        {
            return ParamSaisieReleveBancaireDataProvider.DonnerParamSaisieReleveBancaire();
        }

        /// <summary>
        /// Récupère un exercice d'un dossier par son code.
        /// </summary>
        /// <param name="dossierId">l'identifiant technique du dossier</param>
        /// <param name="codeExercice">Le code de l'exercice</param>
        public BusinessResult<Exercice> ChargerExerciceParCode(Guid dossierId, int codeExercice)
        {
            return ExerciceDataProvider.ChargerExerciceParCode(dossierId, codeExercice);
        }

        /// <summary>
        /// Charge la liste des exercice d'un dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier courant</param>
        public BusinessResult<List<Exercice>> ChargerListeExercice(Guid dossierId)
        {
            return ExerciceDataProvider.ChargerListeExercice(dossierId);
        }

        /// <summary>
        /// Charge un journal à partir de son code
        /// (le créé s'il n'existe pas)
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exericeId">exercice courant</param>
        /// <param name="codeJournal">code à rechercher</param>
        /// <param name="tailleNoCompte">taille du numéro de compte du dossier</param>
        /// <returns>le journal iidentifié par le code passé en paramètres</returns>
        public BusinessResult<Journal> ChargerCreerJournal(Guid dossierId, Guid exericeId, string codeJournal, short tailleNoCompte)
        {
            return JournalDataProvider.ChargerCreerJournalParCode(dossierId, exericeId, codeJournal, tailleNoCompte);
        }

        /// <summary>
        /// Charge un compte à partir de son numéro de compte (le cree s'il n'existe pas)
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exericeId">Id de l'exercice courant</param>
        /// <param name="numeroCompte">le numero de compte à charger</param>
        /// <param name="tailleNoCompte">taille du compte</param>
        /// <returns>le compte correspondant au numero passé en parametres</returns>
        public BusinessResult<Compte> ChargerCreerCompte(Guid dossierId, Guid exericeId, string numeroCompte, short tailleNoCompte)
        {
            return CompteDataProvider.ChargerCreerCompteParNumero(dossierId, exericeId, numeroCompte, tailleNoCompte);
        }

        /// <summary>
        /// Méthode appellée lorsqu'une écriture est modifée
        /// </summary>
        /// <param name="ecriture">l'écriture envoyée au serveur</param>
        /// <param name="estEnAjout">estEnAjout</param>
        public void MettreAJourDonneesEnCacheLieeEcriture(Ecriture ecriture, bool estEnAjout)
        {
            // Any saved entry can change TVA reconciliation, lettering, pointing, visas or stock
            // supply links. All these caches are emptied as a whole because the entry does not say
            // which movements it touched.
            InstanceFor(MouvementLieRapprochementTvaDescription).Clear();
            InstanceFor(ListeMouvementLettreDescription).Clear();
            InstanceFor(ListeMouvementPointeDescription).Clear();

            // Clear du cache pour le dictionniare d'id période -> CptPerioVisa
            if (_dictionnairePeriodeDicoCptIdPerioVisa != null)
            {
                _dictionnairePeriodeDicoCptIdPerioVisa.Clear();
            }
            // Clearing the dossier binding together with the visa dictionary forces the next visa
            // lookup to bind again from scratch.
            _dossierCourantId = null;
            // The stock supply lists are rebuilt lazily by DonnerMvtStockAppro, so setting the
            // field to null is enough to drop them all.
            _dicoListeMvtStockAppro = null;

            // Only an addition updates the last-journal label; a modification leaves the cached
            // label alone. MettreAJourDonnees changes it only when the entry's fiscal year and
            // journal both match the cached ones.
            if (estEnAjout)
            {
                // Mise à jour des informations du dernier journal pour la récupération du libellé lors de l'ajout d'une nouvelle écriture
                if (_infosDernierJnx != null)
                    _infosDernierJnx.MettreAJourDonnees(ecriture);
            }
        }

        ///<summary>
        ///Retrieve Data for the Rules context initialize
        ///</summary>
        public BusinessResult InitialiserContexteParametrage(EcritureRulesManagerParam ecritureRulesManagerParam, EcritureRules ecriRules)
        {
            MasqueSaisieEcriture masqueAAppliquer;
            // An explicit entry mask wins. Otherwise the user's default mask is requested, and
            // Standard is used when none is set.
            if (ecritureRulesManagerParam.MasqueAAppliquer == null)
            {
                //On récupère la saisie du masque du mode de saisie par défaut
                BusinessResult<MasqueSaisieEcriture?> brMasqueSaisie = ServiceProviderHelper<IEcritureService>.Instance.DonneSaisieParDefaut(ecritureRulesManagerParam.DossierId, ecritureRulesManagerParam.UtilisateurId);
                if (brMasqueSaisie.IsSuccess)
                {
                    if (brMasqueSaisie.Value != null)
                        masqueAAppliquer = brMasqueSaisie.Value.Value;
                    else
                        masqueAAppliquer = MasqueSaisieEcriture.Normal;
                }
                else
                {
                    // A failure from the default mask lookup is returned as is, and the entry
                    // settings are not loaded.
                    return brMasqueSaisie;
                }
            }
            else
            {
                masqueAAppliquer = ecritureRulesManagerParam.MasqueAAppliquer.Value;
            }

            return ParamSaisieEcrituresProvider.ChargerParamSaisieEcritures(ecritureRulesManagerParam.DossierId, ecritureRulesManagerParam.UtilisateurId, masqueAAppliquer, ecriRules);
        }


        /// <summary>
        /// Charge la synthèse de la préférence lettrage de l'objet en valeur mémoire
        /// </summary>
        /// <param name="idDossier">Identifiant du dossier courant</param>
        /// <returns>Préférence stockée en valeur mémoire</returns> 
        public BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceLettrageValeur(Guid idDossier)
        {
            return LettragePrefDataProvider.ChargerSynthese(idDossier);
        }
        /// <summary>
        /// charge le dictionnaire 
        /// </summary>
        /// <param name="representationEcriture">la representation qui permet de charger les objets en cache</param>
        /// <returns>resultat</returns>
        public BusinessResult<Dictionary<Guid, List<CptPerioVisa>>> ChargerDicoListeVisa(IRepresentationEcriture representationEcriture)
        {
            BusinessResult<Dictionary<Guid, List<CptPerioVisa>>> resultat = new BusinessResult<Dictionary<Guid, List<CptPerioVisa>>>();
            // The visa cache is keyed by period only, so it needs both the dossier id of the entry
            // and the period id of its base infos. If either object is missing or either id is
            // empty, nothing is loaded and the result keeps a null value with no error.
            if (representationEcriture.DonnerEcriture() != null && !GuidHelper.IsNullOrEmpty(representationEcriture.DonnerEcriture().DossierId)
                && representationEcriture.DonnerEcritureInfosBase() != null && !GuidHelper.IsNullOrEmpty(representationEcriture.DonnerEcritureInfosBase().PeriodeId))
            {
                Guid dossierId = representationEcriture.DonnerEcriture().DossierId;
                Guid periodeId = representationEcriture.DonnerEcritureInfosBase().PeriodeId;

                // Si l'Id du dictionnaire est null OU que le dossier courant ne correspond pas à celui mis precédement en parametre de l'Id du dictionnaire
                if (_dictionnairePeriodeDicoCptIdPerioVisa == null)
                {
                    _dictionnairePeriodeDicoCptIdPerioVisa = new Dictionary<Guid, Dictionary<Guid, List<CptPerioVisa>>>();
                    _dossierCourantId = dossierId;
                }
                // A period id is only meaningful inside one dossier, so entries loaded for another
                // dossier are dropped before the lookup. Without this, a period id from the new
                // dossier could never match, but the dictionary would keep growing with stale
                // dossier data.
                if (!GuidHelper.IsEqual(dossierId, _dossierCourantId))
                {
                    _dictionnairePeriodeDicoCptIdPerioVisa.Clear();
                }

                // Cherche dans le dictionnaire avec le dossierId et periodeId
                Dictionary<Guid, List<CptPerioVisa>> dicoCptIdPerioVisa;
                if (_dictionnairePeriodeDicoCptIdPerioVisa.TryGetValue(periodeId, out dicoCptIdPerioVisa))
                {
                    resultat.Value = dicoCptIdPerioVisa;
                }
                else
                {
                    // Sinon on le charge
                    BusinessResult<Dictionary<Guid, List<CptPerioVisa>>> brDicoVisas = ChargerDictionnaireListeVisa(dossierId, periodeId);
                    resultat.Merge(brDicoVisas);

                    if (brDicoVisas.IsSuccessAndNotNull)
                    {
                        resultat.Value = brDicoVisas.Value;
                    }

                }
            }
            return resultat;
        }

        /// <summary>
        /// Charge le dictionaire de <compteId, liste CptPerioVisa> et le met dans le dictionnaire d'Id de période
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="periodeId">Id de la période</param>
        /// <returns>Le dictionnaire de <compteId, liste CptPerioVisa> </returns>
        private BusinessResult<Dictionary<Guid, List<CptPerioVisa>>> ChargerDictionnaireListeVisa(Guid dossierId, Guid periodeId)
        {
            BusinessResult<Dictionary<Guid, List<CptPerioVisa>>> resultat = ServiceProviderHelper<IRevisionService>.Instance.ChargerDicoListeCptPerioVisa(dossierId, periodeId);

            if (resultat.IsSuccessAndNotNull)
            {
                // On ajoute à la positition peridoeId le nouveau Dico de Compte & de liste de CptPerioVisa
                _dictionnairePeriodeDicoCptIdPerioVisa[periodeId] = resultat.Value;
                // The dossier is recorded only after a successful load. After a failed load the
                // cache stays bound to the dossier it last held data for.
                _dossierCourantId = dossierId;
            }

            return resultat;
        }

        /// <summary>
        /// Précharge le dictionnaire de <CompteId, List<CptPerioVisa>> pour la période courante
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="periodeId">Id de la période courante</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult PrechargerDicoListeVisa(Guid dossierId, Guid periodeId)
        {
            BusinessResult resultat = new BusinessResult();

            if (!GuidHelper.IsNullOrEmpty(dossierId)
                && !GuidHelper.IsNullOrEmpty(periodeId))
            {
                if (_dictionnairePeriodeDicoCptIdPerioVisa == null)
                    _dictionnairePeriodeDicoCptIdPerioVisa = new Dictionary<Guid, Dictionary<Guid, List<CptPerioVisa>>>();

                // Binding the dossier before loading means a preload for another dossier leaves
                // the old periods in place; they are only dropped by the next ChargerDicoListeVisa
                // call that sees a different dossier. Empty ids skip the preload and return a
                // success with nothing loaded.
                _dossierCourantId = dossierId;
                resultat.Merge(ChargerDictionnaireListeVisa(dossierId, periodeId));

            }

            return resultat;
        }

        ///<summary>
        ///Charger un Dossier Etalon par Id
        ///<param name="dossierEtalonId">Identifiant du dossier etalon</param>
        ///<param name="domaineEtalonId">Identifiant du domaine de l'etalon</param>
        ///</summary>
        public BusinessResult<DossierEtalon> ChargerDossierEtalon(Guid dossierEtalonId, int domaineEtalonId)
        {
            // The domain id parameter is not passed on; the standard dossier is loaded by its id
            // alone.
            return DossierEtalonDataProvider.ChargerDossierEtalon(dossierEtalonId);
        }

        ///<summary>
        ///Charger un DPEntreprise par Id du dossier
        ///<param name="dossierId">identifiant du dossier</param>
        ///</summary>
        public BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid dossierId)
        {
            return DPEntrepriseDataProvider.ChargerDPEntreprise(dossierId);
        }
        /// <summary>
        /// Charger les informations sur une entreprise via le DossierProvider
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <returns>Les informations sur l'entreprise récupérées</returns>
        private Entreprise DonnerEntreprise(Guid dossierId)
        {
            // Companies are cached per dossier. Only a company that was read successfully is
            // added, so a failure is retried on the next call.
            if (_dicoEntrepriseDossier == null)
            {
                _dicoEntrepriseDossier = new Dictionary<Guid, Entreprise>();
            }
            Entreprise entreprise = null;
            //si l'entreprise n'est pas déjà en cache, on la charge
            if (!_dicoEntrepriseDossier.TryGetValue(dossierId, out entreprise))
            {
                BusinessResult<Dossier> brDossier = InstanceFor(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
                // The company is read only when the dossier has a company link with a non-empty
                // id. Otherwise null is returned and nothing is cached.
                if (brDossier.IsSuccess && brDossier.Value != null
                    && brDossier.Value.DossierEntreprise != null && !brDossier.Value.DossierEntreprise.Id.IsNullOrEmpty())
                {
                    BusinessResult<Entreprise> brEntreprise = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(brDossier.Value.DossierEntreprise.Id);
                    if (brEntreprise.IsSuccess && brEntreprise.Value != null)
                    {
                        _dicoEntrepriseDossier.Add(dossierId, brEntreprise.Value);
                        entreprise = brEntreprise.Value;
                    }
                }

            }
            return entreprise;

        }

        /// <summary>
        /// Méthode de récupération du mode de tenue comptable
        /// </summary>
        ///<param name="dossierId">identifiant du dossier</param>
        ///<returns>le mode de tenue comptable</returns>
        public ModeTenueComptabilite? DonnerModeTenueComptabilite(Guid dossierId)
        {
            ModeTenueComptabilite? resultat = null;
            Entreprise entreprise = DonnerEntreprise(dossierId);

            if (entreprise != null && entreprise.Description != null
                && entreprise.Description.InformationsComptables != null)
                resultat = entreprise.Description.InformationsComptables.ModeTenueComptabiliteId;

            return resultat;

        }


        /// <summary>
        /// Retourne si le dossier gère les journaux de type gestion
        /// </summary>
        /// <param name="dossierId">dossierId du dossier</param>
        /// <returns> True si oui false sinon</returns>
        public BusinessResult<bool> GereJournauxTypeGestion(Guid dossierId)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            resultat.Value = false;
            BusinessResult<CO_PrefGenerale> brPref = PreferencesGenerales.ChargerSynthese(dossierId);
            resultat.Merge(brPref);
            if (brPref.IsSuccess && brPref.Value != null)
            {
                // A null journal-management preference counts as false.
                if (brPref.Value.JnlGestion != null)
                {
                    if (brPref.Value.JnlGestion.Value)
                    {
                        resultat.Value = true;
                    }
                }
            }

            return resultat;
        }


        /// <summary>
        /// Methode qui renvoi le MouvementStockAppro d'un mouvement de stock
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <param name="ecriture">ecriture contenant le mouvement detail stock</param>
        /// <param name="mouvementId">mvtId du mouvementDetail stock</param>
        /// <returns>une réprésentation de l'appro du mouvement detail stock</returns>
        public BusinessResult<MouvementStockAppro> DonnerMvtStockAppro(Guid dossierId, IRepresentationEcriture ecriture, Guid mouvementId)
        {
            BusinessResult<MouvementStockAppro> brRes = new BusinessResult<MouvementStockAppro>();
            // The stock supply cache maps an entry id to the supply lines of all its movements,
            // loaded in one call. The list for one movement is then picked from it.
            if (_dicoListeMvtStockAppro == null)
            {
                _dicoListeMvtStockAppro = new Dictionary<Guid, List<MouvementStockAppro>>();
            }

            //Récupération de la la liste dans le dico grace à la clef ecritureId
            List<MouvementStockAppro> brListeMvtStock = null;
            _dicoListeMvtStockAppro.TryGetValue(ecriture.DonnerEcriture().Id, out brListeMvtStock);
            // A missing key and a key mapped to null both lead here. When a load fails, null is
            // stored, so the next call retries the load for that entry.
            if (brListeMvtStock == null)
            {
                List<Guid> listeMouvementId = new List<Guid>();
                foreach (IRepresentationMouvement mvt in ecriture.DonnerListeMouvement())
                {
                    listeMouvementId.Add(mvt.DonnerMouvement().Id);
                }

                // An entry with no movements makes no server call, and null is cached for it.
                if (listeMouvementId.Count > 0)
                {
                    //Chargement de la liste depuis le serveur
                    BusinessResult<List<MouvementStockAppro>> brReadMvtStock = ServiceProviderHelper<IMouvementStockApproService>.Instance.ChargerListeMouvementStockAppro(dossierId, listeMouvementId);
                    brRes.Merge(brReadMvtStock);
                    if (brReadMvtStock.IsSuccess)
                    {
                        // A successful load with no lines caches an empty list, which stops
                        // further server calls for that entry.
                        brListeMvtStock = new List<MouvementStockAppro>();
                        if (brReadMvtStock.Value != null && brReadMvtStock.Value.Count > 0)
                        {
                            brListeMvtStock.AddRange(brReadMvtStock.Value);
                        }
                    }

                }

                //On nettoie le cache en fonction de la clef ecritureId
                if (_dicoListeMvtStockAppro.ContainsKey(ecriture.DonnerEcriture().Id))
                {
                    _dicoListeMvtStockAppro.Remove(ecriture.DonnerEcriture().Id);
                }
                //On met a jour le cache avec la liste que l'on a reload
                _dicoListeMvtStockAppro.Add(ecriture.DonnerEcriture().Id, brListeMvtStock);
            }

            //On recherche le mouvement qui nous intéresse dans la liste recupéré en cache
            if (brListeMvtStock != null)
            {
                // Both the dossier and the movement must match. When nothing matches, the result
                // is a success with a null value.
                var resultFind = brListeMvtStock.FirstOrDefault(e => GuidHelper.IsEqual(e.DossierId, dossierId) && GuidHelper.IsEqual(e.MouvementId, mouvementId));
                if (resultFind != null)
                {
                    brRes.Value = resultFind;
                }
            }

            return brRes;
        }




        /// <summary>
        /// Donne un affirmatice si l'écriture comtient au moins un mvt pointé ou que les actions VoirVentilesStocks / VoirVentileOrdreFab 
        /// aurait étées activées
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <param name="ecritureId">Identifiant de l'écriture courante</param>
        /// <returns>Affirmatif ou négatif sur l'écriture</returns>
        public BusinessResult<bool> EcritureContientMvtPointeOuVentileStock(Guid dossierId, Guid ecritureId)
        {
            return ServiceProviderHelper<IEcritureService>.Instance.EcritureContientMvtPointeOuVentileStock(dossierId, ecritureId);
        }


        ///<summary>
        ///Charger une liste d'axe en fonction d'un dossier et d'un exercice donnée
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier</param>
        ///<param name="exerciceId">Identifiant de l'exercice</param>
        public BusinessResult<IEnumerable<Axe>> DonnerListeAxe(Guid dossierId, Guid exerciceId)
        {
            return AxeDataProvider.ChargerListeAxe(null, dossierId, exerciceId);
        }

        /// <summary>
        /// Charge une activité par son code
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="codeActivite">le code de l'activité</param>
        /// <returns>L'activité</returns>
        public BusinessResult<Activite> DonnerActiviteAnalytique(Guid dossierId, Guid exerciceId, CodeActivite codeActivite)
        {
            return ActiviteDataProvider.ChargerActiviteParCode(dossierId, exerciceId, codeActivite);
        }

        /// <summary>
        /// Méthode d'affichage de la liste des quantites
        /// </summary>
        /// <param name="dossierId">L'identifiant technique du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercivce</param>
        /// <returns>le résultat chargeant la liste de quantité</returns>
        public BusinessResult<IEnumerable<Quantite>> DonnerListeQuantite(Guid dossierId, Guid exerciceId)
        {
            return QuantiteDataProvider.ChargerListeQuantite(null, dossierId, exerciceId);
        }

        /// <summary>
        /// Permet de créer une activité en utilisant celle de l'étalon 
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="codeActivite">Le code de l'activité à créer</param>
        /// <returns>L'activité créée</returns>
        public BusinessResult<Activite> CreerActiviteDepuisEtalon(Guid dossierId, Guid exerciceId, CodeActivite codeActivite)
        {
            BusinessResult<Activite> resultat = new BusinessResult<Activite>();
            FournisseurDonneesEcritureEtalons fournisseurDonneesEcritureEtalons = new FournisseurDonneesEcritureEtalons();
            BusinessResult<ResultatCreation> brResultatCreation = fournisseurDonneesEcritureEtalons.CreerActivitesAnalytique(dossierId, exerciceId, codeActivite, null, null);

            resultat.Merge(brResultatCreation);

            // Vérification si la création n'a pas échouée + récupération de l'activité créée
            if (resultat.IsSuccess)
            {
                BusinessResult<Activite> activiteResult = DonnerActiviteAnalytique(dossierId, exerciceId, codeActivite);
                resultat.Merge(activiteResult);

                if (activiteResult.IsSuccess)
                    resultat.Value = activiteResult.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Ajoute l'activité
        /// </summary>
        /// <param name="activite">l'activité à ajouter</param>
        /// <returns>le résultat</returns>
        public BusinessResult AjouterActivite(Activite activite)
        {
            BusinessResult resultAjout = ServiceProviderHelper<IActiviteService>.Instance.EnregistrerListeActivite(activite.DossierId, activite.ExerciceId, activite.AxeAnalytiqueId, new List<Activite> { activite }, null, null, true, true);

            // On remet a jour le cache des activites
            if (resultAjout.IsSuccess)
                resultAjout.Merge(ActiviteDataProvider.AjouterActiviteDansQueryCache(activite));


            return resultAjout;

        }

        /// <summary>
        /// Charge la taille du numéro de compte du dossier courant
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <returns>Résultat complétant s'il y a lieu la taille du numéro de compte</returns>
        public BusinessResult<int> DonnerTailleNoCompte(Guid dossierId)
        {
            BusinessResult<int> resultat = new BusinessResult<int>();

            BusinessResult<Dossier> brDossier = InstanceFor(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            resultat.Merge(brDossier);
            if (resultat.IsSuccess && brDossier.Value != null)
            {
                // The length is read from the dossier settings.
                resultat.Value = brDossier.Value.DossierParam.LongueurCompte;
            }

            return resultat;
        }

        /// <summary>
        /// Recupère le type de compte pour le numéro de compte donné en paramètre
        /// </summary>
        /// <param name="dossierId">le dossierId du dossier concerné</param>
        /// <param name="exerciceId">l'exerciceId du dossier concerné</param>
        /// <param name="numeroCompte">le numero de compte du compte dont on souhaite récupérer le type</param>
        /// <returns>le type de compte pour le numéro de compte donné en paramètre</returns>
        public BusinessResult<TypeCompte?> DonnerTypeCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte)
        {
            BusinessResult<TypeCompte?> resultat = new BusinessResult<TypeCompte?>();

            BusinessResult<Compte> brCompteRecupere = CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, numeroCompte);
            resultat.Merge(brCompteRecupere);

            if (brCompteRecupere.IsSuccess && brCompteRecupere.Value != null)
            {
                // The type comes from the base infos of the account found by its number.
                resultat.Value = brCompteRecupere.Value.CompteInfosBase.TypeCompte;
            }

            return resultat;
        }

        /// <summary>
        /// Charge la dernière déclaration à zéro ou en cours
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <returns>la dernière déclaration à zéro ou en cours</returns>
        public BusinessResult<DeclarationTVA> ChargerDeclTVACourante(Guid dossierId)
        {
            BusinessResult<DeclarationTVA> resultat = new BusinessResult<DeclarationTVA>();

            BusinessResult<List<DeclarationTVA>> brListDecl = ChargerDeclarationsEntreprise(dossierId);
            resultat.Merge(brListDecl);

            // The first declaration that is not closed is returned, in the order given by the
            // loader.
            if (brListDecl.IsSuccess && !brListDecl.Value.IsNullOrEmpty())
            {
                // With no open declaration, the value is null while the result still reports
                // success.
                resultat.Value = brListDecl.Value.FirstOrDefault(decl => decl.EtatDecl != EtatDeclarationTVA.Cloturee);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier si on a des programmes de travail pour la période donnée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la Période</param>
        /// <returns>On a des programmes de travail pour la période ?</returns>
        public BusinessResult<bool> VerifierExistenceProgTrvPerio(Guid dossierId, Guid periodeId)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            // Results are cached per period id only, without the dossier id. Only successful
            // answers are stored.
            if (_dicoPeriodeIdProgTravail == null)
                _dicoPeriodeIdProgTravail = new Dictionary<Guid, bool>();

            // Si on a des id non null
            if (!GuidHelper.IsNullOrEmpty(dossierId)
             && !GuidHelper.IsNullOrEmpty(periodeId))
            {
                bool ok;
                if (_dicoPeriodeIdProgTravail.TryGetValue(periodeId, out ok))
                {
                    resultat.Value = ok;
                }
                else
                {
                    BusinessResult<bool> br = ServiceProviderHelper<IRevisionService>.Instance.VerifierExistenceProgTrvPerio(dossierId, periodeId);
                    resultat.Merge(br);
                    if (br.IsSuccess)
                    {
                        _dicoPeriodeIdProgTravail.Add(periodeId, br.Value);
                        resultat.Value = br.Value;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Vérifier si l'écriture est en révision
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la Période</param>
        /// <param name="ecritureId">Identifiant de l'écriture</param>
        /// <returns>L'écriture est-elle liée à une révision ?</returns>
        public BusinessResult<bool> VerifierLienEcritureEnRevision(Guid dossierId, Guid periodeId, Guid ecritureId)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            // Results are cached per entry id only, and never cleared by
            // MettreAJourDonneesEnCacheLieeEcriture.
            if (_dicoEcritureIdFeuilleTravail == null)
                _dicoEcritureIdFeuilleTravail = new Dictionary<Guid, bool>();

            // Si on a des id non null
            if (!GuidHelper.IsNullOrEmpty(dossierId)
                && !GuidHelper.IsNullOrEmpty(periodeId)
                && !GuidHelper.IsNullOrEmpty(ecritureId))
            {
                bool ok;
                if (_dicoEcritureIdFeuilleTravail.TryGetValue(ecritureId, out ok))
                {
                    resultat.Value = ok;
                }
                else
                {
                    BusinessResult<bool> br = ServiceProviderHelper<IRevisionService>.Instance.VerifierLienEcritureEnRevision(dossierId, periodeId, ecritureId);
                    resultat.Merge(br);
                    if (br.IsSuccess)
                    {
                        _dicoEcritureIdFeuilleTravail.Add(ecritureId, br.Value);
                        resultat.Value = br.Value;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Charge la liste des modes de réglements d'un dossier
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier courant</param>
        /// <returns>la liste des modes de réglements d'un dossier </returns>
        public BusinessResult<List<ModeReglementCO>> ChargerListeModeReglement(Guid dossierId)
        {
            return ModeReglementDataProvider.ChargerListeModeReglement(dossierId);
        }

        /// <summary>
        /// Vérifie si la gestion des tiers est active ou non sur le domaine en cours
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <returns>Résultat de la vérification de gestion des tiers</returns>
        public BusinessResult<bool> EstGestionTiers(Guid dossierId)
        {
            BusinessResult<bool> resultat;

            // Recherche de la préférence générale en cours
            BusinessResult<CO_PrefGenerale> brSynthesePref = PreferencesGenerales.ChargerSynthese(dossierId);
            resultat = new BusinessResult<bool>();
            resultat.Merge(brSynthesePref);
            // True only when the load succeeded and the tiers-management preference is set and
            // true.
            resultat.Value = brSynthesePref.IsSuccess && brSynthesePref.Value != null && brSynthesePref.Value.GestTiers != null && brSynthesePref.Value.GestTiers.Value ? true : false;

            return resultat;
        }

        /// <summary>
        /// Retourne la liste des périodes de situation calculées de l'exercice donné en paramètre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier concerné</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>La liste des périodes de situation calculées de l'exercice donné en entrée</returns>
        public BusinessResult<List<Periode>> DonnerListePeriodeSituationCalculee(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<List<Periode>> resultat = new BusinessResult<List<Periode>>();

            BusinessResult<List<Periode>> brListePeriodeSituation = PeriodeDataProvider.ChargerListePeriodeSituation(dossierId);
            resultat.Merge(brListePeriodeSituation);

            // When the dossier has no situation periods at all, the value stays null.
            if (brListePeriodeSituation.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brListePeriodeSituation.Value))
            {
                //Récupère les périodes calculées de l'exercice donné
                var resultatLinq = brListePeriodeSituation.Value.Where(s => GuidHelper.IsEqual(s.ExerciceId, exerciceId) && s.ModeAlimentationSituId.HasValue &&
                                                                        s.ModeAlimentationSituId.Value == ModeAlimentationSituation.Automatique);
                if (resultatLinq != null)
                    resultat.Value = resultatLinq.ToList();
            }

            return resultat;

        }



        /// <summary>
        /// Charger la devise d'un dossier par son Id
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="deviseId">Id de là Devise</param>
        /// <returns>La DeviseEntreprise</returns>
        public BusinessResult<DeviseEntreprise> DonnerDeviseDossier(Guid dossierId, string deviseId)
        {
            BusinessResult<DeviseEntreprise> resultat = new BusinessResult<DeviseEntreprise>();

            // An empty currency id gives an empty result without calling the currency provider.
            if (!EnumerableHelper.IsNullOrEmpty(deviseId))
            {
                resultat = InstanceFor(DevisesBusinessDataProvider.DefaultDescription).LireDeviseEntreprise(deviseId, dossierId);
            }

            return resultat;
        }

        /// <summary>
        /// Charger la liste de devises d'une entreprise (associées  l'entreprise directement ou indirectement)
        /// </summary>
        /// <param name="entrepriseId">Id de l'entreprise</param>
        /// <returns>La liste des DeviseEntreprise</returns>
        public BusinessResult<List<DeviseEntreprise>> DonnerListeDeviseDossier(Guid entrepriseId)
        {
            return InstanceFor(DevisesBusinessDataProvider.DefaultDescription).LireToutesDeviseEntreprise(entrepriseId);
        }

        /// <summary>
        /// Méthode de récupération de la devise de base de l'entreprise
        /// </summary>
        /// <returns></returns>
        public BusinessResult<string> DonnerDeviseBase()
        {
            BusinessResult<string> brDevise = new BusinessResult<string>();

            BusinessResult<Devise> deviseResultat = InstanceFor(DevisesBusinessDataProvider.DefaultDescription).LireDeviseParDefaut();
            brDevise.Merge(deviseResultat);
            // On success with no default currency, the value stays null.
            if (brDevise.IsSuccess)
            {
                if (deviseResultat.Value != null)
                    brDevise.Value = deviseResultat.Value.Id;
            }
            return brDevise;
        }

        /// <summary>
        /// Recupere le type de taux pour le dossier courant
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <returns>le type de taux</returns>
        public TypeTauxConversion DonnerTauxConversionDossier(Guid dossierId)
        {
            // Bank-rate settings map to the bank rate; every other setting falls back to the
            // fiscal rate.
            if (InstanceFor(ParamSaisieEcrituresDProvider.Description).PrefSaisieDossier.TypeTauxDeviseId == EnumTypeTauxChange.Bancaire)
            {
                return TypeTauxConversion.Bancaire;
            }
            return TypeTauxConversion.Fiscal;

        }

        /// <summary>
        /// Methode chargeant le taux de change courant
        /// </summary>
        /// <param name="deviseDepart">Identifiant de la devise de  depart</param>
        /// <param name="deviseArrivee">Identifiant de la devise d'arrivee</param>
        /// <param name="dateReference">Date à partir de laquelle on souhaite récupèrer le taux</param>
        /// <param name="typeTaux">Type de taux</param>
        /// <returns>Le taux a appliquer</returns>
        public BusinessResult<TauxBancaireFiscal> DonnerTauxChangeApplicable(String deviseDepart, string deviseArrivee, DateTime dateReference, TypeTauxConversion typeTaux)
        {
            return InstanceFor(DeviseDataProvider.DefaultDescription).DonnerTauxChangeApplicable(deviseDepart, deviseArrivee, dateReference, typeTaux);
        }



        /// <summary>
        /// Charger les dossiers Etalon
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <returns>La liste des DossiersEtalon</returns>
        public BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalon(Guid dossierId)
        {
            // The dossier id is not passed on; the same list is returned for every dossier.
            return DossierEtalonDataProvider.ChargerListeDossierEtalon();
        }
        /// <summary>
        /// Récupérer l'état d'activation du contrôle via la paramètre société
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Etat d'activation</returns>
        public BusinessResult<bool> ObtenirEtatActivationControle(Guid dossierId)
        {
            // Always returns a result whose value is false.
            return new BusinessResult<bool>();
        }

        /// <summary>
        /// Récupérer les paramètres pour un compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>Liste de paramétrage</returns>
        public BusinessResult<List<LigneCtrlCptAnaActi>> ObtenirParametrageCompte(Guid dossierId, Guid compteId, Guid exerciceId)
        {
            // Always returns a result whose value is null.
            return new BusinessResult<List<LigneCtrlCptAnaActi>>();
        }
        /// <summary>
        /// Récupérer un intervalle de compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeIntervalle">Code d'intervalle</param>
        /// <returns>L'intervalle complet</returns>
        public BusinessResult<IntervalleCompte> ObtenirIntervalleCompte(Guid dossierId, short codeIntervalle)
        {
            return IntervallesDataProvider.CodeVersIntervalle(dossierId, codeIntervalle);
        }
        /// <summary>
        /// Récupérer le numéro de compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Le numéro en question</returns>
        public BusinessResult<string> ObtenirNumeroCompte(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            BusinessResult<string> record = new BusinessResult<string>();
            BusinessResult<Compte> brCompte = DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);
            record.Merge(brCompte);

            if (record.IsSuccess && brCompte.Value != null)
            {
                record.Value = brCompte.Value.CompteInfosBase.Compte;
            }
            return record;
        }
        /// <summary>
        /// Récupérer la devise d'un dossier en entreprise
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="deviseId">Identifiant de la devise</param>
        /// <returns>Les infomations de devise</returns>
        public BusinessResult<DeviseEntreprise> DonnerDevise(Guid dossierId, string deviseId)
        {
            return InstanceFor(DevisesBusinessDataProvider.DefaultDescription).LireDeviseEntreprise(deviseId, dossierId);
        }

        /// <summary>
        /// Charge l'identifiant du mode de règlement d'un compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant d'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Le mode de règlement</returns>
        public BusinessResult<Guid> ChargerModeReglementIdCompte(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            BusinessResult<Guid> resultat = new BusinessResult<Guid>();

            BusinessResult<Compte> brCompte = DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base | NiveauContenuCompte.ParamSaisie);
            resultat.Merge(brCompte);

            // The payment mode is taken from the account's entry settings; when it is missing, the
            // value keeps its default of an empty id.
            if (brCompte.IsSuccess && brCompte.Value != null && brCompte.Value.CompteParamSaisie != null &&
                !GuidHelper.IsNullOrEmpty(brCompte.Value.CompteParamSaisie.ModeReglementId))
            {
                resultat.Value = brCompte.Value.CompteParamSaisie.ModeReglementId.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Charge la synthèse de la préférence collaborative de l'objet en valeur mémoire
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <returns>Préférence stockée en valeur mémoire</returns> 
        public BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceCollaboratif(Guid dossierId)
        {
            return this.PrefCollaboratifDataProvider.ChargerSynthese(dossierId);
        }

        /// <summary>
        /// Charge les informations d'un dossier entreprise
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Dossier trouve</returns>
        public BusinessResult<DossierEntreprise> DonnerDossierEntreprise(Guid dossierId)
        {
            BusinessResult<DossierEntreprise> resultat = new BusinessResult<DossierEntreprise>();

            BusinessResult<Dossier> brDossier = InstanceFor(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            resultat.Merge(brDossier);

            // The company link is copied even when the dossier load reported errors, as long as a
            // dossier was returned.
            if (brDossier.Value != null && brDossier.Value.DossierEntreprise != null)
            {
                resultat.Value = brDossier.Value.DossierEntreprise;
            }

            return resultat;
        }



        /// <summary>
        /// Retourne si le dossier est en mode Local(Mono / Réseau), Remote(Externe) ou Collaboratif
        /// </summary>
        /// <returns>Si le dossier est en mode Local(Mono / Réseau), Remote(Externe) ou Collaboratif</returns>
        public ModeFonctionnementApplication DonnerModeFonctionnementApplication()
        {
            return ApplicationHelper.ModeFonctionnement;
        }


        /// <summary>
        /// Retourne si l'utilisateur courant est un externe(cabinet) 
        /// en fonction de l'identifiant utilisateur mis en contexte et du mode de fonctionnement de l'application
        /// </summary>
        /// <returns>True si l'utilisateur est externe, false sinon</returns>
        public BusinessResult<Boolean> EstUtilisateurCourantExterne()
        {
            BusinessResult<Boolean> resultat = new BusinessResult<bool>();

            // The answer is cached for the provider's lifetime. The user identity is not part of
            // the key.
            if (_estUtilisateurExterne.HasValue)
            {
                resultat.Value = _estUtilisateurExterne.Value;
            }
            else
            {
                BusinessResult<Guid> brIdCollaborateur = ServiceProviderHelper<IUtilisateursService>.Instance.RecupereIdentifiantCollaborateurPourUnUtilisateur(ClientContext.Current.AuthenticatedUser.Id);
                resultat.Merge(brIdCollaborateur);

                // Si pas d'id utilisateur dans le contexte, on est forcément un externe
                if (brIdCollaborateur.Value.IsNullOrEmpty() && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Collaboratif)
                {
                    _estUtilisateurExterne = true;
                    resultat.Value = true;
                }
                else
                {
                    // A failed service call also lands here when it returns a non-empty value, and
                    // false is then cached for good.
                    _estUtilisateurExterne = false;
                }
            }

            return resultat;
        }


        /// <summary>
        /// Permet de reporter l'axe analytique courant sur l'exercice N1 en créant un axe de même code sur cet exercice si celui ci
        /// n'existe pas déjà
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier courant</param>
        /// <param name="exerciceId">L'identifiant de l'exercice courant</param>
        /// <param name="axeId">L'axe de l'exercice courant</param>
        /// <param name="exerciceN1Id">L'identifiant de l'exercice cible (N+1)</param>
        /// <returns>Le nouvel axe</returns>
        public BusinessResult<Axe> ReporterAxeSurN1(Guid dossierId, Guid exerciceId, Guid axeId, Guid exerciceN1Id)
        {
            BusinessResult<Axe> resultat = new BusinessResult<Axe>();


            BusinessResult<ResultatCreation> brResCrea = ServiceProviderHelper<IAxeService>.Instance.ReporterSurN1(dossierId, exerciceId, axeId, exerciceN1Id);
            resultat.Merge(brResCrea);
            // Nothing is created when the axis already exists on N+1. The result is then a success
            // with a null value.
            if (resultat.IsSuccess && brResCrea.Value != null && !brResCrea.Value.ListeAxeCree.IsNullOrEmpty())
            {
                // The local caches are synchronised first, so that the lookup by code just below
                // can find the new axis.
                resultat.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceN1Id, brResCrea.Value, ProvenanceCreation.CopieAnalytiqueAxeN1));
                // Only the first created code is used to load the returned axis.
                var nouvelAxeCode = brResCrea.Value.ListeAxeCree.First().Value;
                BusinessResult< Axe> brAxe = DonnerAxeAnalytique(dossierId, exerciceN1Id, nouvelAxeCode);
                resultat.Merge(brAxe);
                if (resultat.IsSuccess)
                {
                    resultat.Value = brAxe.Value;
                }
            }
            return resultat;
        }
        /// <summary>
        /// Permet de reporter l'activité analytique courante sur un exerice cible (N+1)
        /// </summary>
        /// <param name="dossierId">Le dossier courant</param>
        /// <param name="exerciceId">L'exercice courant</param>
        /// <param name="axeId">L'axe contenant l'activité courante</param>
        /// <param name="activiteId">L'identifiant de l'activité analytique courante</param>
        /// <param name="exerciceN1Id">L'identifiant de l'exercice cible (N+1)</param>
        /// <returns>La nouvelle activité</returns>
        public BusinessResult<Activite> ReporterActiviteSurN1(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId, Guid exerciceN1Id)
        {
            BusinessResult<Activite> resultat = new BusinessResult<Activite>();

            BusinessResult<ResultatCreation> brResCrea = ServiceProviderHelper<IActiviteService>.Instance.ReporterSurN1(dossierId, exerciceId, axeId, activiteId, exerciceN1Id);
            resultat.Merge(brResCrea);

            if (resultat.IsSuccess && brResCrea.Value != null && !brResCrea.Value.ListeActiviteCree.IsNullOrEmpty())
            {
                resultat.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceN1Id, brResCrea.Value, ProvenanceCreation.CopieAnalytiqueActiviteN1));
                // The created value is a full activity code, which is split back into a structured
                // code before the lookup.
                var nouvelleActiviteCode = CodeActiviteRules.DecouperCodeActivite((brResCrea.Value.ListeActiviteCree.First().Value));

                BusinessResult< Activite> brActi = ActiviteDataProvider.ChargerActiviteParCode(dossierId, exerciceN1Id, nouvelleActiviteCode);                
                resultat.Merge(brActi);
                if (resultat.IsSuccess)
                {
                  resultat.Value = brActi.Value;}
                }
            return resultat;
        }
        /// <summary>
        /// Permet de reporter la quantité analytique courante sur l'exercice cible (N+1)
        /// </summary>
        /// <param name="dossierId">Le dossier courant</param>
        /// <param name="exerciceId">L'exercice courant</param>
        /// <param name="quantiteId">La quantité analytique de l'exercice courant</param>
        /// <param name="exerciceN1Id">L'identifiant de l'exercice cible (N+1)</param>
        /// <returns>Résultat comportant la quantité crée</returns>
        public BusinessResult<Quantite> ReporterQuantiteSurN1(Guid dossierId, Guid exerciceId, Guid quantiteId, Guid exerciceN1Id)
        {
            BusinessResult<Quantite> resultat = new BusinessResult<Quantite>();
            BusinessResult<ResultatCreation> brResCrea = ServiceProviderHelper<IQuantiteService>.Instance.ReporterSurN1(dossierId, exerciceId, quantiteId, exerciceN1Id);
            resultat.Merge(brResCrea);

            if (resultat.IsSuccess && brResCrea.Value != null && !brResCrea.Value.ListeQuantiteCree.IsNullOrEmpty())
            {
                // The caches are synchronised before the lookup by code, so the new quantity can
                // be found.
                resultat.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceN1Id, brResCrea.Value, ProvenanceCreation.CopieAnalytiqueQuantiteN1));
                var nouvelleQuantiteCode = brResCrea.Value.ListeQuantiteCree.First().Value;
                BusinessResult< Quantite> brQuantAna = DonnerQuantiteAnalytique(dossierId, exerciceN1Id, nouvelleQuantiteCode);
                resultat.Merge(brQuantAna);
                if (resultat.IsSuccess)
                {
                    resultat.Value = brQuantAna.Value;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Charger une activité cible 
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exerciceId">exercice Courant</param>
        /// <param name="axeAnalytiqueId">Axe contenant l'activité</param>
        /// <param name="radicalCodeActivite">activité courante</param>
        /// <returns>l'activité</returns>
        public BusinessResult<Activite> DonnerActiviteAnalytiqueParCode(Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId, CodeActivite radicalCodeActivite)
        {
            return ActiviteDataProvider.ChargerActiviteParCode(dossierId, exerciceId, radicalCodeActivite);
        }

        /// <summary>
        /// Permet de savoir si c'est une base collaborative ou non
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <returns>si c'est une base collaborative</returns>
        public BusinessResult<bool> EstBaseCollaborative(int domaineId)
        {
            return ServiceProviderHelper<IParametreService>.Instance.DonnerParametreBaseCollaborative(domaineId);
        }

        /// <summary>
        /// Charge les information comptable d'une entreprise à partir d'un tiersId d'entreprise
        /// </summary>
        /// <param name="entrepriseTiersId">Identifiant du tiers d'entreprise à utiliser</param>
        /// <returns>Information comptable de l'entreprise</returns>
        public BusinessResult<EntrepriseDescriptionInfosComptables> DonnerEntrepriseDescriptionInfosComptables(Guid entrepriseTiersId)
        {
            BusinessResult<EntrepriseDescriptionInfosComptables> resultat = new BusinessResult<EntrepriseDescriptionInfosComptables>();

            BusinessResult<Entreprise> brEntreprise = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(entrepriseTiersId);
            resultat.Merge(brEntreprise);

            // Null-conditional access gives a null value when the company, its description or its
            // accounting infos are missing.
            resultat.Value = brEntreprise.Value?.Description?.InformationsComptables;

            return resultat;
        }

        /// <summary>
        /// Vérifie l'existence d'opération de relevés en attente pour la consultation collaborative
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="filtre">Filtre utilisé pour la recherche</param>
        /// <returns>Au moins une opération de relevé en attente de type donné</returns>
        public BusinessResult<bool> ExisteOperationMiseADispoCollaboratif(Guid dossierId, OperationReleveBancaireFiltre filtre)
        {
            return ServiceProviderHelper<IReleveBancaireService>.Instance.ExisteOperationMiseADispoCollaboratif(dossierId, filtre);
        }

        /// <summary>
        /// Retourne l'Id du compte associé au mode de règlement saisi par l'utilisateur lors de sa consultation collaborative
        /// </summary>
        /// <param name="modeRgtId">l'Id du mode de règlement saisi par l'utilisateur</param>
        /// <param name="dossierId">l'Id du dossier courant</param>
        /// <param name="exerciceId">l'Id de l'exercice courant</param>
        /// <returns>L'Id du compte correspondant au mode de règlement saisi par l'utilisateur</returns>
        public BusinessResult<Guid?> DonnerCompteReglementId(Guid? modeRgtId, Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Guid?> resultat = new BusinessResult<Guid?>();
            // on recupère le mode de reglement dont tous les champs sont renseignés
            if (modeRgtId.HasValue)
            {
                BusinessResult<ModeReglementCO> brModeReglementCheque = this.DonnerModeReglement(dossierId, modeRgtId.Value);
                resultat.Merge(brModeReglementCheque);
                // une fois que l'on a le mode de réglement : on récupère le compte associé à ce mode de réglement
                if (brModeReglementCheque.IsSuccess && brModeReglementCheque.Value != null && !brModeReglementCheque.Value.CompteId.IsNullOrEmpty())
                {
                    BusinessResult<Compte> resultCompte = this.DonnerCompte(dossierId, exerciceId, brModeReglementCheque.Value.CompteId.Value, NiveauContenuCompte.Base);
                    resultat.Merge(resultCompte);
                    // on stocke l'identifiant du compte car c'est la seule valeure que l'on peut recuperer de notre coté pour le passage de paramètre suivant
                    if (resultCompte.IsSuccessAndNotNull)
                    {
                        resultat.Value = resultCompte.Value.Id;
                    }
                }
            }

            return resultat;
        }

        public BusinessResult<List<DocumentBannette>> ChargerListeDocumentBannetteParId(Guid dossierId, List<Guid> listeDocumentBannetteId, bool inclureDonneesFacture = false)
        {
            BusinessResult<List<DocumentBannette>> brResult = new BusinessResult<List<DocumentBannette>>();

            BusinessResult<List<DocumentBannette>> brResultService = ServiceProviderHelper<IDocumentBannetteService>.Instance.ChargerListeDocumentBannetteParId(dossierId, listeDocumentBannetteId, inclureDonneesFacture);
            brResult.Merge(brResultService);

            // When the service returns no documents, the value stays null rather than becoming an
            // empty list.
            if ((brResultService.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brResultService.Value)))
            {
                // The join follows the order of the requested ids and drops ids the service did
                // not return. A duplicated id yields the same document twice.
                brResult.Value = listeDocumentBannetteId.Join(brResultService.Value,
                                                              i => i,
                                                              d => d.Id,
                                                              (i, d) => d).ToList();
            }

            return brResult;
        }

        /// <summary>
        /// Charger la liste des catégories de libellés automatiques
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le résultat contenant :la liste des catégories </returns> 
        public BusinessResult<List<Categorie>> ObtenirListeCategorie(int domaineId, Guid dossierId)
        {
            return CategorieDataProviderDossierCourant.ObtenirListeCategorie(domaineId, dossierId);
        }
    }

    #region classes associées au fournisseur de données
    /// <summary>
    /// Classe permettant de récupérer les données du dernier journal saisi
    /// </summary>
    class InfosDernierJnx
    {
        /// <summary>
        /// Identifiant de l'exercice concerné
        /// </summary>
        public Guid ExerciceId { get; set; }
        /// <summary>
        /// Identifiant du journal concerné
        /// </summary>
        public Guid JnlId { get; set; }
        /// <summary>
        /// Libellé du journal concerné
        /// </summary>
        public string LibelleJnl { get; set; }

        /// <summary>
        /// Méthode permettant de mettre à jour le libellé du journal à partir d'une écriture
        /// </summary>
        /// <param name="ecriture">La dernière écriture</param>
        public void MettreAJourDonnees(Ecriture ecriture)
        {
            // The label is updated only when the entry belongs to the cached fiscal year and
            // journal.
            if (GuidHelper.IsEqual(ExerciceId, ecriture.EcritureInfosBase.ExerciceId)
                && GuidHelper.IsEqual(JnlId, ecriture.EcritureInfosBase.JournalId))
            {
                LibelleJnl = ecriture.EcritureInfosBase.Libelle;
            }
        }
    }

    /// <summary>
    /// Class Pour notre cache
    /// </summary>
    class MouvementLieeRapprochement
    {
        /// <summary>
        /// Recupere ou met la valeur de l'identifiant du mouvement
        /// </summary>
        [Key]
        public Guid MouvementId { get; set; }



        /// <summary>
        /// Recupere ou met la date du rapprochement TVA
        /// </summary>
        public DateTime? DateRapprochementTVA { get; set; }
    }

    /// <summary>
    /// Class Pour notre cache
    /// </summary>
    class MouvementLettrePointeEcri
    {
        /// <summary>
        /// Recupere ou met la valeur de l'identifiant de l'écriture
        /// </summary>
        [Key]
        public Guid EcritureId { get; set; }


        /// <summary>
        /// Recupere ou met la liste des identifiants des mouvements lettrés ou pointés
        /// </summary>
        public List<Guid> ListeMouvementLettrePointe { get; set; }
    }

    #endregion
}
