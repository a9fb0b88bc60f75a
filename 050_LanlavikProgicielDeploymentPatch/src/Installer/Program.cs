/*
 * Entry point of the patch installer: it parses the arguments, optionally forces the UI culture,
 * then passes every option to Patcher.Patch in one call. A missing config directory defaults to
 * the executable's base directory and missing application paths to empty strings. Leftover
 * Parameters are passed as strings, or null when Parameters is null.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lanlavik.Progiciel.Deployment.Patch.Utils.MaintenanceService;

namespace Lanlavik.Progiciel.Deployment.Patch.Installer;

internal class Program
{
	/// <summary>
	/// Windows Forms message boxes shown while patching expect a single-threaded apartment.
	/// </summary>
	[STAThread]
	private static void Main(string[] args)
	{
		CommandLineOptions commandLineOptions = new CommandLineOptions(args);
		TrySetCurrentCultureFromArgument(commandLineOptions.CultureInfo);
		Patcher.Patch(commandLineOptions.QuietMode, commandLineOptions.ConfigDirectoryPath ?? AppDomain.CurrentDomain.BaseDirectory, commandLineOptions.Parameters?.ToArray().Select((object param) => param.ToString()), commandLineOptions.ApplicationPath ?? string.Empty, commandLineOptions.ForcedMode, commandLineOptions.ScheduledInstallation, commandLineOptions.LaunchPostPatchProcess, commandLineOptions.StartingApplicationPath ?? string.Empty);
	}

	/// <summary>
	/// Must run before Patch so that resource strings use the culture. An empty argument leaves the
	/// culture unchanged, and an unknown culture name is traced and ignored.
	/// </summary>
	private static void TrySetCurrentCultureFromArgument(string cultureparam)
	{
		if (string.IsNullOrEmpty(cultureparam))
		{
			return;
		}
		try
		{
			CultureInfo cultureInfo = CultureInfo.GetCultureInfo(cultureparam);
			ResourceHelper.ForcedCulture = cultureInfo;
			Thread.CurrentThread.CurrentUICulture = cultureInfo;
		}
		catch (CultureNotFoundException e)
		{
			Trace.Write(e);
		}
	}
}
