/*
 * Lookup on vehicles, keyed by Guid and displayed by registration number. LoadEntities chooses the
 * query: when parameters are supplied, TypeFiltrage selects one of two provider queries, each
 * given VehiculeAExclure and either DateAcquisition or DateCession. Without parameters, the
 * provider's full entity list is used. After every provider call, its BusinessResult goes through
 * ThrowBusinessResult before the entities are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common.Liste.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Common.Lookups
{
    /// <summary>
    /// Lookup sur les véhicules.
    /// </summary>
    public class VehiculeLookupModule : UICustomLookupModule<VehiculeLookupModule, VehiculeVisuel, Guid, ListeVehiculesParams>
    {
        /// <summary>
        /// The data provider is fetched through InstanceFor on each access, using the Description
        /// exposed by the full cached provider base.
        /// </summary>
        private VehiculeDataProvider DataProvider
        {
            get { return this.InstanceFor<VehiculeDataProvider>(FullCachedBusinessDataProviderBase<VehiculeDataProvider, Guid, VehiculeVisuel>.Description); }
        }

        /// <summary>
        /// Crée une nouvelle intance de <see cref="VehiculeLookupModule"/>.
        /// </summary>
        public VehiculeLookupModule()
        {
        }

        /// <summary>
        /// Charge la liste des véhicules.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<VehiculeVisuel> LoadEntities()
        {
            // Both start null. If TypeFiltrage matches neither case, null is passed to
            // ThrowBusinessResult and null is returned to the caller.
            BusinessResult result = null;
            IEnumerable<VehiculeVisuel> resultat = null;

            // Filtering needs both the parameter view and its Entity. If either is missing, the
            // unfiltered list is loaded instead.
            if( ( Params != null ) && ( Params.Entity != null ) )
            {
                ListeVehiculesParams parametres = Params.Entity;
                switch( parametres.TypeFiltrage )
                {
                    case EnumFiltrageListeVehicule.AcquisEnRemplacementDe:
                        resultat = DataProvider.ObtenirVehiculesEnRemplacementDe( parametres.VehiculeAExclure, parametres.DateAcquisition, out result );
                        break;

                    case EnumFiltrageListeVehicule.RemplacePar:
                        resultat = DataProvider.ObtenirVehiculesRemplacePar( parametres.VehiculeAExclure, parametres.DateCession, out result );
                        break;
                }
            }
            else
            {
                resultat = DataProvider.GetEntities( out result );
            }

            // Handles the provider outcome from whichever branch ran, before the list is returned.
            ThrowBusinessResult( result );
            return resultat;
        }

        /// <summary>
        /// Récupère l'immatriculation du véhicule.
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        protected override string ViewToText( EntityViewBase<VehiculeVisuel> view )
        {
            // The text shown for a vehicle is its Immatriculation, not its key.
            return view.Entity.Immatriculation;
        }

        /// <summary>
        /// Récupère le véhicule par son code.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override VehiculeVisuel KeyToEntity( Guid key )
        {
            // Guid.Empty stands for no vehicle, so the provider is not called and null is
            // returned.
            if( !key.Equals( Guid.Empty ) )
            {
                BusinessResult result = null;
                VehiculeVisuel vehicule = DataProvider.KeyToEntity( key, out result );
                ThrowBusinessResult( result );
                return vehicule;
            }

            return null;
        }
    }
}
