using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Notifieur d'un échange : reçoit les notifications du pilote, les écrit dans le rapport de traitement
    /// (identifié par <see cref="Lanlavik.Notify.NotifiableLinkedToIdBase{T}.LinkedId"/>) et affiche la fenêtre de progression.
    /// </summary>
    public class ProgressionEchange : DataTransferNotifiableBase<NotificationEchangesPrest>, IGestionnaireRapportEchange, IDisposable
    {
        #region Champs privés

        /// <summary>
        /// Type de traitement du rapport
        /// </summary>
        private readonly EnumTreatmentType _typeTraitement;

        /// <summary>
        /// Titre de la fenêtre de progression
        /// </summary>
        private string _titreProgression;

        /// <summary>
        /// Titre du rapport de traitement
        /// </summary>
        private readonly string _titreRapport;

        /// <summary>
        /// Sous-titre de la fenêtre de progression
        /// </summary>
        private readonly string _sousTitreProgression;

        /// <summary>
        /// Rapport de traitement en cours
        /// </summary>
        private TreatmentReport _rapport;

        /// <summary>
        /// Fenêtre de progression
        /// </summary>
        private ProgressionEchangeBasiqueForm _fenetreProgression;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Notifieur lié au rapport d'identifiant donné
        /// </summary>
        /// <param name="typeTraitement">Type de traitement du rapport</param>
        /// <param name="identifiantRapport">Identifiant du rapport</param>
        public ProgressionEchange(EnumTreatmentType typeTraitement, Guid identifiantRapport)
            : this(typeTraitement, identifiantRapport, null, null, null)
        {
        }

        /// <summary>
        /// Notifieur lié à un nouveau rapport
        /// </summary>
        /// <param name="typeTraitement">Type de traitement du rapport</param>
        /// <param name="titreProgression">Titre de la fenêtre de progression</param>
        /// <param name="titreRapport">Titre du rapport</param>
        /// <param name="sousTitreProgression">Sous-titre de la fenêtre de progression</param>
        public ProgressionEchange(EnumTreatmentType typeTraitement, string titreProgression, string titreRapport, string sousTitreProgression)
            : this(typeTraitement, Guid.NewGuid(), titreProgression, titreRapport, sousTitreProgression)
        {
        }

        /// <summary>
        /// Notifieur lié au rapport d'identifiant donné, avec ses libellés
        /// </summary>
        /// <param name="typeTraitement">Type de traitement du rapport</param>
        /// <param name="identifiantRapport">Identifiant du rapport</param>
        /// <param name="titreProgression">Titre de la fenêtre de progression</param>
        /// <param name="titreRapport">Titre du rapport</param>
        /// <param name="sousTitreProgression">Sous-titre de la fenêtre de progression</param>
        public ProgressionEchange(EnumTreatmentType typeTraitement, Guid identifiantRapport, string titreProgression, string titreRapport, string sousTitreProgression)
        {
            _typeTraitement = typeTraitement;
            _titreProgression = titreProgression;
            _titreRapport = titreRapport;
            _sousTitreProgression = sousTitreProgression;
            LinkedId = identifiantRapport == Guid.Empty ? Guid.NewGuid() : identifiantRapport;
        }

        #endregion

        #region Propriétés

        private static ITreatmentReportService TreatmentReportService
        {
            get { return ServiceProviderHelper<ITreatmentReportService>.Instance; }
        }

        private static int DomaineId
        {
            get { return ClientContext.Current.DomainId; }
        }

        private static string CodeUtilisateur
        {
            get { return ClientContext.Current.AuthenticatedUser != null ? ClientContext.Current.AuthenticatedUser.Login : null; }
        }

        #endregion

        #region Rapport et progression

        /// <summary>
        /// Crée le rapport de traitement lié au notifieur
        /// </summary>
        /// <param name="titre">Titre de la fenêtre de progression, et du rapport à défaut du titre donné à la construction</param>
        /// <returns>Résultat de la création</returns>
        public BusinessResult InitialiserRapport(string titre)
        {
            if (!string.IsNullOrEmpty(titre))
            {
                _titreProgression = titre;
            }

            var result = new BusinessResult();
            result.Merge(InitialiserRapport(DomaineId, null, CodeUtilisateur, string.IsNullOrEmpty(_titreRapport) ? titre : _titreRapport, _typeTraitement, LinkedId));
            return result;
        }

        /// <summary>
        /// Affiche la fenêtre de progression et attend sa fermeture (par <see cref="AnnulerProgression"/>)
        /// </summary>
        public void LancerFenetreProgression()
        {
            LancerFenetreProgression(_titreProgression);
        }

        /// <summary>
        /// Affiche la fenêtre de progression avec le titre donné et attend sa fermeture (par <see cref="AnnulerProgression"/>)
        /// </summary>
        /// <param name="titre">Titre de la fenêtre</param>
        public void LancerFenetreProgression(string titre)
        {
            if (_fenetreProgression == null)
            {
                _fenetreProgression = new ProgressionEchangeBasiqueForm();
            }

            _fenetreProgression.MettreAJourBarreProgressionDetail(0);
            _fenetreProgression.MettreAJourTitre(titre ?? string.Empty);
            _fenetreProgression.MettreAJourSousTitre(_sousTitreProgression ?? string.Empty);
            _fenetreProgression.ShowDialog();
        }

        /// <summary>
        /// Ferme la fenêtre de progression
        /// </summary>
        public void AnnulerProgression()
        {
            ProgressionEchangeBasiqueForm fenetre = _fenetreProgression;
            _fenetreProgression = null;
            if (fenetre != null)
            {
                fenetre.Dispatcher.Invoke(new Action(fenetre.FermerFenetreProgression));
            }
        }

        /// <summary>
        /// Termine le rapport de traitement selon les erreurs reçues et le clôt
        /// </summary>
        /// <returns>Résultat de la clôture</returns>
        public BusinessResult CloturerRapport()
        {
            var result = new BusinessResult();
            BusinessResult<TreatmentReport> rapport = DonnerRapport();
            result.Merge(rapport);
            if (rapport.IsSuccess && rapport.Value != null)
            {
                RapportTraitementHelper.TerminerRapport(rapport.Value, BusinessResult);
                result.Merge(Enregistrer(rapport.Value));
            }
            return result;
        }

        /// <summary>
        /// Reporte dans le rapport l'état d'un traitement lié ; l'état du rapport ne va que vers plus grave
        /// </summary>
        /// <param name="etat">État du traitement lié</param>
        public void MajStatutRapport(TreatmentState etat)
        {
            BusinessResult<TreatmentReport> rapport = DonnerRapport();
            if (rapport.IsSuccess && rapport.Value != null)
            {
                RapportTraitementHelper.ReevaluerEtat(rapport.Value, etat);
                Enregistrer(rapport.Value);
            }
        }

        /// <summary>
        /// Écrit une notification dans le rapport : son message et ses erreurs
        /// </summary>
        /// <param name="value">La notification</param>
        public override void OnNext(NotificationEchangesPrest value)
        {
            if (value == null)
            {
                return;
            }

            BusinessResult<TreatmentReport> rapport = DonnerRapport();
            if (value.BusinessResult != null)
            {
                base.OnError(value.BusinessResult);
            }

            if (rapport.IsSuccess && rapport.Value != null)
            {
                if (!string.IsNullOrEmpty(value.Message))
                {
                    RapportTraitementHelper.CompleterCommentaireRapport(rapport.Value, value.Message, true);
                }

                if (value.BusinessResult != null && !value.BusinessResult.IsSuccess)
                {
                    RapportTraitementHelper.AjouterErreur(rapport.Value, value.BusinessResult);
                }

                Enregistrer(rapport.Value);
            }
            else
            {
                base.OnError(rapport);
            }
        }

        /// <summary>
        /// Écrit un résultat dans le rapport
        /// </summary>
        /// <param name="resultat">Le résultat</param>
        public void OnNext(BusinessResult resultat)
        {
            OnNext(new NotificationEchangesPrest { BusinessResult = resultat });
        }

        /// <summary>
        /// Écrit un message dans le rapport
        /// </summary>
        /// <param name="message">Le message</param>
        public void OnNext(string message)
        {
            OnNext(new NotificationEchangesPrest { Message = message });
        }

        /// <summary>
        /// Écrit l'exception dans le rapport, avec la notification en cours
        /// </summary>
        /// <param name="exception">L'exception</param>
        /// <param name="value">La notification en cours</param>
        public override void OnError(Exception exception, NotificationEchangesPrest value)
        {
            base.OnError(exception, value);
            if (exception != null)
            {
                var notification = value ?? new NotificationEchangesPrest();
                if (string.IsNullOrEmpty(notification.Message))
                {
                    notification.Message = exception.Message;
                }
                OnNext(notification);
            }
        }

        /// <summary>
        /// Met à jour la fenêtre de progression
        /// </summary>
        /// <param name="percentage">Pourcentage d'avancement</param>
        /// <param name="etat">État du traitement</param>
        /// <param name="detail">Détail en cours</param>
        public override void OnProgress(int percentage, Lanlavik.Executable.Enumeration.EtatTraitement etat, string detail)
        {
            ProgressionEchangeBasiqueForm fenetre = _fenetreProgression;
            if (fenetre != null)
            {
                fenetre.Dispatcher.BeginInvoke(new Action(() =>
                {
                    fenetre.MettreAJourBarreProgressionDetail(percentage);
                    if (detail != null)
                    {
                        fenetre.MettreAJourSousTitre(detail);
                    }
                }));
            }
        }

        /// <summary>
        /// Ferme la fenêtre de progression
        /// </summary>
        public void Dispose()
        {
            AnnulerProgression();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Donne le rapport en cours, créé à la première demande
        /// </summary>
        private BusinessResult<TreatmentReport> DonnerRapport()
        {
            if (_rapport != null)
            {
                return new BusinessResult<TreatmentReport> { Value = _rapport };
            }

            return InitialiserRapport(DomaineId, null, CodeUtilisateur, _titreRapport ?? _titreProgression, _typeTraitement, LinkedId);
        }

        #endregion

        #region IGestionnaireRapportEchange

        /// <summary>
        /// Crée le rapport de traitement et l'enregistre
        /// </summary>
        public BusinessResult<TreatmentReport> InitialiserRapport(int domaineId, string codeDossier, string codeColla, string titreRapport, EnumTreatmentType typeRapport, Guid identifiant)
        {
            var result = new BusinessResult<TreatmentReport>();
            TreatmentReport rapport = RapportTraitementHelper.Creer(domaineId, codeDossier, codeColla, titreRapport, Environment.MachineName, typeRapport, null, identifiant);
            rapport.TreatmentReportInformations = new Collection<TreatmentReportInformation>();
            result.Merge(Enregistrer(rapport));
            if (result.IsSuccess)
            {
                result.Value = rapport;
                if (identifiant == LinkedId)
                {
                    _rapport = rapport;
                }
            }
            return result;
        }

        /// <summary>
        /// Ajoute le contenu au commentaire du rapport et l'enregistre
        /// </summary>
        public BusinessResult EcrireDansRapport(int domaineId, Guid rapportId, EnumTreatmentType typeRapport, string contenuRapport)
        {
            var result = new BusinessResult();
            BusinessResult<TreatmentReport> rapport = ChargerRapport(domaineId, rapportId, typeRapport);
            result.Merge(rapport);
            if (rapport.IsSuccess && rapport.Value != null && !string.IsNullOrEmpty(contenuRapport))
            {
                RapportTraitementHelper.CompleterCommentaireRapport(rapport.Value, contenuRapport, true);
                result.Merge(Enregistrer(rapport.Value));
            }
            return result;
        }

        /// <summary>
        /// Charge le rapport : celui du notifieur s'il est en cours, sinon depuis le service des rapports
        /// </summary>
        public BusinessResult<TreatmentReport> ChargerRapport(int domaineId, Guid rapportId, EnumTreatmentType typeRapport)
        {
            var result = new BusinessResult<TreatmentReport>();
            if (_rapport != null && _rapport.Id == rapportId)
            {
                result.Value = _rapport;
                return result;
            }

            var demande = new TreatmentReport { DomainId = domaineId, Id = rapportId, TreatmentType = new TreatmentType { Id = (short)EnumHelper.GetNumericValue(typeRapport) } };
            BusinessResult<List<TreatmentReport>> rapports = ChargerListeRapportTraitement(new List<TreatmentReport> { demande });
            result.Merge(rapports);
            if (rapports.IsSuccess && rapports.Value != null)
            {
                result.Value = rapports.Value.FirstOrDefault();
            }
            return result;
        }

        /// <summary>
        /// Termine le rapport selon son contenu et l'enregistre
        /// </summary>
        public BusinessResult<TreatmentState> CloturerRapport(int domaineId, Guid rapportId, EnumTreatmentType typeRapport)
        {
            var result = new BusinessResult<TreatmentState>();
            BusinessResult<TreatmentReport> rapport = ChargerRapport(domaineId, rapportId, typeRapport);
            result.Merge(rapport);
            if (rapport.IsSuccess && rapport.Value != null)
            {
                RapportTraitementHelper.TerminerRapport(rapport.Value, rapportId == LinkedId ? BusinessResult : new BusinessResult());
                result.Merge(Enregistrer(rapport.Value));
                result.Value = rapport.Value.TreatmentState;
            }
            return result;
        }

        /// <summary>
        /// Charge les rapports répondant au filtre
        /// </summary>
        public BusinessResult<List<TreatmentReport>> ChargerListeRapportTraitement(TreatmentReportFilter filtre, Collection<string> informationsACharger, List<TreatmentReport> listeRapport)
        {
            var parametres = new TreatmentReportParameters { TreatmentReportFilter = filtre, TreatmentReports = listeRapport };
            using (StreamResponse reponse = TreatmentReportService.LoadByQuery(parametres))
            {
                return LireReponse(reponse);
            }
        }

        /// <summary>
        /// Recharge les rapports de la liste
        /// </summary>
        public BusinessResult<List<TreatmentReport>> ChargerListeRapportTraitement(List<TreatmentReport> listeRapport)
        {
            var parametres = new TreatmentReportParameters { TreatmentReports = listeRapport };
            using (StreamResponse reponse = TreatmentReportService.Load(parametres))
            {
                return LireReponse(reponse);
            }
        }

        /// <summary>
        /// Enregistre les rapports de la liste
        /// </summary>
        public BusinessResult EnregistrerListeRapportTraitement(List<TreatmentReport> listeRapport)
        {
            var result = new BusinessResult();
            using (StreamResponse reponse = TreatmentReportService.Save(new TreatmentReportParameters { TreatmentReports = listeRapport }))
            {
                if (reponse != null)
                {
                    result.Merge(reponse.Br);
                }
            }
            return result;
        }

        /// <summary>
        /// Ajoute aux rapports de la liste leurs nouveaux commentaires
        /// </summary>
        public BusinessResult EcrireListeRapportTraitement(List<TreatmentReport> listeRapport)
        {
            var result = new BusinessResult();
            using (StreamResponse reponse = TreatmentReportService.CompleteComments(new TreatmentReportParameters { TreatmentReports = listeRapport }))
            {
                if (reponse != null)
                {
                    result.Merge(reponse.Br);
                }
            }
            return result;
        }

        private BusinessResult Enregistrer(TreatmentReport rapport)
        {
            return EnregistrerListeRapportTraitement(new List<TreatmentReport> { rapport });
        }

        private static BusinessResult<List<TreatmentReport>> LireReponse(StreamResponse reponse)
        {
            var result = new BusinessResult<List<TreatmentReport>> { Value = new List<TreatmentReport>() };
            if (reponse == null)
            {
                return result;
            }

            result.Merge(reponse.Br);
            if (result.IsSuccess && reponse.Stream != null)
            {
                var serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                var contenu = (TreatmentReportResponse)serializer.ReadObject(reponse.Stream);
                if (contenu != null && contenu.TreatmentReports != null)
                {
                    result.Value = contenu.TreatmentReports;
                }
            }
            return result;
        }

        #endregion
    }
}
