using System;
using System.IO;
using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.Commun
{
	/// <summary>
	/// Destination d’un transfert de données utilisée par un <c>DataTransferContextBase</c>
	/// </summary>
	[DataContract]
	public class DestinationFichierVersionnee : DestinationVersionnee, IDirectoryProvider
	{
		/// <summary>
		/// Nom du fichier .zip où le fichier doit être sauvegardé
		/// </summary>
		[DataMember]
		public string NomFichier { get; set; }

		/// <summary>
		/// Répertoire où le fichier doit se trouver
		/// </summary>
		[DataMember]
		public DirectoryInfo RepertoireDestination { get; set; }

		#region IDirectoryProvider Members

		/// <summary>
		/// Le répertoire ou le provider doit intervenir
		/// </summary>
		[DataMember]
		public DirectoryInfo WorkDirectory { get; set; }

		#endregion

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="DestinationFichierVersionnee"/>
		/// </summary>
		/// <param name="repertoireDestination"></param>
		/// <param name="repertoireTemporaire"></param>
		/// <param name="nomFichier"></param>
		/// <param name="version"></param>
		public DestinationFichierVersionnee(DirectoryInfo repertoireDestination, DirectoryInfo repertoireTemporaire, string nomFichier, Version version) : base(version)
		{

			// These checks run after the base constructor, so a null version is reported before
			// any directory or file name problem.
			if (repertoireTemporaire == null)
			{
				throw new ArgumentNullException("repertoireTemporaire");
			}
			if (repertoireDestination == null)
			{
				throw new ArgumentNullException("repertoireDestination");
			}
			if (String.IsNullOrWhiteSpace(nomFichier))
			{
				// A blank or null file name raises ArgumentOutOfRangeException, not
				// ArgumentNullException.
				throw new ArgumentOutOfRangeException("nomFichier");
			}
			// WorkDirectory receives the temporary directory. The archive's final location is
			// RepertoireDestination.
			WorkDirectory = repertoireTemporaire;
			RepertoireDestination = repertoireDestination;

			NomFichier = nomFichier;

		}
	}
}
