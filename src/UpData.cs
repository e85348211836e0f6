/*
 * Checks a remote version file on a background thread and, when it lists a newer version than the
 * one passed in, shows a dialog with release notes and a link. The reply's first line is the
 * version, the second the link, and the rest the notes. The dialog opens the link only when it is
 * an absolute http or https address.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace UpDataDll
{
    public partial class UPDATADLL
    {
        private String updateUrl = "";
        private double VERSION = 1.00;

        public UPDATADLL(string url,double VER)
        {
            updateUrl = url;
            VERSION = VER;
            System.Threading.Thread thread = new System.Threading.Thread(ThreadUpdata);
            // As a background thread it won't keep the process alive, and the constructor returns
            // before the download finishes.
            thread.IsBackground = true;
            thread.Start(); 
        }

        //检查更新
        private void ThreadUpdata()
        {
            try
            {
                String[] lines = new System.Net.WebClient().DownloadString(updateUrl).Split(new[] { '\n' }, 3);
                // Invariant culture makes "1.05" parse the same under any locale.
                if (double.Parse(lines[0], System.Globalization.CultureInfo.InvariantCulture) > VERSION)
                {
                    // Note text goes first and the trimmed link second, matching the Updata
                    // constructor's order.
                    new Updata(lines[2], lines[1].Trim()).ShowDialog();
                }
            }
            catch
            {
            }
        }

        static UPDATADLL()
        {
            AndroidRomXmlEdit.Startup();
        }
    }

    public static class AndroidRomXmlEdit
    {
        public static void Startup()
        {
            Application.EnableVisualStyles();
        }
    }

    //更新窗口
    public partial class Updata : Form
    {
        private RichTextBox richTextBox1;
        private Button button1;
        private Button button2;
        private String OTXT = "";
        private String OURL = "";
        private System.ComponentModel.IContainer components = null;

        public Updata(String txt, String url)
        {
            InitializeComponent();
            OTXT = txt;
            richTextBox1.Text = OTXT;
            OURL = url;
        }

        private void InitializeComponent()
        {
            richTextBox1 = new RichTextBox();
            button1 = new Button();
            button2 = new Button();
            richTextBox1.Dock = DockStyle.Fill;
            richTextBox1.ReadOnly = true;
            button1.Dock = DockStyle.Bottom;
            button1.Text = "打开网页";
            button1.Click += Url_Button_Cilck;
            button2.Dock = DockStyle.Bottom;
            button2.Text = "关闭";
            button2.Click += close_button_Click;
            Controls.Add(richTextBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Text = "更新";
        }

        //打开网页
        private void Url_Button_Cilck(object sender, EventArgs e)
        {
            Uri uri;
            // Malformed text and other schemes do nothing when clicked.
            if (Uri.TryCreate(OURL, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        //关闭
        private void close_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        static Updata()
        {
            AndroidRomXmlEdit.Startup();
        }
    }
}
