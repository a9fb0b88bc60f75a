/*
 * Has the same shape as the account settings but is keyed by journal type: it holds three
 * ParamSaisieAssisteeJournaux values labelled entreprise, etalon and standard, and a flag saying
 * whether the setting is stored in base. The properties only store and return their fields; none
 * of them chooses between the levels or fills a null one from another.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Paramétrage du journal pour la saisie assistée
    /// </summary>
    public class ParamSaisieAssisteeJournauxUI
    {
        /// <summary>
        /// Each reference starts null; setting ParamEntreprise does not copy it into ParamEtalon or
        /// ParamStandard.
        /// </summary>
        private ParamSaisieAssisteeJournaux _paramEntreprise;
        private ParamSaisieAssisteeJournaux _paramEtalon;
        private ParamSaisieAssisteeJournaux _paramStandard;
        /// <summary>
        /// TypeJournal carries the Key attribute and is a non-nullable enum, so an unset instance
        /// is keyed by the enum's zero value.
        /// </summary>
        private TypeJournal _typeJournal;
        /// <summary>
        /// This flag is independent of the three parameters and stays false until a caller sets it.
        /// </summary>
        private bool _estEnBase;

        /// <summary>
        /// Paramétre entreprise
        /// </summary>
        public ParamSaisieAssisteeJournaux ParamEntreprise
        {
            get
            {
                return _paramEntreprise;
            }
            set
            {
                _paramEntreprise = value;
            }
        }

        /// <summary>
        /// Paramètre local
        /// </summary>
        public ParamSaisieAssisteeJournaux ParamEtalon
        {
            get
            {
                return _paramEtalon;
            }
            set
            {
                _paramEtalon = value;
            }
        }

        /// <summary>
        /// Paramètre standard
        /// </summary>
        public ParamSaisieAssisteeJournaux ParamStandard
        {
            get
            {
                return _paramStandard;
            }
            set
            {
                _paramStandard = value;
            }
        }

        /// <summary>
        /// Type Journal
        /// </summary>
        [Key]
        public TypeJournal TypeJournal
        {
            get
            {
                return _typeJournal;
            }
            set
            {
                _typeJournal = value;
            }
        }

        /// <summary>
        /// Indique si le paramétrage est en base
        /// </summary>
        public bool EstEnBase
        {
            get
            {
                return _estEnBase;
            }
            set
            {
                _estEnBase = value;
            }
        }
    }
}
