using Lanlavik.Data;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.Common.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
	public static class EchangesTdbRules
	{
		/// <summary>
		/// Extension pour tester une égalité
		/// </summary>
		public static bool IsEqual(this IdentificationTdb id1, IdentificationTdb id2)
		{
			// Two null identifiers count as equal, and a null never equals a non-null one.
			// Otherwise both Id and DomaineId must match, so the same Id in another domain is a
			// different dashboard.
			return (id1 == null && id2 == null) || ((id1 != null && id2 != null)
					&& id1.Id.IsEqual(id2.Id)
																&& id1.DomaineId == id2.DomaineId);
		}


		/// <summary>
		/// Extension pour tester une égalité
		/// </summary>
		public static bool IsEqual(this IdentificationIndicateur id1, IdentificationIndicateur id2)
		{
			return (id1 == null && id2 == null) || ((id1 != null && id2 != null) && 
					id1.Id.IsEqual(id2.Id) && 
					id1.DomaineId == id2.DomaineId);
		}

		/// <summary>
		/// Extension pour tester l'existence de l'élément ciblée dans la liste
		/// </summary>
		public static bool Contient(this List<IdentificationTdb> liste, IdentificationTdb idTdbRecherche)
		{
			bool trouvee = false;

			// A null or empty list returns false instead of throwing.
			if (liste.IsNotNullOrEmpty() )
			{
				foreach (IdentificationTdb idTdb in liste)
				{
					// The comparison tolerates null on either side, so a null entry in the list
					// matches a null search value.
					if (idTdb.IsEqual(idTdbRecherche))
					{
						trouvee = true;
						break;
					}
				}
			}

			return trouvee;
		}

		/// <summary>
		/// Extension pour tester l'existence de l'élément ciblée dans la liste
		/// </summary>
		public static bool Contient(this List<IdentificationIndicateur> liste, IdentificationIndicateur idIndicateurRecherche)
		{
			bool trouvee = false;

			if (liste.IsNotNullOrEmpty())
			{
				foreach (IdentificationIndicateur idIndicateur in liste)
				{
					if (idIndicateur.IsEqual(idIndicateurRecherche))
					{
						trouvee = true;
						break;
					}
				}
			}

			return trouvee;
		}

		/// <summary>
		/// Charge la liste d'identifiant Tdb du fichier XML Tdb dans l'archive.
		/// </summary>
		public static List<IdentificationTdb> ChargerListeIdTdbArchive(string cheminFichierArchive)
		{

			List<IdentificationTdb> listeIdTdb = new List<IdentificationTdb>();
			string texteXmlTdb = RulesEchangeBasique.LireFichierArchiveBasique(cheminFichierArchive, EchangesRules.NomFichierXMLTdb);
			// An empty or missing XML entry in the archive yields an empty list, never null, so
			// callers can iterate without checking.
			if (texteXmlTdb.IsNotNullOrEmpty())
			{
				listeIdTdb = SerializeHelper.Deserialize<List<IdentificationTdb>>(texteXmlTdb);
			}

			return listeIdTdb;
		}

		/// <summary>
		/// Charge la liste d'identifiant Indicateur du fichier XML Indicateur dans l'archive.
		/// </summary>
		public static List<IdentificationIndicateur> ChargerListeIdIndicateurArchive(string cheminFichierArchive)
		{
			List<IdentificationIndicateur> listeIdIndicateur = new List<IdentificationIndicateur>();
			string texteXmlTdb = RulesEchangeBasique.LireFichierArchiveBasique(cheminFichierArchive, EchangesRules.NomFichierXMLIndicateurs);
			if (texteXmlTdb.IsNotNullOrEmpty())
			{
				listeIdIndicateur = SerializeHelper.Deserialize<List<IdentificationIndicateur>>(texteXmlTdb);
			}

			return listeIdIndicateur;
		}

		/// <devdoc>
		/// Crée un chemin temporaire unique pour écrire un fichier pour un traitement.
		/// </devdoc>
		/// <param name="nomTraitement">nom du traitement</param>
		/// <returns>le chemin du fichier temporaire</returns>
		public static BusinessResult<string> CreerCheminFichierTemporaireTraitement(string nomTraitement)
		{
			var resultat = new BusinessResult<string>();
			// A GUID is appended to the job name so that concurrent runs of the same job get
			// distinct temporary folders, and the file name is a second GUID.
			nomTraitement += "-" + Guid.NewGuid().ToString();
			resultat.Value = Path.Combine(FichierStreamingServiceHelper.DonnerCheminTemp(nomTraitement), Guid.NewGuid().ToString());

			//Création dossier local s'il n'existe pas
			var windowsFile = Path.GetDirectoryName(resultat.Value);
			if (!System.IO.Directory.Exists(windowsFile))
			{
				// A creation failure is merged into the result rather than thrown, so the caller
				// must check the result before writing to the path.
				resultat.Merge(DirectoryHelper.CreateDirectory(windowsFile));
			}
			return resultat;
		}

		/// <devdoc>
		/// Suppression du fichier temporaire et de son répertoire temporaire
		/// </devdoc>
		public static void SupprimerFichierTemporaireTraitement(string cheminFichierTemporaire)
		{
			if (System.IO.File.Exists(cheminFichierTemporaire))
			{
				System.IO.File.Delete(cheminFichierTemporaire);
			}
			System.IO.DirectoryInfo dossierTemp = new System.IO.DirectoryInfo(Path.GetDirectoryName(cheminFichierTemporaire));
			try
			{
				// DirectoryInfo.Delete without recursion only removes an empty folder, so the call
				// fails if anything besides the temporary file is left in it.
				dossierTemp.Delete();
			}
			catch (IOException e)
			{
				// The failure is only traced, so cleanup never interrupts the caller.
				Diagnostics.Trace.WriteLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesTdb.Messages.ErreurSuppressionRepTemporaire", dossierTemp.FullName, e.Message), Diagnostics.TraceLevel.Error);
			}
		}
	}
}
