using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    [SmartPart]
    public partial class NavView : UserControl, Interfaces.INavView
    {
        public NavView()
        {
        }
    }
}
