/*
 * Read-only list module showing the parametrization versions of the active perimeter that are
 * either in production or awaiting validation. The constructor subscribes Manager_LoadExecuted to
 * the manager's load event, and OnInitialized then calls Manager.LoadExecutedDefault after base
 * initialization. The handler queries the service for the perimeter's active versions, checks the
 * business result, and loads only the versions with one of the two statuses into CurrentEntities.
 * When the check fails, CurrentEntities is not loaded.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
	/// Contient la définition du module <see cref="InformationsParametragesActifsModule"/>.
	/// </summary>
	public class InformationsParametragesActifsModule : UIListModule<VersionParametrage, VersionParametrageView>
    {
        #region Méthodes

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public InformationsParametragesActifsModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {
            // The handler is attached in the constructor, before OnInitialized runs, so it is
            // already subscribed when LoadExecutedDefault is called.
            Manager.LoadExecuted += Manager_LoadExecuted;
        }

        /// <inheritdoc />
        public override void OnInitialized()
        {
            base.OnInitialized();

            Manager.LoadExecutedDefault(this);
        }

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The perimeter used for the query is the UI context's active perimeter
            // (PerimetreIdActif), read at the time the load runs.
            Wait.ShowWaitStatus();
            // Chargement des versions de paramétrages
            BusinessResult<System.Collections.Generic.List<VersionParametrage>> versionResult = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListeVersionActivePourPerimetre(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

            // Vérification du résultat de l'appel au service
            if (CheckBusinessResult(versionResult))
            {
                // Lier les versions à l'IHM
                CurrentEntities.LoadFrom(versionResult.Value.FindAll(version => (version.Statut == EnumStatutVersion.EnProduction) || (version.Statut == EnumStatutVersion.EnAttenteValidation)));
            }
        }
        #endregion
    }
}
