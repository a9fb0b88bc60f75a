using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// VAT down payment attached to a return. It holds two independent send states and generation
    /// dates, one for the credit-note entries and one for the refund entries.
    /// </summary>
    public class EchangeDeclTVAAcompte
    {
        #region Implementation des membres de IEchange

        public virtual string NomTable
        {
            get { return "DeclTVAAcompte"; }
        }

        public virtual string NomConteneur
        {
            get { return "DeclTVAAcompte"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDeclTVAAcompte"; }
        }

        #endregion

        #region Colonnes de EchangeDeclTVAAcompte

        /// <summary>
        /// Identifiant
        /// </summary>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// <see cref="ReferenceUtilisateur.Id"/>
        /// </summary>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }

        /// <summary>
        /// <see cref="Lanlavik.Compta.Donnees.Constantes.Domaine"/>
        /// </summary>
        public virtual DataColumn DomaineId
        {
            // Domain stored as an int, so the enum's numeric values are part of the exchange
            // format.
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        /// <summary>
        /// <see cref="DeclTva.Id"/>
        /// </summary>
        public virtual DataColumn DeclTVAId
        {
            get { return new DataColumn("DeclTVAId", typeof(Guid)); }
        }

        /// <summary>
        /// Etat du flag d'envoi d'ecriture d'avoir d'acompte
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Constantes.FlagPeriode"/>
        /// </summary>
        public virtual DataColumn EtatEnvoiAcompteId
        {
            // Int value of FlagPeriode. The credit-note and refund flags move separately, so one
            // can be sent while the other is not.
            get { return new DataColumn("EtatEnvoiAcompteId", typeof(int)); }
        }

        /// <summary>
        /// Etat du flag d'envoi d'ecriture de remboursement d'acompte
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Constantes.FlagPeriode"/>
        /// </summary>
        public virtual DataColumn EtatEnvoiRembtAcompteId
        {
            get { return new DataColumn("EtatEnvoiRembtAcompteId", typeof(int)); }
        }

        /// <summary>
        /// Identifiant du compte bancaire qui sera utilisé pour les ecritures de remboursement ou remise a zero de compensations d'acompte
        /// </summary>
        public virtual DataColumn RembtCptBancaireId
        {
            // A single account for refunds. The per-account split is in
            // EchangeDeclTVAAcompteCptBancaire.
            get { return new DataColumn("RembtCptBancaireId", typeof(Guid)); }
        }

        /// <summary>
        /// Date de l'acompte
        /// </summary>
        public virtual DataColumn DateAcompte
        {
            // The property name says "Date" but the column is "DtAcompte". Row access by name must
            // use the column string.
            get { return new DataColumn("DtAcompte", typeof(DateTime)); }
        }

        /// <summary>
        /// Montant global d'acompte bancaire Initial
        /// </summary>
        public virtual DataColumn MontantInitial
        {
            get { return new DataColumn("MtInitial", typeof(decimal)); }
        }

        /// <summary>
        /// Date a laquelle les ecritures d'avoir d'acompte ont été générées sur les comptes generaux
        /// </summary>
        public virtual DataColumn DateGenerationEdiAcompte
        {
            // Declared non-nullable in type only. A DataColumn still accepts DBNull, which is what
            // a not-yet-generated row holds.
            get { return new DataColumn("DtGenerationEdiAcompte", typeof(DateTime)); }
        }

        /// <summary>
        /// Date a laquelle les ecritures de remboursement d'acompte ont été générées sur les comptes generaux
        /// </summary>
        public virtual DataColumn DateGenerationEdiRembtAcompte
        {
            get { return new DataColumn("DtGenerationEdiRembtAcompte", typeof(DateTime)); }
        }

        /// <summary>
        /// Indique si la génération doit être faite automatiquement par la fonction d'automatisation
        /// </summary>
        public virtual DataColumn EstGenerationAuto
        {
            get { return new DataColumn("EstGenerationAuto", typeof(bool)); }
        }

        /// <summary>
        /// Indique si on envoie l'ecriture d'avoir même si le remboursement n'est pas possible
        /// Permet de prendre en compte les avoirs partiels de clients à l'origine du remboursement
        /// </summary>
        public virtual DataColumn EstEnvoiEdiSansRglt
        {
            // When true, the credit-note entry is sent even though no refund can be made.
            get { return new DataColumn("EstEnvoiEdiSansRglt", typeof(bool)); }
        }

        #endregion
    }
}
