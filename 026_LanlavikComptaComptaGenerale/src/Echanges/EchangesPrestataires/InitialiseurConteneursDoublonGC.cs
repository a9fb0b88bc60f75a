/*
 * Prepares a data-transfer container to hold accounting entries by adding one table whose columns
 * and composite key come from an EchangeEcriture schema. The instance method
 * InitialiserConteneurEcritureGC hands the container to the static CreerConteneurEcriture, which
 * does all the work and can also be called directly without an instance.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using System.Data;
using Lanlavik.Data.Transfer;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class InitialiseurConteneursDoublonGC
    {

        /// <summary>
        /// Virtual, so a derived initialiser can override it to build a different entry layout for
        /// the given file version.
        /// </summary>
        public virtual void InitialiserConteneurEcritureGC(DataTransferContainer conteneur, Version versionFichier)
        {
            CreerConteneurEcriture(conteneur);
        }

        public static void CreerConteneurEcriture(DataTransferContainer conteneur)
        {
            // A fresh schema object supplies the column objects, the key column names and the
            // table name, so all three come from one source.
            EchangeEcriture schemaEcriture = new EchangeEcriture();

            // Each entry carries credit and debit amounts twice: as plain amounts and as currency
            // amounts, together with DeviseId and TauxChange.
            DataColumn[] colonnes = {
            schemaEcriture.CodeJournal,
            schemaEcriture.CollaCreation,
            schemaEcriture.CollaCreationEcriExtourneGeneree,
            schemaEcriture.Commentaire,
            schemaEcriture.Compte,
            schemaEcriture.DtCreation,
            schemaEcriture.DtCreationEcriExtourneGeneree,
            schemaEcriture.DtDebutExo,
            schemaEcriture.DtDerniereModif,
            schemaEcriture.DtEcri,
            schemaEcriture.DtFacture,
            schemaEcriture.DtFinExo,
            schemaEcriture.DtValidation,
            schemaEcriture.EstDansDeclTVA,
            schemaEcriture.EstExporte,
            schemaEcriture.EstModifiable,
            schemaEcriture.EstSaisieLibLibre,
            schemaEcriture.IdFonctionnelPeriode,
            schemaEcriture.Libelle,
            schemaEcriture.MasqueSaisieEcriId,
            schemaEcriture.MontantCredit,
            schemaEcriture.MontantDebit,
            schemaEcriture.NoFacture,
            schemaEcriture.NoFiscal,
            schemaEcriture.NoOrdre,
            schemaEcriture.NoOrdreEcriExtourneGeneree,
            schemaEcriture.NoPiece,
            schemaEcriture.NoTransfert,
            schemaEcriture.ProvenanceEcriExtourneGenereeId,
            schemaEcriture.OrigineEcriId,
            schemaEcriture.ProvenanceEcriId,
            schemaEcriture.SiteCreation,
            schemaEcriture.SiteCreationEcriExtourneGeneree,
            schemaEcriture.TauxChange,
            schemaEcriture.TypeDocId,
            schemaEcriture.CodeModeReglement,
            schemaEcriture.EstLieeFeuilleTravail,
            schemaEcriture.DeviseId,
            schemaEcriture.MontantCreditDevise,
            schemaEcriture.MontantDebitDevise
            };

            // A row is identified by five fields together: creator, creation date, order number,
            // origin, and creation site. Each of these names comes from a column listed in the
            // array above, so the key names only columns the table has.
            string[] key = {
            schemaEcriture.CollaCreation.ColumnName,
            schemaEcriture.DtCreation.ColumnName,
            schemaEcriture.NoOrdre.ColumnName,
            schemaEcriture.ProvenanceEcriId.ColumnName,
            schemaEcriture.SiteCreation.ColumnName,
           };

            conteneur.CreateTable(schemaEcriture.NomTable, colonnes, key);
        }

    }
}
