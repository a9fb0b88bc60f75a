/*
 * Category names for tests, kept as const strings so they can be used as attribute arguments.
 */
namespace Lanlavik
{
    /// <summary>
    /// Constantes globales de catégories des tests.
    /// </summary>
    internal static class TestCategories
    {
        /// <summary>
        /// Values are free text and need not match the constant names, as the entries below show.
        /// </summary>
        public const string Burning = "Burning";
        public const string Authentication = "Authentication";
        /// <summary>
        /// Filters match on the value, so this category appears as BusinesResult, not as the
        /// constant's name.
        /// </summary>
        public const string BusinessResult = "BusinesResult";
        public const string Cache = "Cache";
        public const string Configuration = "Configuration";
        public const string DataTotal = "DataTotal";
        /// <summary>
        /// The value is Datagrid with a lowercase g, so case-sensitive string filters must use it
        /// as written.
        /// </summary>
        public const string DataGrid = "Datagrid";
        /// <summary>
        /// Many values contain spaces, so command-line filters must quote them.
        /// </summary>
        public const string DependencyInjection = "Dependency Injection";
        public const string Environment = "Environment";
        public const string ExecutionContext = "Execution Context";
        public const string FileManipulation = "File Manipulation";
        public const string InputFramework = "Input Framework";
        public const string InteropBusinessResult = "InteropBusinessResult";
        public const string Lookup = "Lookup";
        /// <summary>
        /// Some values are French text rather than the constant name.
        /// </summary>
        public const string Messaging = "Messages et Mails";
        public const string NativeInterop = "Interopérabilité Native";
        public const string PAML = "PAML";
        public const string ProxyGeneration = "Proxy Generation";
        public const string Quality = "Quality";
        public const string ResourceString = "Resource String";
        public const string RightsAndVisibilities = "Rights And Visibilities";
        public const string RTF = "RTF";
        public const string Security = "Security";
        public const string SqlConnection = "SQL Connection";
        public const string Trace = "Trace";
        /// <summary>
        /// The WCF and WebApi groups each share a prefix in the value, so a prefix match can select
        /// a whole group.
        /// </summary>
        public const string WCFClient = "WCF Client";
        public const string WCFConfiguration = "WCF Configuration";
        public const string WCFSerialisation = "WCF Serialisation";
        public const string WebApiClient = "WebApi Client";
        public const string WebApiRestDirectory = "WebApi REST Directory";
        public const string WebApiRestDirectoryByServiceDiscovery = "WebApi REST Directory By Service Discovery";
        public const string WebApiSerialization = "WebApi Serialization";
        public const string WebApiServer = "WebApi Server";
        public const string WebApiVersioning = "WebApi Versioning";
        public const string WebInterop = "Web Interoperability";
        public const string WebSelfHosting = "Web Self Hosting";
        public const string ApplicationDirectory = "Application Directory";
        public const string DialogBox = "DialogBox";
        public const string SingleChannel = "Single Channel";
        /// <summary>
        /// This value carries a QT. prefix, unlike the others.
        /// </summary>
        public const string CompareFileHelper = "QT.CompareFileHelper";
        public const string Viewer = "Viewer";
        public const string MimeType = "Mime Type";
        public const string PrinterSettings = "Printer Settings";
        /// <summary>
        /// SelfHosting and WebSelfHosting are different strings, so tests tagged with one are not
        /// picked up by a filter on the other.
        /// </summary>
        public const string SelfHosting = "SelfHosting site Angular";
    }
}
