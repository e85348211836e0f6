/*
 * Writes a temporary file starting with 2.5, which exceeds 1.0, passes its file URI to UPDATADLL,
 * and expects a visible Updata form showing the notes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UpDataDll;
using Xunit;

public class UpDataTests
{
    [Fact]
    public void HigherVersionShowsNotes()
    {
        String file = Path.GetTempFileName();
        File.WriteAllText(file, "2.5\nhttp://127.0.0.1/\nnotes");
        new UPDATADLL(new Uri(file).AbsoluteUri, 1.0);
        Form form = null;
        SpinWait.SpinUntil(() => (form = Application.OpenForms.OfType<Updata>().FirstOrDefault(f => f.Visible)) != null, 5000);
        Assert.Equal("notes", form.Controls[0].Text);
        // Invoke runs the click on the thread that owns the form.
        form.Invoke((Action)((Button)form.Controls[2]).PerformClick);
        Assert.True(SpinWait.SpinUntil(() => !form.Visible, 5000));
    }
}
