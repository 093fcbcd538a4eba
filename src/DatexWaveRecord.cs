/*
 * Reads 725 16-bit wave samples, in the machine's byte order, from the bytes after a 40-byte
 * prefix; hdr is not filled here.
 */
using System;


internal class DatexWaveRecord
{
    public short[] DataBuffer;
    public datex_hdr hdr = new datex_hdr();

    public DatexWaveRecord()
    {
        this.DataBuffer = new short[725];
    }

    public void GetDataFromByteArray(byte[] dataArray)
    {
        for (int index = 0; index < 725; ++index)
            this.DataBuffer[index] = BitConverter.ToInt16(dataArray, 40 + index * 2);
    }
}
