namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes
{
    using System.Collections.Generic;
	using Lanlavik.Data;
	using Lanlavik.Windows.Input;
	using Lanlavik.Windows.Lookups;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows;

	/// <summary>
	/// Lookup over Etat entities keyed by EntityKey; both lookup paths query with Params.Entity and
	/// return nothing when the business result fails.
	/// </summary>
	public class EtatLookupModule: UICustomLookupModule<EtatLookupModule, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EntityKey, EtatQuery>
	{
        #region Data provider
		private EtatApplicationQueryDataProvider _dataProvider;

		/// <summary>
		/// Service pour éxecuter des requêtes.
		/// </summary>
		private EtatApplicationQueryDataProvider DataProvider
		{
			get
			{
				if (_dataProvider == null)
				{
					// Resolved lazily on first use and then reused for the life of the module.
					_dataProvider = base.InstanceFor<EtatApplicationQueryDataProvider>(EtatApplicationQueryDataProvider.Description);
				}
				return _dataProvider;
			}
		}
        #endregion

        #region Implémentation UICustomLookupModule<T, Params>
		/// <summary>
		/// Transforme la clé en entité pour les fonctions :
		/// RelationTable.Entity
		/// RelationTable.SetEntity
		/// </summary>
		/// <param name="key">Clé à transformer</param>
		/// <returns>Entité correspondant à la clé</returns>
        protected override Etat KeyToEntity(EntityKey key)
		{
            // The entity list is fetched first, and the key is resolved only if that query
            // succeeds; on failure the method returns null.
            var etatsResult = DataProvider.GetEntities(this.Params.Entity);
            Etat entity = null;

            if (CheckBusinessResult(etatsResult))
            {
                entity = DataProvider.KeyToEntity(key);
            }
            return entity;
		}
        /// <summary>
        /// Détermine la List des entités remontées dans la lookup
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<Etat> LoadEntities()
        {
            var etatsResult = DataProvider.GetEntities(this.Params.Entity);
            IEnumerable<Etat> entities = null;

            if (CheckBusinessResult(etatsResult))
            {
                // May be null when the query fails, so callers must accept a null sequence rather
                // than an empty one.
                entities = etatsResult.Value;
            }
            return entities;
        }

        /// <summary>
        /// Détermine le texte ŕ afficher en fonction de l'entité
        /// </summary>
        /// <param name="view">Ligne sélectionnée</param>
        /// <returns>Code de l'état</returns>
        protected override string ViewToText(EntityViewBase<Etat> view)
        {
            // Assumes view and its Entity are non-null; the displayed text is the Code only.
            return view.Entity.Code;
        }
		#endregion
	}
}
