using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant
{
    [SmartPart]
    public partial class DbSettingView : UserControl, IDbSettingView, IValidator
    {
        public DbSettingView()
        {
        }

        public DbSettingViewPresenter Presenter { get; set; }

        public bool Validate() { throw new NotImplementedException("issue 5"); }

        public void SetConneStr(string dbAddress, string dbName) { throw new NotImplementedException("issue 5"); }
    }
}
