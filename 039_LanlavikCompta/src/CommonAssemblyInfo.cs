using System;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Runtime.InteropServices;

[assembly: AssemblyProduct ("Lanlavik")]
[assembly: AssemblyCompany ("Lanlavik")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCulture("")]

[assembly: CLSCompliant(false)]

[assembly: NeutralResourcesLanguage("fr-FR", UltimateResourceFallbackLocation.MainAssembly)]

[assembly: AllowPartiallyTrustedCallers]
[assembly: ComVisible(false)]

[assembly: Lanlavik.Windows.Lookups.Internal.LookupKinds.InitializerLookup("039_LanlavikCompta/src/LookupKinds.xaml")]

[assembly: AssemblyVersion("25.20.9.0")]
[assembly: AssemblyFileVersion("25.20.9.0")]
