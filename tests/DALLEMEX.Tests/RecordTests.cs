/*
 * Reads and writes the record types the way a caller does, then checks the spectral peak search
 * that replay relies on. Each test writes known values at offsets built from the group types' own
 * size constants, parses the bytes and compares the fields. The header and wave request are
 * round-tripped through their byte arrays. The numeric record is checked group by group across its
 * subrecords.
 */
using System;
using System.Linq;
using Xunit;

namespace DALLEMEX.Tests
{
    /// <summary>
    /// The record classes as a caller uses them, and the spectral peak rule that the replay rests
    /// on.
    /// </summary>
    public class RecordTests
    {
        [Fact]
        public void HeaderReadsBackWhatItWrites()
        {
            // Every field gets a different value, so two fields read back in swapped order would
            // show up as a mismatch.
            var written = new datex_hdr { r_len = 1490, r_nbr = 7, dri_level = 3, plug_id = 0xBEEF, r_time = 123456789, reserved1 = 1, reserved2 = 2, reserved3 = 0x1234, r_maintype = 1 };
            for (int i = 0; i < 8; i++)
            {
                written.sr_desc[i].sr_offset = (short)(100 * i + 1);
                written.sr_desc[i].sr_type = (byte)(i + 10);
            }
            var read = new datex_hdr();
            read.GetDataFromByteArray(written.GetByteArrayFromData());
            // The expected values carry each field's own type, because boxed values only compare
            // equal when their types also match.
            Assert.Equal(new object[] { (short)1490, (byte)7, (byte)3, (ushort)0xBEEF, 123456789, (byte)1, (byte)2, (ushort)0x1234, (short)1 },
                new object[] { read.r_len, read.r_nbr, read.dri_level, read.plug_id, read.r_time, read.reserved1, read.reserved2, read.reserved3, read.r_maintype });
            Assert.Equal(written.sr_desc, read.sr_desc);
        }

        /// <summary>
        /// Byte offset of a subrecord's data: 40 bytes, then K.S5INTDATASIZE per earlier subrecord,
        /// then 4 more. Subrecord 1 starts at 44 + K.S5INTDATASIZE.
        /// </summary>
        static int DataStart(int subrecord)
        {
            return 40 + subrecord * K.S5INTDATASIZE + 4;
        }

        [Fact]
        public void NumericRecordReadsTheBasicExt2AndExt3Groups()
        {
            var bytes = DatFile.NumericRecord(DatFile.StartTime, 15, 4500);
            int ext2 = DataStart(1);
            // The BIS value follows the nmt2 and EEG groups of subrecord 1 and the BIS group's
            // header.
            int bis = ext2 + nmt2_group.size + eeg_group.size + group_hdr.size;
            // The SPI value comes after the BIS group, two entropy groups, the second EEG group
            // and one more header.
            int spi = ext2 + nmt2_group.size + eeg_group.size + eeg_bis_group.size + 2 * entropy_group.size + eeg2_group.size + group_hdr.size;
            DatFile.Put(bytes, bis, 55);
            DatFile.Put(bytes, spi, 66);
            var record = new DatexNumericRecord();
            record.GetDataFromByteArray(bytes);
            Assert.Equal(15, record.PHDBArray[0].basic.co2.rr);
            Assert.Equal(DatFile.EtCO2, record.PHDBArray[0].basic.co2.et);
            Assert.Equal(4500, record.PHDBArray[0].basic.flow_vol.tv_insp);
            Assert.Equal(DatFile.Cvp, record.PHDBArray[0].basic.p1234[1].mean);
            Assert.Equal(55, record.PHDBArray[1].ext2.eeg_bis.bis);
            Assert.Equal(66, record.PHDBArray[1].ext2.spi.spiVal);
            // The PPV value is read from subrecord 2's ext3 block.
            Assert.Equal(DatFile.Ppv, record.PHDBArray[2].ext3.delp.ppv);
        }

        [Fact]
        public void Ext1ReadsItsGroupsFromASubrecordAndFromAWholeExt1Record()
        {
            var bytes = new byte[K.S5RECORDSIZE];
            int ext1 = DataStart(1);
            // The second pressure group follows the arrhythmia ECG, 12-lead ECG and first pressure
            // groups, so it is p78[1].
            int p8 = ext1 + arrh_ecg_group.size + ecg_12_group.size + p_group.size;
            // The second temperature group follows that pressure group, the SpO2 group and the
            // first temperature group, so it is t56[1].
            int t6 = p8 + p_group.size + SpO2_p1_group.size + t_group.size;
            DatFile.Put(bytes, p8 + group_hdr.size, 123);
            DatFile.Put(bytes, t6 + group_hdr.size, 3700);
            var record = new DatexNumericRecord();
            record.GetDataFromByteArray(bytes);
            // Copies ext1 from its start to the end of that temperature group plus 192 more bytes,
            // so ext1 can also be parsed on its own.
            var whole = new byte[t6 + t_group.size - ext1 + 192];
            Array.Copy(bytes, ext1, whole, 0, whole.Length);
            var parsed = new ext1_phdb();
            parsed.GetDataFromByteArray(whole);
            // Both reads must agree, so offsets inside ext1 are the same whether parsed from a
            // record or a standalone block.
            foreach (var read in new[] { record.PHDBArray[1].ext1, parsed })
            {
                Assert.Equal(123, Ui.Get<p_group[]>(read, "p78")[1].sys);
                Assert.Equal(3700, Ui.Get<t_group[]>(read, "t56")[1].temp);
            }
        }

