using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    [SmartPart]
    public partial class DbSettingView_LY : UserControl, Interfaces.LYIDbSettingView, IValidator
    {
        public DbSettingView_LY()
        {
        }

        public bool Validate() { throw new NotImplementedException("issue 5"); }
    }
}
