/*
 * Shows an empty form and, once it is displayed, constructs UPDATADLL with args[0] and args[1]
 * parsed invariantly.
 */
using System;
using System.Windows.Forms;
using UpDataDll;

static class Program
{
    [STAThread]
    static void Main(String[] args)
    {
        Form form = new Form();
        form.Shown += (s, e) => new UPDATADLL(args[0], double.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture));
        Application.Run(form);
    }
}
