using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Analytic allocation lines for free stock-supply movements. It has the same columns as
    /// EchangeAnaLigneAffMvtStockAppro except the entry-identifying ones.
    /// </summary>
    public class EchangeAnaLigneAffMvtLibreStockAppro
    {
        #region Implementation des membres de IEchange

        public virtual string NomTable
        {
            get { return "AnaLigneAffMvtLibreStockAppro"; }
        }

        /// <summary>
        /// The container name is kept the same as the table name.
        /// </summary>
        public virtual string NomConteneur
        {
            get { return "AnaLigneAffMvtLibreStockAppro"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteAnaLigneAffMvtLibreStockAppro"; }
        }

        #endregion

        #region Colonnes de EchangeAnLigneAffMvtLibreStockAppro 

        /// <summary>
        /// Début exercice <see cref="Exercice.Id"/> auquel l'écriture appartient
        /// </summary>
        public virtual DataColumn DtDebutExo
        {
            get { return new DataColumn("DtDebutExo", typeof(DateTime)); }
        }

        /// <summary>
        /// Fin exercice <see cref="Exercice.Id"/> auquel l'écriture appartient
        /// </summary>
        public virtual DataColumn DtFinExo
        {
            get { return new DataColumn("DtFinExo", typeof(DateTime)); }
        }
        /// <summary>
        /// Identifies the movement directly by Guid, where the non-free variant uses site,
        /// collaborator, provenance and order numbers.
        /// </summary>
        public virtual DataColumn MvtLibreId
        {
            get { return new DataColumn("MvtLibreId", typeof(Guid)); }
        }

        /// <summary>
        /// Numéro d'ordre dans l'écriture
        /// </summary>
        public virtual DataColumn NoOrdre
        {
            // NoOrdre orders lines within the entry, so together with the movement key it should
            // be unique per line.
            get { return new DataColumn("NoOrdre", typeof(int)); }
        }

        /// <summary>
        /// <see cref="Axe.Code"/> de l'axe de la ligne d'analytique.
        /// </summary>
        public virtual DataColumn CodeAxe
        {
            get { return new DataColumn("CodeAxe", typeof(string)); }
        }

        /// <summary>
        /// <see cref="Analytique.Code"/> du quantitatif
        /// </summary>
        public virtual DataColumn CodeQte
        {
            get { return new DataColumn("CodeQte", typeof(string)); }
        }

        /// <summary>
        /// <see cref="Analytique.Code"/> de l'analytique.
        /// </summary>
        public virtual DataColumn CodeActi
        {
            get { return new DataColumn("CodeActi", typeof(string)); }
        }

        /// <summary>
        /// <see cref="AnaDecoupe.Code"/> de l'analytique.
        /// </summary>
        public virtual DataColumn CodeDecoupe
        {
            get { return new DataColumn("CodeDecoupe", typeof(string)); }
        }

        /// <summary>
        /// Pourcentage d'affectation de l'analytique dans l'analytique du mouvement de la ligne.
        /// </summary>
        public virtual DataColumn Prc
        {
            // Decimal percentage. Whether it is on a 0–100 or 0–1 scale is not fixed by this
            // definition.
            get { return new DataColumn("Prc", typeof(decimal)); }
        }

        /// <summary>
        /// <see cref="Activite.Code"/> auquel est rattaché l'analytique de l'écriture.
        /// </summary>
        public virtual DataColumn RadActivite
        {
            get { return new DataColumn("RadActivite", typeof(string)); }
        }

        /// <summary>
        /// <see cref="AnaDecoupe.Code"/> auquel est rattaché l'analytique de l'écriture.
        /// </summary>
        public virtual DataColumn RadDecoupe
        {
            get { return new DataColumn("RadDecoupe", typeof(string)); }
        }

        /// <summary>
        /// Valeur de l'affectation automatique par prorata.
        /// </summary>
        public virtual DataColumn EstRepartitionProrata
        {
            get { return new DataColumn("EstRepartitionProrata", typeof(bool)); }
        }

        /// <summary>
        /// Date de modification de la table
        /// </summary>
        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(DateTime)); }
        }

        /// <summary>
        /// Type de mouvement d'approvisionnement de stocks à l'origine de l'analytique (Réception, Avoir, Remise en stock, Variations de stocks)
        /// </summary>
        public virtual DataColumn TypeMvtStockAppro
        {
            // Stored as an int code, so renumbering the movement types changes the meaning of rows
            // already exchanged.
            get { return new DataColumn("TypeMvtStockAppro", typeof(int)); }
        }

        #endregion
    }
}
