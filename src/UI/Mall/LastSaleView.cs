/*
 * Settlement result dialog showing the amount received, the amount due and the change. Until
 * InitData is called, the labels keep their designer value 0.00.
 */
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    /// <summary>
    /// 此单结算结果：实收、应付、找零
    /// </summary>
    public partial class LastSaleView : BaseForm, ILastSaleView
    {
        public LastSaleView()
        {
            InitializeComponent();
        }

        public void InitData(double payamt, double saleamt, double owtamt)
        {
            // The "f2" format rounds to two decimals, for example 12.5 becomes "12.50".
            lblPayAmt.Text = payamt.ToString("f2");
            lblSaleAmt.Text = saleamt.ToString("f2");
            lblOwtAmt.Text = owtamt.ToString("f2");
        }
    }
}
