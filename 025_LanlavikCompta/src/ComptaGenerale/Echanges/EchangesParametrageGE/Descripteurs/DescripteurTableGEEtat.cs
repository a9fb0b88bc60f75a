namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

    /// <summary>
    /// Descripteur de la table des Etats du Generateur.
    /// </summary>
    public class DescripteurTableGEEtat : DescriptionTableGEEtat
    {
        #region Propriétés publiques

        /// <inheritdoc/>
        public override string Nom
        {
            get
            {
                return "GEEtat";
            }
        }
        /// <summary>
        /// Id du périmètre de l'état.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get
            {
                // Each getter builds a new DataColumn, so two reads never return the same
                // instance. Compare columns by ColumnName, not by reference.
                return new DataColumn("PerimetreId", typeof(Guid));
            }
        }

        /// <summary>
        /// Id du type de l'ÉTAT.
        /// </summary>
        public virtual DataColumn TypeEtatId
        {
            get
            {
                return new DataColumn("TypeEtatId", typeof(Int16));
            }
        }

        /// <summary>
        /// Code de l'ÉTAT.
        /// </summary>
        public virtual DataColumn Code
        {
            get
            {
                return new DataColumn("Code", typeof(string));
            }
        }

        /// <summary>
        /// Id du domaine.
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }
        /// <summary>
        /// Libellé de l'ÉTAT.
        /// </summary>
        public virtual DataColumn Libelle
        {
            get
            {
                return new DataColumn("Libelle", typeof(string));
            }
        }

        /// <summary>
        /// Date de création de l'ÉTAT.
        /// </summary>
        public virtual DataColumn DtCreation
        {
            get
            {
                return new DataColumn("DtCreation", typeof(DateTime));
            }
        }

        /// <summary>
        /// Date de modification de l'ÉTAT
        /// </summary>
        public virtual DataColumn DtModif
        {
            get
            {
                return new DataColumn("DtModif", typeof(DateTime));
            }
        }

        /// <summary>
        /// Si l'ÉTAT doit etre controler pour la cohérence.
        /// </summary>
        public virtual DataColumn EstCtrleCoherence
        {
            get
            {
                return new DataColumn("EstCtrleCoherence", typeof(bool));
            }
        }
        #endregion Propriétés Publiques

        #region Méthodes redéfinies
        /// <summary>
        /// Permet de donner le nom de la colonne contenant le périmètre id de l'état
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonnePerimetreId()
        {
            // The same column is returned as the first part of the primary key.
            return this.PerimetreId;
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant un code identifiant d'un état
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonneCodeEtat()
        {
            return this.Code;
        }
        /// <summary>
        /// Permet de donner le nom de la colonne contenant le type d'état
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonneTypeEtat()
        {
            return this.TypeEtatId;
        }

        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            // The order of this list defines the exchanged column order. Keep it in step with the
            // database schema.
            return new List<DataColumn>()
            {
               this.PerimetreId,
               this.TypeEtatId,
               this.Code,
               this.DomaineId,
               this.Libelle,
               this.DtCreation,
               this.DtModif,
               this.EstCtrleCoherence
            };
        }
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // A report is identified by perimeter, type and code, the same triple RechercherEtat
            // compares. Version is not part of this key.
            return new List<DataColumn>()
            {
                this.PerimetreId,
                this.TypeEtatId,
                this.Code
            };
        }
        #endregion
    }
}
