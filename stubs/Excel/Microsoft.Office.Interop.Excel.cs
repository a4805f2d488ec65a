// Stand-in for Microsoft.Office.Interop.Excel (Excel, a host program that can't be had here).
// It holds only the members CExcel uses, so that CExcel compiles; nothing in the program calls CExcel.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Excel application: no Excel runs behind it.</summary>
    public class Application
    {
        public int Hwnd { get; set; }

        public void Quit()
        {
        }
    }

    /// <summary>Workbook.</summary>
    public class Workbook
    {
        public void Close(object saveChanges)
        {
        }
    }

    /// <summary>Worksheet.</summary>
    public class Worksheet
    {
    }

    /// <summary>Cell range.</summary>
    public class Range
    {
    }
}
