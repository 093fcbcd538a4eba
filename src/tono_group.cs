/*
 * Parses eight consecutive 16-bit fields from just after the shared header, in the machine's byte
 * order.
 */
using System;


internal class tono_group : group_class
{
    private short prco2;
    private short pr_et;
    private short pr_pa;
    private short pa_delay;
    private short phi;
    private short phi_delay;
    private short amb_press;
    private short cpma;

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        // Each field n is read from group_hdr.size + 2n, so cpma, the eighth, is at +14 and +15.
        base.GetDataFromByteArray(dataArray);
        this.prco2 = BitConverter.ToInt16(dataArray, group_hdr.size);
        this.pr_et = BitConverter.ToInt16(dataArray, group_hdr.size + 2);
        this.pr_pa = BitConverter.ToInt16(dataArray, group_hdr.size + 4);
        this.pa_delay = BitConverter.ToInt16(dataArray, group_hdr.size + 6);
        this.phi = BitConverter.ToInt16(dataArray, group_hdr.size + 8);
        this.phi_delay = BitConverter.ToInt16(dataArray, group_hdr.size + 10);
        this.amb_press = BitConverter.ToInt16(dataArray, group_hdr.size + 12);
        this.cpma = BitConverter.ToInt16(dataArray, group_hdr.size + 14);
    }

    /// <summary>
    /// ext3_phdb shifts its buffer by this size, so it must match the 16 bytes read here.
    /// </summary>
    public static int size = group_hdr.size + 16;
}
