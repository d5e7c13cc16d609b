/*
 * User control whose trackbars, radio buttons and pictures all come from InitializeComponent.
 */
using System.Windows.Forms;

namespace App_ezConfigS160.Composants
{
    public partial class SpecificActioConfig_Comp : UserControl
    {
        public SpecificActioConfig_Comp()
        {
            // Until this runs, every designer-created child control field stays null.
            InitializeComponent();
        }
    }
}
