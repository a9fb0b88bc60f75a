/*
 * Describes the exchange layout for removed bank statement operations, which has a single Guid
 * column.
 */
using System.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeOperationReleveBancaireSupprimee
    {
        public virtual string NomTable { get => "OperationReleveBancaireSupprimee"; }

        public virtual string NomConteneur { get => "OperationReleveBancaireSupprimee"; }

        public virtual string NomEntite { get => "EntiteOperationReleveBancaireSupprimee"; }

        /// <summary>
        /// Id yields a column named "OperationReleveBancaireId", the same name as the link column
        /// in the related layouts.
        /// </summary>
        public virtual DataColumn Id { get => new DataColumn("OperationReleveBancaireId", typeof(System.Guid)); }
    }
}
