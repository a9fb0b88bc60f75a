using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Lanlavik.Diagnostics;

namespace Lanlavik.Windows.IO
{
	/// <summary>
	/// Permet de copier un contrôl en BMP ou PNG à partir d'un <see cref="DrawingImage"/>.
	/// </summary>
	public static class ImageHelper
	{
		/// <summary>
		/// Obtention d'un <see cref="DrawingImage"/> à partir du chemin d'accès d'une image.
		/// </summary>
		/// <param name="imagePath">Chemin d'accès d'une image BMP ou PNG.</param>
		/// <returns>Le <see cref="DrawingImage"/> obtenu, <see langword="null" /> si le fichier n'existe pas ou n'est pas une image BMP ou PNG.</returns>
		public static DrawingImage GetDrawingImage(string imagePath)
		{
			// Only the extension and existence are checked; a file with a matching extension that
			// fails to decode throws from EndInit.
			Requires.NotNullOrEmpty(imagePath, "imagePath");

			DrawingImage di = null;
			if ((imagePath.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) 
				|| imagePath.EndsWith(".png", StringComparison.OrdinalIgnoreCase)) 
				&& File.Exists(imagePath))
			{
				BitmapImage bmp = new BitmapImage();
				try
				{
                    bmp.BeginInit();
					bmp.UriSource = new Uri(imagePath);
				}
				finally
				{
					// EndInit runs even if setting UriSource throws, so the image never stays in
					// the initializing state.
					bmp.EndInit();
				}

				// Width and Height are in device-independent units, so the drawing keeps the
				// bitmap's logical size rather than its pixel count.
				Rect finalRect = new Rect(0, 0, bmp.Width, bmp.Height);
				di = new DrawingImage(new ImageDrawing(bmp, finalRect));
			}

			return di;
		}

