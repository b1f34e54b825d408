using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// The control a tab page holds. A non-zero IsForDeveloper shows the tab only with developer
    /// clearance.
    /// </summary>
    public interface IToolBoxControl
    {
        int IsForDeveloper { get; }
        void ConnectionUI(bool comConnected, bool btConnected);
        void ConstantUIUpdate();
        void ManageTags(string id, string data, string[] tags);
    }

    /// <summary>
    /// In power saving mode a tab whose process is running cannot be left.
    /// </summary>
    public interface IPowerSave
    {
        bool ProcessRunning { get; }
    }

    /// <summary>
    /// Keys pressed on the main window go to the current tab's control.
    /// </summary>
    public interface IShortcut
    {
        void ManageKeyPress(KeyEventArgs e);
    }

    /// <summary>
    /// A tab control whose options go into the option dialog and the settings file.
    /// </summary>
    public interface IHaveOptions
    {
        Options GetOptions();
    }
}
