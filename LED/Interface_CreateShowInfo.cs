/*
 * Declares one conversion from a screen tree node to a byte array.
 */
using System.Windows.Forms;
using DevComponents.AdvTree;
using LEDTypes;

namespace LED
{
    interface Interface_CreateShowInfo
    {
        //返回创建项目的字符串
        byte[] generate_CreateScreenDataToString(TreeNode screenNode);
    }
}
