/*
 * Enumerates five icon kinds, None through Why, without explicit values.
 */
using DSkin.Forms;
using SkinEx.Controls;
using SkinEx.DUIControls;
using SkinEx.Properties;
using System.Drawing.Text;
using System.Windows.Forms;

public enum MessageBoxExIcon
{
    None,
    Error,
    Sigh,
    Ok,
    Why
}
