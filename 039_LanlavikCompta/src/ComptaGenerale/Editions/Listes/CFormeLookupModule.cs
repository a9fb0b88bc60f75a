using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Listes
{
	/// <summary>
	/// Récupère la liste des formes calculée
	/// </summary>
	public class CFormeLookupModule : UICustomLookupModule< CFormeLookupModule, CForme, CFormeView, EntityKey, CFormeFiltre, CFormeFiltreView >
    {
        #region UICustomLookupModule implementation

        /// <summary>
        /// Convert an CFormeView to a string, it is used by autocompletion and Display
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        protected override string ViewToText( CFormeView view )
        {
            return view.Entity.Code;
        }

        /// <summary>
        /// Convert the key to an entity
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override CForme KeyToEntity( EntityKey key )
        {
            // Returns only the Value of the provider's result; any failure carried by that result
            // is not checked here.
            return InstanceFor<CFormeDataProvider>( CFormeDataProvider.Description ).KeyToEntity( key ).Value;
        }

        /// <summary>
        /// Acces à la liste des entités
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<CForme> LoadEntities()
        {
            BusinessResult<IEnumerable<CForme>> resultat = new BusinessResult<IEnumerable<CForme>>();
            // The list is filtered by the current collaborator, the running mode, the agricultural
            // flag and the module-rights filter before any lookup-side filtering.
            BusinessResult<IEnumerable<CForme>> resultatListeForme = InstanceFor<CFormeDataProvider>( CFormeDataProvider.Description ).ObtenirListeFormesFiltree(
                EntreeComptaUIContext.DefaultContext.CodeCollaborateur, ApplicationHelper.ModeFonctionnement, EntreeComptaUIContext.DefaultContext.CollaGereSpecificiteAgricole, Params.FiltrageDroitModule.Value );
            resultat.Merge( resultatListeForme );

            if ( resultat.IsSuccess )
            {
                // Lookup-side filtering applies only when filter parameters are supplied;
                // otherwise the provider's list is shown as is.
                if ( Params.Entity != null )
                {
                    // A successful result with a null list leaves the merged result's Value unset,
                    // so null is returned.
                    if ( resultatListeForme.Value != null )
                    {
                        resultat.Value = DonnerListeFiltree( resultatListeForme.Value );
                    }
                }
                else
                {
                    resultat.Value = resultatListeForme.Value;
                }
            }
            else
            {
                CheckBusinessResult( resultat );
                // Null on failure, after the error has been reported.
                return null;
            }

            return resultat.Value;
        }

        /// <summary>
        /// Créé le liste des formes des états à afficher dans la lookup
        /// </summary>
        /// <param name="listeForme"></param>
        /// <returns></returns>
        private IEnumerable<CForme> DonnerListeFiltree( IEnumerable<CForme> listeForme )
        {
            // The rights provider instance is obtained but its result is not used in the filtering
            // below.
            InstanceFor<DroitsComptaDataProvider>( DroitsComptaDataProvider.DefaultDescription );

            bool accept = true;
			foreach ( CForme forme in listeForme )
            {
				// TypeStructure 0 accepts every structure; 1 keeps forms with Structure 0, 2 keeps
				// forms with Structure 1. Any other value rejects every form.
				accept = ( Params.TypeStructure == 0 ||
                          Params.TypeStructure == 1 && forme.Structure == 0 || Params.TypeStructure == 2 &&
						  forme.Structure == 1 );

                // With TypeUtilisateur 0 and TypeStructure 2, only BELLATRO-owned forms are kept.
                if ( Params.TypeUtilisateur == 0 && Params.TypeStructure == 2 )
                {
                    accept = accept && forme.Propriete == TypePropriete.IS;
                }

                // Reads AfficherFormeUTI.Value without checking HasValue, so both flags must be
                // set whenever AfficherFormeBELLATRO is true.
                if ( Params.AfficherFormeBELLATRO.HasValue && Params.AfficherFormeBELLATRO.Value && !Params.AfficherFormeUTI.Value )
                {
                    accept = accept && forme.Propriete == TypePropriete.IS;
                }

                // Showing both BELLATRO and UTI, or neither, applies no ownership restriction.
                if ( Params.AfficherFormeUTI.HasValue && Params.AfficherFormeUTI.Value && !Params.AfficherFormeBELLATRO.Value )
                {
                    accept = accept && forme.Propriete == TypePropriete.UT;
                }

                if ( !StringHelper.IsNullOrEmpty( Params.LibelleContient ) )
                {
                    // Case-insensitive substring match; a form with no label is rejected whenever
                    // a label filter is set.
                    accept = accept && !StringHelper.IsNullOrEmpty( forme.Libelle ) &&
						( forme.Libelle.IndexOf( Params.LibelleContient, StringComparison.OrdinalIgnoreCase ) >= 0 );
                }

                // Vérification du type de la forme à afficher dans la liste.
                if ( Params.ListeTypeForme != null && Params.ListeTypeForme.HasElement() )
                {
					// A non-empty type list keeps only forms whose type is in it; a null or empty
					// list accepts every type.
					bool typeTrouve = false;

					foreach ( TypeForme typeForme in Params.ListeTypeForme )
                    {
						if ( forme.TypeForme == typeForme )
						{
							typeTrouve = true;
							break;
						}
                    }

					// Traitement de la forme qui doit être retournée à la liste
					if ( !typeTrouve )
						accept = false;
				}

                // Results are yielded lazily, so the filters run when the lookup enumerates the
                // list.
                if ( accept )
					yield return forme;
            }
        }
        #endregion

        /// <summary>
        /// ClearFilters
        /// </summary>
        public override void ClearFilters()
        {
            // Only these three filters are reset here; structure, user type and type list are left
            // to the base class.
            Params.LibelleContient = "";
            Params.AfficherFormeBELLATRO = false;
            Params.AfficherFormeUTI = false;

            base.ClearFilters();
        }
    }
}
