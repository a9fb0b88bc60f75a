using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieCarnetAdresses;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    /// <summary>
    /// Module de saisie des adresses e-mail à partir du carnet d'adresses
    /// </summary>
    public class SaisieCarnetAdressesModule : CFGIPListAvecFiltreModule<TiersCarnetAdresses, TiersCarnetAdressesView, FiltresCarnetAdresses, FiltresCarnetAdressesView>
    {
        #region Properties

        /// <summary>
        /// Définition - DestinataireProperty de type string associée au ViewModel
        /// </summary>
        public static readonly ViewValueProperty<SaisieCarnetAdressesModule, string> DestinataireProperty =
            new ViewValueProperty<SaisieCarnetAdressesModule, string>(nameof(Destinataire));

        #region Definition des propriétés

        /// <summary>
        /// Définition - CcProperty de type string associée au ViewModel
        /// </summary>
        public static readonly ViewValueProperty<SaisieCarnetAdressesModule, string> CcProperty =
            new ViewValueProperty<SaisieCarnetAdressesModule, string>(nameof(Cc));

        /// <summary>
        /// Définition - CciProperty de type string associée au ViewModel
        /// </summary>
        public static readonly ViewValueProperty<SaisieCarnetAdressesModule, string> CciProperty =
            new ViewValueProperty<SaisieCarnetAdressesModule, string>(nameof(Cci));

        #endregion Definition des propriétés

        /// <summary>
        /// Définition - FiltreNotification de type DataInformationBlockDisplayMode associée au ViewModel
        /// </summary>
        public static readonly ViewValueProperty<SaisieCarnetAdressesModule, DataInformationBlockDisplayMode> FiltreNotificationProperty =
            new ViewValueProperty<SaisieCarnetAdressesModule, DataInformationBlockDisplayMode>(nameof(FiltreNotification));

        /// <summary>
        /// Définition - AppliquerFiltreCommandProperty associée au ViewModel
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCarnetAdressesModule> AppliquerFiltreCommandProperty =
            new ViewCommandProperty<SaisieCarnetAdressesModule>(nameof(AppliquerFiltreCommand), AppliquerFiltreCommandProperty_Execute);
        /// <summary>
        /// Définition - EffacerFiltreCommandProperty associée au ViewModel
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCarnetAdressesModule> EffacerFiltreCommandProperty =
            new ViewCommandProperty<SaisieCarnetAdressesModule>(nameof(EffacerFiltreCommand), EffacerFiltreCommandProperty_Execute);

        /// <summary>
        /// Définition - DestinataireCommandProperty associée au ViewModel
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCarnetAdressesModule> DestinataireCommandProperty =
            new ViewCommandProperty<SaisieCarnetAdressesModule>(nameof(DestinataireCommand), DestinataireCommandProperty_Execute);

        /// <summary>
        /// Définition - CcCommandProperty associée au ViewModel
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCarnetAdressesModule> CcCommandProperty =
            new ViewCommandProperty<SaisieCarnetAdressesModule>(nameof(CcCommand), CcCommandProperty_Execute);

        /// <summary>
        /// Définition - CciCommandProperty associée au ViewModel
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCarnetAdressesModule> CciCommandProperty =
            new ViewCommandProperty<SaisieCarnetAdressesModule>(nameof(CciCommand), CciCommandProperty_Execute);

        /// <summary>
        ///  Message à afficher pour les collaborateurs.
        /// </summary>
        public string ChaineVoirColla => InstanceFor<ICarnetAdressesDataProvider>(CFGIPCarnetAdressesHelper.CarnetAdressesDataProviderDescriptionInternal).ChaineVoirColla();

        /// <summary>
        /// Message à afficher pour les clients.
        /// </summary>
        public string ChaineVoirClient => InstanceFor<ICarnetAdressesDataProvider>(CFGIPCarnetAdressesHelper.CarnetAdressesDataProviderDescriptionInternal).ChaineVoirClient();

        /// <summary>
        /// Message à afficher pour les tiers.
        /// </summary>
        public string ChaineVoirTiers => InstanceFor<ICarnetAdressesDataProvider>(CFGIPCarnetAdressesHelper.CarnetAdressesDataProviderDescriptionInternal).ChaineVoirTiers();

        /// <summary>
        /// Détermine la visibilité du rightType associé à Voir les collaborateurs
        /// </summary>
        public RightType VoirCollaRightType => InstanceFor<ICarnetAdressesDataProvider>(CFGIPCarnetAdressesHelper.CarnetAdressesDataProviderDescriptionInternal).VoirCheckBoxPourVoirColla();

        #endregion Properties

        #region Evenements
        /// <summary>
        /// Evenement déclenché pour déselectionner tous les éléments de la ListeView
        /// </summary>
        public event EventHandler<EventArgs> ToutDeselectioner;

        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur du module SaisieCarnetAdressesModule
        /// </summary>
        public SaisieCarnetAdressesModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {
            Manager.LoadExecuted += Manager_LoadExecuted;
            // A new container is created here, so the null checks below only matter if its
            // constructor leaves the lists unset. They guarantee the Changed handlers can call
            // Clear and Add without a null check.
            ConteneurAdresses = new ConteneurCarnetAdresses();
            if (ConteneurAdresses.Destinataire == null)
            {
                ConteneurAdresses.Destinataire = new List<string>();
            }
            if (ConteneurAdresses.Cc == null)
            {
                ConteneurAdresses.Cc = new List<string>();
            }
            if (ConteneurAdresses.Cci == null)
            {
                ConteneurAdresses.Cci = new List<string>();
            }
            // Each filter field change only stores the value in Filtres.Entity and flags the
            // notification. Reloading waits until AppliquerFiltre runs.
            FiltresCarnetAdressesView.NomProperty.Changed += NomProperty_Changed;
            FiltresCarnetAdressesView.TelephoneProperty.Changed += TelephoneProperty_Changed;
            FiltresCarnetAdressesView.EmailProperty.Changed += EmailProperty_Changed;
            FiltresCarnetAdressesView.VoirClientsProperty.Changed += VoirClientsProperty_Changed;
            FiltresCarnetAdressesView.VoirCollaProperty.Changed += VoirCollaProperty_Changed;
            FiltresCarnetAdressesView.VoirTiersProperty.Changed += VoirTiersProperty_Changed;

            // These subscriptions are on static property definitions, so they must be attached
            // before any recipient text is set. Otherwise the containers would not follow the
            // text.
            DestinataireProperty.Changed += DestinataireProperty_Changed;
            CcProperty.Changed += CcProperty_Changed;
            CciProperty.Changed += CciProperty_Changed;
        }
        #endregion

        #region methods
        /// <summary>
        /// Initialisation du module
        /// </summary>
        public void InitialisationModule(ParamsSaisieCarnetAdresses paramsSaisieCarnetAdresses)
        {
            // Parameters must be set before the load runs, because Manager_LoadExecuted and
            // ChargerDonnees read ParamsCarnetAdresses without a null check.
            ParamsCarnetAdresses = paramsSaisieCarnetAdresses;
            Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        ///  Modification manuelle de la zone De
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs de SaisieCarnetAdresses et SaisieCarnetAdressesModule</param>
        private void DestinataireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<TiersCarnetAdresses>, SaisieCarnetAdressesModule, string> e)
        {
            if (!ReferenceEquals(e.EntityView, this))
            {
                return;
            }
            // BeginEdit is called before the list is touched. Any edit of the recipient text
            // therefore marks the module as being edited, even when the text is cleared.
            BeginEdit();
            // Null and empty are treated alike: the recipient list is emptied rather than parsed.
            // Assigning the cleaned text back re-raises this handler. The second pass finds no
            // ";;" and assigns the same text again.
            if (!string.IsNullOrEmpty(e.EntityView.Destinataire))
            {
                e.EntityView.Destinataire = ChangedProprieteEmail(e.EntityView.Destinataire, ConteneurAdresses.Destinataire);
            }
            else
            {
                // The list is cleared in place, not replaced, so any reference to it held
                // elsewhere sees the change.
                ConteneurAdresses.Destinataire.Clear();
            }
        }

        /// <summary>
        ///  Modification manuelle de la zone Cc
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs de SaisieCarnetAdresses et SaisieCarnetAdressesModule</param>
        private void CcProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<TiersCarnetAdresses>, SaisieCarnetAdressesModule, string> e)
        {
            if (!ReferenceEquals(e.EntityView, this))
            {
                return;
            }
            BeginEdit();
            // This follows the same rule as Destinataire: empty text clears the Cc list, and
            // anything else is reparsed into it.
            if (!string.IsNullOrEmpty(e.EntityView.Cc))
            {
                e.EntityView.Cc = ChangedProprieteEmail(e.EntityView.Cc, ConteneurAdresses.Cc);
            }
            else
            {
                ConteneurAdresses.Cc.Clear();
            }
        }

        /// <summary>
        ///  Modification manuelle de la zone Cci
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs de SaisieCarnetAdresses et SaisieCarnetAdressesModule</param>
        private void CciProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<TiersCarnetAdresses>, SaisieCarnetAdressesModule, string> e)
        {
            if (!ReferenceEquals(e.EntityView, this))
            {
                return;
            }
            BeginEdit();
            // This follows the same rule as Destinataire: empty text clears the Cci list, and
            // anything else is reparsed into it.
            if (!string.IsNullOrEmpty(e.EntityView.Cci))
            {
                e.EntityView.Cci = ChangedProprieteEmail(e.EntityView.Cci, ConteneurAdresses.Cci);
            }
            else
            {
                ConteneurAdresses.Cci.Clear();
            }
        }

        /// <summary>
        /// Chargement des listes e-mail du bureau
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ExecutedEventArgs</param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            var busRes = ChargerDonnees(new CriteresListeCarnetAdresses
            {
                ListeTiers = ParamsCarnetAdresses.IdsTiers,
                ListeInterlocuteur = ParamsCarnetAdresses.ListeInterlocuteur,
                ListeCollaborateurs = ParamsCarnetAdresses.IdsCollaborateurs,
                CollaborateurEntree = ParamsCarnetAdresses.CollaborateurEntree,
                VoirColla = ParamsCarnetAdresses.VoirCollaCoche,
                VoirClients = ParamsCarnetAdresses.VoirClientCoche,
            });
            // On a failed load the module is put in a critical state and neither the recipient
            // fields nor the list are filled.
            if (!CheckBusinessResult(busRes))
            {
                IsCriticalState = true;
                return;
            }

            // Each recipient field is filled only when the caller supplied a list. Assigning the
            // joined text raises the Changed handler, which copies the addresses into this
            // module's own ConteneurAdresses. Example: ["a@x","b@x"] gives "a@x;b@x".
            if (ParamsCarnetAdresses.ConteneurCarnetAdresses != null)
            {
                if (ParamsCarnetAdresses.ConteneurCarnetAdresses.Destinataire != null)
                {
                    Destinataire = GenereChaineEmail(ParamsCarnetAdresses.ConteneurCarnetAdresses.Destinataire);
                }
                if (ParamsCarnetAdresses.ConteneurCarnetAdresses.Cc != null)
                {
                    Cc = GenereChaineEmail(ParamsCarnetAdresses.ConteneurCarnetAdresses.Cc);
                }
                if (ParamsCarnetAdresses.ConteneurCarnetAdresses.Cci != null)
                {
                    Cci = GenereChaineEmail(ParamsCarnetAdresses.ConteneurCarnetAdresses.Cci);
                }
            }

            // An empty or null result leaves the list untouched and adds no sort. Because the sort
            // is added only here, the descending reload in AppliquerFiltre keeps it only if this
            // first load returned rows.
            if (busRes.Value != null && busRes.Value.Count > 0)
            {
                CurrentEntities.LoadFrom(busRes.Value);
                CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription(TiersCarnetAdressesView.NomCompletProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            }
        }

        /// <summary>
        /// Chargement des listes e-mail du bureau
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Les critères du chargement du TiersCarnetAdresses</param>
        private BusinessResult<List<TiersCarnetAdresses>> ChargerDonnees(CriteresListeCarnetAdresses criteresListeCarnetAdresses)
        {
            // VoirTousTiers overrides any type restriction so that every third-party type is
            // requested. It applies to both the initial load and filtered reloads.
            if (ParamsCarnetAdresses.VoirTousTiers)
            {
                criteresListeCarnetAdresses.TypeTiers = TypeTiers.TousEtAutres;
            }
            return CFGIPCarnetAdressesHelper.ChargerDonnees(criteresListeCarnetAdresses, this);
        }

        /// <summary>
        /// Modification de l'état d'une case à cocher VoirTiers
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs de FiltresCarnetAdresses et FiltresCarnetAdressesView</param>
        private void VoirTiersProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresCarnetAdresses, FiltresCarnetAdressesView, bool?> e)
        {
            if (!ReferenceEquals(e.EntityView, Filtres))
            {
                return;
            }
            // An indeterminate (null) check box counts as unchecked.
            Filtres.Entity.VoirTiers = e.EntityView.VoirTiers.GetValueOrDefault();
            FiltreNotification = DataInformationBlockDisplayMode.Information;
        }

        /// <summary>
        /// Modification de l'état d'une case à cocher VoirColla
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs de FiltresCarnetAdresses et FiltresCarnetAdressesView</param>
        private void VoirCollaProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresCarnetAdresses, FiltresCarnetAdressesView, bool?> e)
        {
            if (!ReferenceEquals(e.EntityView, Filtres))
            {
                return;
            }
            Filtres.Entity.VoirColla = e.EntityView.VoirColla.GetValueOrDefault();
            FiltreNotification = DataInformationBlockDisplayMode.Information;
        }

        /// <summary>
        /// Modification de l'état d'une case à cocher VoirClient
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs de FiltresCarnetAdresses et FiltresCarnetAdressesView</param>
        private void VoirClientsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresCarnetAdresses, FiltresCarnetAdressesView, bool?> e)
        {
            if (!ReferenceEquals(e.EntityView, Filtres))
            {
                return;
            }
            Filtres.Entity.VoirClients = e.EntityView.VoirClients.GetValueOrDefault();
            FiltreNotification = DataInformationBlockDisplayMode.Information;
        }

        /// <summary>
        /// Initialisation de l'Email
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs de FiltresCarnetAdresses et FiltresCarnetAdressesView</param>
        private void EmailProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresCarnetAdresses, FiltresCarnetAdressesView, string> e)
        {
            if (!ReferenceEquals(e.EntityView, Filtres))
            {
                return;
            }
            Filtres.Entity.Email = e.EntityView.Email;
            FiltreNotification = DataInformationBlockDisplayMode.Information;
        }

        /// <summary>
        /// Initialisation du Téléphone
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs de FiltresCarnetAdresses et FiltresCarnetAdressesView</param>
        private void TelephoneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresCarnetAdresses, FiltresCarnetAdressesView, string> e)
        {
            if (!ReferenceEquals(e.EntityView, Filtres))
            {
                return;
            }
            Filtres.Entity.Telephone = e.EntityView.Telephone;
            FiltreNotification = DataInformationBlockDisplayMode.Information;
        }

        /// <summary>
        /// Initialisation du Nom
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs de FiltresCarnetAdresses et FiltresCarnetAdressesView</param>
        private void NomProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresCarnetAdresses, FiltresCarnetAdressesView, string> e)
        {
            if (!ReferenceEquals(e.EntityView, Filtres))
            {
                return;
            }
            Filtres.Entity.Nom = e.EntityView.Nom;
            FiltreNotification = DataInformationBlockDisplayMode.Information;
        }

        /// <summary>
        /// Lancer l'application du filtre
        /// </summary>
        protected override void AppliquerFiltre()
        {
            CriteresListeCarnetAdresses criteresListeCarnetAdresses = new CriteresListeCarnetAdresses();

            // The focused field's pending value is pushed to its source first. Without this, text
            // typed in a filter box that still has focus would not yet be in Filtres.Entity. If
            // the push fails, no reload happens.
            if (!BindingHelper.UpdateSourceFromFocusedElement())
            {
                return;
            }
            criteresListeCarnetAdresses.Nom = Filtres.Entity.Nom;
            criteresListeCarnetAdresses.Telephone = Filtres.Entity.Telephone;
            criteresListeCarnetAdresses.Email = Filtres.Entity.Email;
            // Unlike the initial load, the check box criteria come from the filter entity and not
            // from the caller's parameters. VoirTiers is also sent only here.
            criteresListeCarnetAdresses.VoirClients = Filtres.Entity.VoirClients;
            criteresListeCarnetAdresses.VoirColla = Filtres.Entity.VoirColla;
            criteresListeCarnetAdresses.VoirTiers = Filtres.Entity.VoirTiers;
            criteresListeCarnetAdresses.ListeTiers = ParamsCarnetAdresses.IdsTiers;
            criteresListeCarnetAdresses.CollaborateurEntree = ParamsCarnetAdresses.CollaborateurEntree;
            criteresListeCarnetAdresses.ListeCollaborateurs = ParamsCarnetAdresses.IdsCollaborateurs;
            criteresListeCarnetAdresses.ListeInterlocuteur = ParamsCarnetAdresses.ListeInterlocuteur;
            var busRes = ChargerDonnees(criteresListeCarnetAdresses);

            if (!CheckBusinessResult(busRes))
            {
                IsCriticalState = true;
                return;
            }

            // The value is loaded without the null or count check used at start-up, so an empty
            // result empties the list. The notification is reset only after a successful reload,
            // so the summary stays visible until the filter has really been applied.
            CurrentEntities.LoadFrom(busRes.Value);
            FiltreNotification = DataInformationBlockDisplayMode.None;
        }

        /// <summary>
        /// Filtre de la liste qui n'est plus appliqué ou qui vient d'être rechargé
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            FiltreNotification = DataInformationBlockDisplayMode.None;
        }

        /// <summary>
        /// Création de l'entité de filtre
        /// </summary>
        protected override FiltresCarnetAdresses CreerFiltreEntity()
        {
            return new FiltresCarnetAdresses();
        }

        /// <summary>
        /// Traitement du changement pour la propriété utilisée
        /// </summary>
        /// <param name="proprieteAModifier">Propriété à traiter</param>
        /// <param name="listeEmail">La liste des adresses mail correspondant</param>
        /// <returns>La propriété à jour</returns>
        private string ChangedProprieteEmail(string proprieteAModifier, List<string> listeEmail)
        {
            // Only one pass runs, so ";;;" becomes ";;" and then ";" plus an empty segment; the
            // empty-segment check below drops whatever it leaves. Example: "a@x;;b@x" becomes
            // "a@x;b@x".
            proprieteAModifier = proprieteAModifier.Replace(";;", ";");
            var proprieteEmail = proprieteAModifier.Split(new char[] { ';' });
            // The list is rebuilt from the text on every change, so the text field is the single
            // source of truth and the list only mirrors it. Entries are not trimmed or
            // de-duplicated: "a@x; a@x" yields "a@x" and " a@x".
            listeEmail.Clear();
            foreach (var email in proprieteEmail)
            {
                if (!string.IsNullOrEmpty(email))
                {
                    listeEmail.Add(email);
                }
            }
            // The returned text keeps its trailing separator and any spaces, so assigning it back
            // to the property leaves what the user typed, except for collapsed ";;".
            return proprieteAModifier;
        }

        /// <summary>
        /// Génération de la chaine d'email à partir de liste
        /// </summary>
        /// <param name="listeEmail">ListeEmail</param>
        /// <returns>string</returns>
        private string GenereChaineEmail(List<string> listeEmail)
        {
            return string.Join(";", listeEmail);
        }

        /// <summary>
        /// Ajout des emails des éléments sélectionnés à la propriété
        /// </summary>
        /// <param name="proprieteAModifier">Propriété à traiter</param>
        /// <param name="selectedItems">La liste des items séléctionnés</param>
        /// <returns>La propriété à jour</returns>
        private static string ExecuterCommandeEmail(string proprieteAModifier, ReadOnlyObservableCollection<TiersCarnetAdressesView> selectedItems)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A separator is added only when there is existing text that does not already end with
            // ";". This stops two addresses from running together, as in "a@xb@x".
            if (!string.IsNullOrEmpty(proprieteAModifier) && !proprieteAModifier.EndsWith(";", StringComparison.OrdinalIgnoreCase))
            {
                stringBuilder.Append(";");
            }
            // Every selected item is followed by ";". Two selections appended to "a@x" give
            // "a@x;b@x;c@x;", and the trailing ";" lets the next append skip the check above. An
            // item with a null Email appends only ";". ChangedProprieteEmail later discards the
            // resulting empty entry.
            foreach (var item in selectedItems)
            {
                stringBuilder.Append(item.Email).Append(";");
            }
            // The returned text is assigned to Destinataire, Cc or Cci, which raises the matching
            // Changed handler, so the ConteneurAdresses list is resynchronised from this string.
            return proprieteAModifier += stringBuilder.ToString();
        }

        #endregion methods

        #region proprietes

        /// <summary>
        /// Emails des destinataires en chaine de caractère
        /// </summary>
        public string Destinataire
        {
            get { return GetValue<string>(DestinataireProperty); }
            set { SetValue<string>(DestinataireProperty, value); }
        }

        /// <summary>
        /// Emails des CC en chaine de caractère
        /// </summary>
        public string Cc
        {
            get { return GetValue<string>(CcProperty); }
            set { SetValue<string>(CcProperty, value); }
        }

        /// <summary>
        /// Emails des CCI en chaine de caractère
        /// </summary>
        public string Cci
        {
            get { return GetValue<string>(CciProperty); }
            set { SetValue<string>(CciProperty, value); }
        }

        /// <summary>
        /// L'affichage ou non d'un résumé graphique des filtres appliqués
        /// </summary>
        public DataInformationBlockDisplayMode FiltreNotification
        {
            get { return GetValue<DataInformationBlockDisplayMode>(FiltreNotificationProperty); }
            set { SetValue<DataInformationBlockDisplayMode>(FiltreNotificationProperty, value); }
        }

        /// <summary>
        /// Lancer l'application du filtre
        /// </summary>
        public ViewCommand AppliquerFiltreCommand
        {
            get { return GetValue<ViewCommand>(AppliquerFiltreCommandProperty); }
        }

        /// <summary>
        /// Traite l'execution de l'application du filtre
        /// </summary>
        /// <param name="sender">Le SaisieCarnetAdressesModule</param>
        /// <param name="e">Le ViewCommandExecutedEventArgs sur le SaisieCarnetAdressesModule</param>
        private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieCarnetAdressesModule> e)
        {
            e.EntityView.AppliquerFiltre();
        }

        /// <summary>
        /// Lancer l'effacement du filtre
        /// </summary>
        public ViewCommand EffacerFiltreCommand
        {
            get { return GetValue<ViewCommand>(EffacerFiltreCommandProperty); }
        }

        /// <summary>
        /// Traite l'execution de l'effacement du filtre
        /// </summary>
        /// <param name="sender">Le SaisieCarnetAdressesModule</param>
        /// <param name="e">Le ViewCommandExecutedEventArgs sur le SaisieCarnetAdressesModule</param>
        private static void EffacerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieCarnetAdressesModule> e)
        {
            // HasFlag with None is always true for an enum whose None value is zero, so this
            // branch switches to Information whenever it is reached.
            if (e.EntityView.FiltreNotification.HasFlag(DataInformationBlockDisplayMode.None))
            {
                e.EntityView.FiltreNotification = DataInformationBlockDisplayMode.Information;
            }
            // Fields are reset only when the filter has been edited. Each assignment raises its
            // Changed handler, which copies the empty value into Filtres.Entity. The list itself
            // is not reloaded.
            if (e.EntityView.Filtres.EditState != EditState.None)
            {
                e.EntityView.Filtres.Email = string.Empty;
                e.EntityView.Filtres.Nom = string.Empty;
                e.EntityView.Filtres.Telephone = string.Empty;

                e.EntityView.Filtres.VoirClients = false;
                e.EntityView.Filtres.VoirColla = false;
                e.EntityView.Filtres.VoirTiers = false;
            }
        }

        /// <summary>
        /// La commande de saisie du Tiers/Interlocuteur dans la zone De
        /// </summary>
        public ViewCommand DestinataireCommand
        {
            get { return GetValue<ViewCommand>(DestinataireCommandProperty); }
        }

        /// <summary>
        /// Traite l'execution de la commande de saisie du Tiers/Interlocuteur dans la zone De
        /// </summary>
        /// <param name="sender">Le SaisieCarnetAdresses</param>
        /// <param name="e">Le ViewCommandExecutedEventArgs sur le SaisieCarnetAdresses</param>
        private static void DestinataireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieCarnetAdressesModule> e)
        {
            // The selected contacts are appended to the existing text, never replacing it. The
            // view is then asked to deselect everything so the same contacts are not added twice
            // on the next click.
            e.EntityView.Destinataire = ExecuterCommandeEmail(e.EntityView.Destinataire, e.EntityView.CurrentItems.SelectedItems);

            if (e.EntityView.ToutDeselectioner != null)
            {
                e.EntityView.ToutDeselectioner(e.EntityView, new EventArgs());
            }
        }

        /// <summary>
        /// La commande de saisie du Tiers/Interlocuteur dans la zone Cc
        /// </summary>
        public ViewCommand CcCommand
        {
            get { return GetValue<ViewCommand>(CcCommandProperty); }
        }

        /// <summary>
        /// Traite l'execution de la commande de saisie du Tiers/Interlocuteur dans la zone Cc
        /// </summary>
        /// <param name="sender">Le SaisieCarnetAdresses</param>
        /// <param name="e">Le ViewCommandExecutedEventArgs sur le SaisieCarnetAdresses</param>
        private static void CcCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieCarnetAdressesModule> e)
        {
            // The Cc field follows the same append-then-deselect rule as Destinataire.
            e.EntityView.Cc = ExecuterCommandeEmail(e.EntityView.Cc, e.EntityView.CurrentItems.SelectedItems);

            if (e.EntityView.ToutDeselectioner != null)
            {
                e.EntityView.ToutDeselectioner(e.EntityView, new EventArgs());
            }
        }

        /// <summary>
        /// La commande de saisie du Tiers/Interlocuteur dans la zone Cci
        /// </summary>
        public ViewCommand CciCommand
        {
            get { return GetValue<ViewCommand>(CciCommandProperty); }
        }

        /// <summary>
        /// Traite l'execution de la commande de saisie du Tiers/Interlocuteur dans la zone Cci
        /// </summary>
        /// <param name="sender">Le SaisieCarnetAdresses</param>
        /// <param name="e">Le ViewCommandExecutedEventArgs sur le SaisieCarnetAdresses</param>
        private static void CciCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieCarnetAdressesModule> e)
        {
            // The Cci field follows the same append-then-deselect rule as Destinataire.
            e.EntityView.Cci = ExecuterCommandeEmail(e.EntityView.Cci, e.EntityView.CurrentItems.SelectedItems);

            if (e.EntityView.ToutDeselectioner != null)
            {
                e.EntityView.ToutDeselectioner(e.EntityView, new EventArgs());
            }
        }

        /// <summary>
        /// Détermine la visibilité du rightType associé à Copie
        /// </summary>
        public RightType CopieVisible
        {
            get
            {
                // Without parameters the copy option falls back to read-only.
                return this.ParamsCarnetAdresses != null && this.ParamsCarnetAdresses.CopieVisible ? RightType.Update : RightType.ReadOnly;
            }
        }
        /// <summary>
        /// Propriété qui contiendra les parametres pour la saisie des carnets d'adresses.
        /// </summary>
        public ParamsSaisieCarnetAdresses ParamsCarnetAdresses { get; set; }

        /// <summary>
        /// Objet contenant la liste des clients, la liste des collaborateurs et frais collaborateurs et la liste des destinataires, cc et cci
        /// </summary>
        public ConteneurCarnetAdresses ConteneurAdresses { get; set; }

        #endregion proprietes
    }
}
