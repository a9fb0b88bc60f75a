/*
 * Describes analytic assignment lines. It inherits the four distribution fields at positions 1 to
 * 4 and adds Ordre and MouvementId, which have no column position. It also declares its own table,
 * container and entity names.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexAffectationAnalytique : EchangeCynebexRepAnalytique
    {
        public virtual string NomTable
        {
            get { return "AffectationAnalytique"; }
        }

        public virtual string NomConteneur
        {
            get { return "AffectationAnalytique"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteAffectationAnalytique"; }
        }

        public virtual DataColumn Ordre
        {
            get { return new DataColumn("Ordre", typeof(int)); }
        }

        public virtual DataColumn MouvementId
        {
            get { return new DataColumn("MouvementId", typeof(Guid)); }
        }
    }
}
