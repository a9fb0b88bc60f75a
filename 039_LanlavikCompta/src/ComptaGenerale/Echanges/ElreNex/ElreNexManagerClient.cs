/*
 * Turns ElreNex actions into UI commands and runs the publication of accounting setup and history
 * knowledge to ElreNex for the current dossier. The command factories wrap static handlers in
 * DelegateCommands. A publication handler builds a parameter object from the current dossier, the
 * logged-in user and the machine name, and picks the etalon or dossier service method from the
 * publication type. It then runs that method in one of two ways. The interactive path uses
 * OneWayProcessUIManager and then displays the treatment report. The background path uses
 * OneWayProcessLauncher and only traces a failed launch. A fresh Guid created per publication
 * links the one-way process registration to the report loaded afterwards.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Common;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
    public partial class ElreNexManagerClient : IElreNexManagerClient
    {
        /// <summary>
        /// Posted as the "redirection" entry of the form body in
        /// OuvrirPageWebInitDomaineCommandExecuted. Together with _moduleId, it is the fixed part
        /// of that body; only the dossier code varies.
        /// </summary>
        private const string _urlFormulaireInitDomaine = "/elrenex/domaine";
        private const string _moduleId = "12";

        /// <summary>
        /// Each factory binds a command name and the owner type to one of the static handlers
        /// below, so callers only supply the type that owns the command.
        /// </summary>
        public static DelegateCommand CreerDelegateCommandElreNexForcerConnexionWebSocket(Type commandOwnerType)
        {
            return new DelegateCommand("ElreNexForcerConnexionWebSocketCommand", commandOwnerType, ElreNexForcerConnexionWebSocketCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandElreNexPublicationParamEtalon(Type commandOwnerType)
        {
            return new DelegateCommand("ElreNexPublicationParamEtalonCommand", commandOwnerType, ElreNexPublicationParamEtalonCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandElreNexPublicationParamEtalonComplet(Type commandOwnerType)
        {
            return new DelegateCommand("ElreNexPublicationParamEtalonCommand", commandOwnerType, ElreNexPublicationParamEtalonCompletCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandElreNexPublicationParamDossier(Type commandOwnerType)
        {
            return new DelegateCommand("ElreNexPublicationParamDossierCommand", commandOwnerType, ElreNexPublicationParamDossierCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandElreNexPublicationParamDossierComplet(Type commandOwnerType)
        {
            return new DelegateCommand("ElreNexPublicationParamDossierCommand", commandOwnerType, ElreNexPublicationParamDossierCompletCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandAccesElreNex(Type commandOwnerType)
        {
            // A new Process is started on each execution. With UseShellExecute true, the
            // configured Url is handed to the shell and opened with its default handler rather
            // than launched as an executable.
            return new DelegateCommand("ElreNexPublicationParamDossierCommand", commandOwnerType,
                o =>
            {
                Process process = new Process();
                ProcessStartInfo psi = new ProcessStartInfo {
                    FileName = AccesElreNex.Default.Configuration.Url,
                    UseShellExecute = true,
                    LoadUserProfile = true
                };
                process.StartInfo = psi;
                process.Start();
            });
        }

        public static DelegateCommand CreerDelegateCommandOuvrirPageWebInitDomaineElreNex(Type commandOwnerType)
        {
            return new DelegateCommand("OuvrirPageWebCommandInitDomaine", commandOwnerType,
                                       OuvrirPageWebInitDomaineCommandExecuted,
                                       OuvrirPageWebInitDomaineCommandCanExecute);
        }

        private static void ElreNexForcerConnexionWebSocketCommandExecuted(object parameter)
        {
            // The handler does nothing unless AskSavCode returns true; on false it returns
            // silently.
            if (SavCodeForm.AskSavCode())
            {
                DialogBox.ShowInformation("ElreNexForcerConnexionWebSocketCommandExecuted");
            }
        }

        private static void ElreNexPublicationParamEtalonCompletCommandExecuted(object parameter)
        {
            // The "Complet" handlers pass true, which ends up in EstEnvoiComplet; the plain
            // handlers pass false.
            EnvoyerParametrageVersElreNex( TypePublicationParametrageElreNex.Etalon, true);
        }

        private static void ElreNexPublicationParamEtalonCommandExecuted(object parameter)
        {
            EnvoyerParametrageVersElreNex(TypePublicationParametrageElreNex.Etalon, false);
        }

        private static void ElreNexPublicationParamDossierCompletCommandExecuted(object parameter)
        {
            // The history-knowledge publication starts only after EnvoyerParametrageVersElreNex
            // has returned. It uses a dossier identifier read again from the context at that
            // point.
            EnvoyerParametrageVersElreNex( TypePublicationParametrageElreNex.Dossier, true);
            PublierConnaissanceHistoriqueVersElreNex(DonnerIdentifiantDossierCourant());
        }

        private static void ElreNexPublicationParamDossierCommandExecuted(object parameter)
        {
            EnvoyerParametrageVersElreNex(TypePublicationParametrageElreNex.Dossier, false);
            PublierConnaissanceHistoriqueVersElreNex(DonnerIdentifiantDossierCourant());

        }

        private static void OuvrirPageWebInitDomaineCommandExecuted(object parameter)
        {
            // The wait status is switched on before the dossier lookup. The finally block switches
            // it off even if the lookup or the page display throws.
            Wait.EnableWaitStatus();
            try
            {
                ObjectContext objectContext = new ObjectContext();
                // The body carries the current dossier code, the module id and the redirection
                // path. The page is requested at "/" with this body, so the target page is chosen
                // by "redirection", not by the path.
                Dictionary<String, String> corpsContenu = new Dictionary<string, string>() {
                                                                                                {"codeDossier" , objectContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Code},
                                                                                                {"moduleId", _moduleId},
                                                                                                {"redirection", _urlFormulaireInitDomaine} };
                // The tab title resource is formatted with "cabinet" when the application runs in
                // Prestataire mode and with "client" in every other mode.
                var titreOngletPageWeb = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.TitreOngletInitDomaine", ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire ? "cabinet" : "client");
                // Any violations returned by AfficherPage are shown to the user. The wait status
                // is still cleared afterwards by the finally block.
                UIBusinessResultHelper.ShowViolations(PageWebHelper.AfficherPage(objectContext, "/", corpsContenu, titreOngletPageWeb));
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        private static bool OuvrirPageWebInitDomaineCommandCanExecute(object parameter)
        {
            // The init-domain command is always enabled; no parameter or context is checked.
            return true;
        }

        /// <summary>
        ///     Publie vers ElreNex la connaissance de l'historique du dossier courant
        /// </summary>
        public void PublierConnaissanceHistoriqueVersElreNexDossierCourant()
        {
            PublierConnaissanceHistoriqueVersElreNex(DonnerIdentifiantDossierCourant());
        }

        private static void AfficherRapportTraitement(Guid idRapport)
        {
            // The report is looked up by domain, treatment type and id. This type matches the one
            // passed to OneWayProcessRules.Initialize in ObtenirParametrageTechniqueOneWay.
            EnumTreatmentType type = EnumTreatmentType.ElreNex_ExportParametrage; // Type de rapport que l'on souhaite lire
            TreatmentReport tr = new TreatmentReport // Corps de la requête
            {
                DomainId = ClientContext.Current.DomainId,
                TreatmentType = new TreatmentType(),
                Id = idRapport
            };
            // The treatment type is sent as a short built from the enum's numeric value.
            tr.TreatmentType.Id = (short)type.GetNumericValue();
            TreatmentReportParameters parameters = new TreatmentReportParameters { TreatmentReports = new List<TreatmentReport> { tr } };
            using (StreamResponse sr = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameters)) //Appel du service
            {
                // The stream is deserialized before the business result is checked. A response is
                // therefore read even when the call reports a failure.
                TreatmentReportResponse response = (TreatmentReportResponse)new DataContractSerializer(typeof(TreatmentReportResponse)).ReadObject(sr.Stream);
                // Nothing is shown when the call fails or returns no report. Only the first report
                // of the list is used, and a null first entry is skipped.
                if (sr.Br.IsSuccess && !response.TreatmentReports.IsNullOrEmpty())
                {
                    TreatmentReport report = response.TreatmentReports[0];
                    if (report != null)
                    {
                        TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters
                        {
                            TreatmentReport = report
                        });

                    }
                }
            }
        }

        private static IdentifiantDossier DonnerIdentifiantDossierCourant()
        {
            // A new ObjectContext is created on each call, so every caller reads the current
            // dossier at the moment it calls.
            Dossier dossierCourant = new ObjectContext().InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
            // Only the code, the domain id and the dossier id are copied into the identifier sent
            // to the services.
            return new IdentifiantDossier()
            {
                Code = dossierCourant.Code,
                DomaineId = dossierCourant.DomaineId,
                DossierId = dossierCourant.Id
            };
        }

        private static ElreNexPublicationParam InitialiserElreNexPublicationParam(TypePublicationParametrageElreNex typePublication)
        {
            IdentifiantDossier identifiantDossierCourant = DonnerIdentifiantDossierCourant();
            // The new Guid becomes both the report id and the id passed to
            // ObtenirParametrageTechniqueOneWay. Progress tracking and the later
            // AfficherRapportTraitement call therefore refer to the same treatment.
            ElreNexPublicationParam elreNexPublicationParam = new ElreNexPublicationParam
            {
                IdentifiantDossier = identifiantDossierCourant,
                Collaborateur = ClientContext.Current.AuthenticatedUser.Login,
                MachineName = Environment.MachineName,
                RapportTraitementId = Guid.NewGuid(),
                TypePublication = typePublication
            };
            return elreNexPublicationParam;
        }      

        /// <summary>
        /// The one-way process is registered for the default context's domain with the ElreNex
        /// setup export treatment type, so its report can be loaded with that same type.
        /// </summary>
        private static OneWayProcess ObtenirParametrageTechniqueOneWay(Guid idTraitement)
        {
            // The domain comes from the default EntreeComptaUIContext, and the title is passed as
            // a resource key. The machine name and login match those placed in the publication
            // parameters.
            return OneWayProcessRules.Initialize(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                                            idTraitement,
                                            "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.OneWayTitre",
                                            EnumTreatmentType.ElreNex_ExportParametrage,
                                            5,
                                            false,
                                            Environment.MachineName,
                                            ClientContext.Current.AuthenticatedUser.Login);
        }

        /// <summary>
        /// Envoie le paramétrage du dossier courant (ou de l'étalon) vers ElreNex en suivant la progression du traitement,
        /// puis affiche le rapport du traitement.
        /// </summary>
        /// <param name="typePublication">Le type de publication : dossier étalon ou dossier de travail</param>
        /// <param name="estEnvoiComplet">Indique si l'envoi doit être complet (pour une création)</param>
        private static void EnvoyerParametrageVersElreNex(TypePublicationParametrageElreNex typePublication, bool estEnvoiComplet)
        {
            ElreNexPublicationParam elreNexPublicationParam = InitialiserElreNexPublicationParam(typePublication);
            // EstEnvoiComplet is set here because InitialiserElreNexPublicationParam does not take
            // it. Every caller must set it after initialization.
            elreNexPublicationParam.EstEnvoiComplet = estEnvoiComplet;

            // The interactive runner receives the whole status service instance, whereas the
            // background launchers below receive only its SaveStatus method.
            BusinessResult resultat = OneWayProcessUIManager.Execute(
                DonnerMethodePublication(typePublication),
                ServiceProviderHelper<IOneWayProcessStatusService>.Instance,
                elreNexPublicationParam,
                ObtenirParametrageTechniqueOneWay(elreNexPublicationParam.RapportTraitementId));

            // The report is loaded with the same Guid whether or not resultat has violations; the
            // violations are shown first.
            UIBusinessResultHelper.ShowViolations(resultat, false);
            AfficherRapportTraitement(elreNexPublicationParam.RapportTraitementId);
        }

        /// <summary>
        /// Envoyer les paramètres vers ElreNex pour le dossier courant dans une tâche de fond : le traitement est lancé
        /// sans attendre sa fin ; un échec du lancement est seulement tracé.
        /// </summary>
        /// <param name="typePublication">Le type de publication : dossier étalon ou dossier de travail</param>
        /// <param name="estEnvoiComplet">Indique si l'envoi doit être complet (pour une création)</param>
        public void EnvoyerParametrageVersElreNexEnTacheDeFond(TypePublicationParametrageElreNex typePublication, bool estEnvoiComplet = false)
        {
            ElreNexPublicationParam elreNexPublicationParam = InitialiserElreNexPublicationParam(typePublication);
            elreNexPublicationParam.EstEnvoiComplet = estEnvoiComplet;

            // Unlike EnvoyerParametrageVersElreNex, this path shows no violations and loads no
            // report. A failed launch only reaches the trace through TracerEchecLancement.
            BusinessResult resultat = OneWayProcessLauncher.ExecuteOneWay(
                DonnerMethodePublication(typePublication),
                ServiceProviderHelper<IOneWayProcessStatusService>.Instance.SaveStatus,
                elreNexPublicationParam,
                ObtenirParametrageTechniqueOneWay(elreNexPublicationParam.RapportTraitementId));

            TracerEchecLancement(resultat);
        }

        /// <summary>
        /// Publie vers ElreNex la connaissance de l'historique d'un dossier dans une tâche de fond.
        /// </summary>
        /// <param name="identifiantDossier">Identifiant du dossier à publier</param>
        private static void PublierConnaissanceHistoriqueVersElreNex(IdentifiantDossier identifiantDossier)
        {
            // This uses its own parameter type with a separate Guid, so its report id differs from
            // that of the setup publication launched just before it. TypePublication is always
            // Dossier here.
            var elreNexPublicationParam = new MideVo.ElreNex.ConnaissanceHistorique.ElreNexPublicationParamConnaissanceHistorique
            {
                IdentifiantDossier = identifiantDossier,
                Collaborateur = ClientContext.Current.AuthenticatedUser.Login,
                MachineName = Environment.MachineName,
                RapportTraitementId = Guid.NewGuid(),
                TypePublication = TypePublicationParametrageElreNex.Dossier
            };

            // The service method comes from the history-knowledge service, not from
            // DonnerMethodePublication, so the publication type plays no part in choosing it.
            BusinessResult resultat = OneWayProcessLauncher.ExecuteOneWay(
                ServiceProviderHelper<MideVo.ElreNex.ConnaissanceHistorique.IConnaissanceHistoriqueOneWayService>.Instance.EnvoyerConnaissanceHistoriqueVersElreNex,
                ServiceProviderHelper<IOneWayProcessStatusService>.Instance.SaveStatus,
                elreNexPublicationParam,
                ObtenirParametrageTechniqueOneWay(elreNexPublicationParam.RapportTraitementId));

            TracerEchecLancement(resultat);
        }

        /// <summary>
        /// Donne la méthode du service de publication selon le type de publication (étalon ou dossier).
        /// </summary>
        /// <param name="typePublication">Le type de publication</param>
        /// <returns>La méthode oneWay de publication</returns>
        private static Action<int, Guid, ElreNexPublicationParam> DonnerMethodePublication(TypePublicationParametrageElreNex typePublication)
        {
            // Only Etalon maps to the etalon method; Dossier and any other value map to the
            // dossier method.
            IElreNexOneWayService service = ServiceProviderHelper<IElreNexOneWayService>.Instance;
            if (typePublication == TypePublicationParametrageElreNex.Etalon)
            {
                return service.EnvoyerParametrageEtalonVersElreNex;
            }

            return service.EnvoyerParametrageDossierVersElreNex;
        }

        /// <summary>
        /// Trace l'échec du lancement d'une publication en tâche de fond (aucun message n'est affiché à l'utilisateur).
        /// </summary>
        /// <param name="resultat">Résultat du lancement</param>
        private static void TracerEchecLancement(BusinessResult resultat)
        {
            // A successful launch produces no output. On failure, all violation messages are
            // written to the trace at Warning level.
            if (!resultat.IsSuccess)
            {
                Lanlavik.Diagnostics.Trace.WriteLine(resultat.GetAllViolationMessages(), Lanlavik.Diagnostics.TraceLevel.Warning);
            }
        }
    }

    /// <summary>
    /// Lookup module whose values are not computed here: LoadValues returns whatever
    /// TachePlanifieeElreNexRules.ChargerListeTypePublicationParametrageElreNex gives.
    /// </summary>
    public class TypePublicationParametrageElreNexLookupModule : EnumLookupModule<TypePublicationParametrageElreNexLookupModule, TypePublicationParametrageElreNex>
    {
        protected override IEnumerable<TypePublicationParametrageElreNex> LoadValues()
        {
            return TachePlanifieeElreNexRules.ChargerListeTypePublicationParametrageElreNex();
        }
    }
}
