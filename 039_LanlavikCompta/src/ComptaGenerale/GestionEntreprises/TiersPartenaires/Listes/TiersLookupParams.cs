using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Listes
{
    /// <summary>
    /// Paramètre qui sera transmis dans le Lookup.
    /// </summary>
    [DataContract]
    public class TiersLookupParams : LibrairiesTechniques.Listes.IEtalonLookupParams
    {
        #region IEtalonLookupParams Membres
        /// <summary>
        /// Part of the standard-list lookup contract; together with the other data members it is
        /// carried through data contract serialization when the lookup parameters are passed on.
        /// </summary>
        [DataMember]
        public bool ActiverGestionEtalon { get; set; }

        #endregion

        [DataMember]
        public Boolean AutoriseCreationAutomatique { get; set; }
        
        [DataMember]
        public Boolean AutoriseSaisieInexistant { get; set; }

        /// <summary>
        /// Role used to filter the search; it is only meant to be chosen when
        /// EstSelectionRoleTiersPossible is true.
        /// </summary>
        [DataMember]
        public EnumRoleTiers RoleTiers { get; set; }

        #region Critères de recherche
        [DataMember]
        public String Code { get; set; }

        [DataMember]
        public String Nom { get; set; }

        [DataMember]
        public String CodePostal { get; set; }

        [DataMember]
        public String Commune { get; set; }

        [DataMember]
        public String Telephone { get; set; }

        [DataMember]
        public Boolean AfficherTiersMasques { get; set; }

        /// <summary>
        /// Permet de grisé la possibilité de filtrer par rôle tiers.
        /// 
        /// Si false :
        /// _ on grise le ET logique dans le filtre de recherche ( Rôle = "ALL" )
        /// _ il sera impossible de choisir le rôle tiers
        /// _ Le @Role sera toujours égal à CFGIP_ROLE_TOUS
        /// </summary>
        [DataMember]
        public Boolean EstSelectionRoleTiersPossible { get; set; }
        #endregion

        public TiersLookupParams()
            : base()
        {
        }
        /// <summary>
        /// Account used as a search criterion. Guid.Empty is its default when no account is chosen.
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }
    }
}
