/*
 * Fills each bank account's ListeAutorisations with ReferenceUniqueMandat entries read from
 * VueReferenceUniqueMandat rows, implementing IRemplissageSousListeEntite with Guid keys. Each
 * row's key is its CompteBancaireId column, which is then compared with account ids. CleInferieure
 * orders keys the way SQL Server orders uniqueidentifier values, which differs from
 * Guid.CompareTo, so the order matches rows sorted by the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.General.Tiers
{
    internal class RemplissageListeReferenceUniqueMandat : IRemplissageSousListeEntite<CompteBancaire, Guid>
    {
        #region IRemplissageSousListeEntite Membres

        /// <inheritdoc />
        public Guid IdentifiantDansReader(DataAccessReaderResult dataAccessReaderResult)
        {
            // The key is the owning account's id, not the mandate's own Id, so all mandates of one
            // account share a key.
            return dataAccessReaderResult.GetGuidValue(DbDescription.CFGIP.VueReferenceUniqueMandat.CompteBancaireId);
        }

        /// <inheritdoc />
        public void AjouteEntiteASousListe(CompteBancaire entite, DataAccessReaderResult dataAccessReaderResult)
        {
            // Each row appends one mandate. The nullable getters let dates and amendment enums
            // stay null for empty columns, and IBANAmendement is read from the IbanPrecedent
            // column.
            entite.ListeAutorisations.Add(new ReferenceUniqueMandat
            {
                Id = dataAccessReaderResult.GetGuidValue(DbDescription.CFGIP.VueReferenceUniqueMandat.Id),
                DateDebutAutorisation = dataAccessReaderResult.GetNullableValue<DateTime>(DbDescription.CFGIP.VueReferenceUniqueMandat.DateDebutAutorisation),
                DateFinAutorisation = dataAccessReaderResult.GetNullableValue<DateTime>(DbDescription.CFGIP.VueReferenceUniqueMandat.DateFinAutorisation),
                DateSignature = dataAccessReaderResult.GetNullableValue<DateTime>(DbDescription.CFGIP.VueReferenceUniqueMandat.DateSignature),
                Defaut = dataAccessReaderResult.GetValue<bool>(DbDescription.CFGIP.VueReferenceUniqueMandat.Defaut),
                Etat = dataAccessReaderResult.GetStringValue(DbDescription.CFGIP.VueReferenceUniqueMandat.Etat),
                IdEntreprise = dataAccessReaderResult.GetGuidValue(DbDescription.CFGIP.VueReferenceUniqueMandat.EntrepriseTiersId),
                Numero = dataAccessReaderResult.GetStringValue(DbDescription.CFGIP.VueReferenceUniqueMandat.Numero),
                TypeAmendement = dataAccessReaderResult.GetNullableEnumValueDataString<AmendementType>(DbDescription.CFGIP.VueReferenceUniqueMandat.TypeAmendement),
                EtatAmendement = dataAccessReaderResult.GetNullableEnumValueDataString<AmendementEtat>(DbDescription.CFGIP.VueReferenceUniqueMandat.EtatAmendement),
                IBANAmendement = dataAccessReaderResult.GetStringValue(DbDescription.CFGIP.VueReferenceUniqueMandat.IbanPrecedent),
                ICSPrecedent = dataAccessReaderResult.GetStringValue(DbDescription.CFGIP.VueReferenceUniqueMandat.IcsPrecedent)
            });
        }

        /// <inheritdoc />
        public bool CleInferieure(Guid id, CompteBancaire entite)
        {
            // SqlGuid compares bytes in SQL Server's order, which matches ORDER BY on
            // uniqueidentifier columns. Guid.CompareTo would give an order that disagrees with
            // rows sorted by the database.
            return SqlGuid.LessThan(id, entite.Id).Value;
        }

        /// <inheritdoc />
        public bool CompareCle(Guid id, CompteBancaire entite)
        {
            return id.IsEqual(entite.Id);
        }

        /// <inheritdoc />
        public void InitialisationListeDetail(CompteBancaire entite)
        {
            // The list is created only when missing, so mandates already on the account are kept
            // and new rows are appended to them.
            if (entite.ListeAutorisations == null)
            {
                entite.ListeAutorisations = new List<ReferenceUniqueMandat>();
            }
        }

        #endregion
    }
}
