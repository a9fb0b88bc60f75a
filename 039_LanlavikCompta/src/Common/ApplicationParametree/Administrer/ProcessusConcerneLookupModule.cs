/*
 * Lookup over Processus entities keyed by Guid, whose list is supplied entirely by the caller.
 * LoadEntities returns the ListeElementAAfficher collection from ParamLookupLocal without calling
 * a service or filtering. Resolving a single key goes through the Processus data provider, so a
 * key may resolve to a process that is not in the displayed list. Display text is the entity's
 * Libelle, and null views or entities throw.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
	/// Contient la définition du module <see cref="ProcessusConcerneLookupModule"/>.
	/// </summary>
	public class ProcessusConcerneLookupModule : UICustomLookupModule<ProcessusConcerneLookupModule, Processus, Guid, ParamLookupLocal<Processus>>
    {
        #region Méthodes        

        /// <inheritdoc />
        protected override Processus KeyToEntity(Guid key)
        {
           
            // The provider is called with the key and null as its second argument, and the
            // business result is checked before Value is returned.
            var resultat = InstanceFor(ProcessusDataProvider.DataProviderDescription).ObtenirProcessus(key, null);
            CheckBusinessResult(resultat);
            return resultat.Value;
        }

        /// <inheritdoc />
        protected override IEnumerable<Processus> LoadEntities()
        {
            // The caller's collection is returned as is; if ListeElementAAfficher was never set,
            // null is returned.
            return Params.Entity.ListeElementAAfficher;
        }

        /// <inheritdoc />
        protected override Guid EntityToKey(Processus entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }

            return entity.Id;
        }

        /// <summary>
        /// Obtient le texte à afficher en fonction des informations contenues dans la vue.
        /// </summary>
        protected override string ViewToText(EntityViewBase<Processus> view)
        {
            // A null view raises ArgumentNullException, whereas similar lookups fall back to an
            // empty string.
            if (view == null)
            {
                throw new ArgumentNullException("view", "La view passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }

            if (view.Entity == null)
            {
                // A view without an entity also raises ArgumentNullException, reported under the
                // view parameter name.
                throw new ArgumentNullException("view", "L'entité de la view passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }

            return view.Entity.Libelle;
        }
        #endregion
    }
}
