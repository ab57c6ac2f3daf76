/*
 * Animates the Exit button on hover: each mouse enter or leave first stops both storyboards, then
 * starts the matching one, so the two animations never run together.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Sample2
{
    public partial class btnExit : UserControl
    {
        public btnExit()
        {
            this.InitializeComponent();
            // Stops both storyboards at construction, so neither plays before the first hover.
            StopStoryboard();
        }

        #region Animation
        private void StopStoryboard()
        {
            this.sbMouseEnter.Stop();
            this.sbMouseLeave.Stop();
        }

        private void Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            StopStoryboard();
            this.sbMouseEnter.Begin();
        }

        private void Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            StopStoryboard();
            this.sbMouseLeave.Begin();
        }
        #endregion
    }
}