        [Fact]
        public void Ext2ReadsEachEegChannelIntoItsOwnChannel()
        {
            var bytes = new byte[K.S5RECORDSIZE];
            // The four EEG channels start after the nmt2 group, a group header and 2 more bytes.
            int channels = DataStart(0) + nmt2_group.size + group_hdr.size + 2;
            for (int channel = 0; channel < 4; channel++)
                for (int field = 0; field < 8; field++)
                    DatFile.Put(bytes, channels + channel * eeg_channel.size + 2 * field, (short)(100 * (channel + 1) + field));
            var record = new DatexNumericRecord();
            record.GetDataFromByteArray(bytes);
            var eeg = record.PHDBArray[0].ext2.eeg;
            var read = new[] { eeg.eeg1, eeg.eeg2, eeg.eeg3, eeg.eeg4 };
            for (int channel = 0; channel < 4; channel++)
            {
                Assert.Equal(100 * (channel + 1), read[channel].ampl);
                // Amplitude is the first field and bsr the eighth, and each channel's values come
                // back only in that channel.
                Assert.Equal(100 * (channel + 1) + 7, read[channel].bsr);
            }
        }

        [Fact]
        public void WaveRecordReadsItsSamples()
        {
            var bytes = new byte[K.S5RECORDSIZE];
            // Writes 725 shorts from byte 40, running from −1000 up in steps of 3, so reversed or
            // shifted samples would fail to match.
            for (int i = 0; i < 725; i++)
                DatFile.Put(bytes, 40 + 2 * i, (short)(i * 3 - 1000));
            var record = new DatexWaveRecord();
            record.GetDataFromByteArray(bytes);
            Assert.Equal(Enumerable.Range(0, 725).Select(i => (short)(i * 3 - 1000)), record.DataBuffer);
        }

        [Fact]
        public void WaveRequestReadsBackWhatItWrites()
        {
            var written = new dri_wf_req { req_type = 1 };
            for (int i = 0; i < 8; i++) written.type07[i] = (byte)(i + 4);
            for (int i = 0; i < 10; i++) written.reserved[i] = (short)(1000 + i);
            var buffer = new byte[40];
            // The request is placed at byte 5 of a larger buffer so the read honours its start
            // offset.
            written.GetByteArrayFromData().CopyTo(buffer, 5);
            var read = new dri_wf_req();
            read.GetDataFromByteArray(buffer, 5);
            Assert.Equal(1, read.req_type);
            Assert.Equal(written.type07, read.type07);
            // Only the first eight reserved values are compared after the round trip.
            Assert.Equal(written.reserved.Take(8), read.reserved.Take(8));
        }

        [Fact]
        public void WithoutARespiratoryRateTheRespiratoryPeakIsSoughtBelowPointThreeHertz()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                var magnitudes = new int[3000];
                // Bin 7 lies inside the respiratory range of 4 to 9 and bin 12 outside it, so the
                // respiratory peak must be 500 and not 900.
                magnitudes[7] = 500;
                magnitudes[12] = 900;
                magnitudes[36] = 4000;
                Ui.Set(main.Form, "FFTMagnitudeArray", magnitudes);
                // A respiratory rate of 0 selects the fixed range search and not a range built
                // from a known rate.
                Ui.Set(typeof(DALLEMEXMainform), "CurrentRespiratoryRate", (short)0);
                Ui.Call(main.Form, "CalculateSpectralPeaks");
                Assert.Equal(4, Ui.Get<int>(typeof(DALLEMEXMainform), "RespRangeFreqMin"));
                Assert.Equal(9, Ui.Get<int>(typeof(DALLEMEXMainform), "RespRangeFreqMax"));
                Assert.Equal(500, Ui.Get<int>(typeof(DALLEMEXMainform), "FFTRespPeak"));
                // The cardiac peak is the 4000 at bin 36.
                Assert.Equal(4000, Ui.Get<int>(typeof(DALLEMEXMainform), "FFTCardPeak"));
            });
        }
    }
}
