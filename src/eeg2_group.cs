/*
 * Parses a group whose payload is ten single bytes (common_reference, eight montage labels and a
 * reserved byte) followed by eight reserved 16-bit words, 26 bytes after the shared header.
 */
using System;


public class eeg2_group : group_class
{
    public byte common_reference;
    public byte montage_label_ch_1_m;
    public byte montage_label_ch_1_p;
    public byte montage_label_ch_2_m;
    public byte montage_label_ch_2_p;
    public byte montage_label_ch_3_m;
    public byte montage_label_ch_3_p;
    public byte montage_label_ch_4_m;
    public byte montage_label_ch_4_p;
    public byte reserved_byte;
    public short[] reserved;

    public eeg2_group()
    {
        this.reserved = new short[8];
    }

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        // Single-byte fields need no byte-order handling and take consecutive offsets +0 through
        // +9.
        this.common_reference = dataArray[group_hdr.size];
        this.montage_label_ch_1_m = dataArray[group_hdr.size + 1];
        this.montage_label_ch_1_p = dataArray[group_hdr.size + 2];
        this.montage_label_ch_2_m = dataArray[group_hdr.size + 3];
        this.montage_label_ch_2_p = dataArray[group_hdr.size + 4];
        this.montage_label_ch_3_m = dataArray[group_hdr.size + 5];
        this.montage_label_ch_3_p = dataArray[group_hdr.size + 6];
        this.montage_label_ch_4_m = dataArray[group_hdr.size + 7];
        this.montage_label_ch_4_p = dataArray[group_hdr.size + 8];
        this.reserved_byte = dataArray[group_hdr.size + 9];
        // The words start at +10, right after reserved_byte; reserved[7] covers +24 and +25.
        for (int index = 0; index < 8; ++index)
            this.reserved[index] = BitConverter.ToInt16(dataArray, group_hdr.size + 10 + index * 2);
    }

    /// <summary>
    /// 10 single bytes plus 8 words × 2 bytes.
    /// </summary>
    public static int size = group_hdr.size + 10 + 16;
}
