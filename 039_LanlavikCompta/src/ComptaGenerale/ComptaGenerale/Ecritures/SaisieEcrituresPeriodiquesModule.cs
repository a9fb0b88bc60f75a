using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Module de saisie des écritures périodiques : liste des modèles d'écritures dont la prochaine échéance
    /// tombe dans l'intervalle du filtre, et saisie d'une écriture à partir du modèle sélectionné.
    /// </summary>
    public class SaisieEcrituresPeriodiquesModule : CFGIPListAvecFiltreModule<EcritureModeleDescriptionUI, EcritureModeleDescriptionUIView, FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView>, INotificationModule
    {
        #region Membres privés

        /// <summary>Contexte de l'entrée en comptabilité (dossier courant, utilisateur).</summary>
        private static EntreeComptaUIContext UIContext => UIContextBase<EntreeComptaUIContext>.DefaultContext;

        /// <summary>Manager de notification du module.</summary>
        private readonly NotificationManager _notificationManager;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieEcrituresPeriodiquesModule()
        {
            Manager.LoadExecuted += Manager_LoadExecuted;
            CurrentItemsProperty.Created += CurrentItemsProperty_Created;

            // Les modèles créés ou modifiés et les écritures saisies (qui font avancer l'échéance) rechargent la liste.
            _notificationManager = new NotificationManager();
            _notificationManager.TypesMessageAEcouter = TypeMessageNotification.EcrituresModelesCreees | TypeMessageNotification.EcrituresModelesModifiees | TypeMessageNotification.EcrituresCreees;
            _notificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
        }

        /// <summary>
        /// Appelé après l'initialisation : la liste est chargée avec le filtre par défaut.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            Manager.LoadExecutedDefault(this);
        }

        #endregion

        #region Filtre

        /// <summary>
        /// Filtre initial : les échéances de l'exercice par défaut, sans les modèles non périodiques.
        /// </summary>
        /// <returns>Le filtre initialisé.</returns>
        protected override FiltreEcrituresPeriodiques CreerFiltreEntity()
        {
            ContextDossierCourant contexte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            return new FiltreEcrituresPeriodiques()
            {
                DateDebutEch = contexte.DateDebutExerciceParDefaut,
                DateFinEch = contexte.DateFinExerciceParDefaut,
                AfficherModeleNonPeriodique = false
            };
        }

        /// <summary>
        /// Applique le filtre : recharge la liste et retire la notification de filtre modifié.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            ChargerModeles();
            Filtres.FiltreNotification = DataInformationBlockDisplayMode.None;
        }

        /// <summary>
        /// Réinitialise le filtre : la liste n'est rechargée qu'à la prochaine application.
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            Filtres.FiltreNotification = DataInformationBlockDisplayMode.Information;
        }

        #endregion

        #region Chargement

        void CurrentItemsProperty_Created(object sender, ListPropertyEventArgs<EcritureModeleDescriptionUIView> e)
        {
            // Les modèles sans échéance (DateTriee lointaine) passent en fin de liste.
            e.ListView.SortDescriptions.Add(new SortDescription("DateTriee", ListSortDirection.Ascending));
            e.ListView.SortDescriptions.Add(new SortDescription("EcritureModeleDescription.Code", ListSortDirection.Ascending));
        }

        void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            ChargerModeles();
        }

        /// <summary>
        /// Charge les modèles d'écritures du dossier et garde ceux que le filtre retient.
        /// </summary>
        void ChargerModeles()
        {
            EcritureModeleDescDataProvider fournisseur = InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description);
            fournisseur.InvaliderDonnees();

            BusinessResult<IEnumerable<EcritureModeleDescription>> result = fournisseur.DonneListeModeleEcri(UIContext.DossierId);
            if (CheckBusinessResult(result))
            {
                FiltreEcrituresPeriodiques filtre = Filtres != null ? Filtres.UpdatingEntity : CreerFiltreEntity();
                List<EcritureModeleDescriptionUI> lignes = (result.Value ?? Enumerable.Empty<EcritureModeleDescription>())
                    .Where(modele => EstRetenuParFiltre(modele, filtre))
                    .Select(modele => new EcritureModeleDescriptionUI() { EcritureModeleDescription = modele })
                    .ToList();
                CurrentEntities.LoadFrom(lignes);
            }
        }

        /// <summary>
        /// Indique si un modèle figure dans la liste : un modèle périodique dont la prochaine échéance est dans
        /// l'intervalle du filtre (bornes comprises, au jour près), ou un modèle non périodique si le filtre les demande.
        /// </summary>
        static bool EstRetenuParFiltre(EcritureModeleDescription modele, FiltreEcrituresPeriodiques filtre)
        {
            if (modele.Periodicite == PeriodiciteEcritureModele.Aucune)
            {
                return filtre.AfficherModeleNonPeriodique;
            }

            if (!modele.ProchaineEcheance.HasValue)
            {
                return false;
            }

            DateTime echeance = modele.ProchaineEcheance.Value.Date;
            return (!filtre.DateDebutEch.HasValue || echeance >= filtre.DateDebutEch.Value.Date)
                && (!filtre.DateFinEch.HasValue || echeance <= filtre.DateFinEch.Value.Date);
        }

        #endregion

        #region Commande SaisirEcritureDepuisPeriodique

        public static readonly ViewCommandProperty<SaisieEcrituresPeriodiquesModule> SaisirEcritureDepuisPeriodiqueCommandProperty = new ViewCommandProperty<SaisieEcrituresPeriodiquesModule>(
            "SaisirEcritureDepuisPeriodiqueCommand",
            SaisirEcritureDepuisPeriodiqueCommandProperty_Execute);

        /// <summary>
        /// Commande d'ouverture de la saisie d'une écriture à partir du modèle périodique sélectionné.
        /// </summary>
        public ViewCommand SaisirEcritureDepuisPeriodiqueCommand
        {
            get { return GetValue(SaisirEcritureDepuisPeriodiqueCommandProperty); }
        }

        private static void SaisirEcritureDepuisPeriodiqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresPeriodiquesModule> e)
        {
            EcritureModeleDescriptionUIView ligne = e.EntityView.CurrentItems.CurrentItem;
            if (ligne == null || ligne.EcritureModeleDescription == null)
            {
                return;
            }

            EcritureModeleDescription modele = ligne.EcritureModeleDescription.Entity;
            ContextDossierCourant contexte = e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            BusinessResult result = new BusinessResult();

            // L'écriture est saisie dans l'exercice de la prochaine échéance, à défaut dans l'exercice par défaut.
            Guid exerciceId = contexte.IdentifiantExerciceParDefaut;
            if (modele.ProchaineEcheance.HasValue)
            {
                BusinessResult<Exercice> resultExercice = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(UIContext.DossierId, modele.ProchaineEcheance.Value);
                result.Merge(resultExercice);
                if (resultExercice.IsSuccess && resultExercice.Value != null)
                {
                    exerciceId = resultExercice.Value.Id;
                }
            }

            Guid journalId = Guid.Empty;
            if (modele.EcritureLiee != null && !StringHelper.IsNullOrEmpty(modele.EcritureLiee.JournalCode))
            {
                BusinessResult<Journal> resultJournal = e.EntityView.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(UIContext.DossierId, exerciceId, modele.EcritureLiee.JournalCode);
                result.Merge(resultJournal);
                if (resultJournal.IsSuccess && resultJournal.Value != null)
                {
                    journalId = resultJournal.Value.Id;
                }
            }

            if (e.EntityView.CheckBusinessResult(result))
            {
                SaisieEcrituresFormManager.ShowDialog(modele, exerciceId, journalId);

                // La saisie a pu faire avancer l'échéance du modèle.
                e.EntityView.ChargerModeles();
            }
        }

        #endregion

        #region Méthodes INotificationModule

        /// <summary>
        /// Manager de notification du module.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get { return _notificationManager; }
        }

        /// <summary>
        /// Demande le lancement du traitement des messages reçus du NotificationManager
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            ChargerModeles();
        }

        #endregion
    }
}
