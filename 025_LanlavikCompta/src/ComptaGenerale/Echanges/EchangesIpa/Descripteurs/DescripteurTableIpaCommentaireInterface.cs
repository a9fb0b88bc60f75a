using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{   /// <summary>
    /// Cette classe decrit la table IpaCommentaireInterface
    /// </summary>
    public class DescripteurTableIpaCommentaireInterface : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom { get { return "IpaCommentaireInterface"; } }
        /// <summary>
        /// Donne l DomaineId
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(Int32));
            }
        }
        /// <summary>
        /// Donne l'Id de l'Objet IPA interface
        /// </summary>
        public virtual DataColumn IpaInterfaceId
        {
            get
            {
                return new DataColumn("IpaInterfaceId", typeof(Guid));
            }
        }
        /// <summary>
        /// Donne le commentaire
        /// </summary>
        public virtual DataColumn Commentaire 
        {
            get
            {
                return new DataColumn("Commentaire", typeof(String));
            }
        }

        /// <summary>
        /// Donne la colonne Domaineid
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneDomaineId()
        {
            return this.DomaineId;
        }
        /// <summary>
        /// Donne la colonne IpaInterfaceId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneIpaInterfaceId()
        {
            return this.IpaInterfaceId;
        }
        /// <summary>
        /// Donne la liste des champs
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Commentaire is the only column that is not part of the key.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId,
            this.Commentaire};
        }
        /// <summary>
        /// Donne la liste des champs de la clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key is domain plus interface, so each interface has at most one comment.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId};
        }
    }
}
