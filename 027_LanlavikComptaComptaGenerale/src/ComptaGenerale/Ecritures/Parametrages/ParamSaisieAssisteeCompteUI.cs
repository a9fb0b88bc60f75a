/*
 * Groups, for one account root, three ParamSaisieAssisteeCompte values labelled entreprise, etalon
 * and standard, plus a flag saying whether the setting is stored in base. The class only holds
 * them: no property picks one level over another or falls back when one is null, so any precedence
 * between the three lives in the calling code.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Paramétrage de compte pour une racine de compte 
    /// </summary>
    public class ParamSaisieAssisteeCompteUI
    {

        /// <summary>
        /// Each of the three references starts null and may stay null independently of the others.
        /// </summary>
        private ParamSaisieAssisteeCompte _paramEntreprise;
        private ParamSaisieAssisteeCompte _paramEtalon;
        private ParamSaisieAssisteeCompte _paramStandard;
        /// <summary>
        /// RacineCompte carries the Key attribute, and null or empty roots are stored without a
        /// check.
        /// </summary>
        private string _racineCompte;
        /// <summary>
        /// EstEnBase is set separately and is not derived from whether any of the three parameters
        /// is null.
        /// </summary>
        private bool _estEnBase;

        /// <summary>
        /// Paramétre entreprise
        /// </summary>
        public ParamSaisieAssisteeCompte ParamEntreprise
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
        public ParamSaisieAssisteeCompte ParamEtalon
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
        public ParamSaisieAssisteeCompte ParamStandard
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
        /// Racine du compte
        /// </summary>
        [Key]
        public string RacineCompte
        {
            get
            {
                return _racineCompte;
            }
            set
            {
                _racineCompte = value;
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
