/*
 * Backs the dossier-transfer screen, which lists dossiers held on this workstation next to
 * dossiers held on a transfer server or on the WebTransfert service, and lets the user send,
 * receive or delete them. The static constructor hooks the instance events: SetDefaultValues gives
 * the three lists empty contents, and Initialized runs InitialiserModule. InitialiserModule reads
 * rights, classification labels, preferences and the send and reception modes into the module's
 * state. Commands route to private methods that build a FiltreTransfPSDossier from the filter
 * properties, call GestionTransfPS or the transfer services, then reload the lists through
 * ChargerDossiersLocauxEtDistants. UtiliserWT is the shared switch: it decides which remote list
 * is loaded and shown, which preferences set ModeEnvoi, and how send and reception parameters are
 * filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

using Lanlavik.CFGIP.Common.ConfigurationClient;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Compta.External.WebTransfertService;
using Lanlavik.Compta.Menus;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.GI.External.GestionInterne.Parametres;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.IO;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Classe regroupant l'ensemble de la logique applicative du module lié aux transferts de dossier poste serveur
    /// </summary>
    public class TransfPSDossierModule : UICustomModule<TransfPSDossierUI>
    {
        #region Constantes

        internal const String _idProcedureTransfert = "ProcedureTransfert";

        #endregion


        #region Commandes

        /// <summary>
        /// Action pour supprimer le dossier de l'ordinateur
        /// </summary>
        public static readonly ViewCommandProperty<TransfPSDossierModule> SuppressionDossiersCommandProperty = new ViewCommandProperty<TransfPSDossierModule>("SuppressionDossiersCommand", SuppressionDossiersCommandProperty_Execute);

        /// <summary>
        /// Représente la commande associée à l'action d'envoyer des dossiers
        /// </summary>
        public static readonly ViewCommandProperty<TransfPSDossierModule> EnvoyerDossiersCommandProperty = new ViewCommandProperty<TransfPSDossierModule>("EnvoyerDossiersCommand", EnvoyerDossiersCommandProperty_Execute);

        /// <summary>
        /// Représente la commande associée à l'action de recevoir des dossiers
        /// </summary>
        public static readonly ViewCommandProperty<TransfPSDossierModule> RecevoirDossiersCommandProperty = new ViewCommandProperty<TransfPSDossierModule>("RecevoirDossiersCommand", RecevoirDossiersCommandProperty_Execute);

        /// <summary>
        /// Commandes pour le lancement des liste de dossier
        /// </summary>
        public static readonly ViewCommandProperty<TransfPSDossierModule> AppliquerFiltreCommandProperty = new ViewCommandProperty<TransfPSDossierModule>("AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute, new ExtendedKeyGesture(Key.F5), new ExtendedKeyGesture(Key.Enter));

        /// <summary>
        /// Commande pour la réinitialisation du filtre
        /// </summary>
        public static readonly ViewCommandProperty<TransfPSDossierModule> ReinitialiserFiltreCommandProperty = new ViewCommandProperty<TransfPSDossierModule>("ReinitialiserFiltreCommand", ReinitialiserFiltreCommandProperty_Execute);

        /// <summary>
        /// Action pour afficher les dossiers bloqué
        /// </summary>
        public static readonly ViewCommandProperty<TransfPSDossierModule> AfficherDossiersBloquesCommandProperty = new ViewCommandProperty<TransfPSDossierModule>("AfficherDossiersBloquesCommand", AfficherDossiersBloquesCommandProperty_Execute);

        #endregion

        /// <summary>
        /// Guards InitialiserModule so the initialisation chain runs at most once per instance. It
        /// is set even when a step fails, so a failed initialisation is not retried by a later
        /// call.
        /// </summary>
        private bool _moduleInitialise;

        /// <summary>
        /// Represente la commande associée a la suppression
        /// </summary>
        public ViewCommand SuppressionDossiersCommand
        {
            get
            {
                // Each command getter returns the ViewCommand that the framework keeps in the
                // property store for the matching static ViewCommandProperty. The handler passed
                // to that property's constructor is what runs when the command fires.
                return GetValue<ViewCommand>(SuppressionDossiersCommandProperty);
            }
        }

        /// <summary>
        /// Static handlers get the module instance through e.EntityView. Deletion from this command
        /// always goes through SuppressionDossiersSansEnvoi, which removes copies only and asks for
        /// confirmation on each dossier.
        /// </summary>
        private static void SuppressionDossiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<TransfPSDossierModule> e)
        {
            e.EntityView.SuppressionDossiersSansEnvoi();
        }

        /// <summary>
        /// Représente la commande associée a l'envoi de dossiers
        /// </summary>
        public ViewCommand EnvoyerDossiersCommand
        {
            get
            {
                return GetValue<ViewCommand>(EnvoyerDossiersCommandProperty);
            }
        }

        /// <summary>
        /// Runs the whole send sequence: selection checks, destination choice, transfer, optional
        /// removal of originals, reload and report.
        /// </summary>
        private static void EnvoyerDossiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<TransfPSDossierModule> e)
        {
            e.EntityView.EnvoyerDossiers();
        }

        /// <summary>
        /// Représente la commande associée a la réception de dossiers 
        /// </summary>
        public ViewCommand RecevoirDossiersCommand
        {
            get
            {
                return GetValue<ViewCommand>(RecevoirDossiersCommandProperty);
            }
        }

        /// <summary>
        /// Runs the whole reception sequence: selection checks, parameter building, transfer,
        /// reload, optional update download and report.
        /// </summary>
        private static void RecevoirDossiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<TransfPSDossierModule> e)
        {
            e.EntityView.RecevoirDossiers();
        }

        /// <summary>
        /// Commandes pour le chargement de la liste des dossiers
        /// </summary>
        public ViewCommand AppliquerFiltreCommand
        {
            get
            {
                return GetValue<ViewCommand>(AppliquerFiltreCommandProperty);
            }
        }

        /// <summary>
        /// Bound to F5 and Enter through the gestures given to AppliquerFiltreCommandProperty.
        /// Rebuilds the filter from the screen and reloads the local list and the remote list
        /// together.
        /// </summary>
        private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<TransfPSDossierModule> e)
        {
            e.EntityView.ChargerDossiersLocauxEtDistants();
        }

        /// <summary>
        /// Commande pour la réinitialisation du filtre
        /// </summary>
        public ViewCommand ReinitialiserFiltreCommand
        {
            get
            {
                return GetValue<ViewCommand>(ReinitialiserFiltreCommandProperty);
            }
        }

        /// <summary>
        /// Only clears the filter values. The lists keep their current contents until the next
        /// apply.
        /// </summary>
        private static void ReinitialiserFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<TransfPSDossierModule> e)
        {
            e.EntityView.ReinitialiserFiltre();
        }

        /// <summary>
        /// Commande pour afficher les dossiers bloqué
        /// </summary>
        public ViewCommand AfficherDossiersBloquesCommand
        {
            get
            {
                return GetValue<ViewCommand>(AfficherDossiersBloquesCommandProperty);
            }
        }

        private static void AfficherDossiersBloquesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<TransfPSDossierModule> e)
        {
            // Appends the WebTransfert entries set aside as blocked by the last
            // ObtenirListeInformationDossierWT call, those whose CheckEnvoi is not 1. The list is
            // not cleared first, so they show after the entries already displayed until the next
            // load clears the list.
            e.EntityView.ListeInformationDossierWT.AddRangeEntityWithoutMove(e.EntityView._listeInformationDossierBloqueWT);
        }

        #region Propriétés

        /// <summary>
        /// Liste représentant les informations pour envoyer des dossiers en local
        /// </summary>
        public ListView<InformationDossierLocalView> ListeInformationDossierLocal
        {
            get
            {
                // The three list views are the binding source for the grids. Their SelectedItems
                // feed the accessibility properties and the send, receive and delete methods.
                return GetValue<ListView<InformationDossierLocalView>>(ListeInformationDossierLocalProperty);
            }
        }

        /// <summary>
        /// Liste représentant les informations des dossiers sur le serveur
        /// </summary>
        public ListView<InformationDossierServeurView> ListeInformationDossierServeur
        {
            get
            {
                return GetValue<ListView<InformationDossierServeurView>>(ListeInformationDossierServeurProperty);
            }
        }

        /// <summary>
        /// Liste représentant les informations des dossiers sur le webTransfert
        /// </summary>
        public ListView<InformationDossierWTView> ListeInformationDossierWT
        {
            get
            {
                return GetValue<ListView<InformationDossierWTView>>(ListeInformationDossierWTProperty);
            }
        }

        /// <summary>
        /// Instance du module de transfert de dossiers poste serveur
        /// </summary>
        public static readonly EntityInstanceProperty<TransfPSDossierUI, TransfPSDossierModule> TransfPSDossierModuleInstance = new EntityInstanceProperty<TransfPSDossierUI, TransfPSDossierModule>();

        /// <summary>
        /// Liste représentant les dossiers en local
        /// </summary>
        public static readonly EntityListProperty<TransfPSDossierModule, InformationDossierLocal, InformationDossierLocalView> ListeInformationDossierLocalProperty = new EntityListProperty<TransfPSDossierModule, InformationDossierLocal, InformationDossierLocalView>("ListeInformationDossierLocal");

        /// <summary>
        /// Liste représentant les dossiers sur le serveur
        /// </summary>
        public static readonly EntityListProperty<TransfPSDossierModule, InformationDossierServeur, InformationDossierServeurView> ListeInformationDossierServeurProperty = new EntityListProperty<TransfPSDossierModule, InformationDossierServeur, InformationDossierServeurView>("ListeInformationDossierServeur");

        /// <summary>
        /// Liste représentant les dossiers dans le webTransfert
        /// </summary>
        public static readonly EntityListProperty<TransfPSDossierModule, InformationDossierWT, InformationDossierWTView> ListeInformationDossierWTProperty = new EntityListProperty<TransfPSDossierModule, InformationDossierWT, InformationDossierWTView>("ListeInformationDossierWT");

        #region Filtres

        /// <summary>
        /// Get/set le code dossier à filtrer
        /// </summary>
        public string CodeDossierFiltre
        {
            // Sent to the services inside the filter entity. ObtenirListeInformationDossierWT also
            // applies it on the client side to WebTransfert entries as a case-insensitive
            // substring match.
            get { return GetValue<String>(CodeDossierFiltreProperty); }
            set { SetValue(CodeDossierFiltreProperty, value); }
        }

        /// <summary>
        /// Description de la propriété CodeDossier pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, string> CodeDossierFiltreProperty = new ViewValueProperty<TransfPSDossierModule, string>("CodeDossierFiltre");

        /// <summary>
        /// Get/Set le Nom dossier à filtrer
        /// </summary>
        public string NomDossierFiltre
        {
            get { return GetValue<String>(NomDossierFiltreProperty); }
            set { SetValue(NomDossierFiltreProperty, value); }
        }

        /// <summary>
        /// Description de la propriété NomDossier pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, string> NomDossierFiltreProperty = new ViewValueProperty<TransfPSDossierModule, string>("NomDossierFiltre");

        /// <summary>
        /// Get/Set le CP à filtrer
        /// </summary>
        public string CPFiltre
        {
            get { return GetValue<String>(CPFiltreProperty); }
            set { SetValue(CPFiltreProperty, value); }
        }

        /// <summary>
        /// Description de la propriété CP pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, string> CPFiltreProperty = new ViewValueProperty<TransfPSDossierModule, string>("CPFiltre");

        /// <summary>
        /// Get/Set la ville à filtrer
        /// </summary>
        public string VilleFiltre
        {
            get { return GetValue<String>(VilleFiltreProperty); }
            set { SetValue(VilleFiltreProperty, value); }
        }

        /// <summary>
        /// Description de la propriété Ville pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, string> VilleFiltreProperty = new ViewValueProperty<TransfPSDossierModule, string>("VilleFiltre");

        /// <summary>
        /// ChoixEntrepriseVisible Le filtre sur les entreprises visibles: client/prospect
        /// </summary>
        public ChoixEntrepriseVisible DossiersVisiblesFiltre
        {
            // Seeded at initialisation from ChoixEntrepriseHelper.SauvegardeFiltre when that holds
            // a saved filter. ReinitialiserFiltre sets it back to the enum's default value.
            get { return GetValue<ChoixEntrepriseVisible>(DossiersVisiblesFiltreProperty); }
            set { SetValue(DossiersVisiblesFiltreProperty, value); }
        }

        /// <summary>
        /// Description de la propriété DossiersVisibles pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, ChoixEntrepriseVisible> DossiersVisiblesFiltreProperty = new ViewValueProperty<TransfPSDossierModule, ChoixEntrepriseVisible>("DossiersVisiblesFiltre");

        /// <summary>
        /// le collaborateur responsable du dossier
        /// </summary>
        public Guid? CollaRespFiltre
        {
            // Held as the collaborator Guid for the lookup. ObtenirEntiteFiltre turns it into a
            // collaborator code through a service call, and AppliquerFiltre turns a code back into
            // a Guid.
            get { return GetValue<Guid?>(CollaRespFiltreProperty); }
            set { SetValue(CollaRespFiltreProperty, value); }
        }

        /// <summary>
        /// Description de la propriété CollaResponsable pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, Guid?> CollaRespFiltreProperty = new ViewValueProperty<TransfPSDossierModule, Guid?>("CollaRespFiltre");

        /// <summary>
        /// GI\GestionInterne\Parametres\GC_Classification.ClSite
        /// </summary>
        public String SiteFiltre
        {
            // Copied into the filter entity as is. ChargerDossiersWT may then overwrite the
            // entity's Site with the collaborator's own site, but that change never reaches this
            // property.
            get { return GetValue<String>(SiteFiltreProperty); }
            set { SetValue(SiteFiltreProperty, value); }
        }

        /// <summary>
        /// Description de la propriété Site pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, String> SiteFiltreProperty = new ViewValueProperty<TransfPSDossierModule, String>("SiteFiltre");

        /// <summary>
        /// GI\GestionInterne\Parametres\GC_Classification.ClGroupe
        /// </summary>
        public String GroupeFiltre
        {
            get { return GetValue<String>(GroupeFiltreProperty); }
            set { SetValue(GroupeFiltreProperty, value); }
        }

        /// <summary>
        /// Description de la propriété Groupe pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, String> GroupeFiltreProperty = new ViewValueProperty<TransfPSDossierModule, String>("GroupeFiltre");

        /// <summary>
        /// GI\GestionInterne\Parametres\GC_Classification.ClSecteur
        /// </summary>
        public String SecteurFiltre
        {
            get { return GetValue<String>(SecteurFiltreProperty); }
            set { SetValue(SecteurFiltreProperty, value); }
        }

        /// <summary>
        /// Description de la propriété Secteur pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, String> SecteurFiltreProperty = new ViewValueProperty<TransfPSDossierModule, String>("SecteurFiltre");
        #endregion

        #region Modes

        /// <summary>
        /// Indique si le WebTransfert est utilisé
        /// </summary>
        public bool UtiliserWT
        {
            // Changing it fires UtiliserWTProperty_Changed, which recomputes ModeEnvoi and reloads
            // the remote list. It also refreshes every property marked DependOn("UtiliserWT"),
            // such as the grid visibilities and the accessibilities.
            get { return GetValue<bool>(UtiliserWTProperty); }
            set { SetValue(UtiliserWTProperty, value); }
        }

        /// <summary>
        /// Description de la propriété UtiliserWT pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, bool> UtiliserWTProperty = new ViewValueProperty<TransfPSDossierModule, bool>("UtiliserWT");

        /// <summary>
        /// Mode de réception des dossiers
        /// </summary>
        public ModeReceptionTransfert? ModeReception
        {
            // Filled from the collaborator record by InitialiserModeReception. RecevoirDossiers
            // uses it to pick the transfer type and whether the preference for direct integration
            // applies.
            get { return GetValue<ModeReceptionTransfert?>(ModeReceptionProperty); }
            set { SetValue(ModeReceptionProperty, value); }
        }

        /// <summary>
        /// Description de la propriété ModeReception pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, ModeReceptionTransfert?> ModeReceptionProperty = new ViewValueProperty<TransfPSDossierModule, ModeReceptionTransfert?>("ModeReception");

        /// <summary>
        /// Mode d'envoi des dossiers
        /// </summary>
        public ModeEnvoiTransfert? ModeEnvoi
        {
            // Stays null until a preference supplies a default. AccessibiliteEnvoi keeps sending
            // read-only while it has no value.
            get { return GetValue<ModeEnvoiTransfert?>(ModeEnvoiProperty); }
            set { SetValue(ModeEnvoiProperty, value); }
        }

        /// <summary>
        /// Description de la propriété ModeEnvoi pour le binding faisant office d'API.
        /// </summary>
        public static readonly ViewValueProperty<TransfPSDossierModule, ModeEnvoiTransfert?> ModeEnvoiProperty = new ViewValueProperty<TransfPSDossierModule, ModeEnvoiTransfert?>("ModeEnvoi");

        #endregion

        #region Accessibilité

        /// <summary>
        /// Est-ce que les droits de transfert poste serveur sont actifs ?
        /// </summary>
        private bool EstTransfPSEnvoiActif { get; set; }

        /// <summary>
        /// Est-ce que les droits de réception de transfert poste serveur sont actifs ?
        /// </summary>
        private bool EstTransfPSReceptionActif { get; set; }

        /// <summary>
        /// Est-ce que les droits d'envoi de transfert poste serveur avec suppression sont actifs ?
        /// </summary>
        private bool EstTransfPSEnvoiAvecSuppressionActif { get; set; }

        /// <summary>
        /// Est-ce que l'envoi de dossiers est autorisé ?
        /// </summary>
        private bool EstEnvoiAutorise { get; set; }

        /// <summary>
        /// Est-ce que la réception de dossiers est autorisée ?
        /// </summary>
        private bool EstReceptionAutorise { get; set; }

        /// <summary>
        /// Est-ce que la configuration du transfert poste serveur est valide ?
        /// </summary>
        public bool EstConfigurationTransfPSValid { get; set; }

        /// <summary>
        /// Est-ce que la configuration du Web transfert est valide ?
        /// </summary>
        public bool EstConfigurationWTValid { get; set; }

        /// <summary>
        /// Indique si l'utilisateur a accès une partie des fonctionnalités des transferts poste serveur.
        /// </summary>
        public bool EstDroitTransfPSActif
        {
            get
            {
                // True as soon as any one of the three transfer rights read at initialisation is
                // granted.
                return this.EstTransfPSEnvoiActif || this.EstTransfPSReceptionActif || this.EstTransfPSEnvoiAvecSuppressionActif;
            }
        }

        /// <summary>
        /// Condition d'accès aux fonctions du WebTransfert.
        /// </summary>
        public bool EstDroitTransfWTActif
        {
            get
            {
                // Unlike the three transfer flags, which are captured once, this asks the rights
                // manager again on every read.
                return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.WebTransfertEnvoi) || ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.WebTransfertReception);
            }
        }

        /// <summary>
        /// Get la visibilité du grid du WT
        /// </summary>
        [DependOn("UtiliserWT")]
        public Visibility VisibiliteWTGrid
        {
            get
            {
                // VisibiliteWTGrid and VisibiliteServeurGrid are exact opposites, so exactly one
                // remote grid is visible at any time.
                if (!UtiliserWT)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Get la visibilité du grid du serveur
        /// </summary>
        [DependOn("UtiliserWT")]
        public Visibility VisibiliteServeurGrid
        {
            get
            {
                if (UtiliserWT)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Representent l'acceccibilité a l'envoi de dossiers
        /// </summary>
        [DependOn("UtiliserWT")]
        [DependOn("ModeEnvoi")]
        [DependOn("ListeInformationDossierLocal.SelectionState")]
        public RightType AccessibiliteEnvoi
        {
            get
            {
                // The WebTransfert path needs UtiliserWT and the WT send right. The transfer path
                // needs a send right plus the EstEnvoiAutorise preference. Example: in transfer
                // mode, with the send right but EstEnvoiAutorise false and two dossiers selected,
                // the result is ReadOnly. The transfer path does not test UtiliserWT, so it can
                // enable sending in WebTransfert mode too.
                bool estWebTransfertEnvoi = UtiliserWT && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.WebTransfertEnvoi);
                bool estTransfertPSEnvoi = (this.EstTransfPSEnvoiActif || this.EstTransfPSEnvoiAvecSuppressionActif) && EstEnvoiAutorise;

                if (ListeInformationDossierLocal.SelectedItems.Count > 0 && ModeEnvoi.HasValue && (estTransfertPSEnvoi || estWebTransfertEnvoi))
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Represente l'acceccibilité a la réception de dossiers
        /// </summary>
        [DependOn("UtiliserWT")]
        [DependOn("ModeReception")]
        [DependOn("ListeInformationDossierServeur.SelectionState")]
        [DependOn("ListeInformationDossierWT.SelectionState")]
        public RightType AccessibiliteReception
        {
            get
            {
                // The WebTransfert path needs a selection in the WT list but no ModeReception. The
                // transfer path needs the reception right, a selection in the server list, a
                // ModeReception value and EstReceptionAutorise.
                bool estWebTransfertReception = UtiliserWT && (ListeInformationDossierWT.SelectedItems.Count > 0) && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.WebTransfertReception);
                bool estTransfertPSReception = this.EstTransfPSReceptionActif && ListeInformationDossierServeur.SelectedItems.Count > 0 && ModeReception.HasValue && EstReceptionAutorise;

                if (estTransfertPSReception || estWebTransfertReception)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Represente l'acceccibilité a la suppression de dossiers en local
        /// </summary>
        [DependOn("ListeInformationDossierLocal.SelectionState")]
        public RightType AccessibiliteSuppression
        {
            get
            {
                // Depends only on a local selection; no right is checked here. SuppressionDossiers
                // still skips originals unless told to remove them.
                if (ListeInformationDossierLocal.SelectedItems.Count > 0)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Représente l'accessibilité au WebTransfert
        /// </summary>
        public RightType AccessibiliteWT
        {
            get
            {
                // Hidden unless all four conditions hold. This class reads the two configuration
                // flags but never assigns them.
                if (!EstDroitTransfPSActif || !EstConfigurationTransfPSValid || !EstDroitTransfWTActif || !EstConfigurationWTValid)
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Representent l'acceccibilité au mode de réception de dossiers
        /// </summary>
        [DependOn("UtiliserWT")]
        public RightType AccessibiliteModeReception
        {
            get
            {
                // In WebTransfert mode the reception mode is always read-only. Otherwise it is
                // editable only when the raw collaborator code in _modeReceptionGI equals "D"
                // exactly, by ordinal, case-sensitive comparison; a null code gives ReadOnly.
                if (UtiliserWT)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    if (String.Equals(_modeReceptionGI, "D", StringComparison.Ordinal))
                    {
                        return RightType.Update;
                    }
                    else
                    {
                        return RightType.ReadOnly;
                    }
                }
            }
        }

        /// <summary>
        /// Set to Update or Hidden by InitialiserGroupeSiteSecteur from the classification
        /// parameters. They keep the enum default if that service call fails.
        /// </summary>
        public RightType AccessibiliteGroupe { get; private set; }
        public RightType AccessibiliteSite { get; private set; }
        public RightType AccessibiliteSecteur { get; private set; }

        /// <summary>
        /// Get le libelle du groupe
        /// </summary>
        public string LibelleGroupe { get; private set; }

        /// <summary>
        /// Get le libelle du site
        /// </summary>
        public string LibelleSite { get; private set; }

        /// <summary>
        /// Get le libelle du secteur
        /// </summary>
        public string LibelleSecteur { get; private set; }

        /// <summary>
        /// Get le libelle du groupbox pour la reception
        /// </summary>
        [DependOn("UtiliserWT")]
        public string LibelleGroupBoxReception
        {
            get
            {
                if (!UtiliserWT)
                {
                    // Titles the reception group box after whichever remote source UtiliserWT
                    // selects.
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.DossiersServeur");
                }
                else
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.DossiersWT");
                }
            }
        }

        /// <summary>
        /// Get le libelle du groupbox pour les dossiers locaux
        /// </summary>
        public static string LibelleDossiersLocaux
        {
            get
            {
                // When more than one connection is installed, the title includes the label of the
                // current service configuration as a format argument.
                if (!ConfigurationClientTraitement.PlusieursConnexionsInstallees)
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.DossiersLocaux");
                }
                else
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.DossiersLocauxBaseDistante", ConfigurationClientTraitement.LibelleConfigServiceCourant);
                }
            }
        }
        #endregion

        #endregion

        #region Autres

        /// <summary>
        /// Rebuilt on every WebTransfert load with entries whose CheckEnvoi is not 1. It is null
        /// until the first such load.
        /// </summary>
        private List<InformationDossierWT> _listeInformationDossierBloqueWT { get; set; }

        /// <summary>
        /// Reset at the start of each send, then filled by
        /// ConfirmationEnvoiDossierOriginalDepuisAutrePoste with the codes the user refused.
        /// SuppressionDossiers reads it so a refused original is never deleted locally.
        /// </summary>
        private List<string> _listeDossierOriginalNonTransfere { get; set; }

        /// <summary>
        /// Raw reception code from the collaborator record, kept for AccessibiliteModeReception.
        /// </summary>
        private string _modeReceptionGI { get; set; }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static TransfPSDossierModule()
        {
            // Hooked once per type. The handlers are static and reach the instance through the
            // event arguments.
            TransfPSDossierModuleInstance.SetDefaultValues += TransfPSDossierModuleInstance_SetDefaultValues;
            TransfPSDossierModuleInstance.Initialized += TransfPSDossierModuleInstance_Initialized;
        }

        /// <summary>
        /// Constructeur du module
        /// </summary>
        public TransfPSDossierModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // Both handlers are attached to static event sources, once for each module instance
            // created.
            ModeEnvoiTransfertLookupModule.LookupEvents[ModeEnvoiProperty].Initialize += ModeEnvoiTransfertLookup_Initialize;
            UtiliserWTProperty.Changed += UtiliserWTProperty_Changed;
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Called at the end of RecevoirDossiers, and only when the application runs in remoting
        /// mode.
        /// </summary>
        public EventHandler CallBackClose { get; set; }

        #endregion

        #region Initialisation

        public void InitialiserModule()
        {
            // The || chain stops at the first step that returns false, skips the rest, and sets
            // IsCriticalState. InitialiserUtiliserWT is not part of this chain, so
            // InitialiserModeEnvoi uses whatever UtiliserWT holds at that moment. A later change
            // of UtiliserWT reruns InitialiserModeEnvoi through the Changed handler.
            if (_moduleInitialise != true)
            {
                base.IsCriticalState = !InitialiserDroitTransfPS() || !InitialiserGroupeSiteSecteur() || !InitialiserAutorisations() || !InitialiserModeEnvoiEtReception() || !InitialiserAutres();
                _moduleInitialise = true;
            }
        }

        internal bool InitialiserAutorisations()
        {
            // Returns the IsSuccess captured before CheckBusinessResult. A preference with no
            // value counts as not allowed, so both flags become false.
            var brPrefTransfPS = InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();

            var isSuccess = brPrefTransfPS.IsSuccess;
            if (CheckBusinessResult(brPrefTransfPS))
            {
                this.EstEnvoiAutorise = brPrefTransfPS.Value.EnvoiDossiersAutorises.HasValue ? brPrefTransfPS.Value.EnvoiDossiersAutorises.Value : false;
                this.EstReceptionAutorise = brPrefTransfPS.Value.ReceptionDossiersAutorisee.HasValue ? brPrefTransfPS.Value.ReceptionDossiersAutorisee.Value : false;
            }

            return isSuccess;
        }

        private bool InitialiserDroitTransfPS()
        {
            // The three rights are read once here. A rights change after initialisation is not
            // seen by this instance, unlike EstDroitTransfWTActif.
            this.EstTransfPSEnvoiActif = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.EnvoiTransfertPS);
            this.EstTransfPSReceptionActif = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.ReceptionTransfertPS);
            this.EstTransfPSEnvoiAvecSuppressionActif = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.EnvoiTransfertPSAvecSupp);

            return true;
        }

        private bool InitialiserGroupeSiteSecteur()
        {
            // The service result is wrapped into a BusinessResult with
            // COSimpleBusinessResultV2.Erreur as the error kind. Visibility and labels are set
            // only when the check passes.
            var brParametresClassificationV1 = BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<IParametresServiceV1>().LireParametresClassifications(ExternalServicesHelper.ExternalContextV1), COSimpleBusinessResultV2.Erreur);

            var isSuccess = brParametresClassificationV1.IsSuccess;
            if (CheckBusinessResult(brParametresClassificationV1))
            {
                AccessibiliteGroupe = brParametresClassificationV1.Value.GroupeVisible ? RightType.Update : RightType.Hidden;
                AccessibiliteSite = brParametresClassificationV1.Value.SiteVisible ? RightType.Update : RightType.Hidden;
                AccessibiliteSecteur = brParametresClassificationV1.Value.SecteurVisible ? RightType.Update : RightType.Hidden;

                this.LibelleGroupe = brParametresClassificationV1.Value.GroupeLibelle;
                this.LibelleSite = brParametresClassificationV1.Value.SiteLibelle;
                this.LibelleSecteur = brParametresClassificationV1.Value.SecteurLibelle;
            }

            return isSuccess;
        }

        public bool InitialiserUtiliserWT()
        {
            var brPrefTransfPS = InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();

            var isSuccess = brPrefTransfPS.IsSuccess;
            if (CheckBusinessResult(brPrefTransfPS))
            {
                // WebTransfert is forced when the user has a WT right but either lacks every
                // transfer right or has no valid transfer configuration. Otherwise it follows the
                // ModeTransfert preference when the WT configuration is valid. Example: WT right
                // true and all transfer rights false gives true whatever the preference. With no
                // WT right, preference WebTransfert and a valid WT configuration also give true,
                // since the second clause does not test the right.
                this.UtiliserWT = (this.EstDroitTransfWTActif && (!this.EstDroitTransfPSActif || !this.EstConfigurationTransfPSValid)) || (brPrefTransfPS.Value.ModeTransfert == ModeTransf.WebTransfert && this.EstConfigurationWTValid);
            }

            return isSuccess;
        }

        /// <summary>
        /// trouver les modes de reception et d'envoi
        /// </summary>
        /// <returns></returns>
        internal bool InitialiserModeEnvoiEtReception()
        {
            // && stops early: if the send mode fails, the reception mode is not read.
            return this.InitialiserModeEnvoi() && this.InitialiserModeReception();
        }

        private bool InitialiserModeReception()
        {
            // Reads IdCollaborateur.Value, so the default context must carry a collaborator id; a
            // null id throws InvalidOperationException.
            var brCollaborateur = BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<ICollaborateursServiceV1>().LireCollaborateur(ExternalServicesHelper.ExternalContextV1, EntreeComptaUIContext.DefaultContext.IdCollaborateur.Value), COSimpleBusinessResultV2.Erreur);
            var isSuccess = CheckBusinessResult(brCollaborateur);
            if (isSuccess)
            {
                _modeReceptionGI = brCollaborateur.Value.ModeReceptionDossierTransfert;

                // Only "C" gives Obligatoire. "O", null and any other code give Interdit. The raw
                // code is kept so AccessibiliteModeReception can decide separately whether the
                // mode stays editable.
                switch (brCollaborateur.Value.ModeReceptionDossierTransfert)
                {
                    case "O":
                        ModeReception = ModeReceptionTransfert.Interdit;
                        break;
                    case "C":
                        ModeReception = ModeReceptionTransfert.Obligatoire;
                        break;
                    default:
                        ModeReception = ModeReceptionTransfert.Interdit;
                        break;
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// détermine le type de l'envoi du dossier
        /// </summary>
        /// <returns></returns>
        private bool InitialiserModeEnvoi()
        {
            var isSuccess = true;

            // WebTransfert mode takes ModesEnvoiDefaut from the WT preferences. Transfer mode
            // takes TypeEnvoi only when EnvoiDossiersAutorises is true. No path clears ModeEnvoi,
            // so a previous value stays when the preferences give none.
            if (this.UtiliserWT)
            {
                var brPrefWT = InstanceFor<WebTransfertPrefDataProvider>(WebTransfertPrefDataProvider.Description).ChargerSynthese();
                isSuccess = CheckBusinessResult(brPrefWT);

                if (isSuccess && brPrefWT.Value != null)
                {
                    if (brPrefWT.Value.ModesEnvoiDefaut.HasValue)
                    {
                        this.ModeEnvoi = brPrefWT.Value.ModesEnvoiDefaut.Value;
                    }
                }
            }
            else
            {
                var brPrefTransfPS = InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();
                isSuccess = CheckBusinessResult(brPrefTransfPS);

                if (isSuccess && brPrefTransfPS.Value != null)
                {
                    if (brPrefTransfPS.Value.EnvoiDossiersAutorises.HasValue)
                    {
                        if (brPrefTransfPS.Value.EnvoiDossiersAutorises.Value)
                        {
                            if (brPrefTransfPS.Value.TypeEnvoi.HasValue)
                            {
                                this.ModeEnvoi = brPrefTransfPS.Value.TypeEnvoi.Value;
                            }
                        }
                    }
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// Charger le filtre les entreprises visibles dans la Gestion des entreprises.
        /// </summary>
        private bool InitialiserAutres()
        {
            // Always returns true, so this step never makes the module critical.
            if (ChoixEntrepriseHelper.SauvegardeFiltre != null)
            {
                this.DossiersVisiblesFiltre = ChoixEntrepriseHelper.SauvegardeFiltre.VisibiliteEntreprises;
            }
            return true;
        }

        #endregion

        #region EvenementObject
        /// <summary>
        /// Cette méthode est appelée au chargement du module
        /// </summary>
        private static void TransfPSDossierModuleInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TransfPSDossierUI, TransfPSDossierModule> e)
        {
            // Starting with empty lists gives the grids and the SelectedItems reads in the
            // accessibility properties content before the first load.
            e.NewEntity.ListeInformationDossierServeur = new List<InformationDossierServeur>();
            e.NewEntity.ListeInformationDossierLocal = new List<InformationDossierLocal>();
            e.NewEntity.ListeInformationDossierWT = new List<InformationDossierWT>();
        }

        /// <summary>
        /// Cette méthode est appelée après le chargement du module
        /// </summary>
        private static void TransfPSDossierModuleInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<TransfPSDossierUI, TransfPSDossierModule> e)
        {
            // Initialisation is skipped when values are only being set on an existing instance.
            if (e.Trigger != EntityInstancePropertyInitializedTrigger.SetValues)
            {
                e.EntityView.InitialiserModule();
            }
        }

        /// <summary>
        /// In WebTransfert mode the lookup lists only the modes in ModesEnvoiPossibles, and only
        /// when that collection is not empty. In transfer mode it sets the lookup's
        /// MasquerOriginalSansSuppression flag to true when the user lacks the send-with-deletion
        /// right.
        /// </summary>
        private void ModeEnvoiTransfertLookup_Initialize(object sender, InitializeLookupModuleEventArgs<ModeEnvoiTransfertLookupParams> e)
        {
            //Les modes d'envoi disponibles dépendent du mode d'utilisation des WebTransfert
            if (this.UtiliserWT)
            {
                var brPrefTransfPos = InstanceFor<WebTransfertPrefDataProvider>(WebTransfertPrefDataProvider.Description).ChargerSynthese();
                if (CheckBusinessResult(brPrefTransfPos) && brPrefTransfPos.Value != null)
                {
                    if (!EnumerableHelper.IsNullOrEmpty(brPrefTransfPos.Value.ModesEnvoiPossibles))
                    {
                        e.Params.listeModeEnvoiDisponible = new List<ModeEnvoiTransfert?>();

                        foreach (var mode in brPrefTransfPos.Value.ModesEnvoiPossibles)
                        {
                            e.Params.listeModeEnvoiDisponible.Add(new ModeEnvoiTransfert?(mode));
                        }
                    }
                }
            }
            else
            {
                e.Params.MasquerOriginalSansSuppression = !this.EstTransfPSEnvoiAvecSuppressionActif;
            }
        }

        /// <summary>
        /// Switching source recomputes ModeEnvoi from the matching preferences, then reloads only
        /// the remote list. The local list is left as it was.
        /// </summary>
        private void UtiliserWTProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TransfPSDossierUI, TransfPSDossierModule, bool> e)
        {
            this.InitialiserModeEnvoi();

            var filtre = ObtenirEntiteFiltre();
            ChargerDossiersDistants(filtre);
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Créé une nouvelle fiche du filtre à partir des valeurs sélectionnées sur l'écran
        /// </summary>
        private FiltreTransfPSDossier ObtenirEntiteFiltre()
        {
            //Mets à jour la source du binding avec les données saisie dans l'écran
            BindingHelper.UpdateSourceFromFocusedElement();

            // Building the filter may call the collaborator service when a responsible
            // collaborator is chosen.
            FiltreTransfPSDossier entiteFiltre = new FiltreTransfPSDossier();
            entiteFiltre.Collaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
            entiteFiltre.CodeDossier = this.CodeDossierFiltre;
            entiteFiltre.NomDossier = this.NomDossierFiltre;
            entiteFiltre.CodePostal = this.CPFiltre;
            entiteFiltre.Ville = this.VilleFiltre;
            entiteFiltre.DossiersVisibles = this.DossiersVisiblesFiltre;
            entiteFiltre.Site = this.SiteFiltre;
            entiteFiltre.Groupe = this.GroupeFiltre;
            entiteFiltre.Secteur = this.SecteurFiltre;
            // These two flags are fixed here and are not driven by any screen field.
            entiteFiltre.ClientsMasques = false;
            entiteFiltre.UniquementEntreprisesTenuesSurTortalia = true;
            if (this.CollaRespFiltre.HasValue)
            {
                // With no responsible collaborator chosen, CollaborateurResp is left unset on the
                // new entity.
                entiteFiltre.CollaborateurResp = ObtenirCodeCollaPourIdColla(this.CollaRespFiltre.Value);
            }
            return entiteFiltre;
        }

        /// <summary>
        /// réinitialiser le filtre
        /// </summary>
        private void ReinitialiserFiltre()
        {
            // Text filters become empty strings rather than null. UtiliserWT and the modes are not
            // touched.
            this.CodeDossierFiltre = String.Empty;
            this.NomDossierFiltre = String.Empty;
            this.CPFiltre = String.Empty;
            this.VilleFiltre = String.Empty;
            this.DossiersVisiblesFiltre = default(ChoixEntrepriseVisible);
            this.CollaRespFiltre = null;
            this.SiteFiltre = String.Empty;
            this.GroupeFiltre = String.Empty;
            this.SecteurFiltre = String.Empty;
        }

        /// <summary>
        /// Presets the screen filter from an existing filter entity without reloading. A blank
        /// CollaborateurResp clears CollaRespFiltre, because the lookup returns null without
        /// calling the service.
        /// </summary>
        public void AppliquerFiltre(FiltreTransfPSDossier filtre)
        {
            CodeDossierFiltre = filtre.CodeDossier;
            CPFiltre = filtre.CodePostal;
            VilleFiltre = filtre.Ville;
            this.CollaRespFiltre = ObtenirIdCollaPourCodeColla(filtre.CollaborateurResp);
            NomDossierFiltre = filtre.NomDossier;
            DossiersVisiblesFiltre = filtre.DossiersVisibles;
            SiteFiltre = filtre.Site;
            this.GroupeFiltre = filtre.Groupe;
            this.SecteurFiltre = filtre.Secteur;
        }

        public void AppliquerFiltreWT(FiltreTransfPSDossier filtre, bool utiliserWT)
        {
            // The filter is applied before UtiliserWT, so when the Changed handler fires it builds
            // its filter from the values just applied.
            AppliquerFiltre(filtre);

            this.UtiliserWT = utiliserWT;
        }

        /// <summary>
        /// obtenir le code du collaborateur pour un id de collaborateur.
        /// </summary>
        /// <param name="collaborateurId"></param>
        /// <returns></returns>
        private string ObtenirCodeCollaPourIdColla(Guid collaborateurId)
        {
            // Returns an empty string when the service fails or finds no collaborator. The failure
            // goes through CheckBusinessResult.
            var collaborateurCode = String.Empty;

            var brCollaborateur = BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<ICollaborateursServiceV1>().LireCollaborateur(ExternalServicesHelper.ExternalContextV1, collaborateurId), BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI);
            if (this.CheckBusinessResult(brCollaborateur) && brCollaborateur.Value != null)
            {
                collaborateurCode = brCollaborateur.Value.Code;
            }

            return collaborateurCode;
        }

        /// <summary>
        /// Obtenir l'id d'un collaborateur pour un code collaborateur
        /// </summary>
        /// <param name="collaborateurCode"></param>
        /// <returns></returns>
        private Guid? ObtenirIdCollaPourCodeColla(string collaborateurCode)
        {
            // A null, empty or blank code returns null without a service call.
            Guid? collaborateurId = null;

            if (!String.IsNullOrWhiteSpace(collaborateurCode))
            {
                var brCollaborateur = BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<ICollaborateursServiceV1>().LireCollaborateurSelonCode(ExternalServicesHelper.ExternalContextV1, collaborateurCode), BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI);
                if (this.CheckBusinessResult(brCollaborateur) && brCollaborateur.Value != null)
                {
                    collaborateurId = brCollaborateur.Value.Id;
                }
            }

            return collaborateurId;
        }

        /// <summary>
        /// Méthode d'envoi de dossiers Transfert Poste Serveur ou WebTransfert.
        /// </summary>
        private void EnvoyerDossiers()
        {
            // VerificationSelectionPourEnvoi may show confirmations or errors. A false result ends
            // the send with nothing changed.
            if (this.VerificationSelectionPourEnvoi() == true)
            {
                bool result = true;
                DestinationTransfert destinationTransfert = DestinationTransfert.Aucune;
                string nomServeurAutre = String.Empty;
                BusinessResult<CO_PrefTransfPS> brPrefTransfPS = null;

                // Transfer preferences are loaded in transfer mode, and in WebTransfert mode when
                // ModeEnvoi is Obligatoire. The removal of originals after sending needs them. In
                // any other WebTransfert case brPrefTransfPS stays null.
                if (!this.UtiliserWT || (this.UtiliserWT && this.ModeEnvoi == ModeEnvoiTransfert.Obligatoire))
                {
                    brPrefTransfPS = InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();
                }

                // Destination: WebTransfert mode gives WebTransfert. Otherwise LieuSvg decides:
                // ServeurCourant or Central gives ServeurData, and Autre gives AutreServeur with
                // NomServeurSvg when that is not blank. Any other case, including failed
                // preferences, keeps Aucune.
                if (this.UtiliserWT)
                {
                    destinationTransfert = DestinationTransfert.WebTransfert;
                }
                else if (CheckBusinessResult(brPrefTransfPS) && brPrefTransfPS.Value != null)
                {
                    //Depuis le serveur SVG
                    if (brPrefTransfPS.Value.LieuSvg.HasValue)
                    {
                        if (brPrefTransfPS.Value.LieuSvg == TypeServeur.ServeurCourant || brPrefTransfPS.Value.LieuSvg == TypeServeur.Central)
                        {
                            destinationTransfert = DestinationTransfert.ServeurData;
                        }
                        else
                        {
                            if (brPrefTransfPS.Value.LieuSvg == TypeServeur.Autre)
                            {
                                destinationTransfert = DestinationTransfert.AutreServeur;

                                if (!String.IsNullOrWhiteSpace(brPrefTransfPS.Value.NomServeurSvg))
                                {
                                    nomServeurAutre = brPrefTransfPS.Value.NomServeurSvg;
                                }
                            }
                        }
                    }
                }
                // Only ModeEnvoi Copie gives a Copie transfer; every other value, null included,
                // sends Original. EstTransfertOriginalAvecSuppression is true only for
                // Obligatoire.
                TransfPSParametreEnvoi parametre = new TransfPSParametreEnvoi
                {
                    TypeTransfert = ModeEnvoi == ModeEnvoiTransfert.Copie ? TypeDossierTransfert.Copie : TypeDossierTransfert.Original,
                    EstTransfertOriginalAvecSuppression = (ModeEnvoi == ModeEnvoiTransfert.Obligatoire),
                    DestinationTransfert = destinationTransfert,
                    NomServeurAutre = nomServeurAutre,
                    CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login,
                    DifferenceMaJ = 3600,
                    WindowsMode = true
                };

                // In WebTransfert mode a collaborator recipient is sent as that collaborator's
                // code, or an empty string when none was picked. A site recipient is sent as the
                // site value. Cancelling the dialog stops the send before anything is transferred.
                if (this.UtiliserWT)
                {
                    //On demande le destinataire
                    ChoixDestinataireTransfPSDossierUI uiChoixDestinataireTransfPSDossier = new ChoixDestinataireTransfPSDossierUI();
                    if (DialogResult.OK == SaisieChoixDestinataireTransfPSDossierFormProxy.Instance.ShowModal(uiChoixDestinataireTransfPSDossier))
                    {
                        parametre.TypeDestinataireWebTransfert = uiChoixDestinataireTransfPSDossier.TypeDestinataire;
                        if (uiChoixDestinataireTransfPSDossier.TypeDestinataire == TypeDestinataireTransfert.Collaborateur)
                        {
                            if (uiChoixDestinataireTransfPSDossier.DestinataireColla.HasValue)
                            {
                                parametre.NomDestinataireWebTransfert = this.ObtenirCodeCollaPourIdColla(uiChoixDestinataireTransfPSDossier.DestinataireColla.Value);
                            }
                            else
                            {
                                parametre.NomDestinataireWebTransfert = String.Empty;
                            }
                        }
                        else
                        {
                            parametre.NomDestinataireWebTransfert = uiChoixDestinataireTransfPSDossier.DestinataireSite;
                        }
                    }
                    else
                    {
                        //Si la fenêtre de choix est annulée, on annule l'envoi des dossiers
                        result = false;
                    }
                }

                if (result == true)
                {
                    //Pour le restoration customisation pour relancer GI
                    SauvegardeHelper.CommandeSauvegarde = CommandMenuManager.SauvegarderDossierAutomatiqueCommand;

                    // Codes are taken in selection order. The same list later drives the removal
                    // of originals and the report window.
                    foreach (InformationDossierLocalView infoDossierLocalView in this.ListeInformationDossierLocal.SelectedItems)
                    {
                        parametre.CodesDossiers.Add(infoDossierLocalView.CodeDossier);
                    }

                    // Warning messages are switched off in the dossier context for the transfer.
                    // The outer finally switches them back on even if the transfer throws. If
                    // switching them off fails, nothing is sent and the lists are not reloaded.
                    var brMessageAvertissement = AfficherMessageAvertissement(false);

                    if (brMessageAvertissement.IsSuccess)
                    {
                        // A fresh list means only refusals from this send can block deletion
                        // afterwards.
                        this._listeDossierOriginalNonTransfere = new List<string>();
                        try
                        {
                            using (GestionTransfPS gestionTransfPS = new GestionTransfPS())
                            {
                                try
                                {
                                    // The confirmation handler is attached only for this call. The
                                    // inner finally detaches it before GestionTransfPS is
                                    // disposed.
                                    gestionTransfPS.ConfirmationEnvoiDossierOriginalDepuisAutrePoste += ConfirmationEnvoiDossierOriginalDepuisAutrePoste;

                                    brMessageAvertissement.Merge(gestionTransfPS.SuitEnvoiDossierParTransfertPS(parametre));
                                }
                                finally
                                {
                                    gestionTransfPS.ConfirmationEnvoiDossierOriginalDepuisAutrePoste -= ConfirmationEnvoiDossierOriginalDepuisAutrePoste;
                                }
                            }

                            if (!brMessageAvertissement.HasViolations())
                            {
                                // Originals are deleted locally only when the transfer reported no
                                // violations, the mode is Obligatoire and the transfer preferences
                                // loaded. Example: codes A and B are sent and A's last report is
                                // Finalise while B has none; only A is deleted, and not even A if
                                // the user refused it in the confirmation.
                                if (ModeEnvoi == ModeEnvoiTransfert.Obligatoire && brPrefTransfPS != null && brPrefTransfPS.Value != null)
                                {
                                    var brrapports = ServiceProviderHelper<ITransfPSService>.Instance.DonnerListeDernierRapportTraitement(parametre.CodesDossiers, ProcedureTransfert.TransfertPS.ToString());
                                    brMessageAvertissement.Merge(brrapports);
                                    // No per-dossier confirmation is asked here, and originals are
                                    // eligible for deletion.
                                    SuppressionDossiers(false, true, brPrefTransfPS.Value, brrapports, this._listeDossierOriginalNonTransfere);
                                }
                            }
                        }
                        finally
                        {
                            brMessageAvertissement.Merge(AfficherMessageAvertissement(true));
                        }

                        // On success: reload both lists, leave the dossier context, optionally
                        // fetch updates in transfer mode, then show the report. On failure: show
                        // the errors and reload, with no report.
                        if (brMessageAvertissement.IsSuccess)
                        {
                            ChargerDossiersLocauxEtDistants();

                            // Leaving the dossier context is merged into the same result, so a
                            // failure here skips the update download but the report still follows.
                            brMessageAvertissement.Merge(ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false));
                            if (brMessageAvertissement.IsSuccess)
                            {
                                if (!this.UtiliserWT)
                                {
                                    if (CheckBusinessResult(brPrefTransfPS) && brPrefTransfPS != null && brPrefTransfPS.Value != null)
                                    {
                                        if (brPrefTransfPS.Value.ReceptionMajApresTransfert.HasValue)
                                        {
                                            if (brPrefTransfPS.Value.ReceptionMajApresTransfert.Value)
                                            {
                                                // Runs only in transfer mode and only when
                                                // ReceptionMajApresTransfert is explicitly true.
                                                this.LanceReceptionMisesAJour();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                CheckBusinessResult(brMessageAvertissement);
                            }

                            //Afficher la fenêtre de suivi du rapport traitement
                            brMessageAvertissement.Merge(AfficherFenetreRapport(parametre.CodesDossiers, ProcedureTransfert.TransfertPS));

                            return;
                        }
                        else
                        {
                            // The lists are reloaded even on failure, so the screen reflects what
                            // part of the transfer actually completed.
                            CheckBusinessResult(brMessageAvertissement);
                            ChargerDossiersLocauxEtDistants();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// mettre à jour le messge d'avertissement
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static BusinessResult AfficherMessageAvertissement(bool value)
        {
            // Clones the default context, changes only the warning flag, and applies the clone
            // through TryChangeContext. The default context is not edited in place.
            BusinessResult isSuccess = new BusinessResult();

            EntreeComptaUIContext entrepriseContext = EntreeComptaUIContext.DefaultContext.Clone();
            entrepriseContext.AfficherMessageAvertissement = value;

            isSuccess.Merge(EntreeComptaUIContext.TryChangeContext(entrepriseContext));

            return isSuccess;
        }

        /// <summary>
        /// Affiche la fenêtre de suivi de rapport
        /// </summary>
        /// <param name="listeCodeDossier"></param>
        /// <param name="procedureTransfert"></param>
        /// <returns></returns>
        private static BusinessResult AfficherFenetreRapport(List<string> listeCodeDossier, ProcedureTransfert procedureTransfert)
        {
            // The last report for each code comes from the transfer service as a dictionary keyed
            // by dossier code. A code with no report gets no row. The window is still shown when
            // the service succeeds but no row was built.
            BusinessResult isSuccess = new BusinessResult();

            BusinessResult<Dictionary<string, RapportTransfertDossier>> brRapports = ServiceProviderHelper<ITransfPSService>.Instance.DonnerListeDernierRapportTraitement(listeCodeDossier, procedureTransfert.ToString());
            isSuccess.Merge(brRapports);
            if (brRapports.IsSuccess && brRapports.Value != null)
            {
                List<RapportTransfPSUI> listeRapports = new List<RapportTransfPSUI>();

                foreach (var codeDossier in listeCodeDossier)
                {
                    RapportTransfertDossier vRapportTraitement;
                    if (brRapports.Value.TryGetValue(codeDossier, out vRapportTraitement))
                    {
                        // Status is Ok only for a Finalise report; any other state shows KO.
                        // Semicolons in the report text become spaces, and an empty or null report
                        // gives an empty comment.
                        listeRapports.Add(new RapportTransfPSUI
                        {
                            CodeDossier = codeDossier,
                            Statut = vRapportTraitement.EtatTraitement == EtatTraitement.Finalise ? TypeStatutRapportTransfPS.Ok : TypeStatutRapportTransfPS.KO,
                            Commentaire = !EnumerableHelper.IsNullOrEmpty(vRapportTraitement.Rapport) ? vRapportTraitement.Rapport.Replace(";", " ") : String.Empty,
                            Destination = vRapportTraitement.NomPosteDestination,
                            Origine = vRapportTraitement.NomPosteOrigine
                        });
                    }
                }
                ConsultationRapportTransfPSFormProxy.Instance.ShowModal(listeRapports, procedureTransfert == ProcedureTransfert.TransfertPS ? TypeRapportTransfPS.TransfPS : TypeRapportTransfPS.WebTransfert);
            }

            return isSuccess;
        }

        /// <summary>
        /// Évènemnet permettant d'avertir le message permettant de confirmer l'envoi du dossier original depuis un autre poste 
        /// En cas de refus l'envoi sera annulé
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmationEnvoiDossierOriginalDepuisAutrePoste(object sender, ConfirmationEnvoiEventArgs e)
        {
            // An empty or null message refuses the send without asking. Otherwise the user's
            // answer decides. Each refused code is recorded so the later deletion step leaves that
            // dossier on disk.
            if (String.IsNullOrEmpty(e.Message))
            {
                e.AutoriseEnvoi = false;
            }
            else
            {
                e.AutoriseEnvoi = DialogBox.Confirm(e.Message) == MessageBoxResult.OK;
            }
            if (!e.AutoriseEnvoi)
            {
                this._listeDossierOriginalNonTransfere.Add(e.CodeDossier);
            }
        }


        /// <summary>
        /// Vérifie la sélection avant l'envoi des dossiers
        /// </summary>
        private bool VerificationSelectionPourEnvoi()
        {
            // WebTransfert mode refuses more than 5 dossiers unless the user has the
            // administration right, and asks no confirmation. Transfer mode always asks: with the
            // count when more than 10 are selected, plainly otherwise. Only transfer mode then
            // rejects the whole send if any selected dossier is a copy; for example, 11 selected
            // give the count message with 11.
            bool result = true;
            if (this.UtiliserWT)
            {
                if (this.ListeInformationDossierLocal.SelectedItems.Count > 5 && !ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.WebTransfertOutilsAdministration))
                {
                    result = false;
                    DialogBox.Error("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.NombreDossiersTropImportantWT");
                }
            }
            else
            {
                if (this.ListeInformationDossierLocal.SelectedItems.Count > 10)
                {
                    result = DialogBox.Confirm("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.NombreDossiersImportantTransfert", this.ListeInformationDossierLocal.SelectedItems.Count) == MessageBoxResult.OK;
                }
                else
                {
                    result = DialogBox.Confirm("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.ConfirmationTransfertDossier") == MessageBoxResult.OK;
                }
                if (result)
                {
                    //On vérifie que l'on essaie pas d'envoyer un dossier copie
                    foreach (InformationDossierLocalView infoDossierLocalView in this.ListeInformationDossierLocal.SelectedItems)
                    {
                        if (infoDossierLocalView.EtatDossier == TypeDossierTransfert.Copie)
                        {
                            result = false;
                            DialogBox.Error("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.EnvoiDossierCopieImpossible");
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode de réception de dossiers Transfert Poste Serveur ou WebTransfert.
        /// </summary>
        private void RecevoirDossiers()
        {
            // A false check ends the reception with no parameters built.
            if (VerificationSelectionPourReception() == true)
            {
                //Pour le restoration customisation pour relancer GI
                SauvegardeHelper.CommandeRestauration = CommandMenuManager.RemonterDossierAutomatiqueCommand;
                string nomServeurSource = String.Empty;
                // Transfer preferences are read in both modes. The source server name is taken
                // only when LieuSvg is Autre and NomServeurSvg is not blank.
                var brPrefTransfPos = InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();

                if (CheckBusinessResult(brPrefTransfPos) && brPrefTransfPos.Value != null)
                {
                    if (brPrefTransfPos.Value.LieuSvg.HasValue)
                    {
                        if (brPrefTransfPos.Value.LieuSvg == TypeServeur.Autre && !String.IsNullOrWhiteSpace(brPrefTransfPos.Value.NomServeurSvg))
                        {
                            nomServeurSource = brPrefTransfPos.Value.NomServeurSvg;
                        }
                    }
                }

                // IntegrationDirecte starts true and the recipient is the logged-in user.
                TransfPSParametreReception parametre = new TransfPSParametreReception
                {
                    NomServeurSource = nomServeurSource,
                    CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login,
                    DifferenceMaJ = 3600,
                    WindowsMode = true,
                    IntegrationDirecte = true,
                    UtiliseWebTransfert = this.UtiliserWT,
                    NomDestinataireWebTransfert = ClientContext.Current.AuthenticatedUser.Login
                };

                // When ModeReception is not Interdit, the IntegrationDirecteDossiers preference
                // overrides IntegrationDirecte. Obligatoire receives a copy and any other mode an
                // original. With no mode, WebTransfert mode receives a copy and transfer mode
                // keeps the parameter's own default.
                if (this.ModeReception.HasValue)
                {
                    if (this.ModeReception.Value != ModeReceptionTransfert.Interdit && brPrefTransfPos.Value != null)
                    {
                        if (brPrefTransfPos.Value.IntegrationDirecteDossiers.HasValue)
                        {
                            parametre.IntegrationDirecte = brPrefTransfPos.Value.IntegrationDirecteDossiers.Value;
                        }
                    }

                    parametre.TypeTransfert = this.ModeReception.Value == ModeReceptionTransfert.Obligatoire ? TypeDossierTransfert.Copie : TypeDossierTransfert.Original;
                }
                else if (this.UtiliserWT)
                {
                    parametre.TypeTransfert = TypeDossierTransfert.Copie;
                }

                if (!this.UtiliserWT)
                {
                    // Entries are keyed by dossier code. In WebTransfert mode the selection check
                    // has already rejected the same code appearing twice.
                    foreach (InformationDossierServeurView infoDossierServeurView in this.ListeInformationDossierServeur.SelectedItems)
                    {
                        parametre.DossiersEtNrWebTransfert.Add(infoDossierServeurView.Entity.CodeDossier, new InfosDossierWebTransfert { CodeDossier = infoDossierServeurView.Entity.CodeDossier, etatDossierWebTransfert = infoDossierServeurView.Entity.EtatDossier, NomCollaborateurDetenteur = infoDossierServeurView.Entity.CollaborateurDetenteur });
                    }
                }
                else
                {
                    foreach (InformationDossierWTView infoDossierWTView in this.ListeInformationDossierWT.SelectedItems)
                    {
                        // WebTransfert entries also carry the transfer file identifier Nr and its
                        // size, which server entries do not have.
                        parametre.DossiersEtNrWebTransfert.Add(infoDossierWTView.Entity.CodeDossier, new InfosDossierWebTransfert { CodeDossier = infoDossierWTView.Entity.CodeDossier, IdentifiantFichierTransfert = infoDossierWTView.Entity.Nr, TailleFichierTransfert = infoDossierWTView.Entity.FileSize, etatDossierWebTransfert = infoDossierWTView.Entity.EtatDossier, NomCollaborateurDetenteur = infoDossierWTView.Entity.Destinataire });
                    }
                }

                foreach (string codeDossier in this.ObtenirListeCodeDossierPourReception())
                {
                    parametre.CodesDossiers.Add(codeDossier);
                }

                BusinessResult isSuccess = new BusinessResult();
                // GestionTransfPS is disposed as soon as the reception call returns.
                using (GestionTransfPS gestionTransfPS = new GestionTransfPS())
                {
                    isSuccess.Merge(gestionTransfPS.SuitReceptionDossierDepuisTransfertPS(parametre));
                }

                // The lists are reloaded whatever the outcome, before any update download or
                // report.
                ChargerDossiersLocauxEtDistants();

                if (!ApplicationBase.IsRemoting)
                {
                    ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false);
                }

                // The update download follows only a successful reception in transfer mode, when
                // ReceptionMajApresTransfert is explicitly true.
                if (isSuccess.IsSuccess)
                {
                    if (!this.UtiliserWT)
                    {
                        if (CheckBusinessResult(brPrefTransfPos) && brPrefTransfPos.Value != null)
                        {
                            if (brPrefTransfPos.Value.ReceptionMajApresTransfert.HasValue)
                            {
                                if (brPrefTransfPos.Value.ReceptionMajApresTransfert.Value)
                                {
                                    this.LanceReceptionMisesAJour();
                                }
                            }
                        }
                    }
                }
                else
                {
                    CheckBusinessResult(isSuccess);
                }

                isSuccess.Merge(AfficherFenetreRapport(parametre.CodesDossiers, ProcedureTransfert.ReceptionTransfertPS));

                // In remoting mode the screen's owner is told to close after the report window.
                if (Lanlavik.Windows.ApplicationBase.IsRemoting && this.CallBackClose != null)
                {
                    this.CallBackClose(this, new EventArgs());
                }
            }
        }

        private void LanceReceptionMisesAJour()
        {
            //Création des paramètres pour l'appel
            DestinationTransfert? typeSourceServeurMaJ = null;
            // When the current workstation's settings fail to load, the server name stays empty
            // and the source type stays null. The failure still goes through CheckBusinessResult.
            var brPrefTransfPos = ServeurDataProvider.ChargeParametrageTransfPSPosteCourant();
            CheckBusinessResult(brPrefTransfPos);
            string nomServeurAutre = String.Empty;
            if (brPrefTransfPos.IsSuccess && brPrefTransfPos.Value != null)
            {
                nomServeurAutre = brPrefTransfPos.Value.NomServeurMaj;
                typeSourceServeurMaJ = TransfertPSRules.GetTypeSourceServeurMaJ(brPrefTransfPos.Value.ServeurReceptionMaj, nomServeurAutre);
            }

            // The applicative path is the folder of the running assembly. The dossiers path is the
            // parent folder of the client parameters path, because Path.GetDirectoryName drops the
            // last segment; for example "X\Y\Z" gives "X\Y". WindowsMode is false here, unlike
            // send and reception.
            TransfPSParametreReceptionMaJ parametre = new TransfPSParametreReceptionMaJ
            {
                CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login,
                NomServeurAutre = nomServeurAutre,
                WindowsMode = false,
                CheminApplicatif = Path.GetDirectoryName(PathUtils.GetCurrentAssemblyPath()),
                CheminDossiers = Path.GetDirectoryName(Lanlavik.Configuration.SetupParameters.Default.Client.ApplicationParamsDirectoryPath),
                CheminRepertoireRapport = String.Empty,
                SourceTransfert = typeSourceServeurMaJ
            };

            try
            {
                //Appel de GestionTransfMaJ pour lancer le programme de récupération des Mises à jour
                GestionTransfMaJ brGestionTransfMaJ = new GestionTransfMaJ(new DirectoryInfo(ClientContext.Current.DataBaseName).Parent.FullName)
                {
                    EstControleVersionDejaRealise = true
                };
                var result = brGestionTransfMaJ.ReceptionMaJViaTransfertPS(true, parametre);
                if (!result.IsSuccess)
                {
                    CheckBusinessResult(result);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                DialogBox.Warning(ex.Message);
            }
        }

        /// <summary>
        /// Réception des dossiers en WebTransfert, vérifie le nb de dossiers sélectionnés avant
        /// </summary>
        private bool VerificationSelectionPourReception()
        {
            // Dispatches on UtiliserWT so the check always matches the list the reception will
            // read.
            if (this.UtiliserWT)
            {
                return VerificationSelectionPourReceptionWT();
            }
            else
            {
                return VerificationSelectionPourReceptionTransfert();
            }
        }

        private bool VerificationSelectionPourReceptionWT()
        {
            bool result = true;
            // Above 10 selected dossiers the user must confirm. Refusing skips the per-dossier
            // checks and returns false.
            if (this.ListeInformationDossierWT.SelectedItems.Count > 10)
            {
                if (DialogBox.Confirm("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.NombreDossiersImportantTransfert", this.ListeInformationDossierWT.SelectedItems.Count) != MessageBoxResult.OK)
                {
                    result = false;
                }
            }

            if (result)
            {
                List<string> listeDejaTraiter = new List<string>();
                // The first problem found stops the loop with an error. An original whose
                // workstation name equals this machine's name, compared case-insensitively, is
                // refused. A code already seen in the selection is also refused,
                // case-insensitively, so "AB1" followed by "ab1" stops on the second.
                foreach (InformationDossierWTView dossierWTView in this.ListeInformationDossierWT.SelectedItems)
                {
                    //On vérifie que l'on essaie pas de recevoir un dossier original qui est chez nous
                    if (dossierWTView.EtatDossier == TypeDossierTransfert.Original)
                    {
                        if (!String.IsNullOrEmpty(dossierWTView.NomPoste))
                        {
                            if (dossierWTView.NomPoste.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                            {
                                result = false;
                                DialogBox.Error("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.ReceptionDossierOriginalImpossible");
                                break;
                            }
                        }
                    }

                    //On vérifie que l'on essaie pas de décompresser le même dossier en même temps
                    if (listeDejaTraiter.Any(s => s.Equals(dossierWTView.CodeDossier, StringComparison.OrdinalIgnoreCase)))
                    {
                        result = false;
                        DialogBox.Error("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.DossierEnDoubleEnReceptionWT", dossierWTView.CodeDossier);
                        break;
                    }
                    listeDejaTraiter.Add(dossierWTView.CodeDossier);
                }
            }

            return result;
        }

        private bool VerificationSelectionPourReceptionTransfert()
        {
            // A confirmation is always asked, with the count when more than 10 dossiers are
            // selected.
            bool result = true;
            if (this.ListeInformationDossierServeur.SelectedItems.Count > 10)
            {
                result = DialogBox.Confirm("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.NombreDossiersImportantTransfert", this.ListeInformationDossierServeur.SelectedItems.Count) == MessageBoxResult.OK;
            }
            else
            {
                result = DialogBox.Confirm("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.ConfirmationTransfertDossier") == MessageBoxResult.OK;
            }

            //Pour un transfert poste serveur, on interdit la récupération du dossier original s'il l'on est sur le même poste que celui de l'origine
            if (result)
            {
                // The per-dossier checks run only when the central server provider and the
                // location query both pass CheckBusinessResult. A failed location query sets
                // result to false and shows its violation messages.
                var brServServeurCentral = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, null);
                if (CheckBusinessResult(brServServeurCentral) && brServServeurCentral.Value != null)
                {
                    var listecodeDossier = this.ListeInformationDossierServeur.SelectedItems.Select(dossier => dossier.CodeDossier).ToList();
                    BusinessResult<Dictionary<string, CaracteristiquesServeur>> brCaracteriqueServeur = brServServeurCentral.Value.GetService<ITransfPSService>().FournirListeEmplacementDossier(listecodeDossier, TypeEmplacement.Serveur);
                    if (CheckBusinessResult(brCaracteriqueServeur))
                    {
                        foreach (InformationDossierServeurView dossierServeurView in this.ListeInformationDossierServeur.SelectedItems)
                        {
                            if (this.ModeReception.HasValue)
                            {
                                // With ModeReception Interdit, any original that names a
                                // workstation is refused. The message differs depending on whether
                                // that workstation is this machine or another one.
                                if (this.ModeReception.Value == ModeReceptionTransfert.Interdit && dossierServeurView.EtatDossier == TypeDossierTransfert.Original && !String.IsNullOrWhiteSpace(dossierServeurView.NomPoste))
                                {
                                    if (dossierServeurView.NomPoste.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                                    {
                                        result = false;
                                        DialogBox.Error("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.ReceptionDossierOriginalImpossible");
                                        break;
                                    }
                                    else
                                    {
                                        result = false;
                                        DialogBox.Error("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.ReceptionDossierOriginalAutrePosteImpossible");
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        result = false;
                        DialogBox.Error(brCaracteriqueServeur.GetAllViolationMessages());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Suppression des dossiers en local sans envoyer le dossier
        /// </summary>
        private void SuppressionDossiersSansEnvoi()
        {
            // The preferences supply the GED deletion flag. The check only warns when originals
            // are selected. The deletion then confirms each dossier and skips originals, since
            // supprimerOrignal is false. Only the local list is reloaded afterwards.
            var brPrefTransfPS = InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();
            if (CheckBusinessResult(brPrefTransfPS) && brPrefTransfPS.Value != null)
            {
                this.VerificationSelectionPourSuppression();

                SuppressionDossiers(true, false, brPrefTransfPS.Value, null, null);

                ChargerDossiersLocaux(this.ObtenirEntiteFiltre());
            }
        }

        /// <summary>
        /// suppression du dossier
        /// </summary>
        /// <param name="afficherMessage"></param>
        /// <param name="supprimerOrignal"></param>
        /// <param name="preferences"></param>
        /// <param name="brRapports"></param>
        /// <param name="listeDossierOriginalNonTransfere"></param>
        private void SuppressionDossiers(bool afficherMessage, bool supprimerOrignal, CO_PrefTransfPS preferences, BusinessResult<Dictionary<string, RapportTransfertDossier>> brRapports, List<string> listeDossierOriginalNonTransfere)
        {
            // The interop sender performs the deletions and is disposed at the end. Progress is
            // counted over the full selection, including dossiers that are skipped.
            CommonInteropServiceSender communication = new CommonInteropServiceSender();
            using (communication)
            {
                bool contextBaseSet = false;
                Wait attente = new Wait();
                attente.Start(WaitOptions.None, this.ListeInformationDossierLocal.SelectedItems.Count, String.Empty, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementDebutTraitementSuppression"));

                try
                {
                    foreach (InformationDossierLocalView infoDossierLocalView in this.ListeInformationDossierLocal.SelectedItems)
                    {
                        try
                        {
                            attente.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementTraitementSuppression", infoDossierLocalView.CodeDossier);

                            // A dossier is considered when it is a copy, or when originals are to
                            // be removed.
                            if (infoDossierLocalView.EtatDossier == TypeDossierTransfert.Copie || supprimerOrignal)
                            {
                                bool autorisesuppresion = true;

                                // When reports are given, a dossier is deleted only if its last
                                // report is Finalise. A missing report or a null dictionary blocks
                                // deletion.
                                if (brRapports != null)
                                {
                                    autorisesuppresion = false;
                                    string creportTraitementDossierDebut = infoDossierLocalView.CodeDossier;

                                    RapportTransfertDossier cRapportTraitementDossier;
                                    if (brRapports.Value != null && brRapports.Value.TryGetValue(creportTraitementDossierDebut, out cRapportTraitementDossier))
                                    {
                                        if (cRapportTraitementDossier.EtatTraitement == EtatTraitement.Finalise)
                                        {
                                            autorisesuppresion = true;
                                        }
                                    }
                                }

                                // Codes the user refused during sending are skipped, compared
                                // case-insensitively.
                                if (autorisesuppresion && listeDossierOriginalNonTransfere != null)
                                {
                                    autorisesuppresion = !listeDossierOriginalNonTransfere.Where(dossiers => String.Equals(dossiers, infoDossierLocalView.CodeDossier, StringComparison.OrdinalIgnoreCase)).Any();
                                }


                                if (autorisesuppresion)
                                {
                                    //Message de confirmation
                                    if (!afficherMessage || DialogBox.Confirm("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.ConfirmationSuppressionDossier", infoDossierLocalView.CodeDossier) == System.Windows.MessageBoxResult.OK)
                                    {
                                        //Aller dans le contexte hors dossier pour permettre la suppression en distant
                                        if (Lanlavik.Windows.ApplicationBase.IsRemoting && contextBaseSet == false)
                                        {
                                            CheckBusinessResult(ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false));
                                            contextBaseSet = true;
                                        }

                                        // The GED file deletion flag defaults to false when the
                                        // preference has no value.
                                        bool supprimerFichierGEDTransfOriginal = false;
                                        if (preferences.SupprimerFichierGEDTransfOriginal.HasValue)
                                        {
                                            supprimerFichierGEDTransfOriginal = preferences.SupprimerFichierGEDTransfOriginal.Value;
                                        }
                                        //Supprimer le dossier

                                        if (!CheckBusinessResult(communication.SupprimerDossier(infoDossierLocalView.CodeDossier, supprimerFichierGEDTransfOriginal)))
                                        {
                                            // The first failed deletion stops the loop. The
                                            // finally still advances progress for that dossier,
                                            // and the outer finally stops the wait display.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            attente.ProgressOne();
                            // Each item, including skipped ones, is followed by a 75 ms pause
                            // after the progress step.
                            Thread.Sleep(75);
                        }
                    }
                }
                finally
                {
                    attente.Stop();
                }
            }
        }

        /// <summary>
        /// Warns once, at the first original in the selection. Neither the selection nor the
        /// deletion that follows is changed by it.
        /// </summary>
        private void VerificationSelectionPourSuppression()
        {
            //On vérifie que l'on essaie pas de supprimer un dossier original
            foreach (InformationDossierLocalView infoDossierLocalView in this.ListeInformationDossierLocal.SelectedItems)
            {
                if (infoDossierLocalView.EtatDossier == TypeDossierTransfert.Original)
                {
                    DialogBox.Warning("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.SuppressionDossierImpossible");
                    break;
                }
            }
        }

        /// <summary>
        /// récup la liste des codes de dossiers pour la recup de dossier
        /// </summary>
        /// <returns>IEnumerable(Of  [String])</returns>
        private IEnumerable<String> ObtenirListeCodeDossierPourReception()
        {
            // Lazy iterator: the list it reads is chosen by UtiliserWT when enumeration starts,
            // not when the method is called.
            if (this.UtiliserWT)
            {
                foreach (InformationDossierWTView infoDossierWT in this.ListeInformationDossierWT.SelectedItems)
                {
                    yield return infoDossierWT.CodeDossier;
                }
            }
            else
            {
                foreach (InformationDossierServeurView infoDossierServeur in this.ListeInformationDossierServeur.SelectedItems)
                {
                    yield return infoDossierServeur.CodeDossier;
                }
            }
        }

        /// <summary>
        /// Chargement des listes poste / serveur / WT en fonction des filtres
        /// </summary>
        public void ChargerDossiersLocauxEtDistants()
        {
            //Démarre l'attente dans l'Ui
            Wait.EnableWaitStatus();

            // The filter is built once and shared. ChargerDossiersWT may overwrite its Site, so
            // the local list is loaded first, with the user's site value.
            try
            {
                //Récupération des filtres 
                FiltreTransfPSDossier entiteFiltre = ObtenirEntiteFiltre();

                this.ChargerDossiersLocaux(entiteFiltre);

                this.ChargerDossiersDistants(entiteFiltre);
            }
            finally
            {
                //Arrêt de l'attente dans l'Ui
                Wait.DisableWaitStatus();
            }
        }

        private void ChargerDossiersLocaux(FiltreTransfPSDossier filtre)
        {
            BusinessResult isSuccess = new BusinessResult();

            // The list is cleared before the query, so it stays empty when the query fails.
            // Results are added sorted by code.
            this.ListeInformationDossierLocal.Clear();
            var brListeInformationDossierLocal = ObtenirListeInformationDossierLocal(filtre);
            if (brListeInformationDossierLocal.IsSuccess)
            {
                //Afficher la liste
                this.ListeInformationDossierLocal.AddRangeEntityWithoutMove(brListeInformationDossierLocal.Value.OrderBy(d => d.CodeDossier));
            }
            else
            {
                isSuccess.Merge(brListeInformationDossierLocal);
            }

            CheckBusinessResult(isSuccess);
        }

        private void ChargerDossiersDistants(FiltreTransfPSDossier filtre)
        {
            BusinessResult isSuccess = new BusinessResult();

            // The WebTransfert list is loaded only when UtiliserWT is set and the WT configuration
            // is valid. Otherwise the server list loads when the transfer configuration is valid.
            // With neither, nothing loads and an empty result is checked.
            if (this.UtiliserWT && this.EstConfigurationWTValid)
            {
                isSuccess = ChargerDossiersWT(filtre);
            }
            else if (this.EstConfigurationTransfPSValid)
            {
                isSuccess = ChargerDossiersServeur(filtre);
            }

            CheckBusinessResult(isSuccess);
        }

        private BusinessResult ChargerDossiersWT(FiltreTransfPSDossier filtre)
        {
            BusinessResult isSuccess = new BusinessResult();
            // The current sort is copied before clearing so it can be put back if the list has no
            // sort after reloading.
            var savedDescriptions = new SortDescriptionCollection();

            foreach (SortDescription description in this.ListeInformationDossierWT.SortDescriptions)
            {
                savedDescriptions.Add(description);
            }

            //Effacer avant la liste
            this.ListeInformationDossierWT.Clear();

            //Si droit de réception complet + config ok, remplir le filtre à partir du site du collaborateur.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.WebTransfertReceptionSite))
            {
                var brCollaborateur = BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<ICollaborateursServiceV1>().LireCollaborateur(ExternalServicesHelper.ExternalContextV1, EntreeComptaUIContext.DefaultContext.IdCollaborateur.Value), COSimpleBusinessResultV2.Erreur);
                isSuccess.Merge(brCollaborateur);

                if (CheckBusinessResult(brCollaborateur) && brCollaborateur.Value != null)
                {
                    filtre.Site = brCollaborateur.Value.CodeSite;
                }
            }

            //Assigner la liste
            //Récupération de la liste à partir du webtransfert
            var brListeInformationDossierWT = ObtenirListeInformationDossierWT(filtre);

            if (CheckBusinessResult(brListeInformationDossierWT))
            {
                if (brListeInformationDossierWT.Value != null)
                {
                    this.ListeInformationDossierWT.AddRangeEntityWithoutMove(brListeInformationDossierWT.Value);

                    // If no sort is set after adding, the saved sort is restored, or ascending by
                    // code when none was saved.
                    if (!this.ListeInformationDossierWT.SortDescriptions.Any())
                    {
                        if (savedDescriptions.Count == 0)
                        {
                            this.ListeInformationDossierWT.SortDescriptions.Add(new SortDescription(InformationDossierWTView.CodeDossierProperty.Name, ListSortDirection.Ascending));
                        }
                        else
                        {
                            foreach (SortDescription description in savedDescriptions)
                            {
                                this.ListeInformationDossierWT.SortDescriptions.Add(description);
                            }
                        }
                    }
                    this.ListeInformationDossierWT.Refresh();
                }
            }
            else
            {
                //on n'affiche pas l'erreur ici puisque ce sont des problèmes de configuration du webtransfert
                if (!brListeInformationDossierWT.HasViolations(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert))
                {
                    isSuccess.Merge(brListeInformationDossierWT);
                }
            }

            return isSuccess;
        }

        private BusinessResult ChargerDossiersServeur(FiltreTransfPSDossier filtre)
        {
            BusinessResult isSuccess = new BusinessResult();
            var savedDescriptions = new SortDescriptionCollection();

            foreach (SortDescription description in this.ListeInformationDossierServeur.SortDescriptions)
            {
                savedDescriptions.Add(description);
            }

            //Effacer avant la liste
            this.ListeInformationDossierServeur.Clear();

            //Assigner la liste
            //Récupération de la liste
            var brListeInformationDossierServeur = ObtenirListeInformationDossierServeur(filtre);

            // A null result means the central server provider could not be obtained, and its error
            // has already gone through CheckBusinessResult, so nothing more is merged here.
            if (brListeInformationDossierServeur != null)
            {
                if (brListeInformationDossierServeur.IsSuccess)
                {
                    this.ListeInformationDossierServeur.AddRangeEntityWithoutMove(brListeInformationDossierServeur.Value);

                    // The sort is restored the same way as in ChargerDossiersWT.
                    if (!this.ListeInformationDossierServeur.SortDescriptions.Any())
                    {
                        if (savedDescriptions.Count == 0)
                        {
                            this.ListeInformationDossierServeur.SortDescriptions.Add(new SortDescription(InformationDossierServeurView.CodeDossierProperty.Name, ListSortDirection.Ascending));
                        }
                        else
                        {
                            foreach (SortDescription description in savedDescriptions)
                            {
                                this.ListeInformationDossierServeur.SortDescriptions.Add(description);
                            }
                        }
                    }
                    this.ListeInformationDossierServeur.Refresh();
                }
                else
                {
                    isSuccess.Merge(brListeInformationDossierServeur);
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// obtenir la liste des informations des dossiers serveurs
        /// </summary>
        /// <param name="filtre"></param>
        private BusinessResult<List<InformationDossierServeur>> ObtenirListeInformationDossierServeur(FiltreTransfPSDossier filtre)
        {
            // Returns null, not a failed result, when the central server provider cannot be
            // obtained.
            BusinessResult<List<InformationDossierServeur>> brListeInformationDossierServeur = null;
            var brServServeurCentral = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, null);
            if (CheckBusinessResult(brServServeurCentral))
            {
                brListeInformationDossierServeur = brServServeurCentral.Value.GetService<ITransfPSService>().ChargerListeInformationDossierServeur(filtre, false, false, true, false, false, false);
            }
            return brListeInformationDossierServeur;
        }

        /// <summary>
        /// obtenir la liste des informations de dossiers des webtransferts
        /// </summary>
        /// <param name="filtre"></param>
        private BusinessResult<List<InformationDossierWT>> ObtenirListeInformationDossierWT(FiltreTransfPSDossier filtre)
        {
            // Starts with an empty value and an empty blocked list. On an early return both are
            // empty rather than null.
            var brListeInformationDossierWT = new BusinessResult<List<InformationDossierWT>>();
            brListeInformationDossierWT.Value = new List<InformationDossierWT>();
            _listeInformationDossierBloqueWT = new List<InformationDossierWT>();

            var brWebTransfertAccesseur = WebTransfertHelper.GetAccesseur();
            brListeInformationDossierWT.Merge(brWebTransfertAccesseur);

            if (!brListeInformationDossierWT.IsSuccess)
            {
                return brListeInformationDossierWT;
            }

            // The query targets the current context's collaborator. With the administration right
            // it asks for every dossier, and it passes the filter's site, which ChargerDossiersWT
            // may have replaced.
            var filtreAttenteReception = new FiltreListeDossierAttenteReception
            {
                Destinataire = EntreeComptaUIContext.GetContext(this).CodeCollaborateur,
                AfficherTousLesDossiers = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.WebTransfertOutilsAdministration),
                Site = filtre.Site
            };

            var brListeWT = brWebTransfertAccesseur.Value.GetListeDossierEnAttenteReception(filtreAttenteReception);

            // Errors from the WebTransfert listing are tagged ErreurWebTransfert so
            // ChargerDossiersWT can leave them out of what it returns.
            brListeInformationDossierWT.Merge(brListeWT, COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert);

            if (brListeWT.IsSuccess)
            {
                foreach (TWaitingReceptionInfos dossiersWebTransfert in brListeWT.Value)
                {
                    // Only the code filter is applied to WebTransfert entries; the other filter
                    // fields are not. An entry is kept when the filter code is empty, the entry's
                    // code is empty, or the entry's code contains the filter code ignoring case;
                    // "ab" matches "XAB12".
                    if (String.IsNullOrEmpty(filtre.CodeDossier) || String.IsNullOrEmpty(dossiersWebTransfert.Dossier) || dossiersWebTransfert.Dossier.ToUpper(CultureInfo.InvariantCulture).Contains(filtre.CodeDossier.ToUpper(CultureInfo.InvariantCulture)))
                    {
                        InformationDossierWT informationDossierWT = new InformationDossierWT
                        {
                            CodeDossier = dossiersWebTransfert.Dossier,
                            LibelleDossier = dossiersWebTransfert.LibDossier,
                            DateEnvoi = dossiersWebTransfert.DateEnvoi,
                            Envoyeur = dossiersWebTransfert.Envoyeur,
                            Destinataire = dossiersWebTransfert.Destinataire,
                            EtatDossier = WebTransfertRules.ConvertionDeEtatEnvoiReception(dossiersWebTransfert.EtatEnvoi).Value,
                            Nr = dossiersWebTransfert.Nr,
                            FileSize = dossiersWebTransfert.FileSize
                        };

                        // Entries with CheckEnvoi equal to 1 go to the displayed list. Every other
                        // entry goes to the blocked list, which AfficherDossiersBloquesCommand can
                        // append later.
                        if (dossiersWebTransfert.CheckEnvoi == 1)
                        {
                            brListeInformationDossierWT.Value.Add(informationDossierWT);
                        }
                        else
                        {
                            _listeInformationDossierBloqueWT.Add(informationDossierWT);
                        }
                    }
                }
            }

            return brListeInformationDossierWT;
        }

        /// <summary>
        /// obtenir la liste des informations des dossiers locaux
        /// </summary>
        /// <param name="filtre"></param>
        private BusinessResult<List<InformationDossierLocal>> ObtenirListeInformationDossierLocal(FiltreTransfPSDossier filtre)
        {
            // The local list comes from the local service instance rather than the central server
            // provider used for server dossiers.
            return ServiceProviderHelper<ITransfPSService>.Instance.ObtenirListeInformationDossierLocal(filtre);
        }
        #endregion

    }
}
