using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Notify;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using static Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Classe permettant de réaliser un échange avec les prestataires
    /// </summary>
    public class EchangeManagerBase : IDisposable
    {
        #region Attributs privés

        /// <summary>
        /// Attribut d'instance
        /// </summary>
        private readonly string _codeDossier;

        /// <summary>
        /// Collaborateur courant
        /// </summary>
        private readonly string _collaborateur;

        /// <summary>
        /// Identifiant du rapport courant
        /// </summary>
        private Guid _identifiantRapport;

        /// <summary>
        /// Le type appelant d'échange
        /// </summary>
        private readonly TypeAppelantEchange _appelant;

        /// <summary>
        /// Le gestionnaire de rapport
        /// </summary>
        private ProgressionEchange _notifieur;

        #endregion

        #region Propriétés

        /// <summary>
        /// Indique s'il l'application est paramétrée avec un service distant
        /// </summary>
        /// <value>True, l'application utilise un service distant, false sinon</value>
        public static bool EstApplicationParametreeServiceDistant
        {
            // Any configuration other than Local counts as a remote service.
            get
            {
                // Si une interconnexion est existante
                return ServiceProvider.Instance.CurrentConfigurationType != Lanlavik.ServiceModel.Configuration.ConfigurationType.Local;
            }
        }

        /// <summary>
        /// Indique si la version est une version prestataire
        /// </summary>
        public static bool EstVersionPrestataire
        {
            get { return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire; }
        }

        /// <summary>
        /// Indique si en paramétrage inter-compta [COMPTAGENE][SIMULPREST] = 1 et facturation prest pas activée
        /// Il faut ignorer la facturation pour les rapports de traitement car la gestion de la facturation à l'envoi peut rendre l'écriture de la Ctrl Balance interdite (en cas de refus client)
        /// </summary>
        public static bool EstSimulationPrestataire
        {
            get
            {
                bool estSimulPrestataireSurControleBalance = false;
                // Without interop the parameter is never queried, so the result is false.
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // Récuperation du paramétrage inter-compta
                    BusinessResult<CParac> resultatSimulPrestataire = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("SIMULPREST");
                    if (resultatSimulPrestataire.IsSuccess && resultatSimulPrestataire.Value != null)
                    {
                        if (resultatSimulPrestataire.Value.Vn1.HasValue)
                        {
                            if (resultatSimulPrestataire.Value.Vn1.Value == 1)
                            {
                                estSimulPrestataireSurControleBalance = true;
                            }
                        }
                    }
                }

                // True only outside the provider version, when interop is allowed and SIMULPREST
                // has Vn1 equal to 1. A failed load, a missing record or an empty Vn1 all give
                // false.
                return !EstVersionPrestataire && estSimulPrestataireSurControleBalance;
            }
        }

        /// <summary>
        /// Le code dossier
        /// </summary>
        public string CodeDossier
        {
            get { return _codeDossier; }
        }

        /// <summary>
        /// Le Collaborateur courant
        /// </summary>
        public string Collaborateur
        {
            get { return _collaborateur; }
        }

        /// <summary>
        /// L'identifiant du rapport qui est en cours de traitement
        /// </summary>
        public Guid IdentifiantRapport
        {
            get { return _identifiantRapport; }
        }

        /// <summary>
        /// Le type appelant d'échange dans le gestionnaire de rapport
        /// </summary>
        public TypeAppelantEchange Appelant
        {
            get { return _appelant; }
        }

        /// <summary>
        /// Le gestionnaire de rapport
        /// </summary>
        protected ProgressionEchange Notifieur
        {
            get
            {
                if (_notifieur == null)
                {
                    // The notifier is built on first access with the report id and the labels of
                    // that moment. Titles are not rebuilt if InfoFichier or the id change later.
                    _notifieur = new ProgressionEchange(DonnerTypeTraitement(), this.IdentifiantRapport, DonnerLibelle(TypeLibelleDemande.TitreProgression), DonnerLibelle(TypeLibelleDemande.TitreRapport), DonnerLibelle(TypeLibelleDemande.SousTitreProgression));
                }
                return _notifieur;
            }
        }

        /// <summary>
        /// Fichier à importer ainsi que son nom
        /// </summary>
        protected FileInfo InfoFichier { get; set; }

        /// <summary>
        /// Répertoire du dossier courant
        /// </summary>
		public static FileInfo RepertoireDossier
		{
			get
			{
				// The case directory is queried from the service on every access, using the
				// current DossierId. result.Value is used without checking IsSuccess.
				IDossierService dossierService = ServiceProviderHelper<IDossierService>.Instance;
				BusinessResult<string> result = dossierService.ObtenirRepertoireDossierParId(DefaultContext.DossierId);
				string repertoireDossier = ApplicationHelper.ObtenirRepertoireDossier(result.Value);
				return new FileInfo(repertoireDossier);
			}
		}

        #endregion

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de le <see cref="EchangeManagerBase"/>
        /// class.
        /// </summary>
        /// <param name="identifiantRapport">The identifiant rapport.</param>
        /// <param name="appelant">The appelant.</param>
        public EchangeManagerBase(Guid identifiantRapport, TypeAppelantEchange appelant)
        {
            // The collaborator and case code are captured once from the context here, unlike
            // RepertoireDossier, which reads the context on each access.
            _identifiantRapport = identifiantRapport;
            _appelant = appelant;
            _collaborateur = DefaultContext.CodeCollaborateur;
            _codeDossier = DefaultContext.CodeDossier;
        }

        #endregion

        #region Méthodes Privées

        /// <summary>
        /// Action de fin d'exécution de traitement
        /// </summary>
        /// <param name="sender">L'expéditeur de l'événement.</param>
        /// <param name="e">Un objet <see cref="System.EventArgs" /> encapsulant les données de l'événement.</param>
        protected virtual void PiloteExecutionTerminee(object sender, EventArgs e)
        {
            // Reading Notifieur creates the notifier if none exists yet, so cancelling also works
            // before any report was opened.
            this.Notifieur.AnnulerProgression();
        }

        /// <summary>
        /// Permet de donner le type de Reception à envoyer dans le pilote d'échange de fichiers ECR et d'intégration des écritures.
        /// </summary>
        /// <returns>TypeReceptionECR permettant de savoir comment réceptionner le fichier</returns>
        protected TypeReceptionECR DonnerTypeReceptionECR()
        {
            // Only the three interop callers get a specific reception type. The send callers and
            // every other caller receive Standard.
            switch (Appelant)
            {
                case TypeAppelantEchange.IntegrationJournauxCabinetInterop:
                    return TypeReceptionECR.IntegrationJournauxInterop;
                case TypeAppelantEchange.IntegrationEcrituresBalanceCabinetInterop:
                    return TypeReceptionECR.IntegrationBalanceJournauxInterop;
                case TypeAppelantEchange.IntegrationEcrituresPremiereRubriqueCabinetInterop:
                    return TypeReceptionECR.IntegrationPremiereRubriqueInterop;
                case TypeAppelantEchange.EnvoyerDossier:
                case TypeAppelantEchange.EnvoyerLivreInventaire:
                case TypeAppelantEchange.EnvoyerGrandLivre:
                    break;
                default:
                    break;
            }
            return TypeReceptionECR.Standard;
        }

        #endregion

        #region IDisposable Membres

        /// <summary>
        /// Libère les ressources non managées utilisées par l'objet <see cref="T:Lanlavik.Compta.ComptaGenerale.Echanges.EchangeManagerBase" /> et supprime toutes les ressources managées.
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool) is virtual, so a derived class releasing its own resources must call
            // the base to dispose the notifier.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion

        #region Membres protégés

        /// <summary>
        /// Libère les ressources utilisées par l'objet <see cref="T:Lanlavik.Compta.ComptaGenerale.Echanges.EchangeManagerBase" />.
        /// </summary>
        /// <param name="dispose">if set to <c>true</c> dispose.</param>
        protected virtual void Dispose(bool dispose)
        {
            if (dispose)
            {
                // The notifier is only disposed if it was ever created, since the field stays null
                // until Notifieur is first read.
                if (this._notifieur != null)
                {
                    this._notifieur.Dispose();
                }
            }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Permet d'afficher le rapport
        /// </summary>
        public BusinessResult AfficherRapport(TypeRapportAffiche typeRapportAffiche)
        {
            // Displays this instance's own report under the treatment type derived from its
            // caller.
            return EchangeManagerBase.AfficherRapportSuivantIdFonctionnel(this.IdentifiantRapport, typeRapportAffiche, this.DonnerTypeTraitement());
        }

        /// <summary>
        /// Permet d'afficher le rapport à partir de son identifiant fonctionnel
        /// </summary>
        /// <returns>retourne une erreur si le chargement des rapports a échoué</returns>
        public static BusinessResult AfficherRapportSuivantIdFonctionnel(Guid idRapportAAfficher, TypeRapportAffiche typeRapportAffiche, EnumTreatmentType typeTraitement)
        {
            BusinessResult businessResult = new BusinessResult();
            TreatmentReport parentTreatmentReport = null;
            TreatmentReportFilter filter = new TreatmentReportFilter();
            filter.FiltersValues.Add(TreatmentReportProperty.Id, idRapportAAfficher);
            filter.DomainId = DefaultContext.IdDomaine;
            // The filter matches both the report id and the treatment type, so a report stored
            // under another type is not found. The enum value is narrowed to short.
            filter.FiltersValues.Add(TreatmentReportProperty.TreatmentTypeId, (short)EnumHelper.GetNumericValue<EnumTreatmentType>(typeTraitement));
            TreatmentReportParameters parameter = new TreatmentReportParameters();
            parameter.TreatmentReportFilter = filter;

            using (StreamResponse streamResponse = ServiceProviderHelper<ITreatmentReportService>.Instance.LoadByQuery(parameter))
            {
                var serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                // The whole response is deserialized before the service result is merged, so a
                // failed call still reads the stream. Nothing is displayed unless the merged
                // result is a success.
                TreatmentReportResponse treatmentReport = (TreatmentReportResponse)serializer.ReadObject(streamResponse.Stream);
                businessResult.Merge(streamResponse.Br);

                if (businessResult.IsSuccess && treatmentReport.TreatmentReports != null && treatmentReport.TreatmentReports.HasElement())
                {
                    // The first report returned becomes the one displayed, and the comments of
                    // every later report are appended to it. A newline is inserted only when the
                    // accumulated comment is not empty. For example, comments "A", "B" and "C"
                    // give "A", newline, "B", newline, "C".
                    foreach (TreatmentReport rapport in treatmentReport.TreatmentReports)
                    {
                        if (parentTreatmentReport == null)
                        {
                            parentTreatmentReport = rapport;
                        }
                        else
                        {
                            if (!parentTreatmentReport.Comment.IsNullOrEmpty())
                            {
                                RapportTraitementHelper.CompleterCommentaireRapport(parentTreatmentReport, Environment.NewLine);
                            }
                            RapportTraitementHelper.CompleterCommentaireRapport(parentTreatmentReport, RapportTraitementHelper.DonnerCommentaireRapport(rapport));
                        }
                    }

                    if (parentTreatmentReport != null)
                    {
                        AfficherRapport(typeRapportAffiche, parentTreatmentReport, typeTraitement);
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Permet d'afficher le rapport
        /// </summary>
        private static void AfficherRapport(TypeRapportAffiche typeRapportAffiche, TreatmentReport rapport, EnumTreatmentType typeTraitement)
        {
            // && binds tighter than ||, so Ecran always shows the report, while
            // EcranSeulementSiResultatPartiel shows it only when the state is not Reussite. Any
            // other display type shows nothing.
            if (typeRapportAffiche == TypeRapportAffiche.Ecran || typeRapportAffiche == TypeRapportAffiche.EcranSeulementSiResultatPartiel && rapport.TreatmentState != TreatmentState.Success)
            {
                //--Affichage -> URL cynebex
                TreatmentDetailParameters param = new TreatmentDetailParameters();
                param.TreatmentReport = rapport;
                if (param.TreatmentReport.TreatmentType.Id == (int)EnumTreatmentType.EchangeCynebexEnvoi)
                {
                    // Construction adresse activation prestataire
                    string adresseAide = AideEnLigneRules.ConstruireAdresseVersionnee("Cynebex_Url", "Cynebex_signet_envoi");
                    param.TreatmentHelpUrl = new Uri(adresseAide);
                }
                else if (param.TreatmentReport.TreatmentType.Id == (int)EnumTreatmentType.EchangeCynebexReception)
                {
                    string adresseAide = AideEnLigneRules.ConstruireAdresseVersionnee("Cynebex_Url", "Cynebex_signet_reception");
                    param.TreatmentHelpUrl = new Uri(adresseAide);
                }
                else if (param.TreatmentReport.TreatmentType.Id == 0)
                {
                    string adresseAide = null;
                    if (object.Equals(ApplicationHelper.ModeFonctionnement, ModeFonctionnementApplication.Prestataire))
                    {
                        adresseAide = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url", "EP_Prest_Signet_recevoir_traitement");
                    }
                    else
                    {
                        adresseAide = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url_Indiv", "EP_Prest_Signet_recevoir_traitement");
                    }

                    param.TreatmentHelpUrl = new Uri(adresseAide);
                }

                // For these two treatment types the dialog is queued on the current thread's
                // dispatcher at ApplicationIdle and the method returns at once, so the caller goes
                // on before the form opens. Dispatcher.CurrentDispatcher belongs to the calling
                // thread, so this must run on the UI thread for the queued form to be shown.
                if (typeTraitement == EnumTreatmentType.TraitementPrestAutrePrestataire || typeTraitement == EnumTreatmentType.TraitementPrestExterne)
                {
                    // A barder pour afficher en asynchrone le rapport car BCA pour les prestataires. Il ne faut jamais bloquer le thread principal (GUI)
                    Action afficherFormulaire = (() =>
                    {
                        TreatmentDetailForm.ShowDialog(param);
                    });
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(afficherFormulaire,
                        System.Windows.Threading.DispatcherPriority.ApplicationIdle, null);
                    return;
                }

                // ShowDialog blocks the caller until the user closes the report form.
                TreatmentDetailForm.ShowDialog(param);
            }
        }

        /// <summary>
        /// Permet d'initialiser le rapport de traitement
        /// </summary>
        public void InitialiserRapportTraitement()
        {
            this.InitialiserRapportTraitement(null);
        }

        /// <summary>
        /// Permet d'initialiser le rapport de traitement
        /// </summary>
        /// <param name="infoFichier">Information du fichier à importer</param>
        public void InitialiserRapportTraitement(FileInfo infoFichier)
        {
            // The header is posted as three lines: the report name, the file information when a
            // file is given and its label is not blank, then the dotted separator.
            NotificationEchangesPrest rapport = new NotificationEchangesPrest();
            rapport.BusinessResult = new BusinessResult();

            StringBuilder message = new StringBuilder();

            string titre = string.Empty;
            titre = DonnerLibelle(TypeLibelleDemande.TitreProgression, infoFichier);

            message.AppendLine(DonnerLibelle(TypeLibelleDemande.DebutRapport, infoFichier));
            if (infoFichier != null)
            {
                string nomFichier = DonnerLibelle(TypeLibelleDemande.NomFichier, infoFichier);
                if (!string.IsNullOrWhiteSpace(nomFichier))
                {
                    message.AppendLine(nomFichier);
                }
            }
            message.Append(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee", CultureInfo.CurrentUICulture));

            // The notifier is initialised with the window title before the header is posted. Its
            // initialisation errors travel inside the notification rather than being returned.
            rapport.BusinessResult.Merge(this.Notifieur.InitialiserRapport(titre));

            rapport.Message = message.ToString();
            this.Notifieur.OnNext(rapport);
        }

        /// <summary>
        /// Permet de donner le type de traitement en fonction du Type d'appelant
        /// </summary>
        private EnumTreatmentType DonnerTypeTraitement()
        {
            return EchangesRules.DonnerTypeTraitement(Appelant);
        }

        /// <summary>
        /// Permet de savoir si le traitement est en etat succès, échec, en cours ou en attente
        /// </summary>
        public BusinessResult<TreatmentState> DonnerEtatRapport()
        {
            BusinessResult<TreatmentState> result = new BusinessResult<TreatmentState>();
            TreatmentReport report = new TreatmentReport() { DomainId = DefaultContext.IdDomaine, TreatmentType = new TreatmentType(), Id = this.IdentifiantRapport };

            report.TreatmentType.Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(this.DonnerTypeTraitement());

            TreatmentReportParameters parameter = new TreatmentReportParameters();
            parameter.TreatmentReports = new List<TreatmentReport>();
            parameter.TreatmentReports.Add(report);

            using (StreamResponse streamResponse = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameter))
            {
                result.Merge(streamResponse.Br);
                var serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                TreatmentReportResponse treatmentReport = (TreatmentReportResponse)serializer.ReadObject(streamResponse.Stream);
                if (result.IsSuccess && !treatmentReport.TreatmentReports.IsNullOrEmpty())
                {
                    // Only the first returned report is read.
                    result.Value = treatmentReport.TreatmentReports[0].TreatmentState;
                }
                else
                {
                    // Echec is also returned when the load fails or finds no report. Callers must
                    // check IsSuccess to tell a failed treatment from a report that could not be
                    // read.
                    result.Value = TreatmentState.Error;
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de savoir si le traitement est en état "fermé avec erreur"
        /// </summary>
        public BusinessResult<bool> EstRapportEnEtatCritique()
        {
            // Passing Notifieur creates the notifier if this is the first use of this instance.
            return EchangesRapportRules.EstRapportEnEtatCritique(DefaultContext.IdDomaine, this.IdentifiantRapport, Appelant, Notifieur, CodeDossier);
        }

        /// <summary>
        /// Demande au service de clore le rapport de traitement
        /// </summary>
        /// <returns>Permet de savoir si la clôture s'est bien déroulée.</returns>
        public BusinessResult ClotureRapport()
        {
            return this.Notifieur.CloturerRapport();
        }

        /// <summary>
        /// Permet de compléter le rapport de traitement
        /// </summary>
        /// <param name="message">Le message à ajouter au rapport</param>
        public void CompleterRapport(string message)
        {
            NotificationEchangesPrest rapport = new NotificationEchangesPrest();
            rapport.Message = message;

            // The message is posted without a BusinessResult, so it only adds text to the report.
            this.Notifieur.OnNext(rapport);
        }

        /// <summary>
        /// Permet de donner le libellé à afficher dans le rapport suivant le type de libellé demandé et le type d'appelant
        /// </summary>
        /// <param name="typeLibelleDemande">Le type de libellé qui est demandé</param>
        private string DonnerLibelle(TypeLibelleDemande typeLibelleDemande)
        {
            return this.DonnerLibelle(typeLibelleDemande, null);
        }

        /// <summary>
        /// Permet de donner le libellé à afficher dans le rapport suivant le type de libellé demandé et le type d'appelant
        /// </summary>
        /// <param name="typeLibelleDemande">Le type de libellé qui est demandé</param>
        /// <param name="infoFichier">Le nom du fichier à importer</param>
        private string DonnerLibelle(TypeLibelleDemande typeLibelleDemande, FileInfo infoFichier)
        {
            string texte = string.Empty;

            // Récupération du nom du fichier pour affichage
            if (infoFichier != null)
            {
                this.InfoFichier = infoFichier;
            }

            // The six non-interop integration, import and plan export callers pass true, while
            // interop, send and ExportDemat callers pass false. Any other caller keeps an empty
            // text.
            switch (this.Appelant)
            {
                case TypeAppelantEchange.IntegrationEcrituresPremiereRubriqueCabinet:
                    texte = this.DonnerTexteDebutRapport(true);
                    break;

                case TypeAppelantEchange.IntegrationEcrituresBalanceCabinet:
                    texte = this.DonnerTexteDebutRapport(true);
                    break;

                case TypeAppelantEchange.IntegrationJournauxCabinet:
                    texte = this.DonnerTexteDebutRapport(true);
                    break;

                case TypeAppelantEchange.ImportTiers:
                    texte = this.DonnerTexteDebutRapport(true);
                    break;

                case TypeAppelantEchange.ImportPremiereRubrique:
                    texte = this.DonnerTexteDebutRapport(true);
                    break;

                case TypeAppelantEchange.ExporterPlanComptableDemat:
                    texte = this.DonnerTexteDebutRapport(true);
                    break;

                case TypeAppelantEchange.IntegrationJournauxCabinetInterop:
                    texte = this.DonnerTexteDebutRapport(false);
                    break;
                case TypeAppelantEchange.IntegrationEcrituresPremiereRubriqueCabinetInterop:
                    texte = this.DonnerTexteDebutRapport(false);
                    break;
                case TypeAppelantEchange.EnvoyerLivreInventaire:
                    texte = this.DonnerTexteDebutRapport(false);
                    break;
                case TypeAppelantEchange.EnvoyerGrandLivre:
                    texte = this.DonnerTexteDebutRapport(false);
                    break;
                case TypeAppelantEchange.EnvoyerDossier:
                    texte = this.DonnerTexteDebutRapport(false);
                    break;
                case TypeAppelantEchange.IntegrationEcrituresBalanceCabinetInterop:
                    texte = this.DonnerTexteDebutRapport(false);
                    break;
                case TypeAppelantEchange.ExportDemat:
                    texte = this.DonnerTexteDebutRapport(false);
                    break;
            }
            return EchangesRapportRules.DonnerLibelle(typeLibelleDemande, Appelant, texte, infoFichier);
        }

        /// <summary>
        /// Permet de donner le texte à afficher en début de rapport puis reste consultable durant tout le traitement jusqu'à sa cloture
        /// </summary>
        /// <param name="estEnvoi">Permet de savoir si l'appelant est de type envoi ou non</param>
        protected virtual string DonnerTexteDebutRapport(bool estEnvoi)
        {
            // The base class has no opening text. Derived classes supply it by overriding this
            // method.
            return string.Empty;
        }

        /// <summary>
        /// Permet la récupération du fichier de rejet depuis le répertoire brique
        /// </summary>
        /// <param name="repertoireTravailBrique">Le répertoire brique</param>
        /// <param name="cheminFichierAImporter">Le chemin du fichier à importer</param>
        /// <returns>Le BR indiquant si le fichier de rejet a été récupéré</returns>
        public BusinessResult RecupererFichierRejetDepuisRepertoireBrique(FileSystemInfo repertoireTravailBrique, string cheminFichierAImporter)
        {
            // Récupération de l'état du rapport pour récupérer le fichier de rejet
            BusinessResult<TreatmentState> result = this.DonnerEtatRapport();

            // A reject file is only recovered when the treatment ended in Echec and the report is
            // not in the critical state. Any other state returns the state result untouched.
            if (result.IsSuccess && result.Value == TreatmentState.Error)
            {
                // Contrôle passant
                BusinessResult<bool> etabilirFichierDeRejet = this.EstRapportEnEtatCritique();
                result.Merge(etabilirFichierDeRejet);
                // A failed critical-state check is merged into the result and stops the recovery,
                // because Value is then not read as false.
                if (etabilirFichierDeRejet.IsSuccess && etabilirFichierDeRejet.Value == false)
                {
                    // Récupération du chemin du fichier de rejet
                    string cheminFichierRejet = Path.Combine(repertoireTravailBrique.FullName, CstEchangePrest.FichierRejet);

                    // Si le fichier de rejet existe - On le dépose au bon endroit
                    if (File.Exists(cheminFichierRejet) && File.ReadAllLines(cheminFichierRejet).Count() > 2 && RepertoireDossier != null)
                    {
                        // Récupération du rejet dans le dossier prévu
                        result.Merge(this.RecupererFichierRejetDepuisRepertoire(repertoireTravailBrique, cheminFichierAImporter, cheminFichierRejet));
                    }
                }
            }

            // The TreatmentState result is returned as a plain BusinessResult, carrying the errors
            // merged from the later steps.
            return result;
        }

        /// <summary>
        /// Permet la récupération du fichier de rejet depuis le répertoire prévu
        /// </summary>
        /// <param name="repertoireTravailBrique">Le répertoire brique</param>
        /// <param name="cheminFichierAImporter">Le chemin du fichier à importer</param>
        /// <param name="cheminFichierRejet">Le chemin du fichier à déposer</param>
        /// <returns>Le BR indiquant si le fichier de rejet a été récupéré</returns>
        private BusinessResult RecupererFichierRejetDepuisRepertoire(FileSystemInfo repertoireTravailBrique, string cheminFichierAImporter, string cheminFichierRejet)
        {
            BusinessResult result = new BusinessResult();

            // Construction du chemin de destination du fichier de rejet à partir du chemin du fichier à importer
            BusinessResult<string> cheminFichierDefinitifResultat = this.ObtenirCheminFichierDefinitif(repertoireTravailBrique, cheminFichierAImporter, cheminFichierRejet);
            // The deposit below runs even if building the path failed. An empty or null
            // destination makes DeposerFichierRejet do nothing.
            result.Merge(cheminFichierDefinitifResultat);

            // Déposer le fichier de rejet puis le notifier à l'utilisateur dans le rapport
            this.DeposerFichierRejet(cheminFichierRejet, cheminFichierDefinitifResultat.Value);

            return result;
        }

        /// <summary>
        /// Permet la récupération du fichier à importer
        /// </summary>
        /// <param name="cheminFichierAImporter">Le chemin du fichier à importer</param>
        /// <returns>le fichier à importer</returns>
        private static FileInfo ObtenirInfosFichier(string cheminFichierAImporter)
        {
            try
            {
                // Only the file name part is kept. The caller uses only its Extension and its
                // nullness, so the directory it resolves against does not matter.
                return new FileInfo(Path.GetFileName(cheminFichierAImporter));
            }
            catch (PathTooLongException)
            {
                // Certains utilisateurs ne remonte que les infos de l'erreur fonctionnelle, donc on le note dans le rapport comme quoi ce problème à la genèse de l'erreur
                return null;
            }
        }

        /// <summary>
        /// Permet la récupération de la construction du chemin de destination du fichier de rejet
        /// </summary>
        /// <param name="repertoireTravailBrique">Le répertoire brique</param>
        /// <param name="cheminFichierAImporter">Le chemin du fichier à importer</param>
        /// <param name="cheminFichierRejet">Le chemin du fichier à déposer</param>
        /// <returns>le chemin de la destination du fichier</returns>
        private BusinessResult<string> ObtenirCheminFichierDefinitif(FileSystemInfo repertoireTravailBrique, string cheminFichierAImporter, string cheminFichierRejet)
        {
            BusinessResult<string> cheminFichierDefinitifResultat = new BusinessResult<string>();

            // Récupération des infos du fichier à importer
            FileInfo infoFichier = EchangeManagerBase.ObtenirInfosFichier(cheminFichierAImporter);

            if (infoFichier != null)
            {
                // Récupération du répertoire de destination du fichier de rejet
                string repertoireFichierRejet = this.ObtenirRepertoireDestinationFichierRejet();

                // Dans le contexte normal
                if (this.Appelant != TypeAppelantEchange.EnvoyerDossier)
                {
                    // Si l'import vient du déport d'import client on nomme le fichier rejet de manière spécifique
                    cheminFichierDefinitifResultat.Value = Path.Combine(repertoireFichierRejet, string.Format(CultureInfo.CurrentUICulture, cheminFichierAImporter.Contains(CstEchangePrest.AjoutRejet) ? CstEchangePrest.NomFichierRejetClientExistant : CstEchangePrest.NomFichierRejetClient, Path.GetFileNameWithoutExtension(cheminFichierAImporter), string.Equals(infoFichier.Extension, CstEchangePrest.extensionWWZ, StringComparison.CurrentCultureIgnoreCase) ? CstEchangePrest.extensionECR : infoFichier.Extension));
                }
                else
                {
                    // Dans le contexte de la dématérialisation départ
                    // Récupération du répertoire de destination du fichier de rejet
                    string repertoireFichierRejetZip = Path.Combine(repertoireTravailBrique.FullName, CstEchangePrest.RepertoireRejetZip);

                    // Construction du fichier de rejet de dématérialisation
                    BusinessResult<string> resultatFichierRejetDemat = EchangesRules.ConstruireFichierRejetDemat(cheminFichierRejet, cheminFichierAImporter, repertoireFichierRejetZip, repertoireFichierRejet);
                    cheminFichierDefinitifResultat.Merge(resultatFichierRejetDemat);
                    cheminFichierDefinitifResultat.Value = resultatFichierRejetDemat.Value;
                }
            }
            else
            {
                // When the file name cannot be read, the destination falls back to the import path
                // itself.
                cheminFichierDefinitifResultat.Value = cheminFichierAImporter;
            }

            return cheminFichierDefinitifResultat;
        }

        /// <summary>
        /// Permet le dépôt du fichier de rejet pour le client
        /// </summary>
        /// <param name="cheminFichierRejet">Le chemin du fichier à déposer</param>
        /// <param name="cheminFichierDefinitif">Le chemin de destination du fichier de rejet</param>
        private void DeposerFichierRejet(string cheminFichierRejet, string cheminFichierDefinitif)
        {
            // Only a non-blank path shorter than 256 characters is handled. A longer or empty path
            // produces neither a copy nor a report line.
            if (!string.IsNullOrWhiteSpace(cheminFichierDefinitif) && cheminFichierDefinitif.Length < 256)
            {
                // Si la dématérialisation
                if (!this.Appelant.Equals(TypeAppelantEchange.EnvoyerDossier))
                {
                    // Récupère le fichier de rejet et le dépose dans le répertoire dédié
                    if (File.Exists(cheminFichierDefinitif))
                    {
                        // File.Copy without overwrite throws IOException when the destination
                        // exists, so the previous reject file is removed first.
                        File.Delete(cheminFichierDefinitif);
                    }

                    File.Copy(cheminFichierRejet, cheminFichierDefinitif);
                }

                // Notifie à l'utilisateur le dépôt du fichier de rejet
                ProgressionEchange notifieur = this.Notifieur;
                NotificationEchangesPrest fichierRejetNotification = new NotificationEchangesPrest();
                fichierRejetNotification.Message = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FichierRejet", CultureInfo.CurrentUICulture, cheminFichierDefinitif);
                notifieur.OnNext(fichierRejetNotification);
            }
        }

        /// <summary>
        /// Permet de récupérer le répertoire de destination du fichier de rejet
        /// </summary>
        /// <returns>le répertoire de destination du fichier de rejet</returns>
        private string ObtenirRepertoireDestinationFichierRejet()
        {
            // Pour le mode déporté, le fichier rejet sera remonté via l'interface web mais difficilement récupérable via le navigateur Web
            // Solution: les fichiers vont être remonté dans le répertoire du dossier
            string fichierRejetRepertoireDestination = RepertoireDossier.FullName;

            // In FAH mode rejects go into a RepertoireRejet subfolder named after the case code,
            // below the case directory.
            if (ApplicationHelper.EstModeFAH)
            {
                fichierRejetRepertoireDestination = Path.Combine(fichierRejetRepertoireDestination, CstEchangePrest.RepertoireRejet, this.CodeDossier);
            }

            // Pour être sur que le répertoire existe, à cause du bogue du double emplacement 134616 (CCP 2015020051565).
            Directory.CreateDirectory(fichierRejetRepertoireDestination);

            return fichierRejetRepertoireDestination;
        }

        /// <summary>
        /// Permet de lancer un sous-traitement de sauvegarde avant réception
        /// </summary>
        /// <returns>Informe du bon déroulement de la tentative de sauvegarde</returns>
        public static BusinessResult LancerSauvegardeAvantReception()
        {
            BusinessResult resultObtenu = new BusinessResult();

            // Construction du provider pour le chargement des données
            ObjectContext provider = new ObjectContext(null);

            // Charge la préférence de sauvegarde avant réception
            BusinessResult<CO_PrefSvg> resultatPref = provider.InstanceFor<SauvegardePrefDataProvider>(SauvegardePrefDataProvider.Description).ChargerSynthese();
            resultObtenu.Merge(resultatPref);

            // Charge le dossier afin de savoir si c'est un FAG ou pas
            BusinessResult<Dossier> dossierCourantResult = provider.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(DefaultContext.DossierId);
            resultObtenu.Merge(dossierCourantResult);
            bool estDossierGI = false;

            // A case that could not be loaded is treated as not GI. Its error is already merged,
            // so the backup is skipped anyway.
            if (dossierCourantResult.Value != null)
            {
                estDossierGI = DossierRules.EstDossierGI(dossierCourantResult.Value);
            }

            // Si le chargement des données s'est correctement déroulé et si la valeur de la préférence existe
            if (resultObtenu.IsSuccess && resultatPref.Value != null)
            {
                // Contrôler s'il y a un dossier en cours et si la préférence de sauvegarde avant réception existe
                BusinessResult<bool> resultatControleAVant = ReceptionEchangePrestUIRules.EstSauvegardePossibleAvantReceptionEchangePrest(resultatPref.Value, estDossierGI);
                resultObtenu.Merge(resultatControleAVant);

                if (resultatControleAVant.IsSuccess && resultatControleAVant.Value)
                {
                    // Contruction du chemin de sauvegarde automatique
                    BusinessResult<string> cheminSauvegardeAuto = ServiceProviderHelper<ISauvegardeService>.Instance.DonnerRepertoireSauvegardeAuto(ModuleAppelantSauvegarde.Reception, ApplicationHelper.ObtenirRepertoireDossiers());
                    resultObtenu.Merge(cheminSauvegardeAuto);

                    // Si le chemin de sauvegarde auto arrivé bien à être déterminé
                    if (resultObtenu.IsSuccess && !string.IsNullOrEmpty(cheminSauvegardeAuto.Value))
                    {
                        // Lancer la sauvegarde avant réception
                        resultObtenu.Merge(SauvegardeHelper.CreerSauvegardeDossier(DefaultContext.CodeDossier, cheminSauvegardeAuto.Value, true, false));
                    }
                }
            }

            return resultObtenu;
        }

        /// <summary>
        /// Permet la suppression du fichier
        /// </summary>
        /// <param name="fichierOrigine">Le fichier à supprimer</param>
        /// <returns>Permet de savoir si la suppression du fichier s'est bien déroulée.</returns>
        public BusinessResult SupprimerFichier(FileInfo fichierOrigine)
        {
            // The file is deleted only when the report is known not to be critical. The
            // critical-state result is returned, so Value true means the file was kept.
            BusinessResult<bool> garderFichier = this.EstRapportEnEtatCritique();

            // Contrôler s'il y a un dossier en cours, si oui faire le nécessaire pour le fichier
            if (garderFichier.IsSuccess && garderFichier.Value == false)
            {
                // Suppression du fichier (dans tous les cas sauf pour ecr.wwz en fonctionnement interactif ce qui suppose que c'est un fichier temporaire)
                ReceptionEchangePrestRules.SupprimerFichier(fichierOrigine, ApplicationHelper.CheminRepertoireMaj, RepertoireDossier.FullName, garderFichier.Value, ApplicationHelper.EstModeFAH);
            }

            return garderFichier;
        }

        /// <summary>
        /// Permet de provoquer la sortie de l'application
        /// </summary>
        public static void ProvoquerSortieApplication(ModeIntegrationEchangePrest modeIntegration)
        {
            // Si le fichier ecr est en français ou en anglais provoque la fermeture obligatoire une seconde fois de Compta
            if (modeIntegration == ModeIntegrationEchangePrest.Partiel)
            {
                DialogBox.ShowMessage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.IntegrationPartielle", System.Windows.MessageBoxButton.OK);
                // The interop call is made before Close, while the application is still running.
                using (COApplicationInteropServiceSender interop = new COApplicationInteropServiceSender())
                {
                    interop.GererAffichageMessageSVGSortieAppli(false);
                }

                ((ApplicationBase)Lanlavik.Progiciel.Windows.Application.Current).Close();
            }
        }

        /// <summary>
        /// Permet de recharger les caches si le mode d'integration est total
        /// </summary>
        public static void RechargerLesCaches(ModeIntegrationEchangePrest modeIntegration, IObjectProvider provider)
        {
            // Sur l'intégration totale
            if (modeIntegration == ModeIntegrationEchangePrest.Total)
            {
                // Rechargement des caches.
                CacheHelper.ClearAllCache();
                PrechargeurCaches.Instance.Lancer(provider, true);
            }
        }

        #endregion Méthodes publiques
    }
}
