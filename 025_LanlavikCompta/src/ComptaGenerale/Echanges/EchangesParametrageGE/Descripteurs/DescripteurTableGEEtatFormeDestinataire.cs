/*
 * Describes the GEEtatFormeDestinataire table, which links a form of a state version to edition
 * recipient ids. It has six typed columns, and every one of them is in the primary key. The role
 * overrides expose the perimeter, state code, state type and version number columns to the base
 * descriptor.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEEtatFormeDestinataire : DescriptionTableGEEtatVersion
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEEtatFormeDestinataire"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Every getter below returns a newly built DataColumn on each access. Callers may
        /// therefore add the result to a table without detaching it from another one first.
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
        /// This is typed short, like TypeEtatId, so values must fit in the Int16 range, -32768 to
        /// 32767.
        /// </summary>
        public virtual DataColumn GEDestinataireEditionId
        {
            get { return new DataColumn("GEDestinataireEditionId", typeof(short)); }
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
                GEDestinataireEditionId
            };
        }

        /// <summary>
        /// The key repeats all six columns of DonnerListeChamp, so the table has no non-key data. A
        /// row is unique only as a whole, and one form can list several recipients, one row each.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                NoVersion,
                GEEtatFormeId,
                GEDestinataireEditionId
            };
        }
        #endregion
    }
}
