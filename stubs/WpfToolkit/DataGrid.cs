// Stands in for the WPF Toolkit's Microsoft.Windows.Controls.DataGrid: WPF has had the same control since
// .NET 4.0, so this only hands on to System.Windows.Controls.DataGrid (its default style included).
namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// The toolkit's data grid: WPF's own DataGrid under the toolkit's name.
    /// </summary>
    public class DataGrid : System.Windows.Controls.DataGrid
    {
    }
}
