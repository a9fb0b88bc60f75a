/*
 * Provides a WPF navigator for moving through an ordered list of accounts. The first, previous,
 * next and last buttons of the embedded generic navigator, and Enter or a commit in its lookup,
 * all lead to choosing a candidate account. Each move reloads the account list through
 * CompteDataProvider, using filters the host fills by handling InitialiserFiltres, and sorts the
 * list by account number. When the host subscribes to VerifierCompteCandidat, the candidate is
 * only proposed to it, so it can accept or redirect the move; otherwise the control sets
 * SelectedKey itself. Navigation then goes through ChangerCompte, which compares the lookup's key
 * with _comptePrecId, raises ChangementCompte only on a real change and records the new key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.Performances;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls
{
    /// <summary>
    /// Interaction logic for CptNavigControl.xaml
    /// </summary>
    public partial class CptNavigControl : UIControl
    {
        /// <summary>
        /// Two-way by default, so a binding on SelectedKey writes the chosen account id back to its
        /// source without asking for Mode=TwoWay. The navigation code reads it as a Guid and treats
        /// null or Guid.Empty as no account selected.
        /// </summary>
        public static readonly DependencyProperty SelectedKeyProperty =
            DependencyProperty.Register("SelectedKey", typeof(object), typeof(CptNavigControl),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty TexteProperty =
            DependencyProperty.Register("Texte", typeof(string), typeof(CptNavigControl),
                                        new FrameworkPropertyMetadata(string.Empty));

        /// <summary>
        /// Tooltip texts named after the four navigation moves; each defaults to an empty string.
        /// </summary>
        public static readonly DependencyProperty InfoBullePremierProperty =
           DependencyProperty.Register("InfoBullePremier", typeof(string), typeof(CptNavigControl), new PropertyMetadata(""));

        public static readonly DependencyProperty InfoBulleDernierProperty =
            DependencyProperty.Register("InfoBulleDernier", typeof(string), typeof(CptNavigControl), new PropertyMetadata(""));

        public static readonly DependencyProperty InfoBulleSuivantProperty =
            DependencyProperty.Register("InfoBulleSuivant", typeof(string), typeof(CptNavigControl), new PropertyMetadata(""));

        public static readonly DependencyProperty InfoBullePrecedentProperty =
            DependencyProperty.Register("InfoBullePrecedent", typeof(string), typeof(CptNavigControl), new PropertyMetadata(""));

        /// <summary>
        /// Defaults to true; the constructor links it to the generic navigator, and the lookup
        /// initialisation copies it into both ActiverGestionEtalon and AutoriseCreationAutomatique.
        /// </summary>
        public static readonly DependencyProperty EstGestionEtalonProperty =
           DependencyProperty.Register("EstGestionEtalon", typeof(bool), typeof(CptNavigControl), new PropertyMetadata(true));

        /// <summary>
        /// Id of the account last recorded by ChangerCompte; null until a first change, and
        /// compared with the lookup's key to decide whether ChangementCompte must be raised.
        /// </summary>
        private Guid? _comptePrecId;


        public CptNavigControl()
        {
            InitializeComponent();

            // Links the generic navigator's SelectedKey and EstGestionEtalon to this control's
            // properties of the same names, so the navigator and the host binding share one
            // account key.
            CreateDataLink(xNavigationGenerique, NavigControlBase.SelectedKeyProperty, "SelectedKey");
            CreateDataLink(xNavigationGenerique, EstGestionEtalonProperty, "EstGestionEtalon");

            // The embedded elements take this control as DataContext so their bindings resolve
            // against its properties, while this control's own DataContext is left to the host and
            // is what ValiderCompte validates.
            xNavigationGenerique.DataContext = this;
            xLibelleCpt.DataContext = this;

            // Each navigator button is routed to a handler that picks a candidate account and then
            // calls ChangerCompte.
            xNavigationGenerique.Premier += NavigationGenerique_Premier;
            xNavigationGenerique.Precedent += NavigationGenerique_Precedent;
            xNavigationGenerique.Suivant += NavigationGenerique_Suivant;
            xNavigationGenerique.Dernier += NavigationGenerique_Dernier;
            xNavigationGenerique.Preview += NavigationGenerique_Preview;
            // Enter in the lookup, like a commit of the navigator, ends in ValiderCompte.
            xNavigationGenerique.xNavigationLookup.KeyDown += NavigationLookup_KeyDown;

            xNavigationGenerique.xNavigationLookup.Focus();
            // The handler registered for this particular lookup instance supplies the filters and
            // options the lookup module uses.
            CompteLookupModule.LookupEvents[xNavigationGenerique.xNavigationLookup].Initialize += CptNavUserControl_Initialize;
            xNavigationGenerique.Commited += xNavigationGenerique_Commited;

        }

        /// <summary>
        /// Builds fresh filter objects, lets the host fill them through InitialiserFiltres, then
        /// copies the visual filter and the options into the lookup parameters; without subscribers
        /// the filters stay as freshly constructed.
        /// </summary>
        private void CptNavUserControl_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            FiltreVisuelCompte filter = new FiltreVisuelCompte();
            FiltreDonneesCompte donneeFilter = new FiltreDonneesCompte();
            if (InitialiserFiltres != null)
            {
                InitialiserFiltres(this, new InitialiserFiltresCptEventArgs(filter, donneeFilter));
            }
            e.Params.Filtres = filter;
            e.Params.ActiverGestionEtalon = EstGestionEtalon;
            e.Params.AutoriseCreationAutomatique = EstGestionEtalon;
            // Si on a une liste d'intervalle remplie, que l'on est sur des comptes de révision, 
            // alors on va par défaut filtrer dans le lookup 
            // les comptes qui ne sont pas en cohérence avec l'intervalle 
            // puisqu'un compte doit normalement toujours être en cohérence avec l'intervalle.
            if (donneeFilter.ListeIntervalleDetail != null && donneeFilter.ListeIntervalleDetail.HasElement())
            {
                // The predicate captures donneeFilter, so it applies the cycle id and interval
                // list that the host set during InitialiserFiltres to each account the lookup
                // checks.
                e.Params.FiltrePersoLookup = (Compte cpt) =>
                    RevisionsRules.EstCompteAutorisePrCycle(donneeFilter.IdFoncCycle, cpt.CompteInfosBase.Compte,
                        cpt.CompteInfosExerciceCompl.IdFonctionnelCycle,
                        donneeFilter.ListeIntervalleDetail
                    );
            }
            e.Params.RechercherSuivantSiInexistant = true;
        }

        #region Propriétés

        public object SelectedKey
        {
            get { return GetValue(SelectedKeyProperty); }
            set { SetValue(SelectedKeyProperty, value); }
        }

        public string Texte
        {
            get { return (string)GetValue(TexteProperty); }
            set { SetValue(TexteProperty, value); }
        }

        public string InfoBullePremier
        {
            get { return (string)GetValue(InfoBullePremierProperty); }
            set { SetValue(InfoBullePremierProperty, value); }
        }

        public string InfoBulleDernier
        {
            get { return (string)GetValue(InfoBulleDernierProperty); }
            set { SetValue(InfoBulleDernierProperty, value); }
        }

        public string InfoBulleSuivant
        {
            get { return (string)GetValue(InfoBulleSuivantProperty); }
            set { SetValue(InfoBulleSuivantProperty, value); }
        }

        public string InfoBullePrecedent
        {
            get { return (string)GetValue(InfoBullePrecedentProperty); }
            set { SetValue(InfoBullePrecedentProperty, value); }
        }

        public bool EstGestionEtalon
        {
            get { return (bool)GetValue(EstGestionEtalonProperty); }
            set { SetValue(EstGestionEtalonProperty, value); }
        }
        #endregion Propriétés

        #region Méthodes

        #region Evènements


        /// <summary>
        /// Evènement remontant la vérification de l'existence du compte en vue de la navigation que l'on souhaite vers le compte candidat
        /// </summary>
        public event EventHandler<VerifierBusinessResultEventArgs> VerifierBusinessResult;

        /// <summary>
        /// Evènement pour initialiser les filtres de la requete sur le compte
        /// </summary>
        public event EventHandler<InitialiserFiltresCptEventArgs> InitialiserFiltres;

        /// <summary>
        /// Evènement pour signaler le changement de compte
        /// </summary>
        public event EventHandler<EventArgs> ChangementCompte;

        /// <summary>
        /// Evenement pour la touche pavé numérique
        /// </summary>
        public event EventHandler<ExecutedEventArgs> PreviewNavigation;

        /// <summary>
        /// Evenement pour la navigation avec vérification 
        /// </summary>
        public event EventHandler<SensNavigationEventArgs> VerifierCompteCandidat;

        #endregion Evènements

        #region Navigation

        /// <summary>
        /// Méthode qui va permettre de mettre à jour la source 
        /// et afficher le compte candidat venant de l'évènement de vérification modal de la navigation
        /// </summary>
        private void ValiderCompte(object sender, EventArgs e)
        {
            // Both flags start true, so a DataContext that is null or not an IEditableObject never
            // blocks navigation, and isCompteDifferent stays true unless a verifying handler ran
            // and a previous account is known.
            var isValid = true;
            var isCompteDifferent = true;

            if (DataContext != null && DataContext is IEditableObject)
            {
                // If the data being edited fails validation under the current UI culture, nothing
                // further happens: there is no candidate check and no ChangerCompte.
                isValid = ((IEditableObject)DataContext).Validate(CultureInfo.CurrentUICulture);
            }

            if (isValid)
            {
                // Evénement que l'on fournit pour perturber la navigation
                if (VerifierCompteCandidat != null)
                {
                    // Takes the key typed or picked in the lookup, which may be null; the event
                    // args mark it as a manual selection.
                    Guid? compteId = xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?;
                    var infosNavigateur = new SensNavigationEventArgs(NavigationConsultationGL.EcrituresGlSuiv, compteId, true);

                    // mettre en attente la navigation
                    VerifierCompteCandidat.Invoke(this, infosNavigateur);
                    // The handler may have replaced infosNavigateur.CompteId, and comparing it
                    // with the last recorded id tells whether the account really changes. For
                    // example, if the handler puts back the previous id, isCompteDifferent becomes
                    // false and ChangementCompte is not raised.
                    if (_comptePrecId.HasValue)
                    {
                        isCompteDifferent = !GuidHelper.IsEqual(infosNavigateur.CompteId, _comptePrecId);
                    }
                    // Writes the handler's choice back into the lookup so that ChangerCompte reads
                    // the account actually kept.
                    xNavigationGenerique.xNavigationLookup.SelectedKey = infosNavigateur.CompteId;
                }
                // Affectation du compte à chercher donc changement du compte
                ChangerCompte(isCompteDifferent, sender, e);
            }
        }

        /// <summary>
        /// Méthode pour naviguer sur le premier compte
        /// </summary>
        private void NavigationGenerique_Premier(object sender, RoutedEventArgs e)
        {
            // NaviguerSurPremierCompte either proposes or selects the first account; ChangerCompte
            // then notifies only if the lookup key really moved.
            NaviguerSurPremierCompte();
            ChangerCompte(true, sender, e);
        }

        /// <summary>
        /// Méthode pour naviguer sur le compte précédent
        /// </summary>
        private void NavigationGenerique_Precedent(object sender, RoutedEventArgs e)
        {
            // Without a verifying subscriber the control moves by itself. With one, it only
            // proposes the previous account's id and leaves the move to the handler. That id is
            // null when there is no previous account, and is the first account's id when nothing
            // is selected yet.
            if (VerifierCompteCandidat == null)
            {
                NaviguerDansListeCompte(-1);
            }
            else
            {
                VerifierCompteCandidat(this,
                        new SensNavigationEventArgs(NavigationConsultationGL.EcrituresGlPrec,
                                                    ObtenirIdCompteDansListeCompte(-1), false)
                                                    );
            }

            ChangerCompte(true, sender, e);

        }

        /// <summary>
        /// Méthode pour naviguer sur le compte suivant
        /// </summary>
        private void NavigationGenerique_Suivant(object sender, RoutedEventArgs e)
        {
            // Same steps as Precedent with a step of +1, run through PerformanceHelper so the
            // change can be timed when the MesurerGL setting asks for it.
            PerformanceHelper.LancerActionEtMesurerSiNecessaire(
                () =>
                {
                    if (VerifierCompteCandidat == null)
                    {
                        NaviguerDansListeCompte(1);
                    }
                    else
                    {
                        VerifierCompteCandidat(this,
                            new SensNavigationEventArgs(NavigationConsultationGL.EcrituresGlSuiv,
                                ObtenirIdCompteDansListeCompte(1), false)
                                );
                    }

                    ChangerCompte(true, sender, e);
                },
                "Changement du compte en cliquant sur Suivant",
                Performance.Default.Modules.MesurerGL.Value);
        }

        /// <summary>
        /// Méthode pour naviguer sur le dernier compte 
        /// </summary>
        private void NavigationGenerique_Dernier(object sender, RoutedEventArgs e)
        {
            // Walks the whole ordered list to keep its last element; dernierCompte stays null when
            // the list is empty.
            IEnumerable<Compte> comptes = ObtenirListeCompte();
            Compte dernierCompte = null;
            foreach (var compte in comptes)
            {
                dernierCompte = compte;
            }

            if (VerifierCompteCandidat != null)
            {
                if (dernierCompte != null)
                {
                    // The last account is proposed with the EcrituresGlPrec direction here,
                    // whereas NaviguerSurDernierCompte proposes it with EcrituresGlSuiv.
                    VerifierCompteCandidat(this,
                        new SensNavigationEventArgs(NavigationConsultationGL.EcrituresGlPrec,
                            dernierCompte.Id, false));
                }
            }
            else
            {
                // AffecterValeursCompteDansVisuel ignores null, so an empty list leaves
                // SelectedKey unchanged.
                AffecterValeursCompteDansVisuel(dernierCompte);
            }

            ChangerCompte(true, sender, e);
        }

        #endregion Navigation


        /// <summary>
        /// Méthode pour obtenir la liste des comptes
        /// </summary>
        private IEnumerable<Compte> ObtenirListeCompte()
        {
            // Each call creates a new context and reloads the accounts, so every navigation step
            // queries the current data.
            ObjectContext context = new ObjectContext(null);
            CompteDataProvider provider = context.InstanceFor(CompteDataProvider.Description);

            FiltreVisuelCompte filter = new FiltreVisuelCompte();
            FiltreDonneesCompte donneeFilter = new FiltreDonneesCompte();

            // The host fills the filters through InitialiserFiltres before the query; the load
            // itself is given filter.
            if (InitialiserFiltres != null)
            {
                InitialiserFiltres(this, new InitialiserFiltresCptEventArgs(filter, donneeFilter));
            }
            BusinessResult<IEnumerable<Compte>> comptes = provider.ChargerListeCompte(filter);
            // Subscribers receive the raw result, for instance to report a failure, before it is
            // reduced to a list.
            if (VerifierBusinessResult != null)
            {
                VerifierBusinessResult(this, new VerifierBusinessResultEventArgs(comptes));
            }
            // On failure an empty list is returned, so callers see no accounts rather than an
            // error. On success the accounts are ordered by account number, the order
            // ObtenirCompte relies on for next and previous.
            return comptes.IsSuccess ? comptes.Value.OrderBy(cpt => cpt.CompteInfosBase.Compte) : new List<Compte>();
        }

        /// <summary>
        /// Méthode pour obtenir le compte en fonction d'un id de compte
        /// </summary>
        private static Compte ObtenirCompte(IEnumerable<Compte> comptes, Guid idCompte, int posRelative)
        {
            var comptesList = new List<Compte>();
            bool isTrouve = false;
            int adresseObtenue = 0;

            foreach (var cpt in comptes)
            {
                if (isTrouve)
                {
                    adresseObtenue++;
                }
                comptesList.Add(cpt);

                // adresseObtenue counts the items after the match, so reaching posRelative stops
                // the walk with the target as the last item added.
                if (isTrouve && adresseObtenue == posRelative)
                {
                    break;
                }
                if (!isTrouve)
                {
                    if (cpt.Id.Equals(idCompte))
                    {
                        isTrouve = true;
                        // For a zero or negative step the match is the last item kept, and the
                        // target is read backwards from it.
                        if (posRelative <= 0)
                        {
                            break;
                        }
                    }
                }
            }

            // Si le compte a été trouvé et que rap le dernier est égal à nb savoir je veux le dernier
            if (isTrouve)
            {
                // A zero step returns the match itself; a positive step returns the last item only
                // if the walk reached the full offset, so +2 from B in A, B, C gives null.
                if (posRelative == 0 || adresseObtenue == posRelative)
                {
                    return comptesList[comptesList.Count - 1];
                }
                // For a negative step, Count + posRelative - 1 counts back from the match, and the
                // Count + posRelative > 0 test keeps that index from dropping below zero.
                if (posRelative <= 0 && comptesList.Count + posRelative > 0)
                {
                    return comptesList[comptesList.Count + posRelative - 1];
                }
            }
            return null;
        }

        /// <summary>
        /// Méthode pour affecter les valeurs du compte dans le visuel
        /// </summary>
        private void AffecterValeursCompteDansVisuel(Compte compte)
        {
            // A null account is ignored, so callers can pass a failed search result straight in.
            if (compte != null)
            {
                SelectedKey = compte.Id;
            }
        }

        /// <summary>
        /// Méthode qui permet de naviguer dans la liste des comptes 
        /// </summary>
        /// <param name="positionRelative">Le sens de la navigation</param>
        private void NaviguerDansListeCompte(int positionRelative)
        {
            // No move when there is no account in that direction; for example, Suivant on the last
            // account leaves SelectedKey as it is.
            Compte compteObtenu = ObtenirCompteDansListeCompte(positionRelative);
            if (compteObtenu != null)
            {
                AffecterValeursCompteDansVisuel(compteObtenu);
            }
        }

        /// <summary>
        /// Méthode pour obtenir l'identifiant du compte en fonction du sens de la navigation
        /// </summary>
        private Guid? ObtenirIdCompteDansListeCompte(int positionRelative)
        {
            Compte compteObtenu = ObtenirCompteDansListeCompte(positionRelative);

            if (compteObtenu == null)
            {
                return null;
            }
            else
            {
                return compteObtenu.Id;
            }
        }

        /// <summary>
        /// Méthode pour obtenir le compte en fonction du sens de la navigation
        /// </summary>
        private Compte ObtenirCompteDansListeCompte(int positionRelative)
        {
            IEnumerable<Compte> comptes = ObtenirListeCompte();
            // With no current account, any direction gives the first account of the list, so
            // Suivant or Precedent from an empty selection lands on the first one.
            if (SelectedKey == null || SelectedKey.Equals(Guid.Empty))
            {
                if (comptes.HasElement())
                {
                    return comptes.ElementAt(0);
                }
                return null;
            }
            if (comptes.HasElement())
            {
                // The cast expects SelectedKey to hold a Guid once it is neither null nor
                // Guid.Empty.
                Compte compteObtenu = ObtenirCompte(comptes, (Guid)SelectedKey, positionRelative);
                if (compteObtenu != null)
                {
                    return compteObtenu;
                }
            }

            return null;
        }

        /// <summary>
        /// Méthode pour obtenir le compte en fonction du compte transmit en paramètre
        /// </summary>
        private Compte ObtenirCompteDansListeCompte(string compte)
        {
            IEnumerable<Compte> comptes = ObtenirListeCompte();
            if (comptes.HasElement())
            {
                // Exact match on the account number; null when nothing matches.
                Compte compteObtenu = comptes.FirstOrDefault(e => string.Equals(e.CompteInfosBase.Compte, compte));
                return compteObtenu;
            }

            return null;
        }

        /// <summary>
        /// Méthode pour naviguer sur le premier compte
        /// </summary>
        private void NaviguerSurPremierCompte()
        {
            // An empty list leaves everything unchanged.
            IEnumerable<Compte> comptes = ObtenirListeCompte();
            if (comptes.HasElement())
            {
                Compte premCompte = comptes.ElementAt(0);
                VerifierCompteCandidatPourNavigation(premCompte);
            }
        }

        /// <summary>
        /// Méthode pour naviguer sur le dernier compte
        /// </summary>
        private void NaviguerSurDernierCompte()
        {
            IEnumerable<Compte> comptes = ObtenirListeCompte();
            if (comptes.HasElement())
            {
                // Last() enumerates the ordered list to its end.
                Compte dernierCompte = comptes.Last();
                VerifierCompteCandidatPourNavigation(dernierCompte);
            }
        }

        /// <summary>
        /// Méthode pour vérifier le compte candidat en vue de la navigation
        /// </summary>
        private void VerifierCompteCandidatPourNavigation(Compte compteCandidat)
        {
            // Used by first and last navigation: with a verifying subscriber the account is only
            // proposed, as a non-manual selection; otherwise it is selected directly.
            if (VerifierCompteCandidat != null)
            {
                VerifierCompteCandidat(this, new SensNavigationEventArgs(NavigationConsultationGL.EcrituresGlSuiv, compteCandidat.Id, false));
            }
            else
            {
                AffecterValeursCompteDansVisuel(compteCandidat);
            }
        }

        /// <summary>
        /// The navigator itself asks only for the basic account settings; NiveauContenuCompte adds
        /// what the module requires.
        /// </summary>
        private static NiveauContenuCompte NiveauContenuCompteNecessaireAuNavigateur
        {
            get { return NiveauContenuCompte.ParametrageDeBase; }
        }

        /// <summary>
        /// changementCompte lets the caller suppress the notification, while changementDeCompte
        /// compares the lookup key with _comptePrecId, with two nulls counting as equal. The event
        /// fires only when both hold, and sender and e are forwarded unchanged. The finally block
        /// records the new key even if a ChangementCompte handler throws, so the same change is not
        /// reported a second time.
        /// </summary>
        private void ChangerCompte(bool changementCompte, object sender, EventArgs e)
        {
            // as Guid? gives null when the lookup key is not a Guid.
            var changementDeCompte = _comptePrecId != xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?;
            try
            {
                if (ChangementCompte != null && changementCompte && changementDeCompte)
                {
                    ChangementCompte(sender, e);
                }
            }
            finally
            {
                // When the key did not change, _comptePrecId is left untouched.
                if (changementDeCompte)
                {
                    _comptePrecId = xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?;
                }
            }
        }

        /// <summary>
        /// Méthode pour naviguer sur le premier compte avec notification
        /// </summary>
        public void NaviguerSurPremierCompteAvecNotification()
        {
            // Public entry points run the same steps as the buttons, with this control as sender
            // and an empty EventArgs passed to ChangementCompte.
            NaviguerSurPremierCompte();
            ChangerCompte(true, this, new EventArgs());
        }

        /// <summary>
        /// Méthode pour naviguer sur le dernier compte avec notification
        /// </summary>
        public void NaviguerSurDernierCompteAvecNotification()
        {
            NaviguerSurDernierCompte();
            ChangerCompte(true, this, new EventArgs());
        }

        /// <summary>
        /// Méthode pour naviguer sur le compte avec notification
        /// </summary>
        public bool NaviguerSurCompteAvecNotification(string numeroCompte)
        {
            // Returns false and changes nothing when the number is not in the filtered list.
            // Otherwise the account is proposed as a manual selection or selected directly, and
            // then ChangerCompte runs.
            Compte compteObtenu = ObtenirCompteDansListeCompte(numeroCompte);
            bool isCompteObtenu = compteObtenu != null;
            if (compteObtenu != null)
            {
                if (VerifierCompteCandidat != null)
                {
                    VerifierCompteCandidat(this, new SensNavigationEventArgs(NavigationConsultationGL.EcrituresGlSuiv, compteObtenu.Id, true));
                }
                else
                {
                    AffecterValeursCompteDansVisuel(compteObtenu);
                }

                ChangerCompte(true, this, new EventArgs());
            }
            return isCompteObtenu;
        }

        /// <summary>
        /// Méthode pour obtenir le compte suivant du compte courant
        /// </summary>
        public string DonneCompteSuivantCompteCourant()
        {
            // Falls back to the previous account when there is no next one, so the caller gets a
            // neighbour whenever one exists. The result is null when the current account is the
            // only one or the list is empty, and it is the first account when nothing is selected.
            // Each attempt reloads the list.
            Compte compteObtenu = ObtenirCompteDansListeCompte(1);
            if (compteObtenu == null)
            {
                compteObtenu = ObtenirCompteDansListeCompte(-1);
            }
            return compteObtenu?.CompteInfosBase.Compte;
        }

        /// <summary>
        /// Méthode pour obtenir le compte précédent du compte courant
        /// </summary>
        public string DonneComptePrecedentCompteCourant()
        {
            // Mirror of DonneCompteSuivantCompteCourant: the previous account first, with the next
            // one as fallback.
            Compte compteObtenu = ObtenirCompteDansListeCompte(-1);
            if (compteObtenu == null)
            {
                compteObtenu = ObtenirCompteDansListeCompte(1);
            }
            return compteObtenu?.CompteInfosBase.Compte;
        }

        private void NavigationGenerique_Preview(object sender, ExecutedEventArgs e)
        {
            // Relays the navigator's Preview to PreviewNavigation subscribers, passing this
            // control as sender and the same args object, so a handler's changes to the args reach
            // the navigator.
            if (PreviewNavigation != null)
            {
                PreviewNavigation(this, e);
            }
        }

        private void NavigationLookup_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return is handled; other keys pass through untouched.
            if (e.Key == Key.Return)
            {
                // The typed value must first be pushed into its binding source. When that fails,
                // the key press is marked handled and the account is not validated.
                if (BindingHelper.UpdateSourceFromFocusedElement())
                {
                    // Idéalement, on changera le compte que lorsque l'on quittera l'élément de saisie du compte. Toutefos, on n'arrive pas à obtenir
                    // automatiquement ce genre d'évènement.
                    PerformanceHelper.LancerActionEtMesurerSiNecessaire(
                        () =>
                        {
                            ValiderCompte(sender, e);
                        },
                        "Changement du compte depuis Lookup de navigation en tapant sur Enter",
                        Performance.Default.Modules.MesurerGL.Value);
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Holds default(NiveauContenuCompte) until InitialiserNiveauContenuCompteModule is called.
        /// </summary>
        private NiveauContenuCompte NiveauContenuNecessaireAuModule
        { get { return _niveauContenuNecessaireAuModule; } }
        private NiveauContenuCompte _niveauContenuNecessaireAuModule;

        /// <summary>
        /// Initialisation du niveau de contenu du compte requis par le module.
        /// </summary>
        /// <param name="niveauContenuNecessaireAuModule"></param>
        public void InitialiserNiveauContenuCompteModule(NiveauContenuCompte niveauContenuNecessaireAuModule)
        {
            // Stores the module's requirement, which the NiveauContenuCompte property combines
            // with the navigator's own.
            _niveauContenuNecessaireAuModule = niveauContenuNecessaireAuModule;
        }

        private NiveauContenuCompte NiveauContenuCompte
        {
            // Bitwise OR of the two levels: the enum is used as flags, and the result includes
            // both requirements.
            get { return NiveauContenuCompteNecessaireAuNavigateur | NiveauContenuNecessaireAuModule; }
        }

        private void xNavigationGenerique_Commited(object sender, EventArgs e)
        {
            // A commit of the navigator goes through the same validation and candidate check as
            // Enter in the lookup.
            ValiderCompte(sender, e);
        }

        #endregion Méthodes

    }
}
