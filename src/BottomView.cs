using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant
{
    [SmartPart]
    public partial class BottomView : UserControl, IBottomView
    {
        public BottomView()
        {
        }

        public Image Destory { get; private set; }

        public void SetFinashBtn(bool isEnd)
        {
        }
    }
}
