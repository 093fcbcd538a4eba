/*
 * Parses a group holding one 16-bit value after the shared header, so size is header plus 2.
 */
using System;


internal class cpp_group : group_class
{
    private short value;

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        this.value = BitConverter.ToInt16(dataArray, group_hdr.size);
    }

    public static int size = group_hdr.size + 2;
}
