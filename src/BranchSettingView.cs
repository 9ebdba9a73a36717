using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant
{
    [SmartPart]
    public partial class BranchSettingView : UserControl, IBranchSettingView, IValidator, IFinashOperation
    {
        public BranchSettingView()
        {
        }

        public void CheckUserInfo() { throw new NotImplementedException("issue 5"); }

        public bool Validate() { throw new NotImplementedException("issue 5"); }

        public bool Save() { throw new NotImplementedException("issue 5"); }
    }
}
