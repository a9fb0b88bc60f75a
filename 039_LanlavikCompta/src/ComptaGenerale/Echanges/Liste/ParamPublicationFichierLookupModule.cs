/*
 * Lookup module for ParamPublicationFichier that reads its data through the
 * FournisseurDonneesParamPublicationFichier provider, obtained with InstanceFor and the provider's
 * Description. Each BusinessResult is passed to CheckBusinessResult. A failed single lookup yields
 * null and a failed full load yields an empty list. Entries display as code and label joined by "
 * - ".
 */
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Liste
{
    /// <summary>
    /// Classe de type Module de lookup pour ParamPublicationFichier.
    /// </summary>
    public class ParamPublicationFichierLookupModule : UICustomLookupModule<ParamPublicationFichierLookupModule, ParamPublicationFichier, string>
    {
        /// <summary>
        /// Obtient le ParamPublicationFichier correspondant à la clé spécifiée.
        /// </summary>
        protected override ParamPublicationFichier KeyToEntity(string key)
        {
            // Stays null when the check fails, so an unknown or failing key gives no entity.
            ParamPublicationFichier parampublicationfichier = null;
            BusinessResult<ParamPublicationFichier> getEntityResult = this.InstanceFor<FournisseurDonneesParamPublicationFichier>(FournisseurDonneesParamPublicationFichier.Description).KeyToEntity(key);
            if (this.CheckBusinessResult(getEntityResult))
            {
                parampublicationfichier = getEntityResult.Value;
            }
            return parampublicationfichier;
        }
        
        /// <summary>
        /// Charge la liste complète des ParamPublicationFichier.
        /// </summary>
        protected override IEnumerable<ParamPublicationFichier> LoadEntities()
        {
            // Starts as an empty list so a failed load returns no rows rather than null.
            IEnumerable<ParamPublicationFichier> parampublicationfichierCollection = new List<ParamPublicationFichier>();
            BusinessResult<IEnumerable<ParamPublicationFichier>> getEntitiesResult = this.InstanceFor<FournisseurDonneesParamPublicationFichier>(FournisseurDonneesParamPublicationFichier.Description).GetEntities();
            if (this.CheckBusinessResult(getEntitiesResult))
            {
                parampublicationfichierCollection = getEntitiesResult.Value;
            }
            return parampublicationfichierCollection;
        }

        protected override string ViewToText(EntityViewBase<ParamPublicationFichier> view)
        {
            // For example, Code "P01" and Libelle "Banque" display as "P01 - Banque".
            return view.Entity.Code + " - " + view.Entity.Libelle;
        }
    }
}
