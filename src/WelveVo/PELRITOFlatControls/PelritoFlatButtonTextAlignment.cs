using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using System.ComponentModel.Design;
using System.Security.Permissions;

namespace WelveVo.PELRITOFlatControls
{
    /// <summary>
    /// Text Alignment
    /// </summary>
    public enum PelritoFlatButtonTextAlignment
    {
        /// <summary>
        /// Above
        /// </summary>
        Above,
        /// <summary>
        /// Below
        /// </summary>
        Below,
        /// <summary>
        /// Centered
        /// </summary>
        Centered,
        /// <summary>
        /// Left
        /// </summary>
        Left,
        /// <summary>
        /// Right
        /// </summary>
        Right
    }
}
