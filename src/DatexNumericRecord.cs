using System;


/// <summary>
/// Numeric record: a 40-byte header area, then five 278-byte subrecords. hdr is not filled by this
/// parser.
/// </summary>
internal class DatexNumericRecord
{
    public dri_phdb[] PHDBArray;
    public datex_hdr hdr = new datex_hdr();

    public DatexNumericRecord()
    {
        this.PHDBArray = new dri_phdb[5];
        for (int index = 0; index < 5; ++index)
            this.PHDBArray[index] = new dri_phdb();
    }

    /// <summary>
    /// Requires at least 40 + 5*278 = 1430 bytes, or Array.Copy throws.
    /// </summary>
    public void GetDataFromByteArray(byte[] dataArray)
    {
        for (int index = 0; index < 5; ++index)
        {
            byte[] dataArray1 = new byte[278];
            // Subrecord i starts at byte 40 + i*278, for example 596 for i = 2.
            Array.Copy((Array) dataArray, 40 + index * 278, (Array) dataArray1, 0, 278);
            this.PHDBArray[index].GetDataFromByteArray(dataArray1);
        }
    }
}
