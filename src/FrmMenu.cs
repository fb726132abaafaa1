using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public static class FrmMenu
    {
        /// <summary>Shows the count of results in the title of the open window of that account.</summary>
        public static void SetResultCount(string account, string count)
        {
            foreach (var form in Application.OpenForms.OfType<FrmWithCallBack>().Where(x => x.Account == account))
                form.Text = $"{form.ToolName} - {account} ({count})";
        }
    }
}
