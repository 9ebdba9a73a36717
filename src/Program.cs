using System;
using Microsoft.Practices.CompositeUI.WinForms;

[assembly: log4net.Config.XmlConfigurator]

namespace Quanerel.MSG.Assistant
{
    internal class ShellApplication : FormShellApplication<MainWorkItem, MainForm>
    {
        [STAThread]
        private static void Main()
        {
            new ShellApplication().Run();
        }
    }
}
