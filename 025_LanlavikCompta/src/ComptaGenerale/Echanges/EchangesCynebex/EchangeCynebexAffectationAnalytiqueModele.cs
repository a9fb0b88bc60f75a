/*
 * Describes model analytic assignment lines. It inherits the four distribution fields at positions
 * 1 to 4 and adds a MouvementModeleId column with no position, under its own table, container and
 * entity names.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexAffectationAnalytiqueModele : EchangeCynebexRepAnalytique
    {
        public virtual string NomTable
        {
            get { return "ModeleAnaLigneAffMvt"; }
        }

        public virtual string NomConteneur
        {
            get { return "ModeleAnaLigneAffMvt"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteModeleAnaLigneAffMvt"; }
        }

        public virtual DataColumn MouvementModeleId
        {
            get { return new DataColumn("MouvementModeleId", typeof(Guid)); }
        }
    }
}
