using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant
{
    [SmartPart]
    public partial class WelcomeView : UserControl, IWelcomeView, IValidator
    {
        public WelcomeView()
        {
        }

        public WelcomeViewPresenter Presenter { get; set; }

        public string ProductionType { get; private set; }

        public void SetProductionType()
        {
        }

        public bool Validate()
        {
            return true;
        }
    }
}
