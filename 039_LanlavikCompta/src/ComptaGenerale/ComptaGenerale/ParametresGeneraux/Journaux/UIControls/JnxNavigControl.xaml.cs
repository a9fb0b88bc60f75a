using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIControls
{
    /// <summary>
    /// Interaction logic for JnxNavigControl.xaml
    /// </summary>
    public partial class JnxNavigControl : UIControl
    {
        /// <summary>
        /// La dependency property pour le champ <see cref="SelectedKey"/>.
        /// </summary>
        public static readonly DependencyProperty SelectedKeyProperty = DependencyProperty.Register("SelectedKey",
                                                                                                                              typeof(object),
                                                                                                                              typeof(JnxNavigControl),
                                                                                                                              new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
       
        /// <summary>
        /// La dependency property pour le champ <see cref="Texte"/>.
        /// </summary>
        public static readonly DependencyProperty TexteProperty = DependencyProperty.Register("Texte",
                                                                                                                      typeof(string),
                                                                                                                      typeof(JnxNavigControl),
                                                                                                                      new FrameworkPropertyMetadata(string.Empty));

        /// <summary>
        /// La dependency property pour le champ <see cref="InfoBullePremier"/>.
        /// </summary>
        public static readonly DependencyProperty InfoBullePremierProperty = DependencyProperty.Register("InfoBullePremier",
                                                                                                                                      typeof(string),
                                                                                                                                      typeof(JnxNavigControl),
                                                                                                                                      new PropertyMetadata(""));

        /// <summary>
        /// La dependency property pour le champ <see cref="InfoBulleDernier"/>
        /// </summary>
        public static readonly DependencyProperty InfoBulleDernierProperty = DependencyProperty.Register("InfoBulleDernier",
                                                                                                                                      typeof(string),
                                                                                                                                      typeof(JnxNavigControl),
                                                                                                                                      new PropertyMetadata(""));

        /// <summary>
        /// La dependency property pour le champ <see cref="InfoBulleSuivant"/>
        /// </summary>
        public static readonly DependencyProperty InfoBulleSuivantProperty = DependencyProperty.Register("InfoBulleSuivant",
                                                                                                                                    typeof(string),
                                                                                                                                    typeof(JnxNavigControl),
                                                                                                                                    new PropertyMetadata(""));

        /// <summary>
        /// La dependency property pour le champ <see cref="InfoBullePrecedent"/>
        /// </summary>
        public static readonly DependencyProperty InfoBullePrecedentProperty = DependencyProperty.Register("InfoBullePrecedent",
                                                                                                                                        typeof(string),
                                                                                                                                        typeof(JnxNavigControl),
                                                                                                                                        new PropertyMetadata(""));

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="JnxNavigControl"/>.
        /// </summary>
        public JnxNavigControl()
        {
            InitializeComponent();

            // The generic navigator and the caption both bind to this control's own properties
            // (SelectedKey, Texte and the tooltips), so their data context is set to the control
            // instead of being inherited.
            this.xNavigationGenerique.DataContext = this;
            this.xLibelleJournal.DataContext = this;

            this.xNavigationGenerique.Premier += new System.Windows.RoutedEventHandler(this.xNavigationGenerique_Premier);
            this.xNavigationGenerique.Precedent += new System.Windows.RoutedEventHandler(this.xNavigationGenerique_Precedent);
            this.xNavigationGenerique.Suivant += new System.Windows.RoutedEventHandler(this.xNavigationGenerique_Suivant);
            this.xNavigationGenerique.Dernier += new System.Windows.RoutedEventHandler(this.xNavigationGenerique_Dernier);
            this.xNavigationGenerique.Preview += this.xNavigationGenerique_Preview;
            this.xNavigationGenerique.xNavigationLookup.KeyDown += new System.Windows.Input.KeyEventHandler(this.xNavigationLookup_KeyDown);
            this.xNavigationGenerique.Commited += new System.EventHandler(xNavigationGenerique_Commited);
            // The lookup's Initialize event is hooked here so that the journal list opened from
            // the lookup gets the same file and fiscal year filters as the navigation buttons.
            JournalLookupModule.LookupEvents[xNavigationGenerique.xNavigationLookup].Initialize += ConsJnxNavUserControl_Initialize;
        }

        void xNavigationGenerique_Commited(object sender, EventArgs e)
        {
            this.ChangerJournal(sender , e);
        }

        /// <summary>
        /// Evénement qui vérifie le bloc résultat d'un traitement.
        /// </summary>
        public event EventHandler<VerifierBusinessResultEventArgs> VerifierBusinessResult;

        /// <summary>
        /// Evénement qui initialise les filtres de la lookup.
        /// </summary>
        public event EventHandler<InitialiserFiltresJnxEventArgs> InitialiserFiltres;

        /// <summary>
        /// Evénement qui se produit lors du changement de journal.
        /// </summary>
        public event EventHandler<EventArgs> ChangementJournal;

        /// <summary>
        /// Evenement avant que la navigation est fait.
        /// </summary>
        public event EventHandler<ExecutedEventArgs> PreviewNavigation;

        /// <summary>
        /// Obtient ou définit l'identifiant du journal sélectionné.
        /// </summary>
        public object SelectedKey
        {
            get { return this.GetValue(SelectedKeyProperty); }
            set { this.SetValue(SelectedKeyProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le texte affiché.
        /// </summary>
        public string Texte
        {
            get { return (string)this.GetValue(TexteProperty); }
            set { this.SetValue(TexteProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'info-bulle du bouton Premier.
        /// </summary>
        public string InfoBullePremier
        {
            get { return (string)this.GetValue(InfoBullePremierProperty); }
            set { this.SetValue(InfoBullePremierProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'info-bulle du bouton Dernier.
        /// </summary>
        public string InfoBulleDernier
        {
            get { return (string)this.GetValue(InfoBulleDernierProperty); }
            set { this.SetValue(InfoBulleDernierProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'info-bulle du bouton Suivant.
        /// </summary>
        public string InfoBulleSuivant
        {
            get { return (string)this.GetValue(InfoBulleSuivantProperty); }
            set { this.SetValue(InfoBulleSuivantProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'info-bulle du bouton Précédent.
        /// </summary>
        public string InfoBullePrecedent
        {
            get { return (string)this.GetValue(InfoBullePrecedentProperty); }
            set { this.SetValue(InfoBullePrecedentProperty, value); }
        }

        /// <summary>
        /// Méthode appelée lors de l'initialisation de la lookup sur le journal.
        /// </summary>
        /// <param name="sender">L'objet qui a lancé l'événement.</param>
        /// <param name="e">Les données d'initialisation de la lookup sur le journal.</param>
        private void ConsJnxNavUserControl_Initialize(Object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // When no subscriber supplies filters, the lookup parameters stay untouched. Only the
            // file and fiscal year are copied across, so any other filter a subscriber sets is
            // ignored here.
            if (this.InitialiserFiltres != null)
            {
                JournalQueryFilter jnlQueryFilter = new JournalQueryFilter();
                this.InitialiserFiltres(this, new InitialiserFiltresJnxEventArgs(jnlQueryFilter));

                e.Params.Filtres.DossierId = jnlQueryFilter.DossierId;
                e.Params.Filtres.ExerciceId = jnlQueryFilter.ExerciceId;
            }
        }

        /// <summary>
        /// Obtenir la liste de journaux.
        /// </summary>
        /// <returns>La liste de journaux.</returns>
        private IEnumerable<Journal> ObtenirListeJournaux()
        {
            // The list is fetched fresh on every click, so a journal added or removed elsewhere is
            // taken into account on the next navigation.
            ObjectContext objectContext = new ObjectContext(null);
            JournalDataProvider dP = objectContext.InstanceFor<JournalDataProvider>(JournalDataProvider.Description);

            JournalQueryFilter jnlQueryFilter = new JournalQueryFilter();
            if (this.InitialiserFiltres != null)
            {
                this.InitialiserFiltres(this, new InitialiserFiltresJnxEventArgs(jnlQueryFilter));
            }

            BusinessResult<IEnumerable<Journal>> listeJournauxResult = dP.ObtenirListeJournauxFiltree(jnlQueryFilter);
            // The subscriber sees the result before the success test, so it can report a failure.
            // On failure this method returns null.
            if (this.VerifierBusinessResult != null)
            {
                this.VerifierBusinessResult(this, new VerifierBusinessResultEventArgs(listeJournauxResult));
            }

            if (listeJournauxResult.IsSuccess)
            {
                return listeJournauxResult.Value;
            }
            return null;
        }

        /// <summary>
        /// Obtenir le journal par identifiant dans la liste par une position relative.
        /// </summary>
        /// <param name="journaux">Une liste des journaux.</param>
        /// <param name="idJournal">L'identifiant de journal.</param>
        /// <param name="posRelative">La position relative de journal soit precedent soit suivant </param>
        /// <returns>La resultat de journal</returns>
        private static Journal ObtenirJournal(IEnumerable<Journal> journaux, Guid idJournal, int posRelative)
        {
            // Journals are copied until the target is reached. For a move forward, copying stops
            // posRelative entries after the current journal. For zero or a move backward, it stops
            // on the current journal itself.
            List<Journal> lstJournaux = new List<Journal>();
            bool bIdTrouve = false;
            int iCompteur = 0;

            foreach (Journal jnl in journaux)
            {
                if (bIdTrouve)
                {
                    iCompteur++;
                }

                lstJournaux.Add(jnl);

                if (bIdTrouve && iCompteur == posRelative)
                {
                    break;
                }
                else if (!bIdTrouve)
                {
                    if (jnl.Id.Equals(idJournal))
                    {
                        bIdTrouve = true;

                        if (posRelative <= 0)
                        {
                            break;
                        }
                    }
                }
            }

            if (bIdTrouve)
            {
                // Example with journals A, B, C and the current one B: +1 stops on C and returns
                // it, -1 copies A, B and returns lstJournaux[2 - 1 - 1] = A, and 0 returns B.
                if (posRelative == 0 || iCompteur == posRelative)
                {
                    return (Journal)lstJournaux[lstJournaux.Count - 1];
                }
                else if (posRelative <= 0 && lstJournaux.Count + posRelative > 0)
                {
                    return lstJournaux[lstJournaux.Count + posRelative - 1];
                }
            }
            return null;
        }

        /// <summary>
        /// Affecter les valeurs du journal dans le visuel.
        /// </summary>
        /// <param name="journal">Le journal.</param>
        private void AffecterValeursJournalDansVisuel(Journal journal)
        {
            // A null journal leaves SelectedKey unchanged, so reaching either end or an empty list
            // keeps the current journal.
            if (journal != null)
            {
                this.SelectedKey = journal.Id;
            }
        }

        /// <summary>
        /// Navigue un journal dans la liste.
        /// </summary>
        /// <param name="positionRelative">La position relative de journal soit precedent soit suivant</param>
        private void NaviguerDansJournaux(int positionRelative)
        {
            // With nothing selected, both Précédent and Suivant behave like Premier.
            if (this.SelectedKey == null || this.SelectedKey.Equals(Guid.Empty))
            {
                this.NaviguerSurPremierJournal();
                return;
            }

            IEnumerable<Journal> listeJournaux = this.ObtenirListeJournaux();
            if (listeJournaux.HasElement())
            {
                // The selected key is expected to be a Guid at this point. Any other non-null type
                // throws here.
                Guid jnlId = (Guid)this.SelectedKey;
                this.AffecterValeursJournalDansVisuel(ObtenirJournal(listeJournaux, jnlId, positionRelative));
            }
        }

        /// <summary>
        ///  Naviguer sur le premier journal.
        /// </summary>
        private void NaviguerSurPremierJournal()
        {
            IEnumerable<Journal> listeJournaux = this.ObtenirListeJournaux();
            if (listeJournaux.HasElement())
            {
                this.AffecterValeursJournalDansVisuel(listeJournaux.ElementAt(0));
            }
        }

        /// <summary>
        /// Méthode appelée lors du changement de journal.
        /// </summary>
        /// <param name="sender">L'objet qui a lancé l'événement.</param>
        /// <param name="e">Les données d'évenements de bouton.</param>
        private void ChangerJournal(object sender, EventArgs e)
        {
            try
            {
                if (this.ChangementJournal != null)
                {
                    // Subscribers are notified only when the lookup key differs from the last one
                    // seen, or when it is empty. This way a repeated commit on the same journal
                    // does not reload its data.
                    if (!GuidHelper.IsEqual(this.xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?, this._jnlPrecId) ||
                        GuidHelper.IsNullOrEmpty(this.xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?))
                    {
                        this.ChangementJournal(sender, e);
                    }
                }
            }
            finally
            {
                // Sauvegarde la valeur précédente.
                this._jnlPrecId = this.xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?;
            }
        }

        private void xNavigationGenerique_Preview(object sender, ExecutedEventArgs e)
        {
            if (this.PreviewNavigation != null)
            {
                this.PreviewNavigation(this, e);
            }
        }

        /// <summary>
        /// Méthode appelée lors du clique sur le bouton Dernier.
        /// </summary>
        /// <param name="sender">L'objet qui a lancé l'événement.</param>
        /// <param name="e">Les données d'évenements de bouton.</param>
        void xNavigationGenerique_Dernier(object sender, System.Windows.RoutedEventArgs e)
        {
            IEnumerable<Journal> listeJournaux = this.ObtenirListeJournaux();
            Journal journal = null;
            // A failed fetch returns null and is treated as empty, so Dernier then leaves the
            // selection unchanged.
            foreach (Journal item in listeJournaux ?? Enumerable.Empty<Journal>())
            {
                journal = item;
            }
            this.AffecterValeursJournalDansVisuel(journal);

            this.ChangerJournal(sender, e);
        }

        /// <summary>
        /// Méthode appelée lors du clique sur le bouton Suivant.
        /// </summary>
        /// <param name="sender">L'objet qui a lancé l'événement.</param>
        /// <param name="e">Les données d'évenements de bouton.</param>
        void xNavigationGenerique_Suivant(object sender, System.Windows.RoutedEventArgs e)
        {
            this.NaviguerDansJournaux(1);
            this.ChangerJournal(sender, e);
        }

        /// <summary>
        /// Méthode appelée lors du clique sur le bouton Précedent.
        /// </summary>
        /// <param name="sender">L'objet qui a lancé l'événement.</param>
        /// <param name="e">Les données d'évenements de bouton.</param>
        void xNavigationGenerique_Precedent(object sender, System.Windows.RoutedEventArgs e)
        {
            this.NaviguerDansJournaux(-1);
            this.ChangerJournal(sender, e);
        }

        /// <summary>
        /// Méthode appelée lors du clique sur le bouton Premier.
        /// </summary>
        /// <param name="sender">L'objet qui a lancé l'événement.</param>
        /// <param name="e">Les données d'évenements de bouton.</param>
        void xNavigationGenerique_Premier(object sender, RoutedEventArgs e)
        {
            this.NaviguerSurPremierJournal();
            this.ChangerJournal(sender, e);
        }

        /// <summary>
        /// Méthode appelée lors du clique sur une touche dans la lookup des navigations.
        /// </summary>
        /// <param name="sender">L'objet qui a lancé l'événement.</param>
        /// <param name="e">Les données d'évenements de bouton.</param>
        void xNavigationLookup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Focus moves on before notifying, so the lookup commits its typed value first.
                this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                this.ChangerJournal(sender, e);
            }
        }

        /// <summary>
        /// Méthode qui permet de determiner si le changement de journal est activé
        /// </summary>
        /// <param name="precJournalId">Le journal précedent</param>
        /// <param name="e">Les données d'événement de la sélection du journal.</param>
        /// <returns>Retourne vrai si le changement de journal est autorisé</returns>
        public bool AutoriserChargementDonnees(Guid? precJournalId, EventArgs e)
        {
            Guid? selJournalId = this.xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?;
            bool bAutoriserChangementJournal = true;

            if (selJournalId != null)
            {
                // A null selection always allows the change. A non-null selection equal to the
                // previous journal blocks it, with the exceptions that follow.
                bAutoriserChangementJournal = !GuidHelper.IsEqual(selJournalId.Value, precJournalId);
            }

            if (!bAutoriserChangementJournal)
            {
                // Even on the same journal, Return in the lookup and a click on an ExtendedButton
                // still allow the data to be reloaded.
                if (!(e is KeyEventArgs && (e as KeyEventArgs).Key == Key.Return))
                {
                    return e is RoutedEventArgs && (e as RoutedEventArgs).Source is ExtendedButton;
                }
            }

            return true;
        }

        /// <summary>
        /// Champ privé.
        /// </summary>
        private Guid? _jnlPrecId;
    }

    /// <summary>
    /// Les arguments de l'évenement d'initialisations des filtres.
    /// </summary>
    public class InitialiserFiltresJnxEventArgs : EventArgs
    {
        /// <summary>
        /// Accesseur du filtre.
        /// </summary>
        public JournalQueryFilter JnlQueryFilter { get; set; }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="InitialiserFiltresJnxEventArgs"/>.
        /// </summary>
        /// <param name="queryFilter">Le query filter.</param>
        public InitialiserFiltresJnxEventArgs(JournalQueryFilter queryFilter)
        {
            this.JnlQueryFilter = queryFilter;
        }
    }
}
