/*
 * Describes the TbBordCommentaire exchange table, in schema CO through DescriptionTableTbBord, as
 * three columns: DomaineId (int), TbBordId (Guid) and Commentaire (string). Each column property
 * builds a new DataColumn on every access, so the lists and the two DonnerColonne methods hand
 * back separate objects that share only name and type. DonnerNomChampPerimetreId is not overridden
 * and keeps the base default of null.
 */
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
    /// <summary>
    /// Descripteur d'échange pour la table TbBordCommentaire.
    /// </summary>
    public class DescripteurTableTbBordCommentaire
        : DescriptionTableTbBord
    {
        /// <inheritdoc />
        public override string Nom { get { return "TbBordCommentaire"; } }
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
        //  Commentaire --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Commentaire.
        /// </summary>
        public virtual DataColumn Commentaire { get { return new DataColumn("Commentaire", typeof(string)); } }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Gives every column in a fixed order: DomaineId, TbBordId, Commentaire. A property
            // added above but left out of this list is not part of the field list this descriptor
            // reports.
            return new List<DataColumn>()
            {
                DomaineId,
                TbBordId,
                Commentaire,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key is DomaineId plus TbBordId, so a domain holds at most one comment row per
            // dashboard. Commentaire is the only non-key column. Match these columns against those
            // of DonnerListeChamp by ColumnName, never by reference, since each access yields a
            // new object.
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
