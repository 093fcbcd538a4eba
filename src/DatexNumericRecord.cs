/*
 * Parses a numeric record body into five dri_phdb subrecords laid end to end after a 40-byte
 * prefix; hdr is not filled here.
 */
using System;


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

    public void GetDataFromByteArray(byte[] dataArray)
    {
        for (int index = 0; index < 5; ++index)
        {
            byte[] subrecord = new byte[K.S5INTDATASIZE];
            // Subrecord i starts at 40 + i × K.S5INTDATASIZE; a shorter input makes Array.Copy
            // throw.
            Array.Copy(dataArray, 40 + index * K.S5INTDATASIZE, subrecord, 0, K.S5INTDATASIZE);
            this.PHDBArray[index].GetDataFromByteArray(subrecord);
        }
    }
}
