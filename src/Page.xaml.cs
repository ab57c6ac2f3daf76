/*
 * Links the control with its host web page: script can call the registered ChangeTextBoxContent,
 * which shows a message border, while the Send button passes text to the page's CocoaFunc and the
 * Exit button hides the border again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;

namespace Sample2
{
    [ScriptableType]
    public partial class Page : UserControl
    {
        public Page()
        {
            InitializeComponent();

            //================メソッドの公開
            //第二引数は公開したいメソッドを持つクラスのインスタンスを渡します。
            HtmlPage.RegisterScriptableObject("silverApp", this);

            txtBX.Text = "Hello from Silverlight";
        }

        private void btnSend_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The script function's return value, cast to string, replaces the text box content.
            txtBX.Text = (string)HtmlPage.Window.Invoke("CocoaFunc", txtBX.Text);
        }

        private void btnExit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opacity 0 with ZIndex 0 hides the border behind its siblings; ChangeTextBoxContent
            // reverses both.
            this.brdMessage.Opacity = 0;
            this.brdMessage.SetValue(Canvas.ZIndexProperty, 0);
        }

        [ScriptableMember]
        public string ChangeTextBoxContent(string _Text)
        {
            txBox.Text = _Text;

            this.brdMessage.Opacity = 0.85;
            this.brdMessage.SetValue(Canvas.ZIndexProperty, 1);
            return "Returned from Silverlight";
        }
    }
}
