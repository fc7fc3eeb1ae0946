/*
 * Declares generators for screen data, that data joined with a command, a card number, the current
 * time and a configuration.
 */
using System.Windows.Forms;
using DevComponents.AdvTree;
using LEDTypes;

namespace LED
{
    interface Interface_CreateUdiskShowInfo
    {
        //创建screen数据
        byte[] generate_CreateScreenData(TreeNode screenNode);
        //将指令和创建screen的数据合成一整体
        byte[] generate_CommandAndCreateScreenData();
        //产生卡号
        string generate_CardNo();
        //当前时间
        byte[] generate_NowTime();
        //生成配置文件
        byte[] generate_Config();
    }
}
