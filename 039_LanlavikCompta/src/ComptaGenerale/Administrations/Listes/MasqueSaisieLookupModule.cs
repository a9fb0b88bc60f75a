/*
 * Parameterless enumeration lookup over the entry masks of MasqueSaisieEcriture.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Listes
{
  public class MasqueSaisieLookupModule : EnumLookupModule<MasqueSaisieLookupModule, MasqueSaisieEcriture, LookupParamsEmpty>
  {
    #region Overriden Methods

    /// <summary>
    /// Returns every declared MasqueSaisieEcriture value, ordered by underlying numeric value as
    /// Enum.GetValues gives them.
    /// </summary>
    protected override IEnumerable<MasqueSaisieEcriture> LoadValues()
    {
      // Retourne la liste des masques de saisie
      return Enum.GetValues(typeof(MasqueSaisieEcriture)) as MasqueSaisieEcriture[];
    }

    #endregion
  }
}
