using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Third-party account data for a VAT return. Each pair of columns keeps debit and credit
    /// apart, and the allocated, to-distribute, distributed and adjustment stages are stored side
    /// by side.
    /// </summary>
    public class EchangeDeclTVATiers
    {
        #region Implementation des membres de IEchange

        public virtual string NomTable
        {
            get { return "DeclTVATiers"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDeclTVATiers"; }
        }

        #endregion

        #region Colonnes de EchangeDeclTVATiers

        /// <summary>
        /// Identifiant
        /// </summary>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// <see cref="DeclTva.Id"/>
        /// </summary>
        public virtual DataColumn DeclTVAId
        {
            // Column spelled "DeclTvaId", unlike "DeclTVAId" in the code and bank-account
            // exchanges.
            get { return new DataColumn("DeclTvaId", typeof(Guid)); }
        }

        /// <summary>
        /// <see cref="DeclTvaCode.Id"/>
        /// </summary>
        public virtual DataColumn DeclTvaCodeId
        {
            get { return new DataColumn("DeclTvaCodeId", typeof(Guid)); }
        }

        /// <summary>
        /// <see cref="DeclTvaSynthese.Id"/>
        /// </summary>
        public virtual DataColumn DeclTvaSyntheseId
        {
            get { return new DataColumn("DeclTvaSyntheseId", typeof(Guid)); }
        }

        /// <summary>
        /// Les tiers analytiques correspondent aux tiers sur comptes non généraux qui ont des écritures sans code tva pour la période de déclaration
        /// Le compte doit aussi avoir des écritures pour la période sur des comptes généraux.
        /// </summary>
        public virtual DataColumn Compte
        {
            // Account code as a string. Together with CodeLettr it identifies the third-party line
            // inside a summary and code.
            get { return new DataColumn("Compte", typeof(string)); }
        }

        public virtual DataColumn CodeLettr
        {
            get { return new DataColumn("CodeLettr", typeof(string)); }
        }

        /// <summary>
        /// Montant hors taxe qui a été affecté aux ecritures sur des comptes généraux
        /// pour le code tva de l'enregistrement.
        /// </summary>
        public virtual DataColumn MontantHtAffecteDebit
        {
            get { return new DataColumn("MtHTAffecteDebit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant hors taxe qui a été affecté aux ecritures sur des comptes généraux
        /// pour le code tva de l'enregistrement.
        /// </summary>
        public virtual DataColumn MontantHtAffecteCredit
        {
            get { return new DataColumn("MtHTAffecteCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant de taxe qui a été affecté aux ecritures sur des comptes généraux
        /// pour le code tva de l'enregistrement.
        /// </summary>
        public virtual DataColumn MontantTvaAffecteDebit
        {
            get { return new DataColumn("MtTVAAffecteDebit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant de taxe qui a été affecté aux ecritures sur des comptes généraux
        /// pour le code tva de l'enregistrement.
        /// </summary>
        public virtual DataColumn MontantTvaAffecteCredit
        {
            get { return new DataColumn("MtTVAAffecteCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant toutes taxes comprises qui a été affecté aux ecritures sur des comptes généraux
        /// pour le code tva de l'enregistrement.
        /// </summary>
        public virtual DataColumn MontantTtcAffecteDebit
        {
            get { return new DataColumn("MtTTCAffecteDebit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant toutes taxes comprises qui a été affecté aux ecritures sur des comptes généraux
        /// pour le code tva de l'enregistrement.
        /// </summary>
        public virtual DataColumn MontantTtcAffecteCredit
        {
            get { return new DataColumn("MtTTCAffecteCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Pourcentage de répartiton de la tva affecté aux ecritures sur des comptes généraux
        /// pour le code tva de l'enregistrement.
        /// </summary>
        public virtual DataColumn PourcTvaAffecte
        {
            // Percentage of the VAT amount allocated. For example, 20 of 100 VAT allocated gives
            // 20 if the scale is 0–100.
            get { return new DataColumn("PourcTvaAffecte", typeof(decimal)); }
        }

        /// <summary>
        /// Pourcentage de répartiton du montant hors taxe affecté aux ecritures sur des comptes généraux
        /// pour le code tva de l'enregistrement.
        /// </summary>
        public virtual DataColumn PourcHtAffecte
        {
            get { return new DataColumn("PourcHTAffecte", typeof(decimal)); }
        }

        /// <summary>
        /// Montant toutes taxes comprises qui doit être réparti sur le client
        /// en fonction du pourcentage de solde(metier)
        /// </summary>
        public virtual DataColumn MontantTtcARepartirDebit
        {
            // TTC amount to distribute by the balance percentage. The "Reparti" columns hold the
            // resulting HT and VAT portions.
            get { return new DataColumn("MtTTCARepartirDebit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant toutes taxes comprises qui doit être réparti sur le client
        /// en fonction du pourcentage de solde(metier)
        /// </summary>
        public virtual DataColumn MontantTtcARepartirCredit
        {
            get { return new DataColumn("MtTTCARepartirCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant repartit hors taxe à calculer pour le client en fonction du % solde
        /// </summary>
        public virtual DataColumn MontantHtRepartiCredit
        {
            // The credit column is declared before the debit column here, the reverse of the other
            // pairs. Code that relies on declaration order would see them swapped.
            get { return new DataColumn("MtHTRepartiCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant repartit hors taxe à calculer pour le client en fonction du % solde
        /// </summary>
        public virtual DataColumn MontantHtRepartiDebit
        {
            get { return new DataColumn("MtHTRepartiDebit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant repartit de taxe à calculer pour le client en fonction du % solde
        /// </summary>
        public virtual DataColumn MontantTvaRepartiCredit
        {
            get { return new DataColumn("MtTVARepartiCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant repartit de taxe à calculer pour le client en fonction du % solde
        /// </summary>
        public virtual DataColumn MontantTvaRepartiDebit
        {
            get { return new DataColumn("MtTVARepartiDebit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant hors taxe  à calculer pour le client à mettre en régularisation
        /// </summary>
        public virtual DataColumn MontantHtRegulCredit
        {
            // Adjustment amounts posted with DtValeurLettr as their value date in the matching.
            get { return new DataColumn("MtHTRegulCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant hors taxe  à calculer pour le client à mettre en régularisation
        /// </summary>
        public virtual DataColumn MontantHtRegulDebit
        {
            get { return new DataColumn("MtHTRegulDebit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant taxe  à calculer pour le client à mettre en régularisation
        /// </summary>
        public virtual DataColumn MontantTvaRegulCredit
        {
            get { return new DataColumn("MtTVARegulCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant taxe  à calculer pour le client à mettre en régularisation
        /// </summary>
        public virtual DataColumn MontantTvaRegulDebit
        {
            get { return new DataColumn("MtTVARegulDebit", typeof(decimal)); }
        }

        /// <summary>
        /// Date de valeur dans le lettrage pour l'ecriture de régul
        /// </summary>
        public virtual DataColumn DateValeurLettr
        {
            get { return new DataColumn("DtValeurLettr", typeof(DateTime)); }
        }

        /// <summary>
        /// Indique si le compte doit être pris en compte dans la déclaration de TVA suivant l'ensemble des conditions
        /// </summary>
        public virtual DataColumn EstIgnore
        {
            // When true, the account is left out of the return.
            get { return new DataColumn("EstIgnore", typeof(bool)); }
        }

        #endregion
    }
}
