using System;


/// <summary>
/// One timestamped subrecord: a 4-byte time, then the data. basic, ext1, ext2 and ext3 are each
/// handed the same buffer, so each one parses from offset 0.
/// </summary>
internal class dri_phdb
{
    public int time;
    public basic_phdb basic = new basic_phdb();
    public ext1_phdb ext1 = new ext1_phdb();
    public ext2_phdb ext2 = new ext2_phdb();
    public ext3_phdb ext3 = new ext3_phdb();
    public byte marker;
    public byte reserved;
    public ushort cl_drilvl_subt;

    public void GetDataFromByteArray(byte[] dataArray)
    {
        this.time = BitConverter.ToInt32(dataArray, 0);
        byte[] sourceArray = new byte[290];
        // Strips the 4-byte time so that the offsets below are relative to the data start.
        Array.Copy(dataArray, 4, sourceArray, 0, dataArray.Length - 4);
        this.basic.GetDataFromByteArray(sourceArray);
        this.ext1.GetDataFromByteArray(sourceArray);
        this.ext2.GetDataFromByteArray(sourceArray);
        this.ext3.GetDataFromByteArray(sourceArray);
        // Fixed positions 270 to 273 in the buffer that starts after the time, which is 274 to 277
        // of the 278-byte subrecord.
        this.marker = sourceArray[270];
        this.reserved = sourceArray[271];
        this.cl_drilvl_subt = BitConverter.ToUInt16(sourceArray, 272);
    }
}
