/*
 * Parses one 16-bit value, spiVal, and four reserved 16-bit words after the shared header; size
 * adds these 10 bytes, which ext2_phdb uses to skip past it.
 */
using System;


public class spi_group : group_class
{
    public short spiVal;
    public short[] reserved;

    public spi_group()
    {
        this.reserved = new short[4];
    }

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        this.spiVal = BitConverter.ToInt16(dataArray, group_hdr.size);
        for (int index = 0; index < 4; ++index)
            this.reserved[index] = BitConverter.ToInt16(dataArray, group_hdr.size + 2 + index * 2);
    }

    public static int size = group_hdr.size + 2 + 8;
}
