using System.Windows.Forms;

/// <summary>The base of the program's dialogs.</summary>
internal class _g973 : Form
{
}
