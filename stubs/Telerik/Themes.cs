// Stands in for Telerik UI for WinForms: the theme components. The stand-in controls draw with the
// WinForms look, so a theme holds nothing.
using System.ComponentModel;

namespace Telerik.WinControls.Themes
{
    public class TelerikMetroTheme : Component { }

    public class TelerikMetroBlueTheme : Component { }
}
