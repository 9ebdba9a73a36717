using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    [SmartPart]
    public partial class ChooseVersionView : UserControl, Interfaces.IChooseVersionView
    {
        public ChooseVersionView()
        {
        }
    }
}
