// Stand-in for the Word primary interop assembly (Microsoft.Office.Interop.Word), which no package
// registry serves: the interfaces and members that the mail merge and the version report use. Word is
// an outside program: creating the application fails as where Word is not installed (see
// OfficeNotInstalled).
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0,
        wdPromptToSaveChanges = -2,
        wdSaveChanges = -1
    }

    public enum WdMailMergeDestination
    {
        wdSendToNewDocument = 0,
        wdSendToPrinter = 1,
        wdSendToEmail = 2,
        wdSendToFax = 3
    }

    public enum WdWindowState
    {
        wdWindowStateNormal = 0,
        wdWindowStateMaximize = 1,
        wdWindowStateMinimize = 2
    }

    /// <summary>
    /// new Application() reaches ApplicationClass through CoClass, and its constructor always
    /// throws the not-registered COMException. The real interop starts Word wherever it is
    /// installed.
    /// </summary>
    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public interface _Application
    {
        string Version { get; }
        int Build { get; }
        bool Visible { get; set; }
        WdWindowState WindowState { get; set; }
        string ActivePrinter { get; set; }
        int BackgroundPrintingStatus { get; }
        Documents Documents { get; }
        Document ActiveDocument { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            throw OfficeNotInstalled.Exception("Word.Application");
        }

        public virtual string Version { get { return null; } }
        public virtual int Build { get { return 0; } }
        public virtual bool Visible { get; set; }
        public virtual WdWindowState WindowState { get; set; }
        public virtual string ActivePrinter { get; set; }
        public virtual int BackgroundPrintingStatus { get { return 0; } }
        public virtual Documents Documents { get { return null; } }
        public virtual Document ActiveDocument { get { return null; } }
        public virtual void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }

        /// <summary>Forme de <see cref="Quit(ref object, ref object, ref object)"/> aux arguments par valeur.</summary>
        public virtual void Quit(object SaveChanges, object OriginalFormat, object RouteDocument) { }
    }

    public interface Documents
    {
        /// <summary>
        /// Here, and in Document and MailMerge, these are plain ref parameters on interfaces that
        /// are not COM imports, so callers must pass every argument as a ref variable. The real
        /// interop lets C# pass values without ref and leave optional arguments out.
        /// </summary>
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);
    }

    public interface Document
    {
        MailMerge MailMerge { get; }

        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);

        void PrintOutOld(ref object Background, ref object Append, ref object Range, ref object OutputFileName,
            ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType,
            ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint);
    }

    public interface MailMerge
    {
        WdMailMergeDestination Destination { get; set; }

        void Execute(ref object Pause);

        void OpenDataSource(string Name, ref object Format, ref object ConfirmConversions, ref object ReadOnly,
            ref object LinkToSource, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Connection,
            ref object SQLStatement, ref object SQLStatement1, ref object OpenExclusive, ref object SubType);
    }
}
