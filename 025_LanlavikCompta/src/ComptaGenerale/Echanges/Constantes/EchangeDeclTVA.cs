using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Column catalogue for a VAT return, including the entries it generates and its electronic
    /// filing state. Every getter creates a new DataColumn instance.
    /// </summary>
    public class EchangeDeclTVA
    {
        #region Public

        /// <summary>
        /// Le nom de la table
        /// </summary>
        /// <returns></returns>
        public virtual string NomTable
        {
            get { return "DeclTVA"; }
        }

        public virtual string NomConteneur
        {
            get { return "DeclTVA"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDeclTVA"; }
        }

        #region Colonnes

        /// <summary>
        /// La date de la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateDecl
        {
            // The property is DateDecl but the column is "DtDecl"; other date properties in this
            // class follow the same Date-to-Dt renaming, so match rows on column names.
            get { return new DataColumn("DtDecl", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Id de la déclaration de TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// L'id du dossier
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }

        /// <summary>
        /// Id du domaine du dossier
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        /// <summary>
        /// Id de l'état de la déclaration de la TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EtatDeclTVAId
        {
            // Integer state id; its values are defined outside this catalogue.
            get { return new DataColumn("EtatDeclTVAId", typeof(int)); }
        }

        /// <summary>
        /// Numéro de version de l'application utilisée pour calculer la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn NoVersApplicationCalcul
        {
            // Version and revision are stored as two int columns, so comparing calculation
            // versions means comparing both numbers.
            get { return new DataColumn("NoVersApplicationCalcul", typeof(int)); }
        }

        /// <summary>
        /// Numéro de révision de l'application utilisée pour calculer la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn NoRevisionApplicationCalcul
        {
            get { return new DataColumn("NoRevisionApplicationCalcul", typeof(int)); }
        }

        /// <summary>
        /// Code formulaire TVA utilisé dans la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn FormulaireTVACode
        {
            get { return new DataColumn("FormulaireTVACode", typeof(string)); }
        }

        /// <summary>
        /// Id du type d'assujetti TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn TypeAssujetiTVAId
        {
            get { return new DataColumn("TypeAssujetiTVAId", typeof(int)); }
        }

        /// <summary>
        /// Code du formulaire d'acompte TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn FormulaireAcompteTVAFormulaireTVACode
        {
            // Together with FormulaireAcompteTVAOrdre, this identifies one down-payment form by
            // its code and order number.
            get { return new DataColumn("FormulaireAcompteTVAFormulaireTVACode", typeof(string)); }
        }

        /// <summary>
        /// Numéro d'ordre du formulaire d'acompte TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn FormulaireAcompteTVAOrdre
        {
            get { return new DataColumn("FormulaireAcompteTVAOrdre", typeof(int)); }
        }

        /// <summary>
        /// Mode de calcul des acomptes TVA pour la déclaration de TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn ModeCalculDeclTVAId
        {
            get { return new DataColumn("ModeCalculDeclTVAId", typeof(int)); }
        }

        /// <summary>
        /// Provenance de l'écriture liée à la déclaration (Ex : Retour)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn ProvenanceEcriId
        {
            // Provenance, site, creating user, creation date and order number together describe
            // the entry generated by the return; the ...RegulEncais group below repeats the same
            // set for the cash-basis adjustment entry.
            get { return new DataColumn("ProvenanceEcriId", typeof(int)); }
        }

        /// <summary>
        /// Site de création de l'écriture liée à la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn SiteEcriId
        {
            // A string column, although its name ends in Id.
            get { return new DataColumn("SiteEcriId", typeof(string)); }
        }

        /// <summary>
        /// L'utilisateur à l'origine de la création de l'écriture liée à la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CollaCreationEcri
        {
            get { return new DataColumn("CollaCreationEcri", typeof(string)); }
        }

        /// <summary>
        /// Date de création de l'écriture liée à la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateCreationEcri
        {
            get { return new DataColumn("DtCreationEcri", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Numéro d'ordre de l'écriture liée à la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn NoOrdreEcri
        {
            get { return new DataColumn("NoOrdreEcri", typeof(int)); }
        }

        /// <summary>
        /// Id de la périodicité de la TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn PeriodiciteTVAId
        {
            get { return new DataColumn("PeriodiciteTVAId", typeof(int)); }
        }

        /// <summary>
        /// Provenance de l'écriture de d'encaissement liée à la déclaration (Ex : Retour)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn ProvenanceEcriRegulEncaisId
        {
            get { return new DataColumn("ProvenanceEcriRegulEncaisId", typeof(int)); }
        }

        /// <summary>
        /// Site de création de l'écriture de d'encaissement liée à la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn SiteEcriRegulEncaisId
        {
            get { return new DataColumn("SiteEcriRegulEncaisId", typeof(string)); }
        }

        /// <summary>
        /// L'utilisateur à l'origine de la création de l'écriture de d'encaissement liée à la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CollaCreationEcriRegulEncais
        {
            get { return new DataColumn("CollaCreationEcriRegulEncais", typeof(string)); }
        }

        /// <summary>
        /// Date de création de l'écriture de d'encaissement liée à la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateCreationEcriRegulEncais
        {
            get { return new DataColumn("DtCreationEcriRegulEncais", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Numéro d'ordre de l'écriture de d'encaissement liée à la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn NoOrdreEcriRegulEncais
        {
            get { return new DataColumn("NoOrdreEcriRegulEncais", typeof(int)); }
        }

        /// <summary>
        /// Id de l'état de l'envoi de la déclaration de remboursement
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EtatEnvoiRembtDeclTvaId
        {
            get { return new DataColumn("EtatEnvoiRembtDeclTvaId", typeof(int)); }
        }

        /// <summary>
        /// Id du compte bancaire de Remboursement de la declaration de TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn RembtCptBancaireId
        {
            // Nullable Guid in practice: a DataTable stores DBNull when no refund bank account is
            // set.
            get { return new DataColumn("RembtCptBancaireId", typeof(System.Guid)); }
        }

        /// <summary>
        /// Id de l'état de l'envoi de la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EtatEnvoiDeclTvaId
        {
            get { return new DataColumn("EtatEnvoiDeclTvaId", typeof(int)); }
        }

        /// <summary>
        /// Date de cloture de la déclaration
        /// Par défaut cette date se porte sur la date de fin de période des mouvements encaissés
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateCloture
        {
            // When this is not set, it defaults to the end date of the period of the collected
            // movements.
            get { return new DataColumn("DtCloture", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Date de début des mouvements recherchées pour la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateDebutRecherche
        {
            get { return new DataColumn("DtDebRecherche", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Date de référence de la déclaration de TVA avant déclaraiton
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateRefTVAAvantDecl
        {
            get { return new DataColumn("DtRefTVAAvantDecl", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Les à-nouveaux sont exclus de la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstANExclus
        {
            get { return new DataColumn("EstANExclus", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Le montant de la déclaration est calculé à partir du montant des pourcentages des mouvements concernant la période
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstCalculAPartirPtage
        {
            // The EstCalcul... flags record which calculation basis was used for the amount:
            // percentages, automatic collection or manually entered collection.
            get { return new DataColumn("EstCalculAPartirPtage", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Le montant de la déclaration est calculé à partir du montant de l'encaissement automatique
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstCalculEncais
        {
            get { return new DataColumn("EstCalculEncais", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Le montant de la déclaration est calculé à partir du montant de l'encaissement saisie manuellement
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstCalculEncaisManuel
        {
            get { return new DataColumn("EstCalculEncaisManuel", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Le contrôle du montant total TVA a été effectué lors du calcul de la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstCtrlEcartOk
        {
            // The EstCtrl...Ok flags record which checks were run during calculation; the date
            // columns below record when the EDI files were produced.
            get { return new DataColumn("EstCtrlEcartOk", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Le contrôle de cohérence de l'encaissement TVA a été effectuer lors du calcul de la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstCtrlEncaisOk
        {
            get { return new DataColumn("EstCtrlEncaisOk", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Le contrôle des mouvements TVA a été effectué lors du calcul de la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstCtrlMvtOk
        {
            get { return new DataColumn("EstCtrlMvtOk", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Le Taux Pour Conges
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn TauxPourConges
        {
            // Decimal column.
            get { return new DataColumn("TauxPourConges", typeof(decimal)); }
        }

        /// <summary>
        /// Date de génération du fichier EDI de la déclaration de TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateGenerationEdiDeclTVA
        {
            get { return new DataColumn("DtGenerationEdiDeclTVA", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Date de génération du fichier EDI de la déclaration de remboursement
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateGenerationEdiRembtDeclTVA
        {
            get { return new DataColumn("DtGenerationEdiRembtDeclTVA", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Envoi EDI de la déclaration sans règlement
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstEnvoiEdiSansRglt
        {
            get { return new DataColumn("EstEnvoiEdiSansRglt", typeof(System.Boolean)); }
        }

        /// <summary>
        /// La déclaration est indépendante de la dernière déclaration de TVA
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstIndependanteDerniereDecl
        {
            get { return new DataColumn("EstIndependanteDerniereDecl", typeof(System.Boolean)); }
        }

        /// <summary>
        /// La date de référence de la déclaration TVA avant modification des montants
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateRefTVAAvantModif
        {
            get { return new DataColumn("DtRefTVAAvantModif", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Le contrôle du montant total TVA encaissé a été effectué lors du calcul de la déclaration
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstCtrlDeclOk
        {
            get { return new DataColumn("EstCtrlDeclOk", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Date de référence (Date de fin de période des déclarations)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DateReference
        {
            get { return new DataColumn("DateReference", typeof(System.DateTime)); }
        }

        // Non stockée en base
        /// <summary>
        /// Type ExigibiliteTVA (DEBIT, ENCAISSEMENT)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn ExigibiliteTVAId
        {
            get { return new DataColumn("ExigibiliteTVAId", typeof(int)); }
        }

        // Non stockée en base
        /// <summary>
        /// EstValidationDefinitive (bool)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstValidationDefinitive
        {
            get { return new DataColumn("EstValidationDefinitive", typeof(bool)); }
        }

        // Non stockée en base pour la création de dossier
        /// <summary>
        /// Date validation définitive de la déclaration
        /// </summary>
        public virtual DataColumn DtValidationDefinitive
        {
            get { return new DataColumn("DtValidationDefinitive", typeof(DateTime)); }
        }
        #endregion
        #endregion
    }
}
