namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

    /// <summary>
    /// Descripteur de la table des conditions de périmètre des Etats caractéristique défini par l'utilisateur. Nom: GEEtatCaracteristiqueCondition.
    /// </summary>
    public class DescripteurTableGEEtatCaracteristiqueCondition : DescriptionTableGEEtatCaracteristique
    {
        #region Propriétés publiques
        /// <inheritdoc/>
        public override string Nom
        {
            get
            {
                return "GEEtatCaracteristiqueCondition";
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
        /// Id de l'ÉTAT caractéristique.
        /// </summary>
        public virtual DataColumn GEEtatCaracteristiqueId
        {
            get
            {
                return new DataColumn("GEEtatCaracteristiqueId", typeof(Guid));
            }
        }

        /// <summary>
        /// Chaine de caractère représentant la condition.
        /// </summary>
        public virtual DataColumn Condition
        {
            get
            {
                return new DataColumn("Condition", typeof(string));
            }
        }
        #endregion Propriétés publiques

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
        /// Permet de donner le nom de la colonne contenant la caractéristique ID.
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonneCaracteristiqueId()
        {
            // Its column is named GEEtatCaracteristiqueId, not Id, which is why container code
            // must go through this accessor.
            return this.GEEtatCaracteristiqueId;
        }

        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            return new List<DataColumn>()
            {
               this.PerimetreId,
               this.GEEtatCaracteristiqueId,
               this.Condition
            };
        }
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key is perimeter plus characteristic. This allows at most one condition row for
            // each characteristic.
            return new List<DataColumn>()
            {
               this.PerimetreId,
               this.GEEtatCaracteristiqueId,
            };
        }
        #endregion
    }
}
