using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Windows.Data
{
	/// <summary>
	/// Classe CommandLineHelper avec les informations de lancements des programmes
	/// </summary>
	public static class CommandLineHelper
	{
		
        private static string SystemDirectory
		{
			get { return Environment.SystemDirectory; }
		}

		private static string WindowsDirectory
		{
			get { return Environment.GetEnvironmentVariable("SystemRoot"); }
		}

        /// <summary>
        /// Methode de supression de commande sur la ligne de lancement
        /// </summary>
        /// <param name="commandLine">LIgne de commande</param>
        /// <param name="arguments">Paramètres complémentaires</param>
        /// <returns>La commande de lancement sans arguments</returns>
		private static string RemoveSignedArgs(string commandLine, ref string arguments)
		{
			int result;

			// Splits at the first " /", for example "app.exe /a /b" gives "app.exe" and arguments
			// "/a /b". A slash at index 0 is not treated as a split point.
			string rzLine = commandLine.Trim();
            result = rzLine.IndexOf(" /", StringComparison.Ordinal);			

			if (result > 0)
			{
				arguments = rzLine.Substring(result + 1, rzLine.Length - result - 1);
				return rzLine.Substring(0, result);
			}

			return rzLine;
		}

        /// <summary>
        /// Methode de supression des arguments sur la ligne de lancement
        /// </summary>
        /// <param name="commandLine">LIgne de commande</param>
        /// <param name="arguments">Paramètres complémentaires</param>
        /// <returns>La commande de lancement sans arguments</returns>
		private static string RemoveUnsignedArgs(string commandLine, ref string arguments)
		{
			int result;
			string sOutLine = commandLine.Trim();

			// A quoted path is taken up to the closing quote. If there is no closing quote, result
			// is -1 and the line is kept unchanged with its opening quote.
			if (sOutLine[0] == '\"' && sOutLine.Length > 1)
			{
				result = sOutLine.IndexOf('\"', 1);
				if (result > 0)
				{
					sOutLine = sOutLine.Substring(1, result - 1);
				}
			}
			else
			{
				result = sOutLine.IndexOf(" ", StringComparison.Ordinal);
				if (result > 0)
				{
					sOutLine = sOutLine.Substring(0, (result));
				}
			}

			if (result >= 0)
			{
				// The index comes from the trimmed string but is applied to the original
				// commandLine, so both must have the same leading characters for the offsets to
				// match.
				arguments = commandLine.Substring(result + 1, commandLine.Length - result - 1);
			}
			else
				arguments = String.Empty;


			return sOutLine;
		}

        /// <summary>
        /// Methode d'ajout du délimiteur de fin de chemin s'il est absent
        /// </summary>
        /// <param name="path">Chemin d'accés</param>
        /// <returns>Le Chemin</returns>
		public static string IncludeTrailingPathDelimiter(string path)
		{
			string sTemp = path;
            String delimiter = Path.DirectorySeparatorChar.ToString();

            // Only the platform separator is checked, so a path ending in '/' gets another
            // separator added.
            if (sTemp.EndsWith(delimiter,StringComparison.OrdinalIgnoreCase))
				return path;
			else
                return path + delimiter;
		}

        /// <summary>
        /// Methode d'extraction du chemin complet et des 
        /// arguments d'une ligne de commande de type SHELL.
        /// Corespond à la fonction de la JCL : ExtractFullPathExeArgumentsFromCommandLine
        /// </summary>
        /// <param name="commandLine">Ligne de commande</param>
        /// <param name="pathExe">Chemin</param>
        /// <param name="arguments">Paramétre de ligne de commande</param>
		public static void ExtractFullPathExeArgumentsFromCommandLine(string commandLine, ref string pathExe, ref string arguments)
		{
			string pathOnly = string.Empty;
			string fileOnly = string.Empty;
			string commandArgs = string.Empty;
			string fileExeUnsigned = string.Empty;


			commandLine = commandLine.Trim();

			if (string.IsNullOrEmpty(commandLine))
				throw new System.ApplicationException("La ligne de commande ne peut pas être null ou vide");

            // Switch arguments starting with " /" are removed first; only then is the executable
            // split from any plain arguments.
            commandLine = RemoveSignedArgs(commandLine, ref commandArgs);
            commandLine = RemoveUnsignedArgs(commandLine, ref fileExeUnsigned);
			

            fileOnly  = Path.GetFileName(commandLine);
            pathOnly  = Path.GetDirectoryName(commandLine);

            // Switch arguments come first and plain arguments after them, separated by one space.
            if (string.IsNullOrEmpty(commandArgs))
                arguments = fileExeUnsigned;
            else
                if (!string.IsNullOrEmpty(fileExeUnsigned))
                    arguments = commandArgs + " " + fileExeUnsigned;
                else
                    arguments = commandArgs;


			// A path that already has a directory is used as it is, and no file check is made.
			if (!String.IsNullOrEmpty(pathOnly))
			{
				pathExe = IncludeTrailingPathDelimiter(pathOnly) + fileOnly;

				return;
			}

            // Search order: the interop DLL folder, then the current directory, then the system
            // directory, then the Windows directory, then each PATH entry. The first folder that
            // contains the file wins. pathExe must be empty on entry for this order to hold.
            if (File.Exists(IncludeTrailingPathDelimiter(Path.GetDirectoryName(Lanlavik.Progiciel.Windows.Application.Current.InteropDllPath)) + fileOnly))
            {
                pathExe = IncludeTrailingPathDelimiter(Path.GetDirectoryName(Lanlavik.Progiciel.Windows.Application.Current.InteropDllPath)) + fileOnly;
            }

			if (String.IsNullOrEmpty(pathExe) && File.Exists(IncludeTrailingPathDelimiter(Environment.CurrentDirectory) + fileOnly))
			{
				pathExe = IncludeTrailingPathDelimiter(Environment.CurrentDirectory) + fileOnly;
			}

			if (String.IsNullOrEmpty(pathExe) && File.Exists(IncludeTrailingPathDelimiter(SystemDirectory) + fileOnly))
			{
				pathExe = IncludeTrailingPathDelimiter(SystemDirectory) + fileOnly;
			}

			if (String.IsNullOrEmpty(pathExe) && File.Exists(IncludeTrailingPathDelimiter(WindowsDirectory) + fileOnly))
			{
				pathExe = IncludeTrailingPathDelimiter(WindowsDirectory) + fileOnly;
			}

            //Recherche dans les variables d'environnement
            if (String.IsNullOrEmpty(pathExe))
            {
                string PATH = Environment.GetEnvironmentVariable("PATH");
                // PATH entries are separated by ';'; each entry is tested in turn and the search
                // stops at the first hit.
                string[] paths = PATH.Split(';');

                foreach (string path in paths)
                {
                    if (File.Exists(IncludeTrailingPathDelimiter(path) + fileOnly))
                    {
                        pathExe = IncludeTrailingPathDelimiter(path) + fileOnly;
                        break;
                    }
                }
            }
		}

        /// <summary>
        /// Methode de démarrage d'un process
        /// </summary>
        /// <param name="processStartInfo">Les informations concernant le process à démarrer</param>
        /// <param name="businessResult">Resultat du traitement</param>
        /// <returns>Le Process démarré</returns>
		public static Process StartProcess(ProcessStartInfo processStartInfo, BusinessResult businessResult)
		{
			// Start failures are recorded as error violations on businessResult and null is
			// returned, so callers must check for null.
			try
			{
				return Process.Start(processStartInfo);
			}
			catch (InvalidOperationException exp)
			{
				businessResult.Violations.Add(0, BusinessViolationLevel.Error, exp.Message);
				return null;
			}
			catch (System.ArgumentNullException exp)
			{
				businessResult.Violations.Add(0, BusinessViolationLevel.Error, exp.Message);
				return null;
			}
			catch (Win32Exception exp)
			{
				businessResult.Violations.Add(0, BusinessViolationLevel.Error, exp.Message);
				return null;
			}
		}

	}
}
