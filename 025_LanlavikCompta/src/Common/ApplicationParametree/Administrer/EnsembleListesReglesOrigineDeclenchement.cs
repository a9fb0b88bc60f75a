/*
 * Groups the reassignment rules, their targets and their deletion rules into added, modified and
 * deleted triplets. These are the three element types a ParamRegleReaffectationCascade is built
 * from. Unlike its neighbours it has no DataContract or DataMember attributes, and each list stays
 * null until it is assigned.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class EnsembleListesReglesOrigineDeclenchement
    {
        public IList<ParamRegleReaffectationCascade> ListeReglesAjoutees { get; set; }
        public IList<ParamRegleReaffectationCascade> ListeReglesModifiees { get; set; }
        public IList<ParamRegleReaffectationCascade> ListeReglesSupprimees { get; set; }
        public IList<ParamCibleRegleReaffectation> ListeCiblesAjoutees { get; set; }
        public IList<ParamCibleRegleReaffectation> ListeCiblesModifiees { get; set; }
        public IList<ParamCibleRegleReaffectation> ListeCiblesSupprimees { get; set; }
        public IList<ParamRegleSuppression> ListeSuppressionsAjoutees { get; set; }
        public IList<ParamRegleSuppression> ListeSuppressionsModifiees { get; set; }
        public IList<ParamRegleSuppression> ListeSuppressionsSupprimees { get; set; }
    }
}
