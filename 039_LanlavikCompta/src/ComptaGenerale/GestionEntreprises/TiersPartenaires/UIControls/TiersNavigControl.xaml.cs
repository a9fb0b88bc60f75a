using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Listes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIControls
{
    /// <summary>
    /// Interaction logic for TiersNavigControl.xaml
    /// </summary>
    public partial class TiersNavigControl : UIControl
    {
        #region "Propriétés"
        /// <summary>
        /// Property que l'on utilise pour Binder le DataContext au RoleTiers 
        /// qui correspond à l'entité source.
        /// </summary> 
        public static readonly DependencyProperty RoleTiersProperty = DependencyProperty.Register(nameof(RoleTiers),
            typeof(EnumRoleTiers), typeof(TiersNavigControl), new PropertyMetadata(EnumRoleTiers.Defaut));

        /// <summary>
        /// Property que l'on utilise pour Binder le DataContext au tiers 
        /// qui correspond à l'entité source.
        /// </summary> 
        public static readonly DependencyProperty SelectedKeyProperty = DependencyProperty.Register(nameof(SelectedKey),
            typeof(object), typeof(TiersNavigControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

      

        /// <summary>
        /// Info bulle pour le bouton Dernier.
        /// </summary>
        public static readonly DependencyProperty InfoBulleDernierProperty = DependencyProperty.Register(nameof(InfoBulleDernier)
                                                                              , typeof(string), typeof(TiersNavigControl), new PropertyMetadata(""));

        /// <summary>
        /// Info bulle pour le bouton Suivant.
        /// </summary>
        public  static readonly DependencyProperty InfoBulleSuivantProperty = DependencyProperty.Register(nameof(InfoBulleSuivant)
                                                                              , typeof(string), typeof(TiersNavigControl), new PropertyMetadata(""));

        /// <summary>
        /// Info bulle pour le bouton Premier.
        /// </summary>
        public  static readonly DependencyProperty InfoBullePremierProperty = DependencyProperty.Register(nameof(InfoBullePremier)
                                                                              , typeof(string), typeof(TiersNavigControl), new PropertyMetadata(""));

        /// <summary>
        /// Info bulle pour le bouton Précédent.
        /// </summary>
        public  static readonly DependencyProperty InfoBullePrecedentProperty = DependencyProperty.Register(nameof(InfoBullePrecedent)
                                                                              , typeof(string), typeof(TiersNavigControl), new PropertyMetadata(""));

        private       Lanlavik.Windows.Data.Internal.IUIModule _module = null;

        /// <summary>
        /// Raised before the bar acts on a lookup selection, with the bar's own args, so handlers
        /// can inspect it.
        /// </summary>
        public event EventHandler<ExecutedEventArgs> PreviewNavigation;
        /// <summary>
        /// Raised after every navigation button and after a lookup commit.
        /// </summary>
        public event EventHandler<System.EventArgs> ChangementTiers;
        /// <summary>
        /// Carries every provider result fetched during navigation, including failures.
        /// </summary>
        public event EventHandler<VerifierBusinessResultEventArgs> VerifierBusinessResult;
        #endregion
        #region "Propriétés"
        /// <summary>
        /// Role tiers filtre pour la lookup
        /// </summary>
        public EnumRoleTiers RoleTiers
        {
            // The default is EnumRoleTiers.Defaut until a binding or caller sets it. It filters
            // both the navigation list and the lookup.
            get { return (EnumRoleTiers)this.GetValue(RoleTiersProperty); }
            set { this.SetValue(RoleTiersProperty, value); }
        }

        /// <summary>
        /// Clé du tiers courant
        /// </summary>
        public object SelectedKey
        {
            get { return this.GetValue(SelectedKeyProperty); }
            // Two-way by default, so assigning the key here writes the new partner back to the
            // bound source.
            set { this.SetValue(SelectedKeyProperty, value); }
        }
        
        /// <summary>
        /// Info bulle pour le bouton Suivant.
        /// </summary>
        public string InfoBulleSuivant
        {
            get { return (string)this.GetValue(InfoBulleSuivantProperty); }
            set { this.SetValue(InfoBulleSuivantProperty, value);  }
        }

        /// <summary>
        /// Info bulle pour le bouton Précédent.
        /// </summary>
        public string InfoBullePrecedent
        {
            get { return (string)this.GetValue(InfoBullePrecedentProperty); }
            set { this.SetValue(InfoBullePrecedentProperty, value); }
        }

        /// <summary>
        /// Info bulle pour le bouton Dernier.
        /// </summary>
        public string InfoBulleDernier
        {
            get { return (string)this.GetValue(InfoBulleDernierProperty); }
            set { this.SetValue(InfoBulleDernierProperty, value); }
        }

        /// <summary>
        /// Info bulle pour le bouton Premier.
        /// </summary>
        public string InfoBullePremier
        {
            get { return (string)this.GetValue(InfoBullePremierProperty); }
            set { this.SetValue(InfoBullePremierProperty, value); }
        }
        #endregion
        /// <summary>
        /// Resolved on each access from Module. Before a usable DataContext exists, Module is null
        /// and this cannot be evaluated.
        /// </summary>
        private TiersInfosListeDataProvider TiersProvider => Module.InstanceFor(TiersInfosListeDataProvider.Description);

        public TiersNavigControl()
        {
            InitializeComponent();
            // The generic bar binds to this control's properties (SelectedKey, tooltips), not to
            // the screen's entity. That is why its DataContext is this control while this control
            // keeps the inherited one.
            xNavigationGenerique.DataContext = this;
            CablerEvenementsNavigation();
        }

        /// <summary>
        /// Retourne le nom d'une propriété quelconque d'une classe. 
        /// Le nom est tiré via Reflexion.
        /// A utiliser si le nom du Property annonçant le changement de la source comporte un problème ou ne
        /// correspond pas au nom de la porpriété (Bug connu lors de l'utilisation du ViewMode de l'Entity.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expr"></param>
        /// <returns></returns>
        private static string ObtenirNomPropriete<T>(Expression<Func<T>> expr)
        {
            // The body must be a direct member access such as () => x.Prop. For any other
            // expression, the cast yields null and this line throws.
            return (expr.Body as MemberExpression).Member.Name;
        }

        /// <summary>
        /// Permet de récupérer le module de l'entité source.
        /// </summary>
        private Lanlavik.Windows.Data.Internal.IUIModule Module
        {

            get
            {
                // The module is resolved once and then cached, so a later DataContext change does
                // not alter it. While DataContext is null, nothing is cached and null is returned.
                if (_module == null)
                {
                    if (this.DataContext != null)
                    {
                        if (this.DataContext is IUIModule)
                        {
                            _module = this.DataContext as IUIModule;
                        }
                        else
                        {
                            EntityViewBase<object> entityViewBase = null;
                            
                            // The expression is never compiled or run, so the null entityViewBase
                            // is never dereferenced. It only yields the name "Module" in a way
                            // that follows a rename of EntityViewBase.Module.
                            string nomCourtProriete = ObtenirNomPropriete((Expression<Func<IUIModule>>)(() => entityViewBase.Module));
                            // Precondition: a DataContext that is not an IUIModule must expose a
                            // public instance property with that name. Otherwise GetProperty
                            // returns null and the next line throws.
                            PropertyInfo moduleInfo = this.DataContext.GetType().GetProperty(nomCourtProriete);
                            _module = moduleInfo.GetValue(this.DataContext) as IUIModule;
                        }
                    }
                }
                return _module;
            }
        }

        #region "Gestion des évènements"
        /// <summary>
        /// Méthode permet de récupérer et d'alimenter l'information du tiers que l'on vient de 
        /// renseigner
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangerTiers(object sender, System.EventArgs e)
        {
            ChangementTiers?.Invoke(this, e);
        }

        /// <summary>
        /// Méthode ajoutée qui permet d'initialiser les filtres de la lookup Tiers lorsque celle-ci va être appelée 
        /// </summary>
        /// <param name="filtreTiers"></param>
        private void InitialiserLookupTiers(TiersLookupParams filtreTiers)
        {
            // The role is read when the lookup opens, so a RoleTiers change made after
            // construction still applies.
            filtreTiers.RoleTiers = RoleTiers;
            // This locks the lookup onto the navigation role, so the user cannot pick a partner of
            // another role in it.
            filtreTiers.EstSelectionRoleTiersPossible = false;
        }
        #endregion
    

        /// <summary>
        /// Permet d'associer les évènements de la navigation
        /// </summary>
        private void CablerEvenementsNavigation()
        {
            xNavigationGenerique.Premier += XNavigationGenerique_Premier;
            xNavigationGenerique.Dernier += XNavigationGenerique_Dernier;
            xNavigationGenerique.Suivant += XNavigationGenerique_Suivant;
            xNavigationGenerique.Precedent += XNavigationGenerique_Precedent;
            xNavigationGenerique.Commited += XNavigationGenerique_Commited;

            // The Initialize handler is registered in the lookup module's event table, keyed by
            // this bar's lookup instance, so it affects only that lookup.
            UILookupModuleBase<TiersLookupModule, TiersInfosListe, TiersInfosListeView, System.Guid, TiersLookupParams, EntityViewBase<TiersLookupParams>>.LookupEvents[xNavigationGenerique.xNavigationLookup].Initialize += LookupEventsManager_Initialize;
            xNavigationGenerique.Preview += XNavigationGenerique_Preview;
        }

        #region "Méthodes"
        /// <summary>
        /// Permet de trouver l'id dans la liste des tiers pour le tiers positionné à la position relative demandée 
        /// par rapport au tiers actuellement déjà sélectionné.
        /// </summary>
        /// <param name="positionRelative">Indique le décalage souhaité par rapport à l'id du tiers sélectionné</param>
        private void NaviguerDansTiers(short positionRelative)
        {
            //S'il n'y a pas de tiers sélectionné. Il faut déplacer la navigation vers le premier de la liste.
            if (((System.Guid?)this.SelectedKey).IsNullOrEmpty())
            {
                // With no current partner, both Previous and Next go to the first partner of the
                // sorted list.
                NaviguerVersPremierTiers();
                return;
            }

            
            System.Guid? resultat = DonnerTiersId(positionRelative);
            
            //Déplacer la navigation vers l'id déterminé
            if (!resultat.IsNullOrEmpty())
            {
                // A null result, at either end of the list or when the key is not found, leaves
                // SelectedKey unchanged rather than clearing it.
                this.SelectedKey = resultat.Value;
            }
        }
        

        /// <summary>
        /// Permet de trouver une l'id de tiers se trouvant à une position par rapport au tiers actuel.
        /// </summary>
        /// <param name="positionRelative">Indique le décalage souhaité par rapport à l'id du tiers sélectionné</param>
        /// <returns>Identifiant du tiers se trouvant à la position relative demandée</returns>
        private System.Guid? DonnerTiersId(int positionRelative)
        {
            var listeTiers = ObtenirListeTiers();

            short i = 0;
            System.Guid? resultat = null;
            if (!listeTiers.IsNullOrEmpty())
            {
                foreach (var tiers in listeTiers)
                {
                    // This compares the nullable Guid by value. If the current key is not in the
                    // reloaded list, no match is found and the result stays null.
                    if (tiers.Id == (System.Guid?)this.SelectedKey)
                    {
                        // The bounds check keeps the index inside the list. For example, with 3
                        // partners and the current one at i = 2, a step of +1 fails 2 + 1 < 3 and
                        // the result stays null. With the current one at i = 0, a step of -1 fails
                        // i > 0. Only offsets of -1 and +1 are protected this way.
                        if ((positionRelative < 0 && i > 0) || (positionRelative > 0 && i + 1 < listeTiers.Count))
                        {
                            //Remonter le tracé d'un pas
                            resultat = listeTiers[i + positionRelative].Id;
                        }
                    }
                    i += 1;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet de retourner l'id du dernier tiers.
        /// </summary>
        /// <returns>Id du dernier tiers.</returns>
        private System.Guid? DonnerDernierTiersId()
        {
            var listeTiers = ObtenirListeTiers();
            System.Guid? resultat = null;

            if (!listeTiers.IsNullOrEmpty())
            {
                //Positionner le focus sur le dernier Tiers dans la liste
                resultat = listeTiers[listeTiers.Count - 1].Id;
            }

            return resultat;
        }

        /// <summary>
        /// Permet de retourner l'id du premier tiers.
        /// </summary>
        /// <returns>Id du premier tiers.</returns>
        private System.Guid? DonnerPremierTiersId()
        {
            var listeTiers = ObtenirListeTiers();
            System.Guid? resultat = null;

            if (!listeTiers.IsNullOrEmpty())
            {
                //Positionner le focus sur le Premier tiers de la liste
                resultat = listeTiers[0].Id;
            }

            return resultat;
        }

        /// <summary>
        /// Permet de récupéerer via le provider les infos tiers sur le filtre choisi.
        /// </summary>
        /// <returns>Liste des info tiers liste</returns>
        private List<TiersInfosListe> ObtenirListeTiers()
        {
            List<TiersInfosListe> listeTries = null;

            //Récupérer les infos sur les tiers
            var filtre = new FiltreTiersListe
                         {
                             EntrepriseId = UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).IdEntreprise,
                             RoleTiers = this.RoleTiers
                         };
            // The list is fetched again from the provider on every navigation click, so partners
            // added or removed since the last click are taken into account.
            var businessResult = this.TiersProvider.ObtenirListeTiersInfosListe(filtre);

            //Vérifier le résultat
            this.VerifierBusinessResult?.Invoke(this, new VerifierBusinessResultEventArgs(businessResult));

            //Si le retour est correct, trier la liste remontée.
            if(businessResult.IsSuccess)
            { 
                //Utiliser la règle pour trier la liste en fonction de la localisation
                listeTries = SaisieTiersUIRules.TrierListeTiersInfos(businessResult.Value.ToList());
            }

            // Null when the provider call fails. Callers test it with IsNullOrEmpty, so a failure
            // ends up as "no move".
            return listeTries;
        }

        #endregion
        #region "Gestion des évènements"

        private void NavigueVersDernierTiers()
        {
            System.Guid? resultat = DonnerDernierTiersId();

            if (!resultat.IsNullOrEmpty())
            {
                this.SelectedKey = resultat.Value;
            }
        }

        private void NaviguerVersPremierTiers()
        {
            System.Guid? resultat = DonnerPremierTiersId();

            if (!resultat.IsNullOrEmpty())
            {
                this.SelectedKey = resultat.Value;
            }
        }

        /// <summary>
        /// Ajout d'une règle de filtrage sur la lookup tiers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LookupEventsManager_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<TiersLookupParams> e)
        {
            InitialiserLookupTiers(e.Params);
        }

        /// <summary>
        /// Permet de récupérer un événement lors d'une sélection depuis la lookup consulter tiers. 
        /// Remet à jour les données tiers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void XNavigationGenerique_Commited(object sender, System.EventArgs e)
        {
            // Here the sender passed on is the original sender, while ChangerTiers raises the
            // event with this control as sender.
            ChangerTiers(sender, e);
        }

        /// <summary>
        /// Permet de récupérer un événement lors d'une sélection depuis la lookup tiers.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XNavigationGenerique_Preview(object sender, ExecutedEventArgs e)
        {
            // The original sender and args are forwarded, so handlers act on the same
            // ExecutedEventArgs the bar uses.
            PreviewNavigation?.Invoke(sender, e);
        }

        /// <summary>
        /// Permet de répondre à l'action du bouton "Tiers précédent" 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XNavigationGenerique_Precedent(object sender, RoutedEventArgs e)
        {
            NaviguerDansTiers(-1);
            // Raised even when SelectedKey did not change, for example at the start of the list.
            // The sender is the generic bar, not this control.
            this.ChangementTiers?.Invoke(sender, e);
        }

        /// <summary>
        /// Permet d'enrichire la méthode de navigation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XNavigationGenerique_Suivant(object sender, RoutedEventArgs e)
        {
            NaviguerDansTiers(1);
            // The same rule applies as for Previous: raised after the move attempt, whether or not
            // the key changed.
            this.ChangementTiers?.Invoke(sender, e);
        }

        /// <summary>
        /// Permet d'enrichir la méthode de navigation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XNavigationGenerique_Dernier(object sender, RoutedEventArgs e)
        {
            NavigueVersDernierTiers();
            // Raised after the move, so handlers read the new SelectedKey.
            this.ChangementTiers?.Invoke(sender, e);
        }

        /// <summary>
        /// Permet d'enrichir la méthode de navigation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XNavigationGenerique_Premier(object sender, RoutedEventArgs e)
        {
            NaviguerVersPremierTiers();
            // Raised after the move, so handlers read the new SelectedKey.
            this.ChangementTiers?.Invoke(sender, e);
        }
        #endregion
    }
}
