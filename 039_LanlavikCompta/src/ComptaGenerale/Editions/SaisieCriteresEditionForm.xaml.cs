using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
	/// <summary>
	/// Fenêtre de saisie des critères d'édition
	/// </summary>
	public partial class SaisieCriteresEditionForm : UIForm
	{
		#region --------------------------------------------------------- Propriétés --
		/// <summary>
		/// Le module métier de la fiche
		/// </summary>
		public new SaisieCriteresEditionModule Module { get { return (SaisieCriteresEditionModule)base.InternalModule; } }

		#endregion 

		#region --------------------------------------------------- Constructeurs --

		/// <summary>
		/// Initialise les composants de la fiche
		/// </summary>		
		public SaisieCriteresEditionForm()
		{
			// The module is created after InitializeComponent because OnClosing and
			// AfficherFenetreCriteresAvances rely on xUIControlAvance.
			InitializeComponent();
			this.InitializeModule();
		}
		#endregion 

		#region -------------------------------------------------------- Méthodes --

		private void InitializeModule()
		{
			this.InternalModule = UIModuleFactory.CreateModule<SaisieCriteresEditionModule>();
		}

        /// <summary>
        /// On Cancel the window is not closed; instead the criteria are reset to defaults and
        /// editing restarts, so the form stays open.
        /// </summary>
        public override void OnClosing(CancelEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                e.Cancel = true;
                // Pending edits are discarded before the view is replaced so the previous item
                // does not stay in editing state.
                if (this.Module.CurrentItem.EditState == EditState.Editing)
                {
                    Module.CurrentItem.CancelEdit();
                }
                var criteres = new SaisieCriteresEditionUI();
                // Advanced criteria mode applies for both creation and modification; the type
                // comes from the control set in AfficherFenetreCriteresAvances, which must already
                // have been shown.
                var controleAvance = xUIControlAvance.Content as CriteresAvancesUIControlBase;
                if (controleAvance != null)
                {
                    var resultatInit = CriteresEditionRules.ObtenirCriteresParDefaut(controleAvance.TypeForme, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, Module.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription), Module.CurrentItem.Mode == ModeFonctionnementFenetreCriteres.CréationCritereAvancéEdition || Module.CurrentItem.Mode == ModeFonctionnementFenetreCriteres.ModificationCritereAvancéÉdition);

                    if (this.Module.CheckBusinessResult(resultatInit))
                        criteres.Criteres = resultatInit.Value;
                }

                // If loading the defaults fails, the current item is kept and edit mode is not
                // restarted.
                if (criteres.Criteres != null)
                {
                    criteres.Mode = this.Module.CurrentItem.Mode;
                    Module.Manager.MoveCurrentTo(criteres);
                    this.Module.CurrentItem.BeginEdit();
                }
            }
            base.OnClosing(e);
        }

		#endregion 

		#region --------------------------------------------------------- Méthodes --
	    /// <summary>
	    /// Lancer la saisie de critère dans une fenêtre de dialogue
	    /// </summary>
        /// <typeparam name="TCritere"></typeparam>
	    /// <param name="mode">Le mode de fonctionnement de la fenêtre</param>
	    /// <param name="critere">Critère à ouvrir pour modification</param>
	    /// <param name="typeForme">Le type de la forme (permet de déterminré le User control lors de l'affichage)</param>
		/// <param name="typeEtat">Le type de la fiche</param>
		/// <param name="filtres">Utilesi critère advance est lancé à partir de la fiche de l'état utilitaire.Permet de récupérer les valeurs des filtres de l'état utilitaire</param>
	    public TCritere AfficherFenetreCriteresAvances<TCritere>(ModeFonctionnementFenetreCriteres mode, TCritere critere, TypeForme typeForme, TypeEtat typeEtat, FiltresEditionUI filtres = null) where TCritere : CriteresEditionBase
        {
            // The factory can return null; the group box then keeps its previous content.
            var uiControl = CriteresAvanceUIControlFactory.GetTypeEditionUIControl(typeForme);
            //pour avoir le nom de l'état et de la forme sur les critères avancé
            if (uiControl != null)
            {
                uiControl.TypeEtat = typeEtat;
                uiControl.TypeForme = typeForme;

                xUIControlAvance.Content = uiControl;
            }
            //On créé une view pour que le critère soit modifiable
            var view = new SaisieCriteresEditionUI
                           {
                               Criteres = critere,
                               Mode = mode
                           };
            //On recalcul le criteres si c'est nul (NouveauCritereAvancé)
            if (view.Criteres == null)
            {
                // Defaults are fetched only when no criterion is supplied, as when a new advanced
                // criterion is created.
                var resultat = CriteresEditionRules.ObtenirCriteresParDefaut(typeForme, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, Module.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription), view.Mode == ModeFonctionnementFenetreCriteres.CréationCritereAvancéEdition || view.Mode == ModeFonctionnementFenetreCriteres.ModificationCritereAvancéÉdition);

                if (Module.CheckBusinessResult(resultat))
                    view.Criteres = resultat.Value;
            }
            Module.Manager.MoveCurrentTo(view);
            // Filters from the utility report screen are pushed through the notifier after the
            // view becomes current, so listeners can apply them to it.
            if(filtres!= null)
            {
                FiltresCriteresEditionsEventArgs args = new FiltresCriteresEditionsEventArgs { Filtres = filtres };
                Module.InstanceFor<UINotifier<FiltresCriteresEditionsEventArgs>>(FiltresCriteresEditionsUINotifier.Description).Notify(args);
            }

            // On OK the edited entity is cast back to TCritere; any other result returns null.
            if (this.ShowDialog(DialogHostButton.OKCancel) == DialogResult.OK)
            {
                return (TCritere)Module.CurrentItem.Criteres.UpdatingEntity;
            }
            return null;
        }
		#endregion
	}
}
