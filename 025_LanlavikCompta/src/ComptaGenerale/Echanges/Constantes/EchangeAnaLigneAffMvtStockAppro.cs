using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Analytic allocation lines for stock-supply movements. The owning entry is identified by a
    /// composite of the fiscal year dates, creation site, collaborator, provenance, entry order
    /// number and creation date, not by a Guid.
    /// </summary>
    public class EchangeAnaLigneAffMvtStockAppro
    {
        #region Implementation des membres de IEchange

        public virtual string NomTable
        {
            get { return "AnaLigneAffMvtStockAppro"; }
        }

        public virtual string NomConteneur
        {
            get { return "AnaLigneAffMvtStockAppro"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteAnaLigneAffMvtStockAppro"; }
        }

        #endregion

        #region Colonnes de EchangeAnLigneAffMvtStockAppro 

        /// <summary>
        /// Début exercice <see cref="Exercice.Id"/> auquel l'écriture appartient
        /// </summary>
        public virtual DataColumn DtDebutExo
        {
            // The fiscal year bounds form part of the entry key, so both dates must be set for a
            // line to be matched to its entry.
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
        /// Site <see cref="Site.Code"/> ayant crée l'écriture
        /// </summary>
        public virtual DataColumn SiteCreation
        {
            get { return new DataColumn("SiteCreation", typeof(string)); }
        }

        /// <summary>
        /// colla = <see cref="Collaborateur.Code"/>, ayant crée l'écriture
        /// </summary>
        public virtual DataColumn CollaCreation
        {
            get { return new DataColumn("CollaCreation", typeof(string)); }
        }

        /// <summary>
        /// provenanceEcri = <see cref="Constantes.ProvenanceEcriture"/> à l'origine de l'écriture
        /// </summary>
        public virtual DataColumn ProvenanceEcriId
        {
            get { return new DataColumn("ProvenanceEcriId", typeof(int)); }
        }

        /// <summary>
        /// noOrdreEcri = Numéro d'ordre de <see cref="Ecriture.Id"/> au sein de la période auquel l'écriture appartient
        /// </summary>
        public virtual DataColumn NoOrdreEcriture
        {
            // Numbered within the period, so it is unique only together with the rest of the entry
            // key.
            get { return new DataColumn("NoOrdreEcriture", typeof(int)); }
        }

        /// <summary>
        /// Date de création de la table
        /// </summary>
        public virtual DataColumn DtCreation
        {
            get { return new DataColumn("DtCreation", typeof(DateTime)); }
        }

        /// <summary>
        /// Numéro d'ordre dans la période du mouvement appartenant à l'écriture
        /// </summary>
        public virtual DataColumn NoOrdreMouvement
        {
            // Identifies the movement inside the entry. NoOrdre then orders the analytic lines of
            // that movement.
            get { return new DataColumn("NoOrdreMouvement", typeof(int)); }
        }

        /// <summary>
        /// Numéro d'ordre dans l'écriture
        /// </summary>
        public virtual DataColumn NoOrdre
        {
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