		/// <summary>
		/// Convertit un <see cref="DrawingImage"/> en <see cref="Stream" />
		/// </summary>
		/// <param name="drawingImage">Le <see cref="DrawingImage"/> à convertir.</param>
		/// <param name="finalRect">La taille de l'image à générer.</param>
		/// <returns>Le <see cref="Stream" /> généré si l'opération à réussi, <see langword="null" /> dans le cas contraire.</returns>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", 
		Justification="La gestion de la suppression est déléguée à l'appelant.")]
		public static Stream GetImageStream(DrawingImage drawingImage, Rect finalRect)
		{
			// The caller owns the returned stream; the temp file is deleted when it is disposed
			// because of DeleteOnClose.
			Stream rtn = null;
			string FileTemp = string.Empty;
			try
			{
				FileTemp = Path.GetTempFileName();
				// A buffer size of 1 effectively disables FileStream buffering, and FileShare.None
				// locks the temp file to this stream.
				System.IO.FileStream fs = new System.IO.FileStream(FileTemp, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None, 1, System.IO.FileOptions.DeleteOnClose);
				if (ImageHelper.SaveDrawingToStream(drawingImage, finalRect, ImageType.Bmp, fs))
				{
					// The stream position is left at the end of the written image; the caller must
					// rewind before reading.
					rtn = fs;
				}
				else
				{
					fs.Dispose();
					rtn = null;
				}
			}
			catch (IOException e)
			{
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "GetFormattedData ({0}):", FileTemp));
				Trace.Write(e.Message);
			}
			catch (UnauthorizedAccessException e)
			{
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "GetFormattedData ({0}):", FileTemp));
				Trace.Write(e.Message);
			}
			return rtn;
		}

		/// <summary>
		/// Convertit un <see cref="DrawingImage" /> en <see cref="Stream" /> et l'enregistre dans le <see langword="Stream" /> donné en paramètre.
		/// </summary>
		/// <param name="drawingImage">Le <see cref="DrawingImage" /> à convertir.</param>
		/// <param name="imageType">Le format de l'image à utiliser pour enregister le <see langword="Stream" />.</param>
		/// <param name="resultImage">Stream dans lequel enregistrer l'image</param>
		/// <returns><see langword="true" /> si l'opération s'est bien déroulée, <see langword="false" /> dans le cas contraire.</returns>
		public static bool SaveDrawingToStream(DrawingImage drawingImage, ImageType imageType, Stream resultImage)
		{
			return SaveDrawingToStream(drawingImage, 1, imageType, resultImage);
		}

		/// <summary>
		/// Convertit un <see cref="DrawingImage" /> en <see cref="Stream" /> et l'enregistre dans le <see langword="Stream" /> donné en paramètre.
		/// </summary>
		/// <param name="drawingImage">Le <see cref="DrawingImage" /> à convertir.</param>
		/// <param name="imageType">Le format de l'image à utiliser pour enregister le <see langword="Stream" />.</param>
		/// <param name="resultImage">Stream dans lequel enregistrer l'image</param>
		/// <param name="scale">Facteur de redimensionnement de l'image.</param>
		/// <returns><see langword="true" /> si l'opération s'est bien déroulée, <see langword="false" /> dans le cas contraire.</returns>
		public static bool SaveDrawingToStream(DrawingImage drawingImage, double scale, ImageType imageType, Stream resultImage)
		{
			// A missing drawing truncates the target stream so no stale content remains, then
			// reports failure.
			if (drawingImage == null || drawingImage.Drawing == null)
			{
				if (resultImage != null)
				{
					resultImage.SetLength(0);
				}
				return false;
			}

			if (resultImage == null)
			{
				return false;
			}

			// Example: a 200 by 100 drawing at scale 1.5 gives a 300 by 150 rectangle.
			double width = drawingImage.Width * scale;
			double height = drawingImage.Height * scale;
			Rect finalRect = new Rect(0, 0, width, height);
			return SaveDrawingToStream(drawingImage, finalRect, imageType, resultImage);
		}

		/// <summary>
		/// Convertit un <see cref="DrawingImage" /> en <see cref="Stream" /> et l'enregistre dans le <see langword="Stream" /> donné en paramètre.
		/// </summary>
		/// <param name="drawingImage">Le <see cref="DrawingImage" /> à convertir.</param>
		/// <param name="imageType">Le format de l'image à utiliser pour enregister le <see langword="Stream" />.</param>
		/// <param name="resultImage">Stream dans lequel enregistrer l'image</param>
		/// <param name="finalRect">Rectangle de découpe initial de l'image.</param>
		/// <returns><see langword="true" /> si l'opération s'est bien déroulée, <see langword="false" /> dans le cas contraire.</returns>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
		Justification="La gestion de la supression est délégué au code appelant.")]
		public static bool SaveDrawingToStream(DrawingImage drawingImage, Rect finalRect, ImageType imageType, Stream resultImage)
		{
			if (drawingImage == null || drawingImage.Drawing == null)
			{
				if (resultImage != null)
				{
					resultImage.SetLength(0);
				}
				return false;
			}

			if (resultImage == null)
			{
				return false;
			}

			try
			{
				float dpix;
				// The screen DPI is read from the desktop device context, and pixel size is
				// derived from it.
				using (System.Drawing.Graphics drawingGraphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
					dpix = drawingGraphics.DpiX;
				var resolution = 300.0;
                // Example: a 96 pixel wide rectangle on a 96 DPI screen at 300 DPI gives 300
                // pixels.
                var width = finalRect.Width * resolution / dpix;
                var height = finalRect.Height * resolution / dpix;

				// A fresh DrawingImage wraps the same Drawing so the source image is not attached
				// to the temporary Image element.
				var copiedImage = new System.Windows.Controls.Image { Source = new DrawingImage(drawingImage.Drawing) };
				copiedImage.Arrange(finalRect);

				var visual = new DrawingVisual();
				using (var dc = visual.RenderOpen())
				{
                    // The white rectangle is rendered first so transparent areas come out white,
                    // especially in BMP output.
                    dc.DrawRectangle(System.Windows.Media.Brushes.White, null, new Rect(0, 0, width, height));
				}

				// Casting to int truncates, so a fractional size loses up to one pixel; a zero
				// size makes RenderTargetBitmap throw, which the catch below turns into false.
				var pngRendered = new RenderTargetBitmap((int)width, (int)height, resolution, resolution, PixelFormats.Pbgra32);
				pngRendered.Render(visual);
				pngRendered.Render(copiedImage);

				BitmapEncoder encoder = null;
				switch (imageType)
				{
					case ImageType.Png:
						encoder = new PngBitmapEncoder();
						break;
					// Any image type other than Png is written as BMP.
					default:
						encoder = new BmpBitmapEncoder();
						break;
				}

				encoder.Frames.Add(BitmapFrame.Create(pngRendered));
				encoder.Save(resultImage);

			}
			catch (Exception)
			{
				// Any failure empties the target stream so a partial image is never left behind.
				if (resultImage != null)
				{
					resultImage.SetLength(0);
				}
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Décrit les paramètres et opérations de rendu disponibles
	/// </summary>
	public class RenderImageParameters
	{
		/// <summary>
		/// Zone de rendu finale d'un contrôle
		/// </summary>
		public Rect FinalRect { get; set; }
		/// <summary>
		/// coefficient d'échelle.
		/// </summary>
		public double FinalScale { get; set; }
		/// <summary>
		/// Type de l'image produite.
		/// </summary>
		public ImageType ImageType { get; set; }
		/// <summary>
		/// Qualité de l'image.
		/// </summary>
		public int Quality { get; set; }
		/// <summary>
		/// Couleur de fond.
		/// </summary>
		public Brush BackgroundColor { get; set; }
	}
}
