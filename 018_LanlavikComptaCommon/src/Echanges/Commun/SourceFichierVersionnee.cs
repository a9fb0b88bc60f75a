using System;
using System.IO;
using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.Commun
{
	/// <summary>
	/// Source d’un transfert de données utilisée par un <c>DataTransferContextBase</c>
	/// </summary>
	[DataContract]
	public class SourceFichierVersionnee : DestinationVersionnee, IDirectoryProvider
	{
		#region - Public attributes -

		/// <summary>
		/// Nom du fichier .zip existant, contenant le fichier s’il est présent
		/// </summary>
		[DataMember]
		public string NomFichier { get; set; }

		/// <summary>
		/// Répertoire où se trouve le fichier
		/// </summary>
		[DataMember]
		public DirectoryInfo RepertoireOrigine { get; set; }
		#endregion
		#region IDirectoryProvider Members

		/// <summary>
		/// Le répertoire ou le provider doit intervenir
		/// </summary>
		[DataMember]
		public DirectoryInfo WorkDirectory { get; set; }

		#endregion

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="SourceFichierVersionnee"/>
		/// </summary>
		/// <param name="repertoireOrigine">Répertoire d'origine</param>
		/// <param name="repertoireTemporaire">Répertoire temporaire de traitement</param>
		/// <param name="nomFichier">Nom du fichier source</param>
		/// <param name="version">Version du fichier source</param>
		public SourceFichierVersionnee(DirectoryInfo repertoireOrigine, DirectoryInfo repertoireTemporaire, string nomFichier, Version version)
			: base(version)
		{
			// This type derives from DestinationVersionnee, so the version's null check runs
			// first, in the base constructor.
			if (repertoireTemporaire == null)
			{
				throw new ArgumentNullException("repertoireTemporaire");
			}
			if (repertoireOrigine == null)
			{
				throw new ArgumentNullException("repertoireOrigine");
			}
			if (String.IsNullOrWhiteSpace(nomFichier))
			{
				// A blank or null file name raises ArgumentOutOfRangeException, not
				// ArgumentNullException.
				throw new ArgumentOutOfRangeException("nomFichier");
			}

			// WorkDirectory is the temporary processing directory. RepertoireOrigine is where the
			// existing archive NomFichier is read.
			WorkDirectory = repertoireTemporaire;
			RepertoireOrigine = repertoireOrigine;
			NomFichier = nomFichier;
		}
	}
}
