/*
 * Converts the balance table of an exchange container into Balance entity rows while upgrading to
 * the V13 format. MettreANiveauConteneur runs the conversion, then drops the source table whose
 * name the conversion sets up. Each source row is copied field by field, and its period and
 * account are resolved through the provider. A row is added to the entity table only if its period
 * is open or fed in opening mode and both lookups succeeded. If any row fails, the entity table is
 * emptied so that no partial result remains.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{

    #region Using Directives

    using Lanlavik;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.Commun;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;
    using System;
    #endregion

    public class MiseANiveauFormatV13Balance : MiseANiveauFormatV13EchangePrestBase
    {
        #region Champs
        /// <summary>
        /// Created by ConteneurBalanceVersEntiteBalance, which MettreANiveauConteneur must call
        /// before reading NomTable from it.
        /// </summary>
        private EchangeBalance _echangeBalance;
        #endregion

        public MiseANiveauFormatV13Balance(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition)
            : base(fournisseur, definition)
        { }

        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Must run before the drop, because it creates _echangeBalance, which supplies the
            // table name.
            BusinessResult conteneurEntiteBalance = ConteneurBalanceVersEntiteBalance(conteneur);
            // The source table is dropped even when the conversion returned errors.
            conteneur.DropTable(_echangeBalance.NomTable);
            return conteneurEntiteBalance;
        }

        #region Méthodes privées
        private BusinessResult ConteneurBalanceVersEntiteBalance(IDataTransferContainer conteneur)
        {
            var res = new BusinessResult();
            _echangeBalance = new EchangeBalance();
            foreach (IDataTransferContainerRow ligne in conteneur[_echangeBalance.NomTable])
            {
                // Each row gets its own result, so an error blocks only that row's insertion while
                // still being collected into res.
                BusinessResult<Balance> result = new BusinessResult<Balance>();
                Balance entite = new Balance();

                entite.DossierId = Definition.DossierId;
                // Stays false unless the period lookup succeeds and returns an opening-mode or
                // open period.
                bool aAjouter = false;

                entite.ClasseEcriId = EnumHelper.GetValueOfEnum<ClasseEcriture>(ligne.Field<int>(_echangeBalance.ClasseEcriId.ColumnName));

                entite.CumulCredit = ligne.Field<decimal>(_echangeBalance.CumulCredit.ColumnName);
                entite.CumulDebit = ligne.Field<decimal>(_echangeBalance.CumulDebit.ColumnName);
                entite.CumulQte1Credit = ligne.Field<decimal>(_echangeBalance.CumulQte1Credit.ColumnName);
                entite.CumulQte1Debit = ligne.Field<decimal>(_echangeBalance.CumulQte1Debit.ColumnName);
                entite.CumulQte2Credit = ligne.Field<decimal>(_echangeBalance.CumulQte2Credit.ColumnName);
                entite.CumulQte2Debit = ligne.Field<decimal>(_echangeBalance.CumulQte2Debit.ColumnName);
                entite.DtFin = ligne.Field<DateTime>(_echangeBalance.DtFin.ColumnName);
                entite.EstAN = ligne.Field<bool>(_echangeBalance.EstAN.ColumnName);
                entite.NbMvt = ligne.Field<int>(_echangeBalance.NbMvt.ColumnName);
                var calPeriode = Fournisseur.DonnerPeriode(entite.DossierId, ligne.Field<Guid>(_echangeBalance.PeriodeIdFonctionnel.ColumnName));
                result.Merge(calPeriode);
                // A failed or null period lookup leaves PeriodeId unset and aAjouter false. Its
                // errors have already been merged.
                if (calPeriode.IsSuccess && calPeriode.Value != null)
                {
                    // A null mode is compared as the enum's default value, so such a period
                    // qualifies through the open-state test.
                    if (calPeriode.Value.ModeAlimentationSituId.GetValueOrDefault() == ModeAlimentationSituation.OUVERTURE
                        || calPeriode.Value.EtatPeriodeId == Periodes.Enumerations.EtatPeriode.Ouverte)
                    {
                        aAjouter = true;
                    }
                    entite.PeriodeId = calPeriode.Value.Id;
                }
                var calCompte = Fournisseur.DonnerCompteId(entite.DossierId, ligne.Field<string>(_echangeBalance.NumeroCompte.ColumnName), Definition.TailleNumeroCompte);
                result.Merge(calCompte);
                if (calCompte.IsSuccess)
                {
                    // A successful lookup that returns a null or empty Guid is still an error for
                    // this row, and the error message cites the account number.
                    if (!GuidHelper.IsNullOrEmpty(calCompte.Value))
                    {
                        entite.CompteId = calCompte.Value.Value;
                    }
                    else
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeCompteInexistant", new object[] { ligne.Field<string>(_echangeBalance.NumeroCompte.ColumnName) });
                    }
                }
                res.Merge(result);
                // For example, a row with an open period but an unknown account gets an error and
                // is not added. That error also makes res fail, which clears the table below.
                if (aAjouter && result.IsSuccess)
                {
                    conteneur.AddRow(_echangeBalance.NomEntite, new object[] { entite });
                }
            }
            // One failing row removes every entity row added so far, so the output is all or
            // nothing.
            if (!res.IsSuccess)
                conteneur.ClearTable(_echangeBalance.NomEntite);
            return res;
        }
        #endregion Méthodes privées
    }
}
