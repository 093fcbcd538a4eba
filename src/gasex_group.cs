/*
 * Parses four consecutive 16-bit values, vo2, vco2, ee and rq, from the bytes after the shared
 * header; size covers those 8 bytes and is the first step ext3_phdb takes.
 */
using System;


public class gasex_group : group_class
{
    public short vo2;
    public short vco2;
    public short ee;
    public short rq;

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        this.vo2 = BitConverter.ToInt16(dataArray, group_hdr.size);
        this.vco2 = BitConverter.ToInt16(dataArray, group_hdr.size + 2);
        this.ee = BitConverter.ToInt16(dataArray, group_hdr.size + 4);
        this.rq = BitConverter.ToInt16(dataArray, group_hdr.size + 6);
    }

    public static int size = group_hdr.size + 8;
}
