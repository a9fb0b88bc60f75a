using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;

using Lanlavik.Rights;
using Lanlavik.Data;

using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Holds the state of the duplication dialog: chart choice, source period and the callback that
    /// receives the copied values.
    /// </summary>
    public class DupliquerListeModule : UIItemModule<UIDupliquerListe, UIDupliquerListeView>
    {
        private bool estPlanComptableAgricolePeriodeAExclure;
        private bool planComptableAgricoleDisponible;

        #region PropriétésMétiers

        public static readonly ViewValueProperty<DupliquerListeModule, System.Guid?> PerimetreSelectionneProperty = new ViewValueProperty<DupliquerListeModule, System.Guid?>("PerimetreSelectionne");

        public static readonly ViewValueProperty<DupliquerListeModule, System.Boolean?> EstPlanComptableAgricoleProperty = new ViewValueProperty<DupliquerListeModule, System.Boolean?>("EstPlanComptableAgricole");

        public static readonly ViewValueProperty<DupliquerListeModule, System.DateTime?> DateDebutPeriodeApplicationSourceProperty = new ViewValueProperty<DupliquerListeModule, System.DateTime?>("DateDebutPeriodeApplicationSource");

        #endregion

        private bool _testUiFormProxy = false;

        #region Commandes

        /// <summary>
        /// La commande Valider la duplication
        /// </summary>
        public static readonly ViewCommandProperty<DupliquerListeModule> ValiderCommandProperty =
            new ViewCommandProperty<DupliquerListeModule>("ValiderCommand", ValiderCommandProperty_Execute, ValiderCommandProperty_CanExecute);

        /// <summary>
        /// La commande Annuler la duplication
        /// </summary>
        public static readonly ViewCommandProperty<DupliquerListeModule> AnnulerCommandProperty =
            new ViewCommandProperty<DupliquerListeModule>("AnnulerCommand", AnnulerCommandProperty_Execute);

        #endregion Commandes

        /// <summary>
        /// Action à appeler pour mettre à jour une liste
        /// </summary>
        private Action<IList<UIInstanceNupleValeur>, bool> _validerModifications;

        #region Contructeurs
        /// <summary>
        /// Contructeur par défaut
        /// </summary>
        public DupliquerListeModule()
            : base()
        {
            // Initialisation du Lookup pour la période d'application source
            UIPeriodeApplicationLookupModule.LookupEvents[DateDebutPeriodeApplicationSourceProperty].Initialize += DupliquerListeModule_Initialize;

            // surcharge Changed
            PerimetreSelectionneProperty.Changed += PerimetreSelectionneProperty_Changed;
            // Every change of the source date re-evaluates whether validation is allowed.
            DateDebutPeriodeApplicationSourceProperty.Changed += DateDebutPeriodeApplicationSourceProperty_Changed;
            // Switching chart clears the date, which in turn refreshes the validate command.
            EstPlanComptableAgricoleProperty.Changed += EstPlanComptableAgricoleProperty_Changed;

        }

        #endregion Constructeurs

        #region méthodes surchargées/commandes

        /// <summary>
        /// Méthode sur le changement du périmètre
        /// </summary>
        private void PerimetreSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<UIDupliquerListe>, DupliquerListeModule, Guid?> e)
        {
            //Changement du périmètre, on réinitialise les données saisies.
            EstPlanComptableAgricole = false;
            // Clearing the date also disables validation until a new source period is picked.
            DateDebutPeriodeApplicationSource = null;
        }

        /// <summary>
        /// Méthode lors du changement de plan comptable (général/agricole)
        /// </summary>
        private void EstPlanComptableAgricoleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<UIDupliquerListe>, DupliquerListeModule, Boolean?> e)
        {
            // La date source n'est plus pertinente par rapport au plan comptable sélectionné
            DateDebutPeriodeApplicationSource = null;
        }

        /// <summary>
        /// Méthode lors du changement de Date Source
        /// </summary>
        private void DateDebutPeriodeApplicationSourceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<UIDupliquerListe>, DupliquerListeModule, DateTime?> e)
        {
            ValiderCommand.Refresh();
        }

        /// <summary>
        /// Liste des périodes du plan comptable général pour un périmètre donné
        /// </summary>
        private List<UIInstanceNuplePeriode> listePeriodeGeneral { get; set; }

        /// <summary>
        /// Liste des périodes du plan comptable agricole pour un périmètre donné
        /// </summary>
        private List<UIInstanceNuplePeriode> listePeriodeAgricole { get; set; }

        /// <summary>
        /// La période à exclure de la liste ( la période dans laquelle on va dupliquer les valeurs)
        /// </summary>
        private UIInstanceNuplePeriode periodeAExclure { get; set; }

        /// <summary>
        /// Le nom de la nuple d'application en cours
        /// </summary>
        string nupleLibelle { get; set; }

        /// <summary>
        /// Le nom à afficher
        /// </summary>
        public string AffichageNomListe
        {
            get
            {
                return Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DupliquerListeForm.Liste") + this.nupleLibelle;
            }
        }

        /// <summary>
        /// Le droit associé à la sélection du plan comptable
        /// </summary>
        [DependOn("PerimetreSelectionne")]
        public RightType DroitPlanComptable
        {
            get
            {
                // The chart choice can be edited only when the agricultural chart is offered;
                // otherwise it stays read-only on general.
                if (this.planComptableAgricoleDisponible)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Le droit associé à la sélection de période d'application source
        /// </summary>
        [DependOn("PerimetreSelectionne")]
        public RightType DroitPeriode
        {
            get
            {
                // The source period stays protected until a perimeter is chosen.
                if (PerimetreSelectionne.HasValue)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Le périmètre choisi par l'utilisateur
        /// </summary>
        public System.Guid? PerimetreSelectionne
        {
            get { return GetValue(PerimetreSelectionneProperty); }
            set { SetValue(PerimetreSelectionneProperty, value); }
        }

        /// <summary>
        /// Le plan comptable agricole ou général choisi par l'utilisateur
        /// </summary>
        public System.Boolean? EstPlanComptableAgricole
        {
            get { return GetValue(EstPlanComptableAgricoleProperty); }
            set { SetValue(EstPlanComptableAgricoleProperty, value); }
        }

        /// <summary>
        /// La période d'application source choisie par l'utilisateur
        /// </summary>
        public System.DateTime? DateDebutPeriodeApplicationSource
        {
            get { return GetValue(DateDebutPeriodeApplicationSourceProperty); }
            set { SetValue(DateDebutPeriodeApplicationSourceProperty, value); }
        }
        
        /// <summary>
        /// Permet, en cas de test du formulaire avec le UIFormProxyOpenerTest,
        /// de permettre l'utilisation du module sans avoir passé par le formulaire et donc par le PrepareParam.
        /// </summary>
        public bool TestUiFormProxy
        {
            get
            {
                return _testUiFormProxy;
            }
            set
            {
                _testUiFormProxy = value;
            }
        }

        /// <summary>
        /// Méthode d'initialiser du Lookup gérant la période en fonction du plan comptable choisi
        /// </summary>
        private void DupliquerListeModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
        {
            IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.IDateApplication> liste = new List<IDateApplication>();

            // Value is read without a check; Initialiser and the perimeter change always set the
            // flag to false, so it is not null here.
            if (this.EstPlanComptableAgricole.Value)
            {
                // An empty or null list leaves the lookup with an empty choice rather than
                // failing.
                if ((!EnumerableHelper.IsNullOrEmpty(this.listePeriodeAgricole)))
                {
                    liste = this.listePeriodeAgricole.Select(d => (Lanlavik.Compta.Common.ApplicationParametree.Commun.IDateApplication)d);
                }

            }
            else
            {
                if ((!EnumerableHelper.IsNullOrEmpty(this.listePeriodeGeneral)))
                {
                    liste = this.listePeriodeGeneral.Select(d => (Lanlavik.Compta.Common.ApplicationParametree.Commun.IDateApplication)d);
                }
            }

            if (periodeAExclure != null)
            {
                // The target period is hidden only in the chart it belongs to; the same date in
                // the other chart stays selectable.
                if ((this.EstPlanComptableAgricole == this.estPlanComptableAgricolePeriodeAExclure))
                {
                    List<UIInstanceNuplePeriode> liste2 = new List<UIInstanceNuplePeriode>();

                    liste2.Add(periodeAExclure);

                    e.Params.ListeDateApplicationAExclure = liste2.Select(d => (Lanlavik.Compta.Common.ApplicationParametree.Commun.IDateApplication)d);
                }
            }
                      
            e.Params.TypeDateApplication = EnumTypeDateApplication.DateDebutApplication;
            e.Params.ListeDateApplication = liste;
            e.Params.MehtodeExecutee = null;
        }

        #endregion

        #region COMMANDES


        /// <summary>
        /// Permet à l'utilisateur de valider la duplication des valeurs
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand ValiderCommand
        {
            get { return GetValue(ValiderCommandProperty); }
        }

        /// <summary>
        /// Méthode controlant l'acces à la commande de validation.
        /// </summary>
        private static void ValiderCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DupliquerListeModule> e)
        {
            // Both the chart and the date must be set; the chart alone is not enough.
            if ((e.EntityView.EstPlanComptableAgricole != null))
            {
                if ((e.EntityView.DateDebutPeriodeApplicationSource != null))
                {
                    e.CanExecute = true;
                    return;
                }
            }

            e.CanExecute = false;
        }

        /// <summary>
        /// Méthode pour valider la duplication des valeurs sources dans une autre période.
        /// </summary>
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DupliquerListeModule> e)
        {
            // Values are handed back and the dialog closed only when the default save succeeds.
            if ((e.EntityView.Manager.SaveExecutedDefault(e.EntityView)))
            {
                e.EntityView.Valider();

                Lanlavik.Windows.Host.UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Permet à l'utilisateur d'annuler la duplication des valeurs
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand AnnulerCommand
        {
            get { return GetValue(AnnulerCommandProperty); }
        }

        /// <summary>
        /// Méthode pour fermer le popup sans valider la duplication.
        /// </summary>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DupliquerListeModule> e)
        {
            Lanlavik.Windows.Host.UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }

        #endregion

        /// <summary>
        /// Initialiser les paramètres en entrée
        /// </summary>
        public void Initialiser(ParamDupliquerListeForm param)
        {
            // A null parameter is accepted only under the test proxy, with empty period lists.
            if (param == null)
            {
                if (TestUiFormProxy)
                {
                    param = new ParamDupliquerListeForm();
                    param.ListePeriodeAgricole = new List<UIInstanceNuplePeriode>();
                    param.ListePeriodeGeneral = new List<UIInstanceNuplePeriode>();
                }
                else
                {
                    throw new ArgumentNullException("param", "Le paramètre d'initialisation de la fenêtre de duplication est obligatoire");
                }
            }

            // May be null, in which case Valider does nothing.
            _validerModifications = param.MethodeRetour;

            // Sorted by start date so the lookup shows periods in chronological order; null lists
            // would throw here.
            listePeriodeAgricole = param.ListePeriodeAgricole.OrderBy(d => d.DateDebutApplication).ToList();
            listePeriodeGeneral = param.ListePeriodeGeneral.OrderBy(d => d.DateDebutApplication).ToList();

            this.periodeAExclure = param.PeriodeAExclure;
            this.estPlanComptableAgricolePeriodeAExclure = param.EstPlanComptaleAgricolePeriodeAExclure;
            this.planComptableAgricoleDisponible = param.PlanComptableAgricoleDisponible;
            this.nupleLibelle = param.NupleLibelle;
            // Forces the general chart at each opening, which also clears any source date through
            // the change handler.
            this.EstPlanComptableAgricole = false;
        }


        /// <summary>
        /// Valider les modifs dans la grille à l'appel de la méthode de sauvegarde
        /// </summary>
        public void Valider()
        {
            if ((this._validerModifications != null))
            {
                UIInstanceNuplePeriode itemSelect;
                // CanExecute guarantees the chart and date are set before this runs.
                if (this.EstPlanComptableAgricole.Value)
                {
                    // Dates are matched with IsEqualTo; if no period matches, nothing is sent
                    // back.
                    itemSelect = this.listePeriodeAgricole.Find(p => p.DateDebutApplication.IsEqualTo(this.DateDebutPeriodeApplicationSource.Value));
                }
                else
                {
                    itemSelect = this.listePeriodeGeneral.Find(p => p.DateDebutApplication.IsEqualTo(this.DateDebutPeriodeApplicationSource.Value));
                }

                if (itemSelect != null)
                {
                    // The callback gets the values of the source period and which chart they came
                    // from.
                    this._validerModifications(itemSelect.ListeUIInstanceNupleValeur, this.EstPlanComptableAgricole.Value);
                }
            }
        }
    }
}
