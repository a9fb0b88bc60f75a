using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Table des documents joints aux écritures, liés à leur écriture par EcritureId.
    /// </summary>
    public class EchangeCynebexDocument : EchangeCynebexBase
    {
        public virtual string NomTable
        {
            get { return "Document"; }
        }

        public virtual string NomConteneur
        {
            get { return "Document"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDocument"; }
        }

        /// <summary>
        /// Chaque lecture crée une nouvelle colonne, une colonne n'appartenant qu'à une seule table.
        /// </summary>
        public virtual DataColumn EcritureId
        {
            get { return new DataColumn("EcritureId", typeof(Guid)); }
        }

        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        public virtual DataColumn NomFichier
        {
            get { return new DataColumn("NomFichier", typeof(string)); }
        }
    }
}
