using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Cette classe decrit la table IpaColonneFin
    /// </summary>
    public class DescripteurTableIpaColonneFin : DescriptionTableIpaInterface
    {

        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom { get { return "IpaColonneFin"; } }
        /// <summary>
        /// Donne le DomaineId
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get
            {
                // Here DomaineId is Int32. DescripteurTableIpaColonne declares the same column as
                // int, so the type is the same in both tables.
                return new DataColumn("DomaineId", typeof(Int32));
            }
        }
        /// <summary>
        /// Donne l'Id de l'objet IPA interface
        /// </summary>
        public virtual DataColumn IpaInterfaceId
        {
            get
            {
                return new DataColumn("IpaInterfaceId", typeof(Guid));
            }
        }
        /// <summary>
        /// Donne l'Id du segment ipa
        /// </summary>
        public virtual DataColumn IpaSegmentId
        {
            get
            {
                return new DataColumn("IpaSegmentId", typeof(Guid));
            }
        }

        /// <summary>
        /// Donne l'Id de l'objet
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        /// <summary>
        /// Donne l'index
        /// </summary>
        public virtual DataColumn Index
        {
            get
            {
                return new DataColumn("Index", typeof(Int32));
            }
        }
       /// <summary>
       /// Donne la olonne DomaineId
       /// </summary>
       /// <returns></returns>
        public override DataColumn DonnerColonneDomaineId()
        {
            return this.DomaineId;
        }
        /// <summary>
        /// Donne la colonne IpaInterfaceId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneIpaInterfaceId()
        {
            return this.IpaInterfaceId;
        }
        /// <summary>
        /// Donne la liste des colonnes
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Index is the only column that is not part of the key.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId, this.IpaSegmentId, this.Id, this.Index};
        }
        /// <summary>
        /// Donne la liste des champs de la clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // This key has the same four parts as IpaColonne.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId, this.IpaSegmentId, this.Id };
        }
    }
}
