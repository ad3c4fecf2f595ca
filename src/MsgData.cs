//通信数据包
//----------------------------
//说明：    
//为了通信方便，数据包不使用变长的字符串，而是预先定义一个最大长后的字符串数组，这样处理一方便。
//所以所有的字符串数组，在处理之前都要清空，数据包发送前要注意判断数据长度不有超过定义的字符串数组的长度。
//这由用户自行修改
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
public struct MsgData
{
    /*进行信息互动的窗口类名称*/
    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr,
    SizeConst = 64)]
    public string wszClassName;

    /*进行信息互动的窗口名称*/
    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr,
    SizeConst = 64)]
    public string wszWindowName;

    /// <summary>
    /// Marshalled inline as a fixed block of 10 ints, so the struct's unmanaged size does not
    /// depend on this array.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
    public int[] iDevType;

    //功能编码
    public int iFunctionType;

    //设备数量
    public int iDevCount;

    #region 后续处理结果

    //后续处理结果 标识
    public int iStatus;

    /// <summary>
    /// Device ids travel as one fixed block of 2560 chars rather than a string array; with
    /// CharSet.Unicode each char takes 2 bytes, so the block is 5120 bytes.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, 
        SizeConst = 2560)]
    public char[] wszDevid;
   
    //错误信息
    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr,
    SizeConst = 308)]
    public string wszMessage;

    /// <summary>
    /// A ByValTStr field keeps at most SizeConst minus 1 characters, since the last slot holds the
    /// terminating null; for example, a 300-character command arrives as its first 255.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr,
    SizeConst = 256)]
    public string wszCommand;

    #endregion

    #region 推送结果数据

    /// <summary>
    /// Ten bools are marshalled inline as 4-byte Win32 BOOLs by default, so this block takes 40
    /// bytes.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
    public bool[] bResults;
    #endregion
}
