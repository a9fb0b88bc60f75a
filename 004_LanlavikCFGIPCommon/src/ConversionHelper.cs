using System;
using System.IO;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Conversions des données reçues par les services CFGIP.
	/// </summary>
	public static class ConversionHelper
	{
		/// <summary>
		/// Lit un flux jusqu'à sa fin et en retourne le contenu. Le flux peut ne pas permettre la recherche
		/// (flux d'un service en streaming) : il est lu depuis sa position courante.
		/// </summary>
		/// <param name="flux">Le flux à lire.</param>
		/// <returns>Le contenu du flux, null si le flux est null.</returns>
		public static byte[] ConvertitStreamEnTableau(Stream flux)
		{
			if (flux == null)
			{
				return null;
			}

			using (var memoire = new MemoryStream())
			{
				flux.CopyTo(memoire);
				return memoire.ToArray();
			}
		}
	}
}
