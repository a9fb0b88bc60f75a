// Stand-in for the Outlook primary interop assembly (Microsoft.Office.Interop.Outlook), which no
// package registry serves: the interfaces and members that sending a mail through Outlook uses.
// Outlook is an outside program: creating the application fails as where Outlook is not installed
// (see OfficeNotInstalled).
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlAttachmentType
    {
        olByValue = 1
    }

    [ComImport, Guid("00063001-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public interface _Application
    {
        string Version { get; }
        string ProductCode { get; }
        object CreateItem(OlItemType ItemType);
        NameSpace GetNamespace(string Type);
        object ActiveWindow();
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            throw OfficeNotInstalled.Exception("Outlook.Application");
        }

        public virtual string Version { get { return null; } }
        public virtual string ProductCode { get { return null; } }
        public virtual object CreateItem(OlItemType ItemType) { return null; }
        public virtual NameSpace GetNamespace(string Type) { return null; }
        public virtual object ActiveWindow() { return null; }
    }

    public interface NameSpace
    {
        void Logon(object Profile, object Password, object ShowDialog, object NewSession);
    }

    public interface Attachment
    {
        PropertyAccessor PropertyAccessor { get; }
    }

    public interface PropertyAccessor
    {
        void SetProperty(string SchemaName, object Value);
    }
}
