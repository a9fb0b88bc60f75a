using System.Collections.Generic;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using System;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Module pour l'edition des paramètres des filtres 
    /// </summary>
    public class AdvancedFilterParametersModule : UIListModule<Filter, FilterParameterView>
    {
        #region Méthodes

        /// <summary>
        /// Methode d'initialisation appellée par l'application
        /// </summary>
        /// <param name="filters">liste de filtres</param>
        /// <param name="allowedFields">liste de filtres autorisés</param>
        public void Initialize(IList<Filter> filters, IList<FilterField> allowedFields)
        {
            //alimentation du cache d'information de lookup (zoom personnalisé)
            InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription)
                .CacheEmpty();
            // The lookup cache is emptied first so fields from an earlier call do not remain; it
            // must be filled before rows load, since their views read lookup data from it.
            InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription)
                .AddRange(allowedFields);

            //initialisations
            if (filters != null)
            {
                List<Filter> listEntities = new List<Filter>();
                // Deep copies so the caller's Filter instances stay unchanged until the values are
                // read back.
                CloneableManager.DeepCopy(filters, listEntities);
                this.CurrentEntities.LoadFrom(listEntities);
            }

            // requete pour avoir la valeur au chargement
            foreach (FilterParameterView filter in this.CurrentItems)
            {
                // Each row enters edit in Update state so its current value is requested as soon
                // as it loads; GetCurrentFilterElements throws while the module is still editing.
                filter.BeginEdit();
                filter.SetEditState(EditState.Editing);
            }
        }

        #endregion


        /// <summary>
        /// Retourne les paramètres des filtres tels qu'ils sont actuellement
        /// Lance une exception si la méthode est appelée alors que l'editeur est encore en Edit, Entity pas à jour
        /// avec la saisie à ce stade
        /// </summary>
        public IList<Filter> GetCurrentFilterElements
        {
            get
            {
                List<Filter> result = null;
                if (this.IsEditing)
                    throw new InvalidOperationException("Filtre avancé - Méthode appelée alors que le module est encore en Edit. Entity n'est donc pas à jour");

                // Null rather than an empty list when there are no rows.
                if (this.CurrentItems.Count != 0)
                {
                    result = new List<Filter>();

                    //on ne parcourt pas UpdatingEntity sinon les clones sont perdus -> pb
                    foreach (FilterParameterView filterView in this.CurrentItems)
                    {
                        result.Add(filterView.Entity);
                    }
                }
                return result;
            }
        }
    }
}
