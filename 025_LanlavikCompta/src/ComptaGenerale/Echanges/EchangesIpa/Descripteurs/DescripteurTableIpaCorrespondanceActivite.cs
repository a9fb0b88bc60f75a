using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Cette classe decrit la table IpaCorrespondanceActivite
    /// </summary>
    public class DescripteurTableIpaCorrespondanceActivite : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom { get { return "IpaCorrespondanceActivite"; } }
        /// <summary>
        /// Donne le DomaineId
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(Int32));
            }
        }
        /// <summary>
        /// Donne l'Id de l'objet IPA interfae
        /// </summary>
        public virtual DataColumn IpaInterfaceId
        {
            get
            {
                return new DataColumn("IpaInterfaceId", typeof(Guid));
            }
        }
        /// <summary>
        /// Donne l'id de l'objet 
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        /// <summary>
        /// Donne le numero d'ordre
        /// </summary>
        public virtual DataColumn NoOrdre
        {
            get
            {
                return new DataColumn("NoOrdre", typeof(Int32));
            }
        }
        /// <summary>
        /// donne ll masque active entrée
        /// </summary>
        public virtual DataColumn MasqueActiEntree
        {
            get
            {
                return new DataColumn("MasqueActiEntree", typeof(String));
            }
        }
        /// <summary>
        /// Donne le masque actii sortie
        /// </summary>
        public virtual DataColumn MasqueActiSortie
        {
            get
            {
                return new DataColumn("MasqueActiSortie", typeof(String));
            }
        }
        /// <summary>
        /// Donne la colonne DomaineId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneDomaineId()
        {
            return this.DomaineId;
        }
        /// <summary>
        /// donne la colonne IpaInterfaceId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneIpaInterfaceId()
        {
            return this.IpaInterfaceId;
        }
        /// <summary>
        /// Donne la liste des champs
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChamp()
        {
            // The columns are listed with the key columns first, then the order number and the
            // activity masks.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId,
            this.Id, this.NoOrdre, this.MasqueActiEntree, this.MasqueActiSortie};
        }
        /// <summary>
        /// Donne la liste das champs de la clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // Several mappings can share one interface because Id is part of the key. NoOrdre is
            // not in the key.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId,
            this.Id };
        }
    }
}
