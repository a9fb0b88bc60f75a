/*
 * Loads a single branch for the selection module and positions its version list on the version the
 * caller names. A null parameter changes nothing.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Logging;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Collections;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Filtering;
using Lanlavik.Windows.Filtering.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Logging.FormLog;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class SelectionnerBrancheModule : UIItemModule<ParamBranche, ParamBrancheView>
    {
        #region Variables

        /// <summary>Variable locale afin de stocker les paramètres du contexte d'utilisation
        /// du modale de sélection d'une branche.</summary>
        private ParamSelectionnerBrancheForm _contexteUtilisation;

        #endregion

        #region Méthodes

        #region Initialiser
        /// <summary>
        /// Initialise le formulaire avec les paramètres passé par l'appelant.
        /// </summary>
        /// <param name="parametres">Paramètre du contexte de sélection d'une branche.</param>
        public void Initialiser(ParamSelectionnerBrancheForm parametres)
        {
            if (parametres != null)
            {
                // Only replaced when parameters are supplied, so a later null call keeps this
                // context.
                _contexteUtilisation = parametres;

                // Métier
                BusinessResult<ParamBranche> result = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(parametres.ArbreId, parametres.BrancheId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, true, true, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                // On a failed result the entity and the version selection stay as they were.
                if (CheckBusinessResult(result))
                {
                    
                    CurrentEntity = result.Value;
                    if (this.CurrentItem != null)
                    {
                        // Must follow the assignment of CurrentEntity, since the list being
                        // positioned belongs to the newly loaded item; the target is the caller's
                        // CaracteristiqueBrancheId.
                        this.CurrentItem.ListeParamCaracteristiqueBranche.MoveCurrentTo(parametres.CaracteristiqueBrancheId);
                    }
                }
            }
        }
        #endregion
       
        #endregion
    }
}
