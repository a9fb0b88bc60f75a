/*
 * Column layout for a cash-register statement (ReleveCaisse). The sales, payment, expense,
 * bank-deposit, stock and transaction layouts in this namespace each declare a ReleveCaisseId Guid
 * column, the same type as this layout's Id. A row carries the owning dossier, domain and register
 * identifiers, state and control type codes as ints, float and turnover figures as decimals, a
 * date for each stage, and fields about the accounting entry produced. Each property creates a new
 * DataColumn on every read, and all are virtual so a subclass can change a name or a type.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeReleveCaisse
    {
        public virtual string NomTable => "ReleveCaisse";
        public virtual string NomConteneur => "ReleveCaisse";
        public virtual string NomEntite => "EntiteReleveCaisse";

        /// <summary>
        /// Id is the statement's own Guid; DossierId, DomaineId and CaisseId below repeat the owner
        /// keys that the child layouts also carry.
        /// </summary>
        public virtual DataColumn Id => new DataColumn("Id", typeof(System.Guid));
        public virtual DataColumn DossierId => new DataColumn("DossierId", typeof(System.Guid));
        public virtual DataColumn DomaineId => new DataColumn("DomaineId", typeof(int));
        public virtual DataColumn CaisseId => new DataColumn("CaisseId", typeof(System.Guid));
        public virtual DataColumn TypeControleCaisseId => new DataColumn("TypeControleCaisseId", typeof(int));
        public virtual DataColumn EtatReleveCaisseId => new DataColumn("EtatReleveCaisseId", typeof(int));
        /// <summary>
        /// Dates are System.DateTime columns; a new DataColumn allows DBNull by default, so rows
        /// can leave dates such as validation or accounting unset.
        /// </summary>
        public virtual DataColumn DateReleve => new DataColumn("DateReleve", typeof(System.DateTime));
        public virtual DataColumn NbClient => new DataColumn("NbClient", typeof(int));
        /// <summary>
        /// Money values are decimal, so sums keep exact base-10 cents instead of binary
        /// floating-point rounding.
        /// </summary>
        public virtual DataColumn FondCaisseTheorique => new DataColumn("FondCaisseTheorique", typeof(decimal));
        public virtual DataColumn FondCaisseConstate => new DataColumn("FondCaisseConstate", typeof(decimal));
        public virtual DataColumn ChiffreAffaire => new DataColumn("ChiffreAffaire", typeof(decimal));
        public virtual DataColumn ChiffreAffaireTTC => new DataColumn("ChiffreAffaireTTC", typeof(decimal));
        public virtual DataColumn AchatMoyen => new DataColumn("AchatMoyen", typeof(decimal));
        public virtual DataColumn AchatMoyenTTC => new DataColumn("AchatMoyenTTC", typeof(decimal));
        public virtual DataColumn Ecart => new DataColumn("Ecart", typeof(decimal));
        public virtual DataColumn MontantCredit => new DataColumn("MontantCredit", typeof(decimal));
        public virtual DataColumn MontantRemboursement => new DataColumn("MontantRemboursement", typeof(decimal));
        public virtual DataColumn MontantAvance => new DataColumn("MontantAvance", typeof(decimal));
        /// <summary>
        /// Two boolean flags; the CommentaireAucuneActivite string further down is a separate
        /// column, and nothing in the layout ties it to EstSansActivite.
        /// </summary>
        public virtual DataColumn EstSansActivite => new DataColumn("EstSansActivite", typeof(bool));
        public virtual DataColumn RepriseRelevePrecedent => new DataColumn("RepriseRelevePrecedent", typeof(bool));
        public virtual DataColumn DateCreationReleve => new DataColumn("DateCreationReleve", typeof(System.DateTime));
        public virtual DataColumn DateModificationReleve => new DataColumn("DateModificationReleve", typeof(System.DateTime));
        public virtual DataColumn DateValidationReleve => new DataColumn("DateValidationReleve", typeof(System.DateTime));
        public virtual DataColumn DateComptaReleve => new DataColumn("DateComptaReleve", typeof(System.DateTime));
        /// <summary>
        /// The group ending in DtCreationEcriture describes the accounting entry, with string site
        /// and collaborator codes and int provenance and order number.
        /// </summary>
        public virtual DataColumn SiteCreationEcriture => new DataColumn("SiteCreationEcriture", typeof(System.String));
        public virtual DataColumn CollaCreationEcriture => new DataColumn("CollaCreationEcriture", typeof(System.String));
        public virtual DataColumn ProvenanceEcriture => new DataColumn("ProvenanceEcriture", typeof(int));
        public virtual DataColumn NoOrdreEcriture => new DataColumn("NoOrdreEcriture", typeof(int));
        public virtual DataColumn DtCreationEcriture => new DataColumn("DtCreationEcriture", typeof(System.DateTime));
        public virtual DataColumn CoffreAssocieId => new DataColumn("CoffreAssocieId", typeof(System.Guid));
        public virtual DataColumn DateReleveCoffreAssocie => new DataColumn("DateReleveCoffreAssocie", typeof(System.DateTime));
        public virtual DataColumn JustifEcart => new DataColumn("JustifEcart", typeof(System.String));
        public virtual DataColumn CommentaireAucuneActivite => new DataColumn("CommentaireAucuneActivite", typeof(System.String));
        public virtual DataColumn CommentaireReleve => new DataColumn("CommentaireReleve", typeof(System.String));
        /// <summary>
        /// EcritureId uses typeof(Guid) through the using System directive, the same type as the
        /// System.Guid columns above.
        /// </summary>
        public virtual DataColumn EcritureId => new DataColumn("EcritureId", typeof(Guid));
    }
}
