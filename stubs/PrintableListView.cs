// Stand-in for the third-party PrintableListView control: LibControls only names its type.
namespace PrintableListView
{
    public class PrintableListView : System.Windows.Forms.ListView
    {
    }
}
