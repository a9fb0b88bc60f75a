/*
 * Read-only list module that holds ReceptionCynebexFactUI entities and shows them through
 * ReceptionCynebexFactUIView items. InitialiserListeDonnees loads a caller's list into the entity
 * collection and refreshes the item view.
 */
using System.Collections.Generic;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Module for the ReceptionCynebexFactDonneesForm WPF form
    /// </summary>
    public class ReceptionCynebexFactDonneesModule : UIListModule<ReceptionCynebexFactUI, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUIView>
    {
        #region Constructors

        /// <summary>
        /// Returns a ReceptionCynebexFactDonneesModule.
        /// </summary>
        public ReceptionCynebexFactDonneesModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {
        }

        #endregion Constructors

        #region Internal Methods

        /// <summary>
        /// Called by the form just before it is shown. Loading and then refreshing makes the grid
        /// show the given entities.
        /// </summary>
        internal void InitialiserListeDonnees(List<ReceptionCynebexFactUI> listeDonnees)
        {
            this.CurrentEntities.LoadFrom(listeDonnees);
            // Without this refresh the item view would not be rebuilt after the load.
            this.CurrentItems.Refresh();
        }

        #endregion Internal Methods
    }
}
