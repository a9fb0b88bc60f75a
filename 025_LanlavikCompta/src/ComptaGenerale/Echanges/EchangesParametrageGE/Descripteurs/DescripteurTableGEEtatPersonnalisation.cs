/*
 * Describes the GEEtatPersonnalisation table, which attaches a characteristic id to a state for a
 * given domain. It derives from DescriptionTableGEEtat and exposes perimeter, state code and state
 * type through the role overrides. It defines five typed columns, four of them in the key.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEEtatPersonnalisation : DescriptionTableGEEtat
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEEtatPersonnalisation"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// The getters create a new DataColumn on every read. Repeated calls never hand back the
        /// same object.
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

        /// <summary>
        /// DomaineId is an int, unlike the short type ids, and it is part of the key.
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        public virtual DataColumn GEEtatCaracteristiqueId
        {
            get { return new DataColumn("GEEtatCaracteristiqueId", typeof(Guid)); }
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

        public override List<DataColumn> DonnerListeChamp()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                DomaineId,
                GEEtatCaracteristiqueId
            };
        }

        /// <summary>
        /// GEEtatCaracteristiqueId is outside the key, so a unique key allows one characteristic
        /// per domain for each state.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                DomaineId
            };
        }
        #endregion
    }
}
