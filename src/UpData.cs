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
            // This is not a background thread, so an unfinished check keeps the process alive
            // after the main form closes.
            System.Threading.Thread thread = new System.Threading.Thread(ThreadUpdata);
            thread.Start(); 
        }

        static UPDATADLL()
        {
            AndroidRomXmlEdit.Startup();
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
            OURL = url;
        }

        //打开网页
        private void Url_Button_Cilck(object sender, EventArgs e)
        {
            Uri uri;
            // Only absolute http or https addresses are opened; a relative, malformed or
            // other-scheme string does nothing, so the shell never receives a file path.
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
