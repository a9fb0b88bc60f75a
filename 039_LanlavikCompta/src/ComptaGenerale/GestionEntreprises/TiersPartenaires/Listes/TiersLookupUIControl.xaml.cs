/*
 * Defines the tiers lookup control: an abstract base that fixes the generic EtalonLookupUIControl
 * to TiersInfosListe, and a concrete XAML-backed class. The constructor builds the XAML, runs the
 * base initialization, then hooks the embedded account lookup's Initialize event so its filters
 * receive the current financial year and file. The overridden properties give the base class the
 * XAML tab control plus two grid and search-control pairs, one for the company list and one for
 * the Etalon list.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Windows.Controls;
using System;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Listes
{
    /// <summary>
    /// Classe de base du contrôle de recherche des tiers.
    /// </summary>
    public abstract class TiersLookupUIControlBase : LibrairiesTechniques.Listes.EtalonLookupUIControl<TiersInfosListe, TiersInfosListeView, TiersInfosListe>
    {
        protected TiersLookupUIControlBase()
            : base()
        {
        }
    }

    public partial class TiersLookupUIControl : TiersLookupUIControlBase
    {
        #region Constructeur

        public TiersLookupUIControl()
            : base()
        {
            // Runs before the subscription below because x_iLookup_Compte is a XAML field that
            // stays null until the XAML is loaded.
            InitializeComponent();
            BaseInitialize();
            // The event is looked up by this control's own embedded lookup, so each instance
            // filters its own account search.
            CompteLookupModule.LookupEvents[x_iLookup_Compte].Initialize += new EventHandler<Windows.Lookups.InitializeLookupModuleEventArgs<CompteLookupParams>>(TiersLookupUIControl_Initialize);
        }

        /// <summary>
        /// Initialise les filtres du lookup compte avec le dossier courant.
        /// </summary>
        void TiersLookupUIControl_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // The financial year is the default one of the current file context that the control's
            // Module provides.
            e.Params.Filtres.FiltreCompte.ExerciceId = ((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id;
            // Takes the file id from this control's module context, like the financial year above.
            e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.GetContext(Module).DossierId;
        }
        #endregion

        #region Methodes publiques
        protected override ExtendedTabControl TabControl
        {
            get
            {
                return this.xTabControl;
            }
        }

        protected override ExtendedDataGrid DataGridListeEntite
        {
            get
            {
                return this.xGrilleListeTiers;
            }
        }

        protected override QueryControl SearchControlEntreprise
        {
            get
            {
                return this.xSearchControlEntreprise;
            }
        }

        /// <summary>
        /// Pairs with SearchControlEtalon, as DataGridListeEntite pairs with
        /// SearchControlEntreprise.
        /// </summary>
        protected override ExtendedDataGrid DataGridListeEntiteEtalon
        {
            get
            {
                return this.xGrilleListeTiersEtalon;
            }
        }

        protected override QueryControl SearchControlEtalon
        {
            get
            {
                return this.xSearchControlEtalon;
            }
        }
        #endregion
    }
}
