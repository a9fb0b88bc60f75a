using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeCooperateur,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeCooperateur
    /// </summary>
    public class EchangeCooperateur
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "Cooperateur"; } }

        /// <summary>
        /// Nom de la table liens comptes
        /// </summary>
        public virtual string NomTableLiensComptes { get { return "LiensComptesCooperateur"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "Tiers"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteCooperateur"; } }

        /// <summary>
        /// Id du tiers
        /// </summary>
        public virtual DataColumn TiersId { get { return new DataColumn("TiersId", typeof(System.Guid)); } }
        /// <summary>
        /// Code
        /// </summary>
        public virtual DataColumn Code { get { return new DataColumn("Code", typeof(System.String)); } }
        /// <summary>
        /// Numero de compte
        /// </summary>
        public virtual DataColumn NumeroCompte { get { return new DataColumn("NumeroCompte", typeof(System.String)); } }
        /// <summary>
        /// Type perimetre origine
        /// </summary>
        public virtual DataColumn TypePerimetreOrigine { get { return new DataColumn("TypePerimetreOrigine", typeof(System.Int32)); } }
    }
}
