/*
 * Lists the values of the ModeAlimentationLibelleSaisie enum, as nullables, for a lookup. Any
 * values the caller names in ValeursNonSouhaitees are removed from that list.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    public class ModeAlimentationLibelleSaisieLookupParams
    {
        /// <summary>
        /// Values to hide from the list; null means nothing is hidden.
        /// </summary>
        public List<ModeAlimentationLibelleSaisie> ValeursNonSouhaitees { get; set; }
    }

    /// <summary>
    /// Lookup module pour le type enum ModeAlimentationLibelleSaisie
    /// </summary>
    public class ModeAlimentationLibelleSaisieLookupModule : Lanlavik.Windows.Lookups.EnumLookupModule<ModeAlimentationLibelleSaisieLookupModule, ModeAlimentationLibelleSaisie?, ModeAlimentationLibelleSaisieLookupParams>
    {
        #region Override
        protected override IEnumerable<ModeAlimentationLibelleSaisie?> LoadValues()
        {
            IEnumerable<ModeAlimentationLibelleSaisie?> resultat = base.LoadValues();
            // Each excluded mode is wrapped as a nullable so that Except can compare it with the
            // nullable list items. Except also drops duplicates; for example base values {A, B, C}
            // with ValeursNonSouhaitees [B] give {A, C}.
            if (Params != null && Params.Entity.ValeursNonSouhaitees != null)
                resultat = resultat.Except(Params.Entity.ValeursNonSouhaitees.Select((mode) => { return new ModeAlimentationLibelleSaisie?(mode); }));

            return resultat;
        }
        #endregion
    }
}
