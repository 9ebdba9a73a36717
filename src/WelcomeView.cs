/*
 * The wizard's first page, where the user picks a software type code from a fixed list of 1 to 17.
 * On load it selects the type saved in the shared ConfigInfo. Every selection change, whether from
 * the user or from ChooseProductionType, stores the value in ProductionType and forwards it to the
 * presenter, which updates the config and the navigation buttons. Validation fails until some type
 * is chosen.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 欢迎页：选择客户软件类型(MainWorkItem所映射的代码1-17)
    /// </summary>
    [SmartPart]
    public partial class WelcomeView : UserControl, IWelcomeView, IValidator
    {
        private WelcomeViewPresenter _presenter;
        [CreateNew]
        public WelcomeViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                // The presenter needs the view back-reference before any event handler calls into
                // it.
                _presenter.View = this;
            }
        }

        public WelcomeView()
        {
            InitializeComponent();
            // 已保存的类型在Load时选中(Presenter在构造之后注入)
            this.Load += new EventHandler(WelcomeView_Load);
        }

        private void WelcomeView_Load(object sender, EventArgs e)
        {
            // When this changes the selection, SelectedIndexChanged fires and pushes the saved
            // type back through the presenter.
            cmbProductionType.SelectedItem = Presenter.ConfigInfo.SystemConfig.ProductionType;
        }

        /// <summary>
        /// 所选客户软件类型(未选时为null)
        /// </summary>
        public string ProductionType { get; private set; }

        /// <summary>
        /// 保存成功后由BranchSettingViewPresenter调用
        /// </summary>
        public void SetProductionType()
        {
            // Passes the last selected type as it stands, which is null if nothing was ever
            // chosen.
            Presenter.SetProductionType(ProductionType);
        }

        /// <summary>
        /// 选择类型(同下拉框选择)
        /// </summary>
        public void ChooseProductionType(string productionType)
        {
            cmbProductionType.SelectedItem = productionType;
        }

        private void cmbProductionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast yields null when nothing is selected; the presenter is then left alone.
            ProductionType = cmbProductionType.SelectedItem as string;
            if (ProductionType != null)
                Presenter.ChooseProductionType(ProductionType);
        }

        private void linkChooseVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Presenter.OpenChooseVersionView();
        }

        /// <summary>
        /// 校验的提示(通过时为null)
        /// </summary>
        public string Check()
        {
            return ProductionType == null ? "请选择客户软件类型" : null;
        }

        public bool Validate()
        {
            return ValidatorPrompt.Pass(Check());
        }
    }
}
