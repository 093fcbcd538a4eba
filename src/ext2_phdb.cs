/*
 * Parses the second extension block with the same shift scheme: each group reads from offset 0 of
 * a 290-byte working buffer, which is then moved left by that group's size. The order is nmt2,
 * eeg, eeg_bis, two entropy groups, eeg2, spi, then 41 reserved bytes.
 */
using System;


public class ext2_phdb
{
    public nmt2_group nmt2 = new nmt2_group();
    public eeg_group eeg = new eeg_group();
    public eeg_bis_group eeg_bis = new eeg_bis_group();
    public entropy_group ent = new entropy_group();
    /// <summary>
    /// Second entropy_group, read straight after ent with the same layout and size.
    /// </summary>
    public entropy_group ent_rd = new entropy_group();
    public eeg2_group eeg2 = new eeg2_group();
    public spi_group spi = new spi_group();
    private byte[] reserved;

    public ext2_phdb()
    {
        this.reserved = new byte[41];
    }

    public void GetDataFromByteArray(byte[] dataArray)
    {
        byte[] sourceArray = new byte[290];
        this.nmt2.GetDataFromByteArray(dataArray);
        // nmt2 reads from the caller's array; dataArray.Length − nmt2_group.size must fit in 290
        // bytes or Array.Copy throws.
        Array.Copy(dataArray, nmt2_group.size, sourceArray, 0, dataArray.Length - nmt2_group.size);
        this.eeg.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, eeg_group.size, sourceArray, 0, sourceArray.Length - eeg_group.size);
        this.eeg_bis.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, eeg_bis_group.size, sourceArray, 0, sourceArray.Length - eeg_bis_group.size);
        this.ent.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, entropy_group.size, sourceArray, 0, sourceArray.Length - entropy_group.size);
        this.ent_rd.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, entropy_group.size, sourceArray, 0, sourceArray.Length - entropy_group.size);
        this.eeg2.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, eeg2_group.size, sourceArray, 0, sourceArray.Length - eeg2_group.size);
        this.spi.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, spi_group.size, sourceArray, 0, sourceArray.Length - spi_group.size);
        // The 41 reserved bytes are whatever sits at the buffer front once spi has been shifted
        // off.
        for (int index = 0; index < 41; ++index)
            this.reserved[index] = sourceArray[index];
    }
}
