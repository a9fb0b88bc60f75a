/*
 * Builds the choice list of send modes from the lookup's Params instead of from the base class's
 * values.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class ModeEnvoiTransfertLookupModule : EnumLookupModule<ModeEnvoiTransfertLookupModule, ModeEnvoiTransfert?, ModeEnvoiTransfertLookupParams>
    {
        protected override IEnumerable<ModeEnvoiTransfert?> LoadValues()
        {
            IEnumerable<ModeEnvoiTransfert?> liste_ModeEnvoiTransfert = new List<ModeEnvoiTransfert?>();

            // With no Params or no Entity the list stays the empty list created above, so the
            // lookup offers no choice.
            if (this.Params != null && this.Params.Entity != null)
            {
                // No explicit list means every ModeEnvoiTransfert value, with SoumissionSansDest
                // dropped when MasquerOriginalSansSuppression is set.
                if (this.Params.Entity.listeModeEnvoiDisponible == null)
                {
                    liste_ModeEnvoiTransfert = Enum.GetValues(typeof(ModeEnvoiTransfert)).Cast<ModeEnvoiTransfert?>();

                    if (this.Params.Entity.MasquerOriginalSansSuppression)
                    {
                        liste_ModeEnvoiTransfert = liste_ModeEnvoiTransfert.Where(m => m != ModeEnvoiTransfert.SoumissionSansDest);
                    }
                }
                else
                {
                    // An explicit list is returned as given, and MasquerOriginalSansSuppression is
                    // not applied to it.
                    liste_ModeEnvoiTransfert = this.Params.Entity.listeModeEnvoiDisponible;
                }
            }
            return liste_ModeEnvoiTransfert;
        }
    }
}
