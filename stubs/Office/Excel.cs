// Stand-in for the Excel primary interop assembly (Microsoft.Office.Interop.Excel), which no package
// registry serves: the interfaces and members that the export to Excel uses. Excel is an outside
// program: creating the application fails as where Excel is not installed (see OfficeNotInstalled).
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignGeneral = 1,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    /// <summary>
    /// new Application() creates an ApplicationClass through the CoClass attribute. That
    /// constructor always throws the COMException for an unregistered class (REGDB_E_CLASSNOTREG),
    /// so no instance exists and its members never run. The real interop starts Excel through COM
    /// wherever it is installed.
    /// </summary>
    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public interface _Application
    {
        string Version { get; }
        int Build { get; }
        string OperatingSystem { get; }
        int CalculationVersion { get; }
        bool Visible { get; set; }
        bool ScreenUpdating { get; set; }
        Workbooks Workbooks { get; }
        ErrorCheckingOptions ErrorCheckingOptions { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            throw OfficeNotInstalled.Exception("Excel.Application");
        }

        public virtual string Version { get { return null; } }
        public virtual int Build { get { return 0; } }
        public virtual string OperatingSystem { get { return null; } }
        public virtual int CalculationVersion { get { return 0; } }
        public virtual bool Visible { get; set; }
        public virtual bool ScreenUpdating { get; set; }
        public virtual Workbooks Workbooks { get { return null; } }
        public virtual ErrorCheckingOptions ErrorCheckingOptions { get { return null; } }
        public virtual void Quit() { }
    }

    public interface ErrorCheckingOptions
    {
        bool NumberAsText { get; set; }
    }

    public interface Workbooks
    {
        Workbook Add(object Template);
    }

    public interface Workbook
    {
        Sheets Sheets { get; }
    }

    public interface Sheets
    {
        object this[object Index] { get; }
    }

    public interface Worksheet
    {
        Application Application { get; }
        Range Cells { get; }
        Range UsedRange { get; }
        Range Rows { get; }
        Range get_Range(object Cell1, object Cell2 = null);
        void PasteSpecial(object Format, object Link, object DisplayAsIcon, object IconFileName, object IconIndex, object IconLabel, object NoHTMLFormatting);
    }

    public interface Range
    {
        object this[object RowIndex, object ColumnIndex] { get; }
        Range EntireColumn { get; }
        Range EntireRow { get; }
        Range Columns { get; }
        object NumberFormat { get; set; }
        object ColumnWidth { get; set; }
        object HorizontalAlignment { get; set; }
        object Style { get; set; }
        object Select();
        object Insert(object Shift = null, object CopyOrigin = null);
        object AutoFit();
        void Merge(object Across = null);
        void set_Value(object RangeValueDataType, object value);
    }

    public interface Style
    {
        object HorizontalAlignment { get; set; }
    }
}
