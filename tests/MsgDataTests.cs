/*
 * Checks that a packet survives being copied into unmanaged memory and read back. NewMsg fills the
 * strings and sizes the arrays, and RoundTrip does the copy both ways. The tests compare every
 * field, the expected block size and the cutting of an over-long command.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public class MsgDataTests
{
    //如 WM_COPYDATA 的发送方与接收方：打包进固定内存块，再读回
    static MsgData RoundTrip(MsgData data, out int size)
    {
        size = Marshal.SizeOf(typeof(MsgData));
        IntPtr p = Marshal.AllocHGlobal(size);
        // The finally block frees the block even when marshaling throws.
        try
        {
            Marshal.StructureToPtr(data, p, false);
            return (MsgData)Marshal.PtrToStructure(p, typeof(MsgData));
        }
        finally { Marshal.FreeHGlobal(p); }
    }

    static MsgData NewMsg(string command)
    {
        MsgData data = new MsgData { wszClassName = "cls", wszWindowName = "win", wszMessage = "msg", wszCommand = command };
        data.iDevType = new int[10];
        data.wszDevid = new char[2560];
        data.bResults = new bool[10];
        return data;
    }

    [Fact]
    public void FilledPacketComesBackWhole()
    {
        MsgData data = NewMsg("status");
        data.iDevType[9] = 7;
        data.iFunctionType = 3;
        data.iDevCount = 2;
        data.iStatus = -1;
        "dev01,dev02".CopyTo(0, data.wszDevid, 0, 11);
        data.bResults[4] = true;

        MsgData back = RoundTrip(data, out int size);

        Assert.Equal(6596, size);
        Assert.Equal(new[] { "cls", "win", "msg", "status" }, new[] { back.wszClassName, back.wszWindowName, back.wszMessage, back.wszCommand });
        Assert.Equal(data.iDevType, back.iDevType);
        Assert.Equal(new[] { 3, 2, -1 }, new[] { back.iFunctionType, back.iDevCount, back.iStatus });
        Assert.Equal(data.wszDevid, back.wszDevid);
        Assert.Equal(data.bResults, back.bResults);
    }

    [Fact]
    public void LongCommandIsCut()
    {
        // A 300-char command is expected back as only its first 255 chars.
        MsgData back = RoundTrip(NewMsg(new string('c', 300)), out _);
        Assert.Equal(new string('c', 255), back.wszCommand);
    }
}
