/*
 * Holds two lists, ServeurTransfert entries and LienSiteServeur entries; both start null and each
 * setter replaces its list as a whole.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    public class ParametresTransfertsPosteServeurUI  
    {
        #region Proprietes

        #region ListeServeurTransfert
        public List<ServeurTransfert> ListeServeurTransfert
        {
            get;
            set;
        }
        #endregion

        #region ListeLienSiteServeur
        public List<LienSiteServeur> ListeLienSiteServeur
        {
            get;
            set;
        }
        #endregion

        #endregion
    }
}
