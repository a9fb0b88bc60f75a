using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies
{
    /// <summary>
    /// Fiche de saisie de solde pour le mode Situation
    /// </summary>
    public partial class SaisieBalanceSituationForm : ContexteFormBase
    {
        /// <summary>
        /// Chargement du module porteur de la fiche
        /// </summary>
        private void InitializeModule()
        {
            base.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieBalanceModule>();
        }

        /// <summary>
        /// Accesseur sur le module
        /// </summary>
        public SaisieBalanceModule Module
        {
            get { return (SaisieBalanceModule)InternalModule; }
        }

        /// <summary>
        /// Constructeur de la fiche de saisie de solde en mode situation
        /// </summary>
        public SaisieBalanceSituationForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        /// <summary>
        /// Afficher la fiche de saisie modale
        /// </summary>
        public void ShowModaleSaisieStuation()
        {
            // Passing an empty identifier makes the user choose the period.
            ShowModaleSaisieStuationParId(System.Guid.Empty);
        }

        /// <summary>
        /// Afficher la fiche de saisie modale
        /// </summary>
        public void ShowModaleSaisieStuationParId(System.Guid periodeId)
        {
            var param = new ContexteInfoSaisieBalance
            {
                ModeSaisie = TypeSaisieBalance.SaisieSituation,
                PeriodeId = periodeId
            };

            // An empty identifier means no period was given, so the user picks one before the
            // entry window opens.
            if (periodeId.IsNullOrEmpty())
            {
                // sélection de la période de situation
                LookupHelper helper = LookupHelper.CreateHelper();
                helper.KindId = "CO.Periodes.PeriodeLookupKind";
                helper.IsMultiSelection = false;
                // The handler fills the lookup filter with the current company file, so only its
                // statement periods are offered.
                UILookupModuleBase<PeriodeLookupModule, PeriodeLookupUI, PeriodeLookupUIView, System.Guid, FiltrePeriodeLookupUI, EntityViewBase<FiltrePeriodeLookupUI>>.LookupEvents[helper].Initialize += SaisieBalanceSituationForm_Initialize;

                // If the user cancels or picks nothing, PeriodeId stays empty and the entry window
                // still opens with it.
                if (helper.ShowDialog() == Lanlavik.Windows.DialogResult.OK && helper.SelectedKeys.Count > 0)
                {
                    // Only the first key is used, since multi-selection is turned off.
                    param.PeriodeId = System.Guid.Parse(helper.SelectedKeys[0].ToString());
                }
            }

            // The context carries the statement mode and the chosen period to the entry control.
            this.ShowDialog(new ContexteSaisieBalance(param), DialogHostButton.OKCancel);
        }

        /// <summary>
        /// Initialisation des paramètres de la recherche de période
        /// </summary>
        private void SaisieBalanceSituationForm_Initialize(object sender, InitializeLookupModuleEventArgs<FiltrePeriodeLookupUI> e)
        {
            // The current company file is read from the module, so InitializeModule must have run
            // before the lookup opens.
            e.Params.DossierId = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            e.Params.EstAffichageDateDebutEtFin = true;
            // Only statement periods are listed, not ordinary periods, with their start and end
            // dates shown.
            e.Params.EstPeriode = false;
            e.Params.EstSituation = true;
        }
	}
}
