using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Listes;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls
{
    /// <summary>
    /// Interaction logic for SelectionEtatUIControl.xaml
    /// </summary>
    public partial class SelectionEtatUIControl : Lanlavik.Windows.UIControl
    {
        #region Constructeur

        /// <summary>
        /// Constructeur à vide
        /// </summary>
        public SelectionEtatUIControl()
        {
            InitializeComponent();
        }

        #endregion
        /// <summary>
        /// Méthode "publique" permettant de cabler les évenements au chargement des listes d'états et de formes
        /// </summary>
        public void CablerEvenementLookup()
        {
            // Subscriptions are keyed on the lookup instances, so this must run after
            // InitializeComponent has created xEtatLookup and xEtatFormeLookup; calling it twice
            // attaches each handler twice and both run on every load.
            EtatEditionsLookupModuleNouveau.LookupEvents[xEtatLookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<EtatQuery>>(EtatLookupModule_Initialize);
            EtatFormeLookupModuleNouveau.LookupEvents[xEtatFormeLookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<Administrations.GenerateurEtats.EtatFormeQuery>>(EtatFormeLookupModule_Initialize);
        }

        #region Méthodes privées

        /// <summary>
        /// Evenement lors du chargement des états
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EtatLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<EtatQuery> e)
        {
            #region Controle de cohérence
            // Without both a report type and an entry class no report query can be built, so the
            // load is marked handled and the list stays unfiltered by this control rather than
            // casting a null.
            if (TypeEdition == null || ClasseEcriture == null)
            {
                e.Handled = true;
                return;
            }
            #endregion

            #region Corps de la méthode

            // The query is deep-copied into e.Params instead of replacing the reference, so the
            // lookup keeps its own parameter object and later changes to the built query do not
            // reach it.
            CloneableManager.DeepCopy(EditionsUIRules.DeterminerEtatQuery((TypeEtat)TypeEdition, (ClasseEcritureEtat)ClasseEcriture, ContexteTravail, this.ChargerEtatCtrlCoherence, true), e.Params);
            #endregion
        }

        /// <summary>
        /// Evenement lors du chargement des formes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EtatFormeLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<EtatFormeQuery> e)
        {
            // The layout list depends on the selected report; with no report selected, or a key of
            // another type, e.Params is left untouched.
            IdentifiantEtat identifiantEtat = xEtatLookup.SelectedKey as IdentifiantEtat;
            if (identifiantEtat != null)
            {
                // The layout query needs the version number of the selected report, fetched
                // through the lookup's data manager; this assumes the provider returns a report
                // with a version for every selectable key.
                string version = e.Manager.InstanceFor<Administrations.GenerateurEtats.EtatEditionQueryDataProvider>().DonnerEtatParIdentifiantEtat(identifiantEtat).Version.NumeroVersion;
                // No coherence check is passed for layouts, unlike the report load above, which
                // passes ChargerEtatCtrlCoherence.
                CloneableManager.DeepCopy(EditionsUIRules.DeterminerEtatFormeQuery(identifiantEtat, version, ContexteTravail, null, true), e.Params);
            }

        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Indique si le chargement des états doit contrôler la cohérence
        /// </summary>
        public bool? ChargerEtatCtrlCoherence { get; set; }

        /// <summary>
        /// Type d'edition
        /// </summary>
        public TypeEtat? TypeEdition
        {
            get { return (TypeEtat?)GetValue(TypeEditionProperty); }
            set { SetValue(TypeEditionProperty, value); }
        }

        /// <summary>
        /// Classe d'ecriture utilisée pour le filtre de l'état
        /// </summary>
        public ClasseEcritureEtat? ClasseEcriture
        {
            get { return (ClasseEcritureEtat?)GetValue(ClasseEcritureProperty); }
            set { SetValue(ClasseEcritureProperty, value); }
        }

        /// <summary>
        /// Contexte de travail
        /// </summary>
        public ContexteTravail ContexteTravail
        {
            get { return (ContexteTravail)GetValue(ContexteTravailProperty); }
            set { SetValue(ContexteTravailProperty, value); }
        }

        /// <summary>
        /// Indique si la liste des formes est grisée ou non
        /// </summary>
        public bool ListeEtatFormeIsEnabled
        {
            get { return (bool)GetValue(ListeEtatFormeIsEnabledProperty); }
            set { SetValue(ListeEtatFormeIsEnabledProperty, value); }
        }

        #endregion

        #region Propriétés de dépendances

        /// <summary>
        /// propriété de dependance indiquant le type d'edition
        /// </summary>
        public static readonly DependencyProperty TypeEditionProperty = DependencyProperty.Register(
            "TypeEdition",
            typeof(TypeEtat?),
            typeof(SelectionEtatUIControl),
            new FrameworkPropertyMetadata(default(TypeEtat?), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// propriété de dependance indiquant la classe d'ecriture utilisée (utilisé pour le filtre de l'état)
        /// </summary>
        public static readonly DependencyProperty ClasseEcritureProperty = DependencyProperty.Register("ClasseEcriture", typeof(ClasseEcritureEtat?), typeof(SelectionEtatUIControl), new PropertyMetadata(null));

        /// <summary>
        /// propriété de dependance indiquant le contexte de travail
        /// </summary>
        public static readonly DependencyProperty ContexteTravailProperty = DependencyProperty.Register("ContexteTravail", typeof(ContexteTravail), typeof(SelectionEtatUIControl), new PropertyMetadata(null));

        /// <summary>
        /// propriété de dépendance indiquant si la liste des formes est grisée ou non (par défaut: non)
        /// </summary>
        public static readonly DependencyProperty ListeEtatFormeIsEnabledProperty = DependencyProperty.Register("ListeEtatFormeIsEnabled", typeof(bool), typeof(SelectionEtatUIControl), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        #endregion

        #region Evenements

        #region ListeEtatDoubleClick

        /// <summary>
        /// Gestionnaire du double clic sur un etat declanche par <see cref="ListeEtatDoubleClickEvent"/>.
        /// </summary>
        public event RoutedEventHandler ListeEtatDoubleClick
        {
            // Backed by a routed event, so handlers go through the element's handler store instead
            // of a CLR delegate field.
            add { AddHandler(ListeEtatDoubleClickEvent, value); }
            remove { RemoveHandler(ListeEtatDoubleClickEvent, value); }
        }

        /// <summary> 
        /// Identifie le double-clic sur un etat. Cet évenement est declanche par la méthode <see cref="RaiseListeEtatDoubleClickEvent"/>.
        /// </summary>
        public static readonly RoutedEvent ListeEtatDoubleClickEvent = EventManager.RegisterRoutedEvent("ListeEtatDoubleClick", System.Windows.RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SelectionEtatUIControl));

        /// <summary>
        /// Déclenchement, faisant suite au double-clic sur un état, de l'evenement <see cref="ListeEtatDoubleClickEvent"/> à l'attention du parent du contrôle
        /// </summary>
        private void RaiseListeEtatDoubleClickEvent()
        {
            // The event carries no payload; handlers read the selected report from the lookups
            // themselves.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ListeEtatDoubleClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Définition de l'evenement double-clic sur l'état
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xEtatLookup_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Pour éviter le déclenchement de l'évènement en cliquant sur le commentaire du libellé d'état
            if (!(e.OriginalSource is Lanlavik.Windows.Controls.CommentBox))
            {
                // Only double-clicks that start outside a CommentBox inside the report lookup
                // reach the parent.
                RaiseListeEtatDoubleClickEvent();
            }
        }

        #endregion

        #endregion
    }
}
