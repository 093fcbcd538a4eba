/*
 * Parses a group of thirteen 16-bit fields followed by seven reserved 16-bit words, all read in
 * the machine's byte order at fixed offsets after the shared header; ext3_phdb uses size to step
 * past it.
 */
using System;


internal class flow_vol_group2 : group_class
{
    private short ipeep;
    private short pmean;
    private short raw;
    private short mv_insp;
    private short epeep;
    private short mv_spont;
    private short ie_ratio;
    private short insp_time;
    private short exp_time;
    private short static_compliance;
    private short static_pplat;
    private short static_peepe;
    private short static_peepi;
    /// <summary>
    /// Seven reserved words occupy the last 14 bytes of the payload.
    /// </summary>
    private short[] reserved;

    public flow_vol_group2()
    {
        this.reserved = new short[7];
    }

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        // Field n sits at group_hdr.size + 2n: ipeep at +0, pmean at +2, through static_peepi at
        // +24.
        this.ipeep = BitConverter.ToInt16(dataArray, group_hdr.size);
        this.pmean = BitConverter.ToInt16(dataArray, group_hdr.size + 2);
        this.raw = BitConverter.ToInt16(dataArray, group_hdr.size + 4);
        this.mv_insp = BitConverter.ToInt16(dataArray, group_hdr.size + 6);
        this.epeep = BitConverter.ToInt16(dataArray, group_hdr.size + 8);
        this.mv_spont = BitConverter.ToInt16(dataArray, group_hdr.size + 10);
        this.ie_ratio = BitConverter.ToInt16(dataArray, group_hdr.size + 12);
        this.insp_time = BitConverter.ToInt16(dataArray, group_hdr.size + 14);
        this.exp_time = BitConverter.ToInt16(dataArray, group_hdr.size + 16);
        this.static_compliance = BitConverter.ToInt16(dataArray, group_hdr.size + 18);
        this.static_pplat = BitConverter.ToInt16(dataArray, group_hdr.size + 20);
        this.static_peepe = BitConverter.ToInt16(dataArray, group_hdr.size + 22);
        this.static_peepi = BitConverter.ToInt16(dataArray, group_hdr.size + 24);
        // reserved[i] is at group_hdr.size + 26 + 2i, so reserved[6] spans +38 and +39, the last
        // two bytes inside size.
        for (int index = 0; index < 7; ++index)
            this.reserved[index] = BitConverter.ToInt16(dataArray, group_hdr.size + 26 + index * 2);
    }

    /// <summary>
    /// 26 bytes of named fields plus 14 reserved bytes make a 40-byte payload.
    /// </summary>
    public static int size = group_hdr.size + 26 + 14;
}
