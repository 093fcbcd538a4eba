/*
 * Parses a group whose payload after the shared header is two 16-bit values, et then fi, so size
 * is header plus 4.
 */
using System;


internal class bal_gas_group : group_class
{
    private short et;
    private short fi;

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        this.et = BitConverter.ToInt16(dataArray, group_hdr.size);
        this.fi = BitConverter.ToInt16(dataArray, group_hdr.size + 2);
    }

    public static int size = group_hdr.size + 4;
}
