using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeEntreprise,
    /// le nom des colonnes de la table par défaut est le nom des propriétés de l'objet EchangeEntreprise.
    ///Il est possible de redéfinir les manuellement.
    /// </summary>
    public class EchangeEntreprise : EchangeTiers
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string NomTable { get { return "Entreprise"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public override string NomEntite { get { return "EntiteEntreprise"; } }

        /// <summary>
        /// Date de description
        /// </summary>
        public virtual DataColumn DateDescription { get { return new DataColumn("DateDescription", typeof(DateTime)); } }
        /// <summary>
        /// Siren
        /// </summary>
        public virtual DataColumn Siren { get { return new DataColumn("Siren", typeof(string)); } }
        /// <summary>
        /// Numero de tva intracommunautaire
        /// </summary>
        public virtual DataColumn NrTvaIntracommunautaire { get { return new DataColumn("NrTvaIntracommunautaire", typeof(string)); } }
        /// <summary>
        /// Categorie juridique
        /// </summary>
        public virtual DataColumn CategorieJuridique { get { return new DataColumn("CategorieJuridique", typeof(string)); } }
        /// <summary>
        /// Type entreprise
        /// </summary>
        public virtual DataColumn TypeEntreprise { get { return new DataColumn("TypeEntreprise", typeof(string)); } }
        /// <summary>
        /// Denomination
        /// </summary>
        public virtual DataColumn Denomination { get { return new DataColumn("Denomination", typeof(string)); } }
        /// <summary>
        /// Nom commercial
        /// </summary>
        public virtual DataColumn NomCommercial { get { return new DataColumn("NomCommercial", typeof(string)); } }
        /// <summary>
        /// Prenom
        /// </summary>
        public virtual DataColumn Prenom { get { return new DataColumn("Prenom", typeof(string)); } }
        /// <summary>
        /// Nom
        /// </summary>
        public virtual DataColumn Nom { get { return new DataColumn("Nom", typeof(string)); } }
        /// <summary>
        /// Rattachement adresse
        /// </summary>
        public virtual DataColumn AdresseId { get { return new DataColumn("AdresseId", typeof(System.Guid)); } }
        /// <summary>
        /// Rattachement correspondance
        /// </summary>
        public virtual DataColumn CorrespondanceId { get { return new DataColumn("CorrespondanceId", typeof(System.Guid)); } }
        /// <summary>
        /// Commentaire
        /// </summary>
        public virtual DataColumn Commentaire { get { return new DataColumn("Commentaire", typeof(string)); } }
        /// <summary>
        /// Code titre
        /// </summary>
        public virtual DataColumn CodeTitre { get { return new DataColumn("CodeTitre", typeof(string)); } }
    }
}
