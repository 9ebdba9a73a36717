using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    [SmartPart]
    public partial class SysConfigView : UserControl, Interfaces.ISysConfigView
    {
        public SysConfigView()
        {
        }
    }
}
