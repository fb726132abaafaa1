using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Obsalin.Tests.Ui;

namespace Obsalin.Tests
{
    public class MainWindowTests
    {
        static Button Button(Form form, string name) => Get<Button>(form, name);

        [Fact]
        public void ProgramStartsTheMainWindowIdle()
        {
            Run(() =>
            {
                FrmVeltaRel seen = null;
                string text = null;
                bool categoryEnabled = false, progresVisible = true, continueVisible = true;
                OnForm(f => f is FrmVeltaRel frm && frm.Driver != null, f =>
                {
                    seen = (FrmVeltaRel)f;
                    text = Button(f, "BtnProses").Text;
                    categoryEnabled = Get<Control>(f, "Category").Enabled;
                    progresVisible = Get<Control>(f, "Progres").Visible;
                    continueVisible = Button(f, "BtnContinue").Visible;
                    f.Close();
                });
                typeof(FrmVeltaRel).Assembly.EntryPoint.Invoke(null, null);
                Assert.NotNull(seen);
                Assert.Equal(CT.Current.Start, text);
                Assert.True(categoryEnabled);
                Assert.False(progresVisible);
                Assert.False(continueVisible);
                Assert.False(seen.Session.IsProcessing);
            });
        }
    }
}
