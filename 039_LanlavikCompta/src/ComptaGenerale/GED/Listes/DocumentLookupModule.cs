using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.VisualisationDocument;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.GED.Listes
{
    /// <summary>
    /// Lookup keyed by document Guid, filtered by file, entity, period and association type from
    /// Params.Entity.
    /// </summary>
    public class DocumentLookupModule : UICustomLookupModule<DocumentLookupModule, Document, DocumentView, Guid, ParamLookupDocument>
    {
        private DocumentDataProvider DataProvider { get { return InstanceFor(DocumentDataProvider.Description); } }

        /// <summary>
        /// Chargement de la liste complet des entités
        /// </summary>
        protected override IEnumerable<Document> LoadEntities()
        {
            // Charger toutes les entités
            BusinessResult<List<Document>> result = DataProvider.ChargerListeDocument(Params.Entity.DossierId, Params.Entity.EntiteId, Params.Entity.PeriodeId, Params.Entity.TypeAssociation);

            // A failed business result or a null list both end in an empty list, so callers never
            // receive null.
            if (CheckBusinessResult(result) && result.Value != null)
            {
                // The order by file name is only applied on this path. It is deferred, so it runs
                // when the caller enumerates.
                return result.Value.OrderBy(doc => doc.NomFichier);
            }

            return new List<Document>();

        }

        /// <summary>
        /// Récupérer une entité à partir de sa clé unique
        /// </summary>
        protected override Document KeyToEntity(Guid key)
        {
            // Reloads and re-sorts the whole list on every lookup, then compares identifiers with
            // GuidHelper.IsEqual. Returns null when no document has the key or when loading fails.
            return LoadEntities().FirstOrDefault(x => GuidHelper.IsEqual(x.Id, key));
        }

        /// <summary>
        /// Récupérer le texte affiché dans le composant lié au lookup
        /// à partir d'une vue (résultat de la boîte de dialogue)
        /// </summary>
        protected override string ViewToText(DocumentView view)
        {
            return view.NomFichier;
        }
    }
}
