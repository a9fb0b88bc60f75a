using System;

using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <summary>
	/// Comparer utilisé pour détermier si une <see cref="CorrespondanceHarmo"/> a été jointe dans une des listes de l'objet <see cref="ScenarioHarmonisation"/>
	/// </summary>
    public class CorrespondanceHarmoComparer : IEqualityComparer<CorrespondanceHarmo>
    {
		/// <summary>
		/// Méthode Equals surchargée pour la comparaison de deux <see cref="CorrespondanceHarmo"/>
		/// </summary>
		/// <param name="x"><see cref="CorrespondanceHarmo"/> d'une première liste</param>
		/// <param name="y"><see cref="CorrespondanceHarmo"/> d'une deuxième liste</param>
		/// <returns>true si y et x sont équals</returns>
		public bool Equals(CorrespondanceHarmo x, CorrespondanceHarmo y)
        {
            // Both codes must match, ignoring case with ordinal rules, so "401a"/"411b" equals
            // "401A"/"411B" but not "401A"/"411C". Null codes compare equal only to null, and a
            // null x or y throws here.
            return (string.Equals(x.AncienCode, y.AncienCode, StringComparison.OrdinalIgnoreCase) && string.Equals(x.NouveauCode, y.NouveauCode, StringComparison.OrdinalIgnoreCase));
        }

		/// <summary>
		/// GetHashCode surchargée pour la comparaison de deux <see cref="CorrespondanceHarmo"/>
		/// </summary>
		/// <param name="obj"><see cref="CorrespondanceHarmo"/> dont on veut connaitre le HashCode</param>
		/// <returns>HashCode de la <see cref="CorrespondanceHarmo"/></returns>
		public int GetHashCode(CorrespondanceHarmo obj)
        {
            // Null codes hash like empty strings, so the hash stays consistent with Equals for
            // null pairs. The sum is order-blind, so swapped old/new codes collide but still
            // differ under Equals.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.AncienCode ?? string.Empty) + StringComparer.OrdinalIgnoreCase.GetHashCode(obj.NouveauCode ?? string.Empty);
        }
    }
}
