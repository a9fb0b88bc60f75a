/*
 * Column layout for the rows of a DeclTVAFormulaire table: each row links a DeclTvaId to a form
 * code and a form line code and carries two decimal amounts. Each property returns a new
 * DataColumn on every read.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeDeclTVAFormulaire
    {
        public virtual string NomTable => "DeclTVAFormulaire";
        public virtual string NomEntite => "EntiteDeclTVAFormulaire";

        public virtual DataColumn Id => new DataColumn("Id", typeof(System.Guid));
        /// <summary>
        /// The column names "DeclTvaId" here and "MontantTVA" and "MontantHT" below differ in case
        /// from their properties.
        /// </summary>
        public virtual DataColumn DeclTVAId => new DataColumn("DeclTvaId", typeof(System.Guid));
        public virtual DataColumn FormulaireTvaCode => new DataColumn("FormulaireTvaCode", typeof(System.String));
        public virtual DataColumn FormulaireTvaLigneCode => new DataColumn("FormulaireTvaLigneCode", typeof(System.String));
        public virtual DataColumn MontantTva => new DataColumn("MontantTVA", typeof(decimal));
        public virtual DataColumn MontantHt => new DataColumn("MontantHT", typeof(decimal));
    }
}
