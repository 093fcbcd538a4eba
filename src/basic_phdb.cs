/*
 * Parses the basic block of a subrecord as a fixed chain of groups. Each group after ecg reads
 * from offset 0 of a 290-byte working buffer, which is then shifted left by that group's static
 * size so the next group starts at offset 0 again. The order is ecg, four p groups, nibp, four t
 * groups, SpO2, co2, o2, n2o, aa, flow_vol, co_wedge, nmt, ecg_extra, svo2, two more p groups and
 * two reserved bytes. Reordering any call moves every later field.
 */
using System;


internal class basic_phdb
{
    /// <summary>
    /// First four p groups, read right after ecg and before nibp.
    /// </summary>
    public p_group[] p1234;
    public t_group[] t;
    /// <summary>
    /// The two further p groups come near the end of the block, after svo2, not next to p1234.
    /// </summary>
    public p_group[] p56;
    private byte[] reserved;
    public ecg_group ecg = new ecg_group();
    public nibp_group nibp = new nibp_group();
    public SpO2_p1_group SpO2 = new SpO2_p1_group();
    public co2_group co2 = new co2_group();
    public o2_group o2 = new o2_group();
    public n2o_group n2o = new n2o_group();
    public aa_group aa = new aa_group();
    public flow_vol_group flow_vol = new flow_vol_group();
    public co_wedge_group co_wedge = new co_wedge_group();
    public nmt_group nmt = new nmt_group();
    public ecg_extra_group ecg_extra = new ecg_extra_group();
    public svo2_group svo2 = new svo2_group();

    /// <summary>
    /// Every array slot gets an instance here because GetDataFromByteArray calls into each element
    /// and would throw on a null slot.
    /// </summary>
    public basic_phdb()
    {
        this.reserved = new byte[2];
        this.p56 = new p_group[2];
        for (int index = 0; index < 2; ++index)
            this.p56[index] = new p_group();
        this.p1234 = new p_group[4];
        for (int index = 0; index < 4; ++index)
            this.p1234[index] = new p_group();
        this.t = new t_group[4];
        for (int index = 0; index < 4; ++index)
            this.t[index] = new t_group();
    }

    public void GetDataFromByteArray(byte[] dataArray)
    {
        // Working buffer that every group after ecg reads from at offset 0.
        byte[] sourceArray = new byte[290];
        this.ecg.GetDataFromByteArray(dataArray);
        // dataArray.Length − ecg_group.size must not exceed 290 or Array.Copy throws; with a
        // 290-byte input the tail of the buffer stays zero.
        Array.Copy(dataArray, ecg_group.size, sourceArray, 0, dataArray.Length - ecg_group.size);
        for (int index = 0; index < 4; ++index)
        {
            this.p1234[index].GetDataFromByteArray(sourceArray);
            // Array.Copy handles the overlapping source and destination, so this shifts the buffer
            // left in place; after k passes the front holds original offset ecg_group.size + k ×
            // p_group.size.
            Array.Copy(sourceArray, p_group.size, sourceArray, 0, sourceArray.Length - p_group.size);
        }
        this.nibp.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, nibp_group.size, sourceArray, 0, sourceArray.Length - nibp_group.size);
        for (int index = 0; index < 4; ++index)
        {
            this.t[index].GetDataFromByteArray(sourceArray);
            Array.Copy(sourceArray, t_group.size, sourceArray, 0, sourceArray.Length - t_group.size);
        }
        this.SpO2.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, SpO2_p1_group.size, sourceArray, 0, sourceArray.Length - SpO2_p1_group.size);
        this.co2.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, co2_group.size, sourceArray, 0, sourceArray.Length - co2_group.size);
        this.o2.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, o2_group.size, sourceArray, 0, sourceArray.Length - o2_group.size);
        this.n2o.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, n2o_group.size, sourceArray, 0, sourceArray.Length - n2o_group.size);
        this.aa.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, aa_group.size, sourceArray, 0, sourceArray.Length - aa_group.size);
        this.flow_vol.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, flow_vol_group.size, sourceArray, 0, sourceArray.Length - flow_vol_group.size);
        this.co_wedge.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, co_wedge_group.size, sourceArray, 0, sourceArray.Length - co_wedge_group.size);
        this.nmt.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, nmt_group.size, sourceArray, 0, sourceArray.Length - nmt_group.size);
        this.ecg_extra.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, ecg_extra_group.size, sourceArray, 0, sourceArray.Length - ecg_extra_group.size);
        this.svo2.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, svo2_group.size, sourceArray, 0, sourceArray.Length - svo2_group.size);
        for (int index = 0; index < 2; ++index)
        {
            this.p56[index].GetDataFromByteArray(sourceArray);
            Array.Copy(sourceArray, p_group.size, sourceArray, 0, sourceArray.Length - p_group.size);
        }
        // After all shifts the two reserved bytes sit at the front of the buffer.
        Array.Copy(sourceArray, 0, this.reserved, 0, 2);
    }
}
