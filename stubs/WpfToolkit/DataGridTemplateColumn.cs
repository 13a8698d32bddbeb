// Stands in for the WPF Toolkit's Microsoft.Windows.Controls.DataGridTemplateColumn: hands on to WPF's own
// System.Windows.Controls.DataGridTemplateColumn.
namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// The toolkit's template column: WPF's own DataGridTemplateColumn under the toolkit's name.
    /// </summary>
    public class DataGridTemplateColumn : System.Windows.Controls.DataGridTemplateColumn
    {
    }
}
