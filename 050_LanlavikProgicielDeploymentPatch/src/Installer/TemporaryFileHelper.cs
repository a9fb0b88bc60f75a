/*
 * Keeps patch state in a "patch.tmp" text file, one line per key: "Services=", "Sessions=" and
 * "Revisions=", each followed by values joined with ';'. Each Add method creates the file if
 * needed, reads all lines, appends to the matching line or adds a new one, then rewrites the whole
 * file. Each Get method returns an empty list when the file or the line is missing. Example:
 * AddServicesToReboot("A") then AddServicesToReboot("B") leaves "Services=A;B".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.Progiciel.Deployment.Patch.Utils.MaintenanceService;

namespace Lanlavik.Progiciel.Deployment.Patch.Installer;

internal class TemporaryFileHelper
{
	private const string ServiceFile = "patch.tmp";

	private const string ServiceEntryName = "Services=";

	private const string SessionEntryName = "Sessions=";

	private const string RevisionsEntryName = "Revisions=";

	private readonly FileInfo _currentFile;

	/// <summary>
	/// FileInfo caches file state, so Refresh runs first to make Exists reflect creations and
	/// deletions made since the last call.
	/// </summary>
	internal FileInfo CurrentFile
	{
		get
		{
			_currentFile.Refresh();
			return _currentFile;
		}
	}

	/// <summary>
	/// Only builds the path; nothing is read or created on disk until a method needs it.
	/// </summary>
	internal TemporaryFileHelper(string directory)
	{
		_currentFile = new FileInfo(Path.Combine(directory, "patch.tmp"));
	}

	internal void DeleteTemporaryFile()
	{
		if (CurrentFile.Exists)
		{
			CurrentFile.Delete();
		}
	}

	internal void CreateTemporaryFileIfNonExistant()
	{
		if (!CurrentFile.Exists)
		{
			// Creates an empty file; the writer is disposed at once so later reads can open it.
			using (CurrentFile.CreateText())
			{
			}
		}
	}

	/// <summary>
	/// Values are not deduplicated, so adding the same revision twice stores it twice. Example:
	/// "Revisions=3" plus 7 becomes "Revisions=3;7".
	/// </summary>
	internal void AddRevisions(int revision)
	{
		CreateTemporaryFileIfNonExistant();
		string[] lines = File.ReadAllLines(CurrentFile.FullName);
		string entry = lines.FirstOrDefault((string line) => line.StartsWith("Revisions=", StringComparison.OrdinalIgnoreCase));
		if (lines.Length != 0 && !string.IsNullOrEmpty(entry))
		{
			int index = lines.ToList().IndexOf(entry);
			lines[index] = string.Join(";", entry, revision);
		}
		else
		{
			List<string> lineList = lines.ToList();
			lineList.Add("Revisions=" + revision);
			lines = lineList.ToArray();
		}
		using StreamWriter streamWriter = File.CreateText(CurrentFile.FullName);
		foreach (string line in lines)
		{
			streamWriter.WriteLine(line);
		}
	}

	/// <summary>
	/// Values that fail to parse become -1 and are filtered out. "Revisions=12;x;15" gives [12,
	/// 15], and a bare "Revisions=" gives an empty list.
	/// </summary>
	internal List<int> GetAllAppliedRevisions()
	{
		if (CurrentFile.Exists)
		{
			string entry = File.ReadAllLines(CurrentFile.FullName).FirstOrDefault((string line) => line.StartsWith("Revisions=", StringComparison.OrdinalIgnoreCase));
			if (entry != null)
			{
				string[] revisions = entry.Remove(0, "Revisions=".Length).Split(';');
				if (revisions != null && revisions.Any())
				{
					return revisions.Select(delegate(string revision)
					{
						try
						{
							return Convert.ToInt32(revision, CultureInfo.InvariantCulture);
						}
						catch (Exception)
						{
							return -1;
						}
					}).Where((int result) => result != -1).ToList();
				}
			}
		}
		return new List<int>();
	}

	internal void AddServicesToReboot(string serviceName)
	{
		CreateTemporaryFileIfNonExistant();
		string[] lines = File.ReadAllLines(CurrentFile.FullName);
		string entry = lines.FirstOrDefault((string line) => line.StartsWith("Services=", StringComparison.OrdinalIgnoreCase));
		if (lines.Length != 0 && !string.IsNullOrEmpty(entry))
		{
			int index = lines.ToList().IndexOf(entry);
			lines[index] = string.Join(";", entry, serviceName);
		}
		else
		{
			List<string> lineList = lines.ToList();
			lineList.Add("Services=" + serviceName);
			lines = lineList.ToArray();
		}
		using StreamWriter streamWriter = File.CreateText(CurrentFile.FullName);
		foreach (string line in lines)
		{
			streamWriter.WriteLine(line);
		}
	}

	internal List<WindowsService> GetServicesToReboot()
	{
		if (CurrentFile.Exists)
		{
			string entry = File.ReadAllLines(CurrentFile.FullName).FirstOrDefault((string line) => line.StartsWith("Services=", StringComparison.OrdinalIgnoreCase));
			if (entry != null)
			{
				// A bare "Services=" line splits into one empty name, which is passed on to
				// GetServices as is.
				return WindowsService.GetServices(entry.Remove(0, "Services=".Length).Split(';')).ToList();
			}
		}
		return new List<WindowsService>();
	}

	internal void AddSessionToRestart(uint sessionId)
	{
		CreateTemporaryFileIfNonExistant();
		string[] lines = File.ReadAllLines(CurrentFile.FullName);
		string entry = lines.FirstOrDefault((string line) => line.StartsWith("Sessions=", StringComparison.OrdinalIgnoreCase));
		if (lines.Length != 0 && !string.IsNullOrEmpty(entry))
		{
			int index = lines.ToList().IndexOf(entry);
			lines[index] = string.Join(";", entry, sessionId);
		}
		else
		{
			List<string> lineList = lines.ToList();
			// The first session id is written with the invariant culture; later ones are appended
			// through string.Join.
			lineList.Add("Sessions=" + sessionId.ToString(CultureInfo.InvariantCulture));
			lines = lineList.ToArray();
		}
		using StreamWriter streamWriter = File.CreateText(CurrentFile.FullName);
		foreach (string line in lines)
		{
			streamWriter.WriteLine(line);
		}
	}

	/// <summary>
	/// Parsing here has no per-entry fallback: any non-numeric value, including an empty one, makes
	/// Convert.ToUInt32 throw, and the whole call fails.
	/// </summary>
	internal List<uint> GetSessionsWhichNeedsRestart()
	{
		if (CurrentFile.Exists)
		{
			string entry = File.ReadAllLines(CurrentFile.FullName).FirstOrDefault((string line) => line.StartsWith("Sessions=", StringComparison.OrdinalIgnoreCase));
			if (entry != null)
			{
				return (from sessionEntry in entry.Remove(0, "Sessions=".Length).Split(';')
					select Convert.ToUInt32(sessionEntry, CultureInfo.InvariantCulture)).ToList();
			}
		}
		return new List<uint>();
	}
}
