using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmYalwaIeSetting : UIEditForm
    {
    }
}
