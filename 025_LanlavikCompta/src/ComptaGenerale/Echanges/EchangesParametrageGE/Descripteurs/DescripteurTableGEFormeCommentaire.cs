/*
 * Describes the GEFormeCommentaire table, which holds one comment string per form. It has four
 * typed columns, three of them in the primary key. The role overrides give the base descriptor the
 * form code, perimeter and form type columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEFormeCommentaire : DescriptionTableGEForme
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEFormeCommentaire"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Getters build a new DataColumn on each call.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get { return new DataColumn("PerimetreId", typeof(Guid)); }
        }

        public virtual DataColumn TypeFormeId
        {
            get { return new DataColumn("TypeFormeId", typeof(short)); }
        }

        public virtual DataColumn GEFormeCode
        {
            get { return new DataColumn("GEFormeCode", typeof(string)); }
        }

        public virtual DataColumn Commentaire
        {
            get { return new DataColumn("Commentaire", typeof(string)); }
        }
        #endregion

        #region Methode de la classe
        /// <summary>
        /// Returns GEFormeCode, the column that matches the "Code" key column of the GEForme table.
        /// </summary>
        public override DataColumn DonnerColonneCodeForme()
        {
            return GEFormeCode;
        }

        public override DataColumn DonnerColonnePerimetreId()
        {
            return PerimetreId;
        }

        public override DataColumn DonnerColonneTypeForme()
        {
            return TypeFormeId;
        }

        public override List<DataColumn> DonnerListeChamp()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeFormeId,
                GEFormeCode,
                Commentaire
            };
        }

        /// <summary>
        /// Commentaire is left out of the key, so each form has at most one comment row.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeFormeId,
                GEFormeCode
            };
        }
        #endregion
        #endregion
    }
}
