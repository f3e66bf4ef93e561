namespace SyncClipboard.WinUI3.Views
{
    /// <summary>
    /// ServerSettingDialog
    /// </summary>
    public sealed partial class ServerSettingDialog : global::Microsoft.UI.Xaml.Controls.ContentDialog
    {
        public string Url
        {
            get {return _Url.Text; }
            set { _Url.Text = value; }
        }

        public string UserName
        {
            get {return _UserName.Text; }
            set { _UserName.Text = value; }
        }

        public string Password
        {
            get {return _Password.Password; }
            set { _Password.Password = value; }
        }

        public string ErrorTip
        {
            get {return _ErrorTip.Text; }
            set { _ErrorTip.Text = value; }
        }

        public string TextBoxName
        {
            set { _Url.Header = value; }
        }

        public ServerSettingDialog()
        {
            this.InitializeComponent();
        }
    }
}
