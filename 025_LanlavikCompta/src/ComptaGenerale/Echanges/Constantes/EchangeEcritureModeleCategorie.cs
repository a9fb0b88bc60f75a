/*
 * Gives the names and columns of the ModeleCategorie exchange table: a Guid IdEcriModeleCategorie,
 * DomaineId, DossierId and a String label. The Guid type matches EcritureModeleCategorieId in
 * EchangeEcritureModeleDescription, so values from the two tables can be compared directly.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeEcritureModeleCategorie
    {
        public virtual string NomTable { get { return "ModeleCategorie"; } }
        public virtual string NomConteneur { get { return "ModeleCategorie"; } }
        public virtual string NomEntite { get { return "EntiteModeleCategorie"; } }
        public virtual DataColumn IdEcriModeleCategorie { get { return new DataColumn("IdEcriModeleCategorie", typeof(System.Guid)); } }
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn LibelleEcriModeleCategorie { get { return new DataColumn("LibelleEcriModeleCategorie", typeof(System.String)); } }
    }
}
