/*
 * Declares two value structs that carry a push task's function code, command, content and device
 * ids; the first also holds the target window and device types.
 */
using System.Windows.Forms;

//结构体（单数推送数据内）
public struct taskData
{
    //进行信息互动的窗口
    public string ClassName;
    public string WindowName;

    public int[] iDevType;

    ///主功能 编号
    public int iFuncType;

    //通知内容
    public string strDataContent;

    //状态查询命令
    public string strCommand;

    //各类设备id
    public string[] aryDataDevIds;
}

/// <summary>
/// A narrower variant of taskData with no window names and no device types.
/// </summary>
public struct taskDataToDiffDev
{

    public int iFuncType;
    public string strCommand;
    public string strDataContent;
    public string[] aryDataDevIds;
}
