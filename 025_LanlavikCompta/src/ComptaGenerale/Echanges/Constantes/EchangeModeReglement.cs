/*
 * Describes the mode-of-payment exchange table. Each virtual getter returns a fresh, unattached
 * DataColumn built on every read.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeModeReglement
    {
        /// <summary>
        /// Unlike the other classes shown, table and container names differ here
        /// ("TableModeReglement" and "ConteneurModeReglement"), so code that uses one in place of
        /// the other will not find this data.
        /// </summary>
        public virtual string NomTable { get { return "TableModeReglement"; } }

        public virtual string NomConteneur { get { return "ConteneurModeReglement"; } }

        public virtual string NomEntite { get { return "EntiteModeReglement"; } }

        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(Guid)); } }

        public virtual DataColumn CodeModeReglement { get { return new DataColumn("CodeModeReglement", typeof(string)); } }

        public virtual DataColumn CodeDossier { get { return new DataColumn("CodeDossier", typeof(string)); } }

        public virtual DataColumn CodeDomaine { get { return new DataColumn("CodeDomaine", typeof(int)); } }

        /// <summary>
        /// TypePerimetre and TypeReglement are typed short, so values stored in them must fit
        /// Int16.
        /// </summary>
        public virtual DataColumn TypePerimetre { get { return new DataColumn("TypePerimetre", typeof(short)); } }

        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(string)); } }

        public virtual DataColumn TypeReglement { get { return new DataColumn("TypeReglement", typeof(short)); } }

        public virtual DataColumn Compte { get { return new DataColumn("Compte", typeof(string)); } }

        public virtual DataColumn EstActif { get { return new DataColumn("EstActif", typeof(bool)); } }
    }
}
