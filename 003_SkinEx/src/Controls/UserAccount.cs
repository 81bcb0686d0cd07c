/*
 * A white 131×50 control holding a bordered picture, a "DemoUser" label and a small icon, all set
 * up by InitializeComponent.
 */
namespace SkinEx.Controls
{
    public partial class UserAccount : UserControlEx
    {
        public UserAccount()
        {
            // Without this call the control stays empty and unsized.
            InitializeComponent();
        }
    }
}
