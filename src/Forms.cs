using System.Windows.Forms;

namespace UnitedUI
{
    // Placeholders until the windows are written.
    class FormMain : Form { }
    class FormLogin : Form { }
    class FormChangeI2cSpeed : Form { }
    class FormChangeMonInterval : Form { }
}
