/*
 * Describes the TbIndicateur exchange table in schema CO, taken from DescriptionTableTbIndicateur
 * rather than the dashboard base, as twelve typed columns. Each column property returns a new
 * DataColumn every time it is read, so DonnerListeChamp, DonnerListeChampClePrimaire,
 * DonnerColonneDomaineId and DonnerColonneTbIndicateurId each return their own objects, equal only
 * by name and type. The indicator identity is the Id column, which DonnerColonneTbIndicateurId
 * exposes. Unlike the base default of null, DonnerNomChampPerimetreId here reports the name of the
 * PerimetreId column.
 */
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
    /// <summary>
    /// Descripteur d'échange pour la table TbIndicateur.
    /// </summary>
    public class DescripteurTableTbIndicateur
        : DescriptionTableTbIndicateur
    {
        /// <inheritdoc />
        public override string Nom { get { return "TbIndicateur"; } }
        //********************************************************************
        //  DomaineId --int
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de DomaineId.
        /// </summary>
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(int)); } }
        //********************************************************************
        //  Id --Guid
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Id.
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(Guid)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbIndicateurTypeId.
        /// </summary>
        public virtual DataColumn TbIndicateurTypeId { get { return new DataColumn("TbIndicateurTypeId", typeof(short)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbIndicateurSensAmeliorationId.
        /// </summary>
        public virtual DataColumn TbIndicateurSensAmeliorationId { get { return new DataColumn("TbIndicateurSensAmeliorationId", typeof(short)); } }
        //********************************************************************
        //  PerimetreId --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de PerimetreId.
        /// </summary>
        public virtual DataColumn PerimetreId { get { return new DataColumn("PerimetreId", typeof(Guid)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbIndicateurModeCumulId.
        /// </summary>
        public virtual DataColumn TbIndicateurModeCumulId { get { return new DataColumn("TbIndicateurModeCumulId", typeof(short)); } }
        //********************************************************************
        //  Code --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Code.
        /// </summary>
        public virtual DataColumn Code { get { return new DataColumn("Code", typeof(string)); } }
        //********************************************************************
        //  Libelle --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Libelle.
        /// </summary>
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(string)); } }
        //********************************************************************
        //  EstRepriseSoldeN1Cumul -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstRepriseSoldeN1Cumul.
        /// </summary>
        public virtual DataColumn EstRepriseSoldeN1Cumul { get { return new DataColumn("EstRepriseSoldeN1Cumul", typeof(bool)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de DtModif.
        /// </summary>
        public virtual DataColumn DtModif { get { return new DataColumn("DtModif", typeof(DateTime)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordUniteAffichageId.
        /// </summary>
        public virtual DataColumn TbBordUniteAffichageId { get { return new DataColumn("TbBordUniteAffichageId", typeof(short)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de NbDecimale.
        /// </summary>
        public virtual DataColumn NbDecimale { get { return new DataColumn("NbDecimale", typeof(short)); } }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Lists all twelve columns in a fixed order: the two key columns first, then the short
            // type, direction and cumulation ids around the Guid PerimetreId, then Code, Libelle,
            // EstRepriseSoldeN1Cumul and DtModif, and last TbBordUniteAffichageId and NbDecimale.
            // Keep this order stable when adding a property, append it here or it is not among the
            // reported fields.
            return new List<DataColumn>()
            {
                DomaineId,
                Id,
                TbIndicateurTypeId,
                TbIndicateurSensAmeliorationId,
                PerimetreId,
                TbIndicateurModeCumulId,
                Code,
                Libelle,
                EstRepriseSoldeN1Cumul,
                DtModif,
                TbBordUniteAffichageId,
                NbDecimale,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key is DomaineId plus Id, so the same Id may exist once in each domain. Every
            // other column is outside the key. Match these against DonnerListeChamp by ColumnName,
            // since each access yields a different object.
            return new List<DataColumn>()
            {
                DomaineId,
                Id,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override DataColumn DonnerColonneDomaineId() { return DomaineId; }


        //********************************************************************
        /// <inheritdoc/>
        public override DataColumn DonnerColonneTbIndicateurId() { return Id; }

        /// <inheritdoc />
        public override string DonnerNomChampPerimetreId()
        {
            // Reads ColumnName from a freshly built column and so returns "PerimetreId". Renaming
            // the PerimetreId property's column changes this result too, as both come from the
            // same getter.
            return PerimetreId.ColumnName;
        }
    }
}
