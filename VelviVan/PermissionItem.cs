using System.Windows.Forms;

namespace VelviVan
{
    /// <summary>
    /// 权限项
    /// </summary>
    public partial class PermissionItem : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public PermissionItem()
        {
            // The public name label starts empty; callers fill it after construction.
            InitializeComponent();
        }
    }
}
