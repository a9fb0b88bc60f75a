/*
 * Supplies the values for the color lookup: 12 named colors, then 12 ramps of 12 shades each, with
 * Transparent appended last. The last shade is overwritten by a custom color whenever one is
 * known, whether it was picked in the dialog or was already selected and is absent from the
 * palette. SetAndSelectCustomColor and SelectTransparentColor reach those two tail entries by
 * index from the end of Items, so they rely on Items keeping the order LoadValues returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Windows.Controls
{
	public class ColorValueLookupModule : UIValueLookupModule<ColorValueLookupModule, Color, LookupParamsEmpty>
	{
		//Paramètres
		const int _degradedCount = 12;

		//Couleurs d'origine ("à la main")
		List<Color> _colorList;
		/// <summary>
		/// Persists across reloads so a picked custom color keeps its slot in later value lists.
		/// </summary>
		Color? _customColor;

		private List<Color> ColorList
		{
			get
			{
				// Built lazily once and cached; LoadValues copies it before editing, so the cache
				// stays 156 entries.
				if (_colorList == null)
				{
					_colorList = new List<Color>();

					//Colors
					_colorList.Add(Colors.Black);
					_colorList.Add(Colors.White);
					_colorList.Add(Colors.BlanchedAlmond);
					_colorList.Add(Colors.LightSalmon);
					_colorList.Add(Colors.OrangeRed);
					_colorList.Add(Colors.Gold);
					_colorList.Add(Colors.GreenYellow);
					_colorList.Add(Colors.Green);
					_colorList.Add(Colors.MediumTurquoise);
					_colorList.Add(Colors.LightSkyBlue);
					_colorList.Add(Colors.BlueViolet);
					_colorList.Add(Colors.Pink);

					//Degraded
					_colorList.AddRange(Generate(Color.FromArgb(255, 128, 128, 128), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 255, 0, 0), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 255, 128, 0), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 255, 255, 0), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 0, 255, 0), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 0, 255, 128), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 0, 255, 255), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 0, 128, 255), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 0, 0, 255), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 128, 0, 255), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 255, 0, 255), _degradedCount));
					_colorList.AddRange(Generate(Color.FromArgb(255, 255, 0, 128), _degradedCount));
				}

				return _colorList;
			}
		}

		/// <summary>
		/// Génère la liste des valeurs possibles.
		/// </summary>
		protected override IEnumerable<Color> LoadValues()
		{
			// Copy, so replacing the last slot never alters the cached palette.
			var typedColors = new List<Color>(ColorList);

			//on gère la couleur perso
			Color? legacyColor = SelectedKeys.Select(c => (Color?)c).FirstOrDefault();
			if (legacyColor != null && legacyColor != Colors.Transparent && !typedColors.Contains((Color)legacyColor))
			{
				// The last palette slot becomes the custom slot; for example, a selected #FF123456
				// not found in the palette replaces the final pink-to-white shade and is
				// remembered.
				typedColors[typedColors.Count - 1] = (Color)legacyColor;
				_customColor = legacyColor;
			}
			else if (_customColor != null)
			{
				typedColors[typedColors.Count - 1] = (Color)_customColor;
			}

			//Mets en dernier la sélection de couleur transparente
			typedColors.Add(Colors.Transparent);

			return typedColors;
		}

		private static IEnumerable<Color> Generate(Color color, int count)
		{
			// Takes the darker half from black, skipping the two darkest steps, then the lighter
			// half toward white. For count 12 that gives 8-2 = 6 dark shades plus 6 light ones.
			// The light half starts at the base color itself.
			return Generate(Colors.Black, color, count / 2 + 2).Skip(2).Concat(Generate(color, Colors.White, count / 2));
		}

		private static IEnumerable<Color> Generate(Color from, Color to, int count)
		{
			for (int i = 0; i < count; i++)
			{
				// Integer interpolation truncates; for black to (255,0,0) over 8 steps, i=2 gives
				// R = 255*2/8 = 63.
				int r = from.R + (to.R - from.R) * i / count;
				int g = from.G + (to.G - from.G) * i / count;
				int b = from.B + (to.B - from.B) * i / count;
				int a = from.A + (to.A - from.A) * i / count;

				yield return new Color() { R = (byte)r, G = (byte)g, B = (byte)b, A = (byte)a };
			}
		}

		/// <summary>
		/// Convertit une valeur en texte.
		/// </summary>
		protected override string ValueToText(Color value)
		{
			// WPF formats the color as its #AARRGGBB hex string.
			return value.ToString();
		}

		/// <summary>
		/// Assigne la couleur personnalisée et la sélectionne.
		/// </summary>
		internal void SetAndSelectCustomColor(Color color)
		{
			_customColor = color;

			// Count-2 is the custom slot because Transparent is always appended after it.
			var other = Items[Items.Count - 2];
			other.Entity.Value = color;
			// Refresh is needed because the entity value is changed in place rather than replaced.
			other.Refresh();
			other.IsSelected = true;
		}

		internal void SelectTransparentColor()
		{
			var no = Items[Items.Count - 1];
			no.IsSelected = true;
		}

		/// <summary>
		/// Couleur sélectionnée
		/// </summary>
		public Color SelectedColor
		{
			get
			{
				// With nothing selected this is default(Color), all channels zero.
				return SelectedKeys.FirstOrDefault();
			}
		}
	}
}
