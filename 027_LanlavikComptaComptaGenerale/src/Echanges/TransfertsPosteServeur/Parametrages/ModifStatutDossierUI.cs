/*
 * Carries a target TypeDossierTransfert state together with folder identifiers, both as a list and
 * as a single DossierIdSelectionne.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    public class ModifStatutDossierUI
    {
        #region Proprietes

        #region EtatSelectionne
        public TypeDossierTransfert EtatSelectionne
        {
            get;
            set;
        }
        #endregion

        #region ListeDossierIdSelectionnes
        /// <summary>
        /// Starts null, and nothing here keeps it consistent with DossierIdSelectionne, which reads
        /// Guid.Empty when unset.
        /// </summary>
        public List<Guid> ListeDossierIdSelectionnes
        {
            get;
            set;
        }
        #endregion

        #region DossierIdSelectionne
        public Guid DossierIdSelectionne
        {
            get;
            set;
        }
        #endregion 
        #endregion // Proprietes

    }
}
