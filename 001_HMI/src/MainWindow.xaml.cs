/*
 * WPF window whose constructor only loads its XAML-defined layout through InitializeComponent.
 */
using System.Windows;

namespace HMI
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
