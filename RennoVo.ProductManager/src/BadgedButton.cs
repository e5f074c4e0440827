using System.Windows.Forms;

namespace RennoVo.Classes
{
    /// <summary>
    /// Button of the update panels; it is set up entirely through the ordinary Button properties.
    /// </summary>
    public class BadgedButton : Button
    {
    }
}
