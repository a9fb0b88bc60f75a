using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Paramètres du lookup des classes métiers.
    /// </summary>
    public class ParamLookupClasseMetier : ParamLookupClasseMetierCommun
    {
        #region Properties

       /// <summary>
       /// Liste des classes métiers.
       /// </summary>
       public IEnumerable<ClasseMetier> ListeClasseMetier
        {
            // When set, the class lookup uses this list and does not call the data provider,
            // neither for the list nor for a key found in it.
            get;
            set;
        }
        #endregion
    }
}
