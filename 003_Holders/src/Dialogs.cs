using System.Windows.Forms;

namespace Holders
{
    // Forms MainForm2 creates and shows beside its other dialogs, with what their callers use.
    public class SettingsDialog : MainForm
    {
    }

    public class ValueEntryForm : MainForm
    {
    }

    public class WidthInputForm : MainForm
    {
    }

    public class BusyIndicator : MainForm
    {
    }

    public class AboutForm : Form
    {
    }
}
