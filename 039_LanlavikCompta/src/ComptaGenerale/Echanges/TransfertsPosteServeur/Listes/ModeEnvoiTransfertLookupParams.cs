/*
 * Parameters read by ModeEnvoiTransfertLookupModule: a list of allowed send modes, or, when that
 * list is null, a flag that hides SoumissionSansDest.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class ModeEnvoiTransfertLookupParams
    {
        #region Properties

        public bool MasquerOriginalSansSuppression { get; set; }

        public List<ModeEnvoiTransfert?> listeModeEnvoiDisponible { get; set; }

        #endregion // Properties
    }
}
