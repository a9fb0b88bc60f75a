/*
 * Loads a read-only list with the number of duplicate entries for each dossier, using the
 * duplicate-entry service. The constructor hooks the manager's load event, and the handler fills
 * CurrentEntities from the service result.
 */
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.NombreEcritureDoublon
{
    public class NombreEcritureDoublonModule : UIListModule<DossierNombreEcritureDoublon, DossierNombreEcritureDoublonView>
    {
        #region Constructors

        static NombreEcritureDoublonModule()
        {
        }

        public NombreEcritureDoublonModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {
            // The handler is subscribed before LoadExecutedDefault is called on the manager.
            this.Manager.LoadExecuted += Manager_LoadExecuted;
            this.Manager.LoadExecutedDefault(this);
        }

        #endregion

        #region Private Methods

        private void Manager_LoadExecuted(object sender, Windows.Data.ExecutedEventArgs e)
        {
            BusinessResult<List<DossierNombreEcritureDoublon>> br = ServiceProviderHelper<IDoublonEcritureService>.Instance.DonnerListeDossierNombreEcritureDoublon();
            // The list is filled only when CheckBusinessResult accepts the result and a value came
            // back. Otherwise the current entities stay unchanged.
            if (CheckBusinessResult(br))
            {
                if (br.Value != null)
                {
                    CurrentEntities.LoadFrom(br.Value);
                }
            }
        }
        #endregion
    }
}
