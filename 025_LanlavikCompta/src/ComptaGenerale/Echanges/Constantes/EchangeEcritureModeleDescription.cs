/*
 * Gives the names and columns of the ModeleDescription exchange table. Each row carries its own
 * Guid id, a Guid EcritureModeleCategorieId, an Int32 PeriodiciteEcriId, a code, a label and the
 * echeance settings. Every property returns a new DataColumn on each read.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeEcritureModeleDescription
    {
        public virtual string NomTable { get { return "ModeleDescription"; } }
        public virtual string NomConteneur { get { return "ModeleDescription"; } }
        public virtual string NomEntite { get { return "EntiteModeleDescription"; } }
        public virtual DataColumn IdEcriModeleDescription { get { return new DataColumn("IdEcriModeleDescription", typeof(System.Guid)); } }
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn EcritureModeleCategorieId { get { return new DataColumn("EcritureModeleCategorieId", typeof(System.Guid)); } }
        public virtual DataColumn PeriodiciteEcriId { get { return new DataColumn("PeriodiciteEcriId", typeof(System.Int32)); } }
        public virtual DataColumn Code { get { return new DataColumn("Code", typeof(System.String)); } }
        public virtual DataColumn LibelleEcriModeleDescription { get { return new DataColumn("LibelleEcriModeleDescription", typeof(System.String)); } }
        /// <summary>
        /// JourEcheance1 and JourEcheance2 are Int32 while DateEcheance is a full DateTime, so one
        /// row can hold both day numbers and a date.
        /// </summary>
        public virtual DataColumn JourEcheance1 { get { return new DataColumn("JourEcheance1", typeof(System.Int32)); } }
        public virtual DataColumn JourEcheance2 { get { return new DataColumn("JourEcheance2", typeof(System.Int32)); } }
        public virtual DataColumn DateEcheance { get { return new DataColumn("DateEcheance", typeof(System.DateTime)); } }
        /// <summary>
        /// RepriseMontants is Boolean and allows DBNull unless the caller sets AllowDBNull to
        /// false.
        /// </summary>
        public virtual DataColumn RepriseMontants { get { return new DataColumn("RepriseMontants", typeof(System.Boolean)); } }
    }
}
