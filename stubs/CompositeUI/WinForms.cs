// Stand-in for the Composite UI Application Block (CAB): the deck workspace and the shell
// application that starts a Windows Forms program.
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    /// <summary>Shows one smart part at a time, docked to fill, the newest in front.</summary>
    public class DeckWorkspace : Control, IWorkspace
    {
        public object ActiveSmartPart { get; private set; }

        public void Show(object smartPart)
        {
            var control = (Control)smartPart;
            control.Dock = DockStyle.Fill;
            if (!Controls.Contains(control))
            {
                Controls.Add(control);
            }
            control.Show();
            control.BringToFront();
            ActiveSmartPart = smartPart;
        }
    }

    /// <summary>Builds the root work item and the shell, runs the root, then the message loop.</summary>
    public abstract class FormShellApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        public TWorkItem RootWorkItem { get; private set; }

        public TShell Shell { get; private set; }

        public void Run()
        {
            RootWorkItem = new TWorkItem();
            RootWorkItem.Initialize(null);
            Shell = RootWorkItem.Items.AddNew<TShell>("Shell");
            RootWorkItem.Run();
            if (RootWorkItem.State["CloseMainForm"] == null)
            {
                Application.Run(Shell);
            }
            RootWorkItem.Terminate();
        }
    }
}
