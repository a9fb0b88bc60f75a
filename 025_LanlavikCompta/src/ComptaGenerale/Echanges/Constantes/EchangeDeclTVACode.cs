using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// A VAT return code, tied to a tax point and a VAT code with an operation letter.
    /// </summary>
    public class EchangeDeclTVACode
    {
        #region Implementation des membres de IEchange

        public virtual string NomTable
        {
            get { return "DeclTVACode"; }
        }

        public virtual string NomConteneur
        {
            get { return "DeclTVACode"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDeclTVACode"; }
        }

        #endregion

        #region Colonnes de EchangeDeclTVACode

        /// <summary>
        /// Identifiant
        /// </summary>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// <see cref="ReferenceUtilisateur.Id"/>
        /// </summary>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }

        /// <summary>
        /// <see cref="Lanlavik.Compta.Donnees.Constantes.Domaine"/>
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        /// <summary>
        /// Déclaration de TVA auquel le code appartient
        /// <see cref="DeclTva.Id"/>
        /// </summary>
        public virtual DataColumn DeclTVAId
        {
            get { return new DataColumn("DeclTVAId", typeof(Guid)); }
        }

        /// <summary>
        /// Fait générateur de TVA auquel le code s'applique
        /// </summary>
        public virtual DataColumn FaitGenerateurId
        {
            // The property is FaitGenerateurId but the column is "FaitGenerateurTVAId". Readers
            // must use the column name.
            get { return new DataColumn("FaitGenerateurTVAId", typeof(int)); }
        }

        /// <summary>
        /// Code TVA auquel le code s'applique
        /// </summary>
        public virtual DataColumn CodeTVA
        {
            get { return new DataColumn("CodeTVA", typeof(string)); }
        }

        /// <summary>
        /// Lettre d'opération associée au code TVA
        /// </summary>
        public virtual DataColumn TypeOperationTVACode
        {
            get { return new DataColumn("TypeOperationTVACode", typeof(string)); }
        }

        /// <summary>
        /// Code du code de déclaration de TVA
        /// </summary>
        public virtual DataColumn Code
        {
            get { return new DataColumn("Code", typeof(string)); }
        }

        /// <summary>
        /// Libelle du code de déclaration de TVA
        /// </summary>
        public virtual DataColumn Libelle
        {
            get { return new DataColumn("Libelle", typeof(string)); }
        }

        /// <summary>
        /// Indique si le code doit être exclu de la déclaration officielle
        /// </summary>
        public virtual DataColumn EstExcluDeclaration
        {
            // When true, the code stays in the data but is left off the official return.
            get { return new DataColumn("EstExcluDeclaration", typeof(bool)); }
        }

        #endregion
    }
}
