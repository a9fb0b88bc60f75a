/*
 * Describes the TbBordCondition exchange table, in schema CO through DescriptionTableTbBord, as
 * three columns: DomaineId (int), TbBordId (Guid) and Condition (string). Every column property
 * returns a newly built DataColumn on each call, so the field list, the key list and
 * DonnerColonneDomaineId or DonnerColonneTbBordId never share an instance. With no override,
 * DonnerNomChampPerimetreId returns the base default of null.
 */
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
    /// <summary>
    /// Descripteur d'échange pour la table TbBordCondition.
    /// </summary>
    public class DescripteurTableTbBordCondition
        : DescriptionTableTbBord
    {
        /// <inheritdoc />
        public override string Nom { get { return "TbBordCondition"; } }
        //********************************************************************
        //  DomaineId --int
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de DomaineId.
        /// </summary>
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(int)); } }
        //********************************************************************
        //  TbBordId --Guid
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordId.
        /// </summary>
        public virtual DataColumn TbBordId { get { return new DataColumn("TbBordId", typeof(Guid)); } }
        //********************************************************************
        //  Condition --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Condition.
        /// </summary>
        public virtual DataColumn Condition { get { return new DataColumn("Condition", typeof(string)); } }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Columns come in a fixed order: DomaineId, TbBordId, Condition. A new column property
            // shows up in the reported fields only once it is also added to this list.
            return new List<DataColumn>()
            {
                DomaineId,
                TbBordId,
                Condition,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // DomaineId plus TbBordId form the key, so each dashboard has at most one condition
            // row per domain. Condition is the only column outside the key. Compare these with the
            // field list by ColumnName, as each is a separate object.
            return new List<DataColumn>()
            {
                DomaineId,
                TbBordId,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override DataColumn DonnerColonneDomaineId() { return DomaineId; }

        //********************************************************************
        /// <inheritdoc/>
        public override DataColumn DonnerColonneTbBordId() { return TbBordId; }
    }
}
