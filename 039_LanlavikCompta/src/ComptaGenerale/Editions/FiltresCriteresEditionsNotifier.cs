using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Données passées de l'IHM vers la viewModel
    /// </summary>
    public class FiltresCriteresEditionsEventArgs : System.EventArgs
    {
        /// <summary>
        /// Préparation des filtres issus de fenêtres xaml sélection filtres.
        /// 
        /// Synchronisation avec liste bloc des filtres ou 
        /// toutes les infos sont rensignés IsSelected , Valeur min
        /// </summary>
        public FiltresEditionUI Filtres { get; set; }
    }

    /// <summary>
    /// Classe de notifier soulevant des évènements de façon statique sur la vue vers la view modèle
    /// </summary>
    public static class FiltresCriteresEditionsUINotifier
    {
        #region Declaration
        /// <summary>
        /// Created on first read of Description, not at type load, so no description exists until
        /// some screen or view model asks for it.
        /// </summary>
        private static ObjectDescription<UINotifier<FiltresCriteresEditionsEventArgs>> _description = null;
        #endregion

        /// <summary>
        /// Récupère la description de l'objet
        /// </summary>
        public static ObjectDescription<UINotifier<FiltresCriteresEditionsEventArgs>> Description
        {
            get
            {
                // This check has no lock, so two threads reading Description at the same time
                // could each build a description.
                if( _description == null )
                {
                    // Global scope means every screen and view model reaching this property shares
                    // one notifier for the filter events.
                    _description = new ObjectDescription<UINotifier<FiltresCriteresEditionsEventArgs>>(ObjectScope.Application);
                }
                return _description;
            }
        }
    }
}
