using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Column and name catalogue for analytic activity-to-group split lines. Every column getter
    /// builds a new DataColumn on each call, so a column taken from here can be added to one
    /// DataTable only; adding the same instance to a second table throws.
    /// </summary>
    public class EchangeAnaLigneGpeActi
    {
        /// <summary>
        /// renvoi le nom de la table
        /// </summary>
        /// <returns></returns>
        public virtual string NomTable
        {
            // NomTable and NomConteneur return the same string; a reader that tells them apart
            // still finds the same value, so renaming one without the other splits them.
            get { return "AnaLigneGpeActi"; }
        }

        public virtual string NomConteneur
        {
            get { return "AnaLigneGpeActi"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteAnaLigneGpeActi"; }
        }
        
        /// <summary>
        /// This getter returns its own property name, not an entity name built like NomEntite; code
        /// that compares it with "Entite..." strings will not match.
        /// </summary>
        public virtual string NomEntiteLienGroupe
        {
            get { return "NomEntiteLienGroupe"; }
        }
        
        /// <summary>
        /// colonne CodeAxe
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CodeAxe
        {
            get { return new DataColumn("CodeAxe", typeof(string)); }
        }

        /// <summary>
        /// colonne DtDebutExo
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DtDebutExo
        {
            get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); }
        }

        /// <summary>
        /// colonne DtFinExo
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DtFinExo
        {
            get { return new DataColumn("DtFinExo", typeof(System.DateTime)); }
        }

        /// <summary>
        /// colonne CodeActi
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CodeActi
        {
            get { return new DataColumn("CodeActi", typeof(string)); }
        }

        /// <summary>
        /// colonne DecoupeActi
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DecoupeActi
        {
            get { return new DataColumn("DecoupeActi", typeof(string)); }
        }

        /// <summary>
        /// colonne Ordre
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn Ordre
        {
            get { return new DataColumn("Ordre", typeof(int)); }
        }

        /// <summary>
        /// colonne CodeGpe
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CodeGpe
        {
            get { return new DataColumn("CodeGpe", typeof(string)); }
        }

        /// <summary>
        /// colonne DecoupeGpe
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DecoupeGpe
        {
            get { return new DataColumn("DecoupeGpe", typeof(string)); }
        }

        /// <summary>
        /// colonne RadActi
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn RadActi
        {
            get { return new DataColumn("RadActi", typeof(string)); }
        }

        /// <summary>
        /// colonne RadDecoupe
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn RadDecoupe
        {
            get { return new DataColumn("RadDecoupe", typeof(string)); }
        }

        /// <summary>
        /// colonne Pourcentage
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn Pourcentage
        {
            // Typed decimal so split percentages keep exact base-10 values; switching to double
            // would let a set of percentages such as 33.33 + 33.33 + 33.34 fail to sum exactly to
            // 100.
            get { return new DataColumn("Pourcentage", typeof(decimal)); }
        }

        /// <summary>
        /// Id du dossier de l'entité
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DossierId
        {
            // DossierId, ExerciceId, ActiviteId and AxeId are Guid keys, while CodeAxe and
            // CodeActi carry the readable codes for the same axis and activity; both kinds travel
            // in the same row.
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }

        /// <summary>
        /// Id de l'exercice dans lequel est l'entité
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn ExerciceId
        {
            get { return new DataColumn("ExerciceId", typeof(Guid)); }
        }
        
        /// <summary>
        /// Id de l'activité
        /// </summary>
        public virtual DataColumn ActiviteId
        {
            get { return new DataColumn("ActiviteId", typeof(Guid)); }
        }
        
        /// <summary>
        /// Id de l'axe
        /// </summary>
        public virtual DataColumn AxeId
        {
            get { return new DataColumn("AxeId", typeof(Guid)); }
        }
    }
}
