/*
 * Base for V13-format provider exchange upgrades. A derived class converts the container in
 * MettreANiveauConteneur. The sealed UpdateContainer then wraps that result in a notification sent
 * to Notifiable. The helpers use the same Definition dates to test whether a period matches the
 * selected exercises and to build a text filter on exercise start and end columns.
 */
using System;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    public abstract class MiseANiveauFormatV13EchangePrestBase : MiseANiveauEchangePrestBase<DefinitionFormatV13EchangePrest>
    {

        /// <summary>
        /// Does the actual conversion of the container. Its result becomes the error handler of the
        /// notification that UpdateContainer publishes.
        /// </summary>
        protected abstract BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur);

        #region Constructeur

        protected MiseANiveauFormatV13EchangePrestBase(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition):base(definition, fournisseur)
        {}

        #endregion

        #region Overrides of MiseANiveauEchangePrestBase<DefinitionFormatV13EchangePrest>

        /// <summary>
        /// Sealed so every subclass follows the same path: the conversion runs first, and only then
        /// is the notification carrying its result pushed to Notifiable.
        /// </summary>
        protected sealed override void UpdateContainer(IDataTransferContainer container)
        {
            NotificationEchangesPrest notificationEchangesPrest = NotificationEchangeHelper.Initialiser();

            notificationEchangesPrest.DetailRapportConcept.GestionnaireErreur = MettreANiveauConteneur(container);

            Notifiable.OnNext(notificationEchangesPrest);
        }

        #endregion
        
        #region Méthodes de la classe

        /// <summary>
        /// Returns true when ComparesDates(start, DateDebutExercice1) is not positive and
        /// ComparesDates(end, DateFinExercice1) is not negative. Otherwise it runs the same test
        /// against exercise 2, but only when that exercise is selected and both its dates have
        /// values; in every other case it returns false.
        /// </summary>
        protected bool DonneeAppartientExerciceRecu(DateTime dateDebutExercice, DateTime dateFinExercice)
        {
            if (DateHelper.ComparesDates(dateDebutExercice, Definition.DateDebutExercice1) > 0 ||
                DateHelper.ComparesDates(dateFinExercice, Definition.DateFinExercice1) < 0)
            {
                if (Definition.EstExercice2Selectionne)
                {
                    if (Definition.DateDebutExercice2.HasValue)
                    {
                        if (Definition.DateFinExercice2.HasValue)
                        {
                            if (DateHelper.ComparesDates(dateDebutExercice, Definition.DateDebutExercice2) <= 0 &&
                               DateHelper.ComparesDates(dateFinExercice, Definition.DateFinExercice2) >= 0)
                                return true;
                        }
                    }
                }

                return false;
            }

            return true;
        }

        protected string DonnerFiltreSurDateExercice()
        {
            EchangeEcriture echangeEcriture = new EchangeEcriture();
            // Delegates to the overload using the EchangeEcriture start and end column names.
            return DonnerFiltreSurDateExercice(echangeEcriture.DtDebutExo.ColumnName, echangeEcriture.DtFinExo.ColumnName);

        }

        protected string DonnerFiltreSurDateExercice(string nomDtDebutExo, string nomDtFinExo)
        {
            // Rebuilding the DateTime keeps only the day and drops any time part. With en-US and
            // "d", dates read as M/d/yyyy: for columns Debut and Fin and the year 2024, the clause
            // is ( Debut <= '1/1/2024' AND Fin >= '12/31/2024').
            DateTime dateTimeDebutExo = new DateTime(Definition.DateDebutExercice1.Year, Definition.DateDebutExercice1.Month, Definition.DateDebutExercice1.Day);
            DateTime dateTimeFinExo = new DateTime(Definition.DateFinExercice1.Year, Definition.DateFinExercice1.Month, Definition.DateFinExercice1.Day);

            CultureInfo cultureInfo = new CultureInfo("en-US");

            string retVal = " ( " + nomDtDebutExo + " <= '" + dateTimeDebutExo.ToString("d", cultureInfo) + "' AND " + nomDtFinExo + " >= '" + dateTimeFinExo.ToString("d", cultureInfo) + "') ";

            // The OR clause depends on Exercice2Id. The .Value reads that follow require both
            // exercise 2 dates to be set, or InvalidOperationException is thrown.
            if (Definition.Exercice2Id.HasValue)
            {
                DateTime dateTimeDebutExo2 = new DateTime(Definition.DateDebutExercice2.Value.Year, Definition.DateDebutExercice2.Value.Month, Definition.DateDebutExercice2.Value.Day);
                DateTime dateTimeFinExo2 = new DateTime(Definition.DateFinExercice2.Value.Year, Definition.DateFinExercice2.Value.Month, Definition.DateFinExercice2.Value.Day);
                retVal += "  OR ( " + nomDtDebutExo + " <= '" + dateTimeDebutExo2.ToString("d", cultureInfo) + "' AND " + nomDtFinExo + " >='" + dateTimeFinExo2.ToString("d", cultureInfo) + "') ";
            }

            return retVal;
        }



        #endregion
    }
}
