namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

    /// <summary>
    /// Descripteur de la table des commentaires de Etats de GE. Nom: GEEtatCommentaire.
    /// </summary>
    public class DescripteurTableGEEtatCommentaire : DescriptionTableGEEtat
    {
        #region Propriétés publiques

        /// <inheritdoc/>
        public override string Nom
        {
            get
            {
                return "GEEtatCommentaire";
            }
        }

        /// <summary>
        /// Id du périmètre de l'état.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get
            {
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
        /// Code de l'Etat.
        /// </summary>
        public virtual DataColumn GEEtatCode
        {
            get
            {
                return new DataColumn("GEEtatCode", typeof(string));
            }
        }

        /// <summary>
        /// Commentaire de l'état.
        /// </summary>
        public virtual DataColumn Commentaire
        {
            get
            {
                return new DataColumn("Commentaire", typeof(string));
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
            return this.PerimetreId;
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant un code identifiant d'un état
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonneCodeEtat()
        {
            // The code column here is GEEtatCode, not Code, so callers must use this accessor
            // instead of a fixed column name.
            return this.GEEtatCode;
        }

        /// <summary>
        ///  Permet de donner le nom de la colonne contenant le type d'état
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonneTypeEtat()
        {
            return this.TypeEtatId;
        }

        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            return new List<DataColumn>()
            {
               this.PerimetreId,
               this.TypeEtatId,
               this.GEEtatCode,
               this.Commentaire
            };
        }
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key is the report's own key, which allows at most one comment for each report.
            return new List<DataColumn>()
            {
                this.PerimetreId,
                this.TypeEtatId,
                this.GEEtatCode
            };
        }
        #endregion
    }
}
