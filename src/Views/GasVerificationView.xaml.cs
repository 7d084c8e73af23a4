/*
 * WPF user control code-behind whose construction loads its XAML-declared content.
 */
using System.Windows.Controls;

namespace Torrozo.Triton160.UI.Views
{
    /// <summary>
    /// GasVerificationView.xaml 的交互逻辑
    /// </summary>
    public partial class GasVerificationView : UserControl
    {
        public GasVerificationView()
        {
            // Without this call the view shows none of its XAML elements.
            this.InitializeComponent();
        }
    }
}
