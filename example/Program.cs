/*
 * Builds a push task from the command given as the first argument and the comma-separated device
 * ids given as the second. It then fills one packet and copies it into unmanaged memory. It reads
 * the packet back and prints its byte size, command and device list.
 */
using System;
using System.Runtime.InteropServices;
using PushNotify_PCCtrl;

//用法：Example.exe <命令> <设备id,设备id,...>
static class Program
{
    static void Main(string[] args)
    {
        DelegateAddString addString = Console.WriteLine;
        // Needs both arguments, or indexing args throws; for example, "status dev01,dev02" gives
        // two ids and one device type.
        taskData task = new taskData { strCommand = args[0], aryDataDevIds = args[1].Split(','), iDevType = new int[] { 1 } };

        DelegateThreadPushEvent push = (s, ary) =>
        {
            //把推送任务填入数据包
            MsgData data = new MsgData { wszCommand = s, iFunctionType = task.iFuncType, iDevCount = ary.Length };
            data.iDevType = new int[10];
            task.iDevType.CopyTo(data.iDevType, 0);
            data.wszDevid = new char[2560];
            string devIds = string.Join(",", ary);
            // The joined ids must fit in 2560 chars or CopyTo throws; the unused tail stays zero
            // and is trimmed off when printed.
            devIds.CopyTo(0, data.wszDevid, 0, devIds.Length);
            data.bResults = new bool[10];

            //打包进 WM_COPYDATA 所带的内存块，再如接收方那样读回
            int size = Marshal.SizeOf(typeof(MsgData));
            IntPtr p = Marshal.AllocHGlobal(size);
            // Passing false is right here because the freshly allocated block holds no old
            // structure to release.
            Marshal.StructureToPtr(data, p, false);
            MsgData back = (MsgData)Marshal.PtrToStructure(p, typeof(MsgData));
            Marshal.FreeHGlobal(p);

            addString(size + " bytes");
            addString("command: " + back.wszCommand);
            addString("devices (" + back.iDevCount + ", type " + back.iDevType[0] + "): " + new string(back.wszDevid).TrimEnd('\0'));
            return new ResultInfo();
        };
        push(task.strCommand, task.aryDataDevIds);
    }
}
