/*
 * Describes the GEEtatFormeExpression table: its name, seven typed columns and a five-column
 * primary key. Each form of a state version carries two string expressions, one for the summary
 * and one for the title. The role overrides give the base descriptor the perimeter, state code,
 * state type and version number columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEEtatFormeExpression : DescriptionTableGEEtatVersion
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEEtatFormeExpression"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Columns are created anew on each property read. No instance is shared between the field
        /// list, the key list and the role methods.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get { return new DataColumn("PerimetreId", typeof(Guid)); }
        }

        public virtual DataColumn TypeEtatId
        {
            get { return new DataColumn("TypeEtatId", typeof(short)); }
        }

        public virtual DataColumn GEEtatCode
        {
            get { return new DataColumn("GEEtatCode", typeof(string)); }
        }

        public virtual DataColumn NoVersion
        {
            get { return new DataColumn("NoVersion", typeof(string)); }
        }

        public virtual DataColumn GEEtatFormeId
        {
            get { return new DataColumn("GEEtatFormeId", typeof(Guid)); }
        }

        /// <summary>
        /// ExpressionSommaire and ExpressionTitre are the only non-key columns. Both are plain
        /// strings stored side by side in the same row.
        /// </summary>
        public virtual DataColumn ExpressionSommaire
        {
            get { return new DataColumn("ExpressionSommaire", typeof(string)); }
        }

        public virtual DataColumn ExpressionTitre
        {
            get { return new DataColumn("ExpressionTitre", typeof(string)); }
        }
        #endregion

        public override DataColumn DonnerColonnePerimetreId()
        {
            return PerimetreId;
        }

        public override DataColumn DonnerColonneCodeEtat()
        {
            return GEEtatCode;
        }

        public override DataColumn DonnerColonneTypeEtat()
        {
            return TypeEtatId;
        }

        public override DataColumn DonnerColonneNoVersion()
        {
            return NoVersion;
        }

        public override List<DataColumn> DonnerListeChamp()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                NoVersion,
                GEEtatFormeId,
                ExpressionSommaire,
                ExpressionTitre
            };
        }

        /// <summary>
        /// The key matches the condition and criteria tables, so one expression pair exists per
        /// form id within a state version.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                NoVersion,
                GEEtatFormeId
            };
        }
        #endregion
    }
}
