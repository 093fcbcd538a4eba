/*
 * Parses a group of three 16-bit values, eeg_ent, emg_ent and bsr_ent, then eight reserved words;
 * ext2_phdb reads it twice in a row.
 */
using System;


public class entropy_group : group_class
{
    public short eeg_ent;
    public short emg_ent;
    public short bsr_ent;
    public short[] reserved;

    public entropy_group()
    {
        this.reserved = new short[8];
    }

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        this.eeg_ent = BitConverter.ToInt16(dataArray, group_hdr.size);
        this.emg_ent = BitConverter.ToInt16(dataArray, group_hdr.size + 2);
        this.bsr_ent = BitConverter.ToInt16(dataArray, group_hdr.size + 4);
        // reserved[i] is at group_hdr.size + 6 + 2i, ending at +21, the last byte inside size.
        for (int index = 0; index < 8; ++index)
            this.reserved[index] = BitConverter.ToInt16(dataArray, group_hdr.size + 6 + index * 2);
    }

    public static int size = group_hdr.size + 6 + 16;
}
