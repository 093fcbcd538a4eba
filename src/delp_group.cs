/*
 * Parses a group holding spv then ppv as 16-bit values after the shared header; size is header
 * plus 4 bytes.
 */
using System;


public class delp_group : group_class
{
    public short spv;
    public short ppv;

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        this.spv = BitConverter.ToInt16(dataArray, group_hdr.size);
        this.ppv = BitConverter.ToInt16(dataArray, group_hdr.size + 2);
    }

    public static int size = group_hdr.size + 4;
}
