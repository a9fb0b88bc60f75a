/*
 * Carries the fiscal-year choices for a provider exchange: up to two years, each with an
 * identifier, optional start and end dates, a selection flag and several per-year option flags.
 * Year 1 and year 2 mirror each other property for property, except that Exercice1Id is a
 * non-nullable Guid while Exercice2Id is nullable, and only year 1 has
 * EstDeclenchementClotureClientCoche. The class declares no explicit interface members, so
 * anything IInfosEnteteFichierExercice asks for is met by these public auto-properties. Nothing
 * here checks that a start date comes before its end date, or that a year is selected before its
 * dates are filled.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class CriteresExerciceEchangesPrestUI : IInfosEnteteFichierExercice
    {
		#region Proprietes 

		#region DateDebutExercice1
        /// <summary>
        /// Nullable, so an unfilled date stays null rather than DateTime.MinValue, and readers must
        /// handle null for either bound of either year.
        /// </summary>
        public DateTime? DateDebutExercice1
        {
            get;
            set;
        }
        #endregion
        #region DateFinExercice1
        public DateTime? DateFinExercice1
        {
            get;
            set;
        }
        #endregion
        #region EstDeclenchementClotureClientCoche
        /// <summary>
        /// Has no year-2 counterpart, so it holds one value for the whole instance.
        /// </summary>
        public bool EstDeclenchementClotureClientCoche
        {
            get;
            set;
        }
        #endregion
        #region EstSuppressionEcrituresDestinataireExercice1Cochee
        public bool EstSuppressionEcrituresDestinataireExercice1Cochee
        {
            get;
            set;
        }
        #endregion
        #region EstVerrouillageMouvementsEnvoyesExercice1Coche
        public bool EstVerrouillageMouvementsEnvoyesExercice1Coche
        {
            get;
            set;
        }
        #endregion

        #region EstExercice1Selectionne
        public bool EstExercice1Selectionne
        {
            get;
            set;
        }
        #endregion

        #region EstExercice2Selectionne
        public bool EstExercice2Selectionne
        {
            get;
            set;
        }
        #endregion
        #region DateDebutExercice2
        public DateTime? DateDebutExercice2
        {
            get;
            set;
        }
        #endregion
        #region DateFinExercice2
        public DateTime? DateFinExercice2
        {
            get;
            set;
        }
        #endregion
        #region EstSuppressionEcrituresDestinataireExercice2Cochee
        public bool EstSuppressionEcrituresDestinataireExercice2Cochee
        {
            get;
            set;
        }
        #endregion
        #region EstVerrouillageMouvementsEnvoyesExercice2Coche
        public bool EstVerrouillageMouvementsEnvoyesExercice2Coche
        {
            get;
            set;
        }
        #endregion

        #region Exercice1Id
        /// <summary>
        /// Non-nullable, so an unset year 1 reads as Guid.Empty rather than null, and a comparison
        /// with Guid.Empty is how to detect it.
        /// </summary>
        public Guid Exercice1Id
        {
            get;
            set;
        }
        #endregion
        #region Exercice2Id
        /// <summary>
        /// Nullable, unlike Exercice1Id: null means no second-year identifier was given.
        /// </summary>
        public Guid? Exercice2Id
        {
            get;
            set;
        }
        #endregion

        #region EstSuppressionPrealableEcritureExo1Coche
        public bool EstSuppressionPrealableEcritureExo1Coche
        {
            get;
            set;
        }
        #endregion

        #region EstSuppressionPrealableEcritureExo2Coche
        public bool EstSuppressionPrealableEcritureExo2Coche
        {
            get;
            set;
        }
        #endregion

        #region EstRecuperationEcriANouveauExtournesExo1Coche
        public bool EstRecuperationEcriANouveauExtournesExo1Coche
        {
            get;
            set;
        }
        #endregion

        #region EstRecuperationEcriANouveauExtournesExo2Coche
        public bool EstRecuperationEcriANouveauExtournesExo2Coche
        {
            get;
            set;
        }
        #endregion

        #region EstIntegrerEcriAjoutModifSupprExo1Coche
        public bool EstIntegrerEcriAjoutModifSupprExo1Coche
        {
            get;
            set;
        }
        #endregion
        #region EstIntegrerEcriAjoutModifSupprExo2Coche
        public bool EstIntegrerEcriAjoutModifSupprExo2Coche
        {
            get;
            set;
        } 
        #endregion

        #endregion //Proprietes
    }
}
