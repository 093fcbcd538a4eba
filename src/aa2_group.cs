/*
 * Parses a group whose payload after the shared header is one 16-bit value then 16 reserved bytes;
 * size adds these 18 bytes to group_hdr.size.
 */
using System;


internal class aa2_group : group_class
{
    private short mac_age_sum;
    private byte[] reserved;

    public aa2_group()
    {
        this.reserved = new byte[16];
    }

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        this.mac_age_sum = BitConverter.ToInt16(dataArray, group_hdr.size);
        for (int index = 0; index < 16; ++index)
            this.reserved[index] = dataArray[group_hdr.size + 2 + index];
    }

    public static int size = group_hdr.size + 2 + 16;
}
