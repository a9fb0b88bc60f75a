using System;
using System.Collections.Generic;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour AdministrerListeEcranForm.xaml
    /// </summary>
    public partial class AdministrerListeEcranForm : UIForm
    {
        #region Propriétés

        public new AdministrerListeEcranModule Module
        {
            get { return (AdministrerListeEcranModule)InternalModule; }
            set { InternalModule = value; }
        }

        #endregion Propriétés

        #region Variables

        /// <summary>
        /// Dictionnaire Liste des <see cref="ElementGrilleEcran"/> pour des id d'<see cref="ParamEcran"/>
        /// </summary>
        private Dictionary<Guid, List<ElementGrilleEcran>> _listeElementGrilleEcranPourEcranId = new Dictionary<Guid, List<ElementGrilleEcran>>();

        #endregion Variables

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public AdministrerListeEcranForm()
        {
            this.InitializeComponent();
            // The module must exist before the handlers below subscribe to its Manager and
            // CurrentItems.
            this.InitializeModule();

            this.PrepareParamChanged += AdministrerListeEcranForm_ParamChanged;
            Module.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            Module.CurrentItems.SelectionChanged += CurrentItems_SelectionChanged;
        }

        /// <summary>
        /// Initialiser Module
        /// </summary>
        private void InitializeModule()
        {
            Module = new AdministrerListeEcranModule();
        }

        #endregion Constructeur

        #region Evènements

        /// <summary>
        /// Evènement sur le changement du param
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">parametre evenement</param>
        private void AdministrerListeEcranForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            ParamAdministrerListeEcranForm param = e.Param as ParamAdministrerListeEcranForm;
            // In proxy test mode a missing parameter is replaced by a default one, so Initialiser
            // always receives a parameter there; outside test mode a null parameter is passed
            // through as is.
            if (Module.TestUiFormProxy && param == null)
            {
                param = new ParamAdministrerListeEcranForm();
            }

            Module.Initialiser(param);
        }

        /// <summary>
        /// Evènement sur le changement de sélection dans la liste des écrans
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">paramètre d'évènement</param>
        private void CurrentItems_SelectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Usages are reloaded on selection change only while the usage tab is shown; otherwise
            // loading is deferred until the tab is selected.
            if (xOngletUtilisationEcran.IsSelected)
            {
                xListeUtilisationEcran.Module.Initialiser(this.ChargerUtilisationEcran());
            }
        }

        /// <summary>
        /// Evènement de changement d'onglet en détail de sélection
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">paramètre d'évènement</param>
        private void xTabDetailEcran_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            // Loads the usages just before the usage tab becomes active. CurrentItems and its
            // current item are both checked because ChargerUtilisationEcran reads CurrentItems
            // without its own null test.
            if (e.TargetTabItem == xOngletUtilisationEcran && !Module.CurrentItems.IsNull() && !Module.CurrentItems.CurrentItem.IsNull())
            {
                xListeUtilisationEcran.Module.Initialiser(this.ChargerUtilisationEcran());
            }
        }


        /// <summary>
        /// Méthode de charger las liste des utilisation d'une écran sélectionnée
        /// </summary>
        /// <returns>La liste des utilisation d'une écran sélectionnée</returns>
        private List<ElementGrilleEcran> ChargerUtilisationEcran()
        {
            // With no current screen, or when the service result fails the business check, an
            // empty list is returned rather than null, so the usage list can always be
            // initialised.
            if (!Module.CurrentItems.CurrentItem.IsNull())
            {
                List<ElementGrilleEcran> elementGrilleEcrans = null;
                // Usages are cached per screen id for the life of the form and never invalidated,
                // so usages changed elsewhere are not reloaded until the form is reopened.
                if (_listeElementGrilleEcranPourEcranId.TryGetValue(Module.CurrentItems.CurrentItem.Id, out elementGrilleEcrans))
                {
                    return elementGrilleEcrans;
                }
                else
                {
                    var retour = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeElementGrilleEcran(Module.CurrentItems.CurrentItem.Id,
                        ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                        ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

                    if (Module.CheckBusinessResult(retour))
                    {
                        // Only successful service results are cached; a failed call returns an
                        // empty list without caching, so the next selection of the same screen
                        // queries the service again.
                        _listeElementGrilleEcranPourEcranId.Add(Module.CurrentItems.CurrentItem.Id, retour.Value);
                        return retour.Value;
                    }
                }
            }
            return new List<ElementGrilleEcran>();
        }


        /// <summary>
        /// Méthode juste avant le déclenchement de l'ajout
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // On an append, focus moves to the information tab and then to the title field. Both
            // are queued at Loaded priority so they run after the new row is set up, in the order
            // queued: the tab first, so the title box is shown before it takes focus.
            if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                // Se positionner sur l'onglet
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.xOngletEcranInfo.Focus();
                }), System.Windows.Threading.DispatcherPriority.Loaded);

                // Se positionner sur le libellé de l'écran
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.xDetailEcranInfo.xTxtTitre.Focus();
                }), System.Windows.Threading.DispatcherPriority.Loaded);
            }
        }

        #endregion Evènements

        #region Méthodes Envoie Données

        /// <summary>
        /// Méthode du proxy pour configurer les donnée d'entrées
        /// </summary>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            var result = new BusinessResult();

            // Sets the flag read by AdministrerListeEcranForm_ParamChanged, which then tolerates a
            // missing parameter.
            Module.TestUiFormProxy = true;
            return result;
        }

        #endregion Méthodes Envoie Données
    }
}
