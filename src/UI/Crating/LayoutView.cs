using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.Crating
{
    [SmartPart]
    public partial class LayoutView : UserControl
    {
        public LayoutView()
        {
        }
    }
}
