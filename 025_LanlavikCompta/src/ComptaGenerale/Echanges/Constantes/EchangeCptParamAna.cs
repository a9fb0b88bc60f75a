using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Column catalogue for per-account analytic settings. It has no NomConteneur, unlike the other
    /// catalogues here.
    /// </summary>
    public class EchangeCptParamAna
    {
        #region Public

        /// <summary>
        /// renvoi le nom de la table
        /// </summary>
        /// <returns></returns>
        public virtual string NomTable
        {
            get { return "CptParamAna"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteCptParamAna"; }
        }

        #region Colonnes

        /// <summary>
        /// Id du domaine pour le dossier donné
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        /// <summary>
        /// Ref du dossier
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }

        /// <summary>
        /// Id du compte
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CompteId
        {
            get { return new DataColumn("CompteId", typeof(Guid)); }
        }

        /// <summary>
        /// Numero de compte
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CompteNumero
        {
            get { return new DataColumn("CompteNumero", typeof(string)); }
        }
        /// <summary>
        /// Id de l'exercice comptable
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn ExerciceId
        {
            get { return new DataColumn("ExerciceId", typeof(Guid)); }
        }

        /// <summary>
        /// Date de début  de l'exercice
        /// </summary>
        public virtual DataColumn DtDebutExo
        {
            get { return new DataColumn("DtDebutExo", typeof(DateTime)); }
        }

        /// <summary>
        /// Date de fin de l'exercice
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DtFinExo
        {
            get { return new DataColumn("DtFinExo", typeof(DateTime)); }
        }

        /// <summary>
        /// Id analytique Axe
        /// </summary>
        public virtual DataColumn AnaAxeId
        {
            // Guid key of the axis; CodeAxe below carries its code.
            get { return new DataColumn("AnaAxeId", typeof(Guid)); }
        }

        /// <summary>
        /// Code de l'axe analytique
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CodeAxe
        {
            get { return new DataColumn("CodeAxe", typeof(string)); }
        }

        /// <summary>
        /// Ana Obligatoire (null:non saisi;false:non obligatoire;true:obligatoire)
        /// </summary>
        public virtual DataColumn EstAnaObligatoire
        {
            // bool column with three meanings: DBNull when nothing was entered, false when
            // analytics are optional, true when they are mandatory. Readers must check for DBNull
            // before casting.
            get { return new DataColumn("EstAnaObligatoire", typeof(bool)); }
        }

        /// <summary>
        /// Arrêt de la colonne Analytique après l'axe actuelle?
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstArretColonneAna
        {
            get { return new DataColumn("EstArretColonneAna", typeof(bool)); }
        }

        /// <summary>
        /// L'axe analytique actuel est accessible pour saisir une analytique
        /// </summary>
        public virtual DataColumn EstAxeAccessible
        {
            get { return new DataColumn("EstAxeAccessible", typeof(bool)); }
        }
        #endregion
        #endregion
    }
}
