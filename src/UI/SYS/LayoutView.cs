/*
 * A user control that splits the shell into left, right and bottom deck workspaces, renaming them
 * so work items can find them by name.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Common.Views;
namespace Quanerel.MSG.Assistant.UI.SYS
{
    [SmartPart]
    public partial class LayoutView : UserControl
    {
        public LayoutView()
        {
            InitializeComponent();
            _deckWorkspaceLeft.Name = "LeftWorkspace";
            _deckWorkspaceRight.Name = "RightWorkspace";
            _deckWorkspaceBottom.Name = "RightBottomWorkspace";
        }
    }
}
