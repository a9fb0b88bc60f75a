/*
 * Provides a navigation bar that steps through the intervals (revision cycles or account classes)
 * of a balance consultation, with first, previous, next and last buttons around a code lookup. The
 * host supplies the dossier, balance type, period and work program through the InitialiserParams
 * event. Both the embedded lookup's Initialize and every list reload raise that event. Each button
 * reloads the interval list through the CycleClasseLookupModule helpers and reports the business
 * result through VerifierBusinessResult. It writes any code found to the two-way SelectedKey, then
 * raises ChangementIntervalle. AutoriserChargementDonnees lets the host skip reloading when the
 * code has not changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Listes;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.UIControls
{
    /// <summary>
    /// Interaction logic for CycleClasseNavigControl.xaml
    /// </summary>
    public partial class CycleClasseNavigControl : UIControl
    {
        /// <summary>
        /// Current interval code, bound two-way by default so a binding's source follows
        /// navigation; NaviguerDansIntervalles expects a boxed short here, or null or 0 to mean no
        /// selection.
        /// </summary>
        public static readonly DependencyProperty SelectedKeyProperty =
        DependencyProperty.Register("SelectedKey", typeof(object), typeof(CycleClasseNavigControl),
        new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty TexteProperty =
        DependencyProperty.Register("Texte", typeof(string), typeof(CycleClasseNavigControl),
        new FrameworkPropertyMetadata(string.Empty));

        public static readonly DependencyProperty InfoBullePremierProperty =
            DependencyProperty.Register("InfoBullePremier", typeof(string), typeof(CycleClasseNavigControl), new PropertyMetadata(""));

        public static readonly DependencyProperty InfoBulleDernierProperty =
            DependencyProperty.Register("InfoBulleDernier", typeof(string), typeof(CycleClasseNavigControl), new PropertyMetadata(""));

        public static readonly DependencyProperty InfoBulleSuivantProperty =
            DependencyProperty.Register("InfoBulleSuivant", typeof(string), typeof(CycleClasseNavigControl), new PropertyMetadata(""));

        public static readonly DependencyProperty InfoBullePrecedentProperty =
            DependencyProperty.Register("InfoBullePrecedent", typeof(string), typeof(CycleClasseNavigControl), new PropertyMetadata(""));

        //permet de declencher des requetes que si la selection a changée
        public event EventHandler<EventArgs> ChangementIntervalle;
        /// <summary>
        /// The handler fills the passed IntervLookupParams in place; without a handler the
        /// parameters keep their defaults.
        /// </summary>
        public event EventHandler<InitialiserParamIntervEventArgs> InitialiserParams;

        /// <summary>
        /// Receives each business result built by ObtenirListeIntervalles before its success test,
        /// letting the host inspect it.
        /// </summary>
        public event EventHandler<VerifierBusinessResultEventArgs> VerifierBusinessResult;

        /// <summary>
        /// Forwards the inner control's Preview event with its arguments unchanged.
        /// </summary>
        public event EventHandler<ExecutedEventArgs> PreviewNavigation;

        #region Constructeurs

        public CycleClasseNavigControl()
        {
            InitializeComponent();
            // Setting the inner controls' DataContext to this control lets their bindings resolve
            // against the properties declared here.
            this.xNavigationGenerique.DataContext = this;
            this.xLibelleCycleClasse.DataContext = this;
            this.xNavigationGenerique.Premier += xNavigationGenerique_Premier;
            this.xNavigationGenerique.Suivant += xNavigationGenerique_Suivant;
            this.xNavigationGenerique.Precedent += xNavigationGenerique_Precedent;
            this.xNavigationGenerique.Dernier += xNavigationGenerique_Dernier;
            this.xNavigationGenerique.Preview += xNavigationGenerique_Preview;
            this.xNavigationGenerique.xNavigationLookup.KeyDown += xNavigationLookup_KeyDown;
            this.xNavigationGenerique.Commited += xNavigationGenerique_Commited;
            // Lookup events are kept in a static table keyed by the lookup instance; hooking
            // Initialize here lets the host fill the lookup module's parameters through
            // InitialiserParams.
            UILookupModuleBase<CycleClasseLookupModule, IntervalleCompte, IntervalleCompteView, short, IntervLookupParams, EntityViewBase<IntervLookupParams>>.LookupEvents[this.xNavigationGenerique.xNavigationLookup].Initialize += CycleClasseNavigControl_Initialize;
        }

        #endregion

        #region Propriétés

        public object SelectedKey
        {
            get { return this.GetValue(SelectedKeyProperty); }
            set { this.SetValue(SelectedKeyProperty, value); }
        }

        public string Texte
        {
            get { return (string)this.GetValue(TexteProperty); }
            set { this.SetValue(TexteProperty, value); }
        }

        public string InfoBullePremier
        {
            get { return (string)this.GetValue(InfoBullePremierProperty); }
            set { this.SetValue(InfoBullePremierProperty, value); }
        }

        public string InfoBulleDernier
        {
            get { return (string)this.GetValue(InfoBulleDernierProperty); }
            set { this.SetValue(InfoBulleDernierProperty, value); }
        }

        public string InfoBulleSuivant
        {
            get { return (string)this.GetValue(InfoBulleSuivantProperty); }
            set { this.SetValue(InfoBulleSuivantProperty, value); }
        }

        public string InfoBullePrecedent
        {
            get { return (string)this.GetValue(InfoBullePrecedentProperty); }
            set { this.SetValue(InfoBullePrecedentProperty, value); }
        }

        #endregion

        #region Override

        private void xNavigationGenerique_Commited(object sender, EventArgs e)
        {
            // A commit in the inner control is forwarded as a change with the original arguments.
            if (ChangementIntervalle != null)
                ChangementIntervalle(this, e);
        }

        private void CycleClasseNavigControl_Initialize(object sender, InitializeLookupModuleEventArgs<IntervLookupParams> e)
        {
            // The host fills a fresh parameter object, and its five fields are then copied one by
            // one into the lookup's own parameters; without a handler the lookup keeps its
            // defaults.
            if (InitialiserParams != null)
            {
                var intervLookupParams = new IntervLookupParams();
                InitialiserParams(this, new InitialiserParamIntervEventArgs(intervLookupParams));
                e.Params.DossierId = intervLookupParams.DossierId;
                e.Params.TypeBalance = intervLookupParams.TypeBalance;
                e.Params.PeriodeId = intervLookupParams.PeriodeId;
                e.Params.ProgTrvPerio = intervLookupParams.ProgTrvPerio;
                e.Params.EstListeCycleARecharger = intervLookupParams.EstListeCycleARecharger;
            }
        }

        private void xNavigationGenerique_Preview(object sender, ExecutedEventArgs e)
        {
            if (PreviewNavigation != null)
                PreviewNavigation(this, e);
        }

        /// <summary>
        /// On traite la touché entrée dans le lookup qu'on utilise pas comme tel.
        /// </summary>
        private void xNavigationLookup_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Return raises the change here; other keys are left to the lookup.
            if (e.Key == System.Windows.Input.Key.Return && ChangementIntervalle != null)
                ChangementIntervalle(this, new EventArgs());
        }

        private void xNavigationGenerique_Dernier(object sender, RoutedEventArgs e)
        {
            // Walks the whole list keeping the last element; an empty list leaves null, which
            // AffecterValeursIntervDansVisuel ignores, yet the change event is still raised.
            IEnumerable<IntervalleCompte> intervalles = ObtenirListeIntervalles();
            IntervalleCompte intervalle = null;
            foreach (IntervalleCompte element in intervalles)
                intervalle = element;

            this.AffecterValeursIntervDansVisuel(intervalle);

            if (ChangementIntervalle != null)
                ChangementIntervalle(this, new EventArgs());
        }

        /// <summary>
        /// Evenement declenché lors du clic sur le bouton Précdédent
        /// </summary>
        private void xNavigationGenerique_Precedent(object sender, RoutedEventArgs e)
        {
            // Moves one step back; the change is raised whether or not the selection actually
            // moved.
            NaviguerDansIntervalles(-1);

            if (ChangementIntervalle != null)
                ChangementIntervalle(this, new EventArgs());
        }

        /// <summary>
        /// Evenement declenché lors du clic sur le bouton Suivant
        /// </summary>
        private void xNavigationGenerique_Suivant(object sender, RoutedEventArgs e)
        {
            NaviguerDansIntervalles(+1);

            if (ChangementIntervalle != null)
                ChangementIntervalle(this, new EventArgs());
        }

        /// <summary>
        /// Evenement declenché lors du clic sur le bouton Premier
        /// </summary>
        private void xNavigationGenerique_Premier(object sender, RoutedEventArgs e)
        {
            // Always reloads the list and takes its first element, if any.
            NaviguerSurPremierIntervalle();

            if (ChangementIntervalle != null)
                ChangementIntervalle(this, new EventArgs());
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Retourne la liste des intervalles réels à partir du dossier courant
        /// </summary>
        public IEnumerable<IntervalleCompte> ObtenirListeIntervalles()
        {
            // The provider comes from a new ObjectContext, and the parameters are requested from
            // the host on every call, so each navigation uses the host's current dossier and
            // balance type.
            IntervallesDataProvider intervallesDataProvider = new ObjectContext(null).InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description);
            var intervLookupParams = new IntervLookupParams();

            if (InitialiserParams != null)
                InitialiserParams(this, new InitialiserParamIntervEventArgs(intervLookupParams));

            // Starts from an empty result so the revision branch, which builds its list locally,
            // goes through the same notification and success test.
            Lanlavik.Data.BusinessResult<List<IntervalleCompte>> result = new Lanlavik.Data.BusinessResult<List<IntervalleCompte>>();


            if (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules.ConsultationBalanceUIRules.EstNavigationSurCycleRevision(intervLookupParams.TypeBalance, intervLookupParams.ProgTrvPerio))
            {
                // A new lookup module is created only to build the cycle list from the work
                // program branches.
                result.Value = new CycleClasseLookupModule().ChargerListeIntervCptIsarevise(intervLookupParams.ProgTrvPerio.ListeBranche);
            }
            else
            {
                // Other balance types use the fixed code list; for a type with no codes the
                // provider is still asked, with an empty list.
                List<short> listeCodeInterv = CycleClasseLookupModule.ObtenirListeCodeInterv(intervLookupParams.TypeBalance);
                result = intervallesDataProvider.ListeCodeVersIntervalle(null, intervLookupParams.DossierId, listeCodeInterv);
            }

            if (VerifierBusinessResult != null)
                VerifierBusinessResult(this, new VerifierBusinessResultEventArgs(result));
            // On failure or a null value the caller gets an empty list, never null.
            if (result.IsSuccess && result.Value != null)
                return result.Value;
            return new List<IntervalleCompte>();

        }

        /// <summary>
        /// Obtenir l'intervalle compte en fonction du code passé en parametre stocké dans l'intervalle
        /// et de la position relative. Si la position relative est égale à 0, l'intervalle retourné
        /// est celui ayant pour code codeInterv. 
        /// </summary>
        private static IntervalleCompte ObtenirIntervalle(IEnumerable<IntervalleCompte> intervalles, short codeInterv, int positionRelative)
        {
            // Collects elements up to the found code, then counts those after it until the count
            // reaches positionRelative. Example with codes 2, 3, 4, 5: current 4 with +1 stops
            // after adding 5 with the count at 1 and returns 5. Current 4 with -1 stops at 4 with
            // three collected, and since 3 - 1 > 0 it returns index 1, code 3.
            List<IntervalleCompte> listeInterv = new List<IntervalleCompte>();
            bool codeIntervTrouve = false;
            int positionDepuisCourant = 0;

            foreach (IntervalleCompte element in intervalles)
            {
                if (codeIntervTrouve)
                    positionDepuisCourant++;

                listeInterv.Add(element);

                if (codeIntervTrouve && positionDepuisCourant == positionRelative)
                {
                    break;
                }

                if (!codeIntervTrouve && element.Code.Equals(codeInterv))
                {
                    codeIntervTrouve = true;
                    if (positionRelative <= 0)
                        break;
                }
            }

            if (codeIntervTrouve)
            {
                // la position relative à 0 (donc le code actuel) ou positionDepuisCourant est la bonne
                if (positionRelative == 0 || positionDepuisCourant == positionRelative)
                    return listeInterv[listeInterv.Count - 1];

                // position relative négative : on recule depuis l'intervalle trouvé
                if (positionRelative <= 0 && listeInterv.Count + positionRelative > 0)
                    return listeInterv[listeInterv.Count + positionRelative - 1];
            }

            // Reached when the code is absent, or when a forward move runs past the end (current 5
            // with +1 ends with the count at 0). It is also reached when a backward move would go
            // before the first element (current 2 with -1 leaves one collected, and 1 - 1 = 0).
            return null;
        }

        /// <summary>
        /// Permet de se positionner dans les intervalles de celui actuel à celui de la position relative « positionRelative » 
        /// </summary>
        private void NaviguerDansIntervalles(int positionRelative)
        {
            // No selection, or the code 0, starts from the first interval instead of moving
            // relative to it.
            if (this.SelectedKey == null || this.SelectedKey.ToString().Equals("0"))
            {
                this.NaviguerSurPremierIntervalle();
                return;
            }
            IEnumerable<IntervalleCompte> intervalles = ObtenirListeIntervalles();
            if (intervalles.HasElement())
            {
                // The unboxing cast needs SelectedKey to hold a short; any other boxed type throws
                // InvalidCastException.
                short codeInterv = (short)this.SelectedKey;
                IntervalleCompte interv = ObtenirIntervalle(intervalles, codeInterv, positionRelative);
                // When no interval lies at the requested offset the selection stays where it is.
                if (interv != null)
                    this.AffecterValeursIntervDansVisuel(interv);
            }
        }


        private void AffecterValeursIntervDansVisuel(IntervalleCompte intervalle)
        {
            // Null is ignored so that a failed move leaves SelectedKey unchanged.
            if (intervalle != null)
                this.SelectedKey = intervalle.Code;
        }

        /// <summary>
        /// Permet de se positionner sur le premier intervalle
        /// </summary>
        private void NaviguerSurPremierIntervalle()
        {
            IEnumerable<IntervalleCompte> intervalles = ObtenirListeIntervalles();
            if (intervalles.HasElement())
            {
                this.AffecterValeursIntervDansVisuel(intervalles.ElementAt(0));
            }
        }

        /// <summary>
        /// Decides whether the host should reload data after a change, given the code it last
        /// loaded. It reads the inner lookup's key rather than SelectedKey, and a missing key
        /// always allows loading. A different code allows it. The same code allows it only for the
        /// Return key or for a routed event whose Source is an ExtendedButton. Example: previous 81
        /// and current 81 with a plain EventArgs gives false, while the same codes from an
        /// ExtendedButton event give true.
        /// </summary>
        public bool AutoriserChargementDonnees(short? precedentCodeIntervalle, EventArgs e)
        {
            // Ne pas charger les donnees s'il s'agit du meme chargement (un deuxième appel sur le ApplyTemplate est initié)
            var codeIntervalleCourant = this.xNavigationGenerique.xNavigationLookup.SelectedKey as short?;
            bool autoriserChargement = true;

            if (codeIntervalleCourant != null)
                autoriserChargement = codeIntervalleCourant != precedentCodeIntervalle;

            if (autoriserChargement == false && !(e is System.Windows.Input.KeyEventArgs && (e as System.Windows.Input.KeyEventArgs).Key == System.Windows.Input.Key.Return))
                return e is System.Windows.RoutedEventArgs && (e as System.Windows.RoutedEventArgs).Source is ExtendedButton;

            return true;
        }
        #endregion
    }

    /// <summary>
    /// Carries the parameter object that the InitialiserParams handler fills in place; the raiser
    /// reads its fields after the handler returns.
    /// </summary>
    public class InitialiserParamIntervEventArgs : EventArgs
    {
        public IntervLookupParams IntervLookupParams { get; set; }

        public InitialiserParamIntervEventArgs(IntervLookupParams param)
        {
            this.IntervLookupParams = param;
        }
    }
}
