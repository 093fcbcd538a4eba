/*
 * Drives each job of the main window through the handlers its buttons and menu items call. The
 * jobs are the mode dialog, replay, live framing, recording, event logging, spectrum export,
 * regression, axis scaling, cursor moves, folder and technique choices, G3 modes, CSV export,
 * help, about and close. Every test runs inside Ui.Run on a fresh MainWindow, invokes handlers by
 * name through Ui.Click or Ui.Call, and reads private fields back through Get. Much of the checked
 * state is static on DALLEMEXMainform, so a value set early in a test is what later steps of that
 * test see. Dialogs a handler opens are answered by the callback passed to Ui.AnswerDialogs, whose
 * using block encloses the click that opens them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Xunit;

namespace DALLEMEX.Tests
{
    /// <summary>
    /// One test for each job that the program offers, driven through the handlers that its
    /// buttons and menu items call.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Keeps only digits, '.' and '-' from a label and parses the rest with the invariant
        /// culture, so a label such as "X: 12.5 %" gives 12.5. A label with no digits leaves an
        /// empty string, and double.Parse throws on it.
        /// </summary>
        static double Number(string label)
        {
            return double.Parse(new string(label.Where(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void StartShowsTheGraphsAndTheG3Option()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                Assert.Equal("G3: SPeR vs Vt/Kg", main.Text("G3ModeLabel"));
                Assert.Equal("", main.Text("licenseLabel"));
                // Counts how many of the three named graphs are visible, so the count of 3
                // requires every one of them to show.
                Assert.Equal(3, new[] { "PressureGraph", "FftGraph", "StarlingGraph" }.Count(g => main.Get<Control>(g).Visible));
                Assert.True(main.Get<Button>("ModeButton").Visible);
            });
        }

        [Fact]
        public void ModeDialogSetsTheMainFormsValues()
        {
            Ui.Run(() =>
            {
                // The dialog works on static fields of DALLEMEXMainform, so the starting values
                // are set there before it is shown.
                DALLEMEXMainform.BodyWeight = 70;
                DALLEMEXMainform.FFT_SAMPLE_SIZE = 2300;
                var dialog = new ModeForm();
                dialog.Show();
                // The lambda captures the first dialog, so every later click, even after the
                // second ModeForm opens, presses controls on that first one.
                Action<string> click = name => Ui.Press(Ui.Get<Control>(dialog, name));
                click("WeightUpButton");
                click("WeightUpButton");
                click("WeightDownButton");
                // Two presses up and one down from 70 give 71, so each weight press moves by
                // exactly one.
                Assert.Equal(71, DALLEMEXMainform.BodyWeight);
                click("SSDownButton");
                // A down press from 2300 is expected to land on 2000, and an up press from there
                // on 2500.
                Assert.Equal(2000, DALLEMEXMainform.FFT_SAMPLE_SIZE);
                click("SSUpButton");
                Assert.Equal(2500, DALLEMEXMainform.FFT_SAMPLE_SIZE);
                click("LiveButton");
                Assert.Equal(OpMode.Live, DALLEMEXMainform.Mode);
                Assert.True(Ui.Get<Control>(dialog, "PortUpButton").Visible);
                // A new dialog reads the Live mode back from the static Mode, so it opens with
                // Live checked, the port controls shown and the file selector hidden.
                var reopened = new ModeForm();
                reopened.Show();
                Assert.True(Ui.Get<RadioButton>(reopened, "LiveButton").Checked);
                Assert.True(Ui.Get<Control>(reopened, "PortUpButton").Visible);
                Assert.False(Ui.Get<Control>(reopened, "FileSelectButton").Visible);
                click("ReplayButton");
                Assert.Equal(OpMode.File, DALLEMEXMainform.Mode);
                click("PacButton");
                Assert.Equal(0, DALLEMEXMainform.DisplayedWaveForm);
                click("ArtButton");
                Assert.Equal(1, DALLEMEXMainform.DisplayedWaveForm);
                click("AvVtButton");
                Assert.Equal(0, DALLEMEXMainform.SampleVtType);
                click("EndVtButton");
                Assert.Equal(1, DALLEMEXMainform.SampleVtType);
                // The current RTTO value is read first, so the toggle check holds whatever state
                // earlier steps left.
                bool rtto = DALLEMEXMainform.RTTOMode;
                click("RTTOCheckBox");
                Assert.Equal(!rtto, DALLEMEXMainform.RTTOMode);
            });
        }

        [Fact]
        public void ReplayComputesSPeRAndMAPFromTheFile()
        {
            // The same replay runs for two ratios, and the expected SPeR follows from each one:
            // 0.10 gives 10 and 0.25 gives 25.
            foreach (var ratio in new[] { 0.10, 0.25 })
            {
                Ui.Run(() =>
                {
                    var main = new MainWindow();
                    main.OpenFile(DatFile.Write(main.Folder, "FFT_70_a.dat", 36, ratio));
                    Assert.Equal("File: FFT_70_a", main.Text("FileLabel"));
                    main.Play();
                    // A precision of 0 compares both values rounded to whole numbers, so small
                    // differences from the spectral estimate still pass.
                    Assert.Equal(100 * ratio, Number(main.Text("SPeRLabel")), 0);
                    // The MAP label is expected to show the file's value multiplied by 0.01.
                    Assert.Equal(DatFile.Map * 0.01, Number(main.Text("MAPLabel")), 0);
                    var points = main.Get<Points>("G3Points");
                    // One G3 point is expected per spectrum computed over the file, and the range
                    // allows for where the last spectrum falls.
                    Assert.InRange(points.Count, 4, 6);
                    Assert.Equal(100 * ratio, points.YValues[0], 0);
                    // Single requires exactly one message, the end-of-file notice, and fails if
                    // any other message was raised during play.
                    Assert.Contains("End of data file", main.Messages.Single());
                });
            }
        }

        [Fact]
        public void ReplayOfThePacWaveTakesItsOwnSampleCount()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                DALLEMEXMainform.DisplayedWaveForm = 0;
                // The 100-sample fill of 222 is overwritten below, so any 222 in the queue would
                // mean samples were read past the count.
                var record = DatFile.WaveRecord(DatFile.StartTime, Enumerable.Repeat((short)222, 100).ToArray());
                // Writes 50 at byte 40, the count the Pac path is expected to use in place of the
                // record's 100 samples.
                DatFile.Put(record, 40, 50);
                // Writes the 50 samples as shorts two bytes apart, starting at byte 46.
                for (int i = 0; i < 50; i++)
                    DatFile.Put(record, 46 + 2 * i, 111);
                Ui.Set(main.Form, "DataArray", record);
                Ui.Call(main.Form, "ProcessDataArray");
                // The queue must hold exactly 50 values of 111, which shows the count at byte 40
                // decides how many samples are taken.
                Assert.Equal(Enumerable.Repeat((short)111, 50), Ui.Get<System.Collections.Concurrent.ConcurrentQueue<short>>(typeof(DALLEMEXMainform), "Pressure_Data"));
            });
        }

        /// <summary>
        /// Builds the expected wire frame: a 126 start byte, then each data byte with 125 and 126
        /// escaped as 125 followed by the byte minus 32, then the low byte of the unescaped sum,
        /// then a 126 end byte. For data {1, 126} the frame is 126 1 125 94 127 126. The checksum
        /// byte itself is not escaped.
        /// </summary>
        static byte[] Frame(byte[] data)
        {
            var frame = new System.Collections.Generic.List<byte> { 126 };
            foreach (byte b in data)
            {
                if (b == 125 || b == 126) frame.AddRange(new byte[] { 125, (byte)(b - 32) });
                else frame.Add(b);
            }
            frame.Add((byte)(data.Sum(b => b) & 0xff));
            frame.Add(126);
            return frame.ToArray();
        }

        [Fact]
        public void LiveFramesTheRequestsAndUnframesARecord()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                // Answers the mode dialog by choosing Live and confirming, so the window switches
                // to live mode before the requests are built.
                using (Ui.AnswerDialogs(d => { Ui.Press(Ui.Get<Control>(d, "LiveButton")); d.DialogResult = DialogResult.OK; }))
                    Ui.Click(main.Form, "ModeButton_Click");
                Assert.Equal("Live Mode:", main.Text("FileLabel"));

                var numeric = new byte[49];
                // The first byte equals the unframed length, 49 here and 72 for the wave request;
                // the short argument 5 appears at byte 41.
                numeric[0] = 49; numeric[21] = 255; numeric[40] = 1; numeric[41] = 5; numeric[43] = 0x0C;
                Ui.Call(main.Form, "CreateNumericDataRequest", (short)5);
                Assert.Equal(Frame(numeric), main.Get<byte[]>("NumericDataRequest"));
                var wave = new byte[72];
                // The three type bytes passed to CreateWaveDataRequest land at bytes 44 to 46,
                // followed by 255 at byte 47.
                wave[0] = 72; wave[14] = 1; wave[21] = 255; wave[40] = 1; wave[44] = 0x25; wave[45] = 0x04; wave[46] = 0x09; wave[47] = 255;
                Ui.Call(main.Form, "CreateWaveDataRequest", (byte)0x25, (byte)0x04, (byte)0x09, (short)1);
                Assert.Equal(Frame(wave), main.Get<byte[]>("WaveDataRequest"));

                // 0x5D7E is sent as 125 94 93 and 0x7D7D as 125 93 125 93.
                var record = DatFile.NumericRecord(DatFile.StartTime, 0x5D7E, 0x7D7D);
                var frame = Frame(record);
                // Since the checksum is not escaped, a checksum of 126 would put two 126 bytes at
                // the end; this guards that the test data avoids that case.
                Assert.NotEqual(126, frame[frame.Length - 2]);
                // The opening 126 is skipped, and every remaining byte, including the escapes,
                // checksum and end flag, is fed one at a time.
                foreach (byte b in frame.Skip(1))
                    Ui.Call(main.Form, "AddByteToDataBuffer", b);
                // After the end flag the parsed record must hold the unescaped values, so both
                // escape sequences were undone.
                var basic = main.Get<DatexNumericRecord>("DTXNumericRecord").PHDBArray[0].basic;
                Assert.Equal(0x5D7E, basic.co2.rr);
                Assert.Equal(0x7D7D, basic.flow_vol.tv_insp);
                Assert.Equal(DatFile.EtCO2, basic.co2.et);
                Assert.Equal(DatFile.Cvp, basic.p1234[1].mean);
            });
        }

        /// <summary>
        /// Path of the recording these tests make, named from the header time of the replayed
        /// records and stored in the window's folder.
        /// </summary>
        static string Recording(MainWindow main)
        {
            return Path.Combine(main.Folder, "FFT_70_700101_1000.dat");
        }

        [Fact]
        public void RecordDataWritesTheRecordsItPlays()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                var source = File.ReadAllBytes(DatFile.Write(main.Folder, "source.dat", 36, 0.1));
                main.OpenFile(Path.Combine(main.Folder, "source.dat"));
                // Plays part of the file first, so the recording starts mid-file and its first
                // record is not the file's first.
                main.Play(stopAfter: 100);
                Ui.Click(main.Form, "RecordDataButton_Click");
                Assert.True(main.Get<Button>("LogEventButton").Visible);
                main.Play(stopAfter: 250);
                Ui.Click(main.Form, "RecordDataButton_Click");
                var recorded = File.ReadAllBytes(Recording(main));
                // Integer division counts whole records; the recording spans the records played
                // between the two stops, give or take a few at each edge.
                Assert.InRange(recorded.Length / K.S5RECORDSIZE, 18, 22);
                // Finds where the recording starts in the source. It reads r_time at byte 6 of the
                // first recorded record and adds byte 14 to twice the seconds since the start. A
                // record at start + 50 with byte 14 equal to 1 gives index 101.
                int first = 2 * (BitConverter.ToInt32(recorded, 6) - DatFile.StartTime) + recorded[14];
                // The recorded bytes must equal the same-length slice of the source from that
                // record, so records are written unchanged.
                Assert.Equal(source.Skip(first * K.S5RECORDSIZE).Take(recorded.Length), recorded);

                // A recording twelve hours later in the same minute gets a name of its own.
                main.Get<datex_hdr>("DTXHeader").r_time += 12 * 3600;
                // Starts and stops a recording at once; with the header time moved on, the new
                // file takes its name from that time.
                Ui.Click(main.Form, "RecordDataButton_Click");
                Ui.Click(main.Form, "RecordDataButton_Click");
                Assert.True(File.Exists(Path.Combine(main.Folder, "FFT_70_700101_2200.dat")));
                // The earlier recording is left byte for byte as it was, so the second name did
                // not overwrite it.
                Assert.Equal(recorded, File.ReadAllBytes(Recording(main)));
            });
        }

        [Fact]
        public void LogEventWritesTheEventsBesideTheRecording()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                main.OpenFile(DatFile.Write(main.Folder, "source.dat", 36, 0.1));
                main.Play(stopAfter: 100);
                Ui.Click(main.Form, "RecordDataButton_Click");
                main.Play(stopAfter: 100);
                // The time label is read before the event dialog opens, because the log line is
                // expected to carry the time shown at that moment.
                string time = main.Text("TimeLabel");
                using (Ui.AnswerDialogs(d => { Ui.AllControls(d).OfType<TextBox>().Single().Text = "Bolus"; d.DialogResult = DialogResult.OK; }))
                    Ui.Click(main.Form, "LogEventButton_Click");
                main.Play(stopAfter: 100);
                // This dialog is confirmed with its text left as it opened, and the log gains no
                // line for it.
                using (Ui.AnswerDialogs(d => d.DialogResult = DialogResult.OK))
                    Ui.Click(main.Form, "LogEventButton_Click");
                Ui.Click(main.Form, "RecordDataButton_Click");
                // The log sits beside the recording with a .log extension, holding the weight line
                // and then only the Bolus event.
                Assert.Equal(new[] { "Wt(Kgs): 70", time + ": Bolus" }, File.ReadAllLines(Path.ChangeExtension(Recording(main), ".log")));
            });
        }

        [Fact]
        public void RecordFftAppendsEachSpectrum()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                main.OpenFile(DatFile.Write(main.Folder, "FFT_70_a.dat", 36, 0.1));
                Ui.Click(main.Form, "RecordFftButton_Click");
                main.Play();
                // The spectrum file takes the data file's name plus _3000.
                var bytes = File.ReadAllBytes(Path.Combine(main.Folder, "FFT_70_a_3000.fft"));
                int spectra = main.Get<Points>("G3Points").Count;
                // Each spectrum is stored as 150 four-byte integers, one spectrum per G3 point, so
                // the length is a count of 600-byte blocks.
                Assert.Equal(spectra * 150 * 4, bytes.Length);
                // Reads the first spectrum only.
                var spectrum = Enumerable.Range(0, 150).Select(i => BitConverter.ToInt32(bytes, 4 * i)).ToArray();
                Assert.Equal(0, spectrum[3]);
                Assert.Equal(36, Array.IndexOf(spectrum, spectrum.Max()));
                // Among the first 15 bins alone, the highest is expected at bin 6, separate from
                // the overall peak at bin 36.
                Assert.Equal(6, Array.IndexOf(spectrum, spectrum.Take(15).Max()));
            });
        }

        /// <summary>
        /// Reference least-squares fit. Through the origin, the slope is Σxy/Σx² and the intercept
        /// is 0. Otherwise the slope is Σ(x−mx)(y−my)/Σ(x−mx)² and the intercept is my − slope·mx.
        /// For points (1,2), (2,4) and (3,6), both ways give slope 2 and intercept 0.
        /// </summary>
        static double LeastSquaresCheck(Points points, bool throughOrigin, out double intercept)
        {
            var x = points.XValues.Value;
            var y = points.YValues.Value;
            int n = points.Count;
            if (throughOrigin)
            {
                intercept = 0;
                return Enumerable.Range(0, n).Sum(i => x[i] * y[i]) / x.Sum(v => v * v);
            }
            double mx = x.Average(), my = y.Average();
            double slope = Enumerable.Range(0, n).Sum(i => (x[i] - mx) * (y[i] - my)) / x.Sum(v => (v - mx) * (v - mx));
            intercept = my - slope * mx;
            return slope;
        }

        [Fact]
        public void RegressionFitsTheG3PointsAndResets()
        {
            // Runs once with RTTO on, where the fit is expected through the origin, and once with
            // it off, where an ordinary fit is expected.
            foreach (bool rtto in new[] { true, false })
            {
                Ui.Run(() =>
                {
                    var main = new MainWindow();
                    DALLEMEXMainform.RTTOMode = rtto;
                    main.OpenFile(DatFile.Write(main.Folder, "FFT_70_a.dat", 40, 0.1));
                    main.Play();
                    var points = main.Get<Points>("G3Points");
                    Assert.True(points.Count > 5);
                    Ui.Click(main.Form, "RegressionButton_Click");
                    double intercept;
                    double slope = LeastSquaresCheck(points, rtto, out intercept);
                    // The labels are compared after formatting to two decimals, so the window's
                    // fit only has to agree to that precision.
                    Assert.Equal(string.Format("Slope: {0:0.00}", slope), main.Text("SlopeLabel"));
                    Assert.Equal(string.Format("Y: {0:0.00}", intercept), main.Text("InterceptLabel"));
                    Assert.StartsWith("R2: ", main.Text("RSquaredLabel"));
                    var line = main.Get<FastLine>("RegressionLine");
                    Assert.Equal(2, line.Count);
                    // The line's second point must lie on the fitted line to six decimals.
                    Assert.Equal(intercept + slope * line.XValues[1], line.YValues[1], 6);
                    if (rtto) Assert.Equal(0, line.YValues[0], 6);

                    // A second click on the same button clears the points, the line and the
                    // labels.
                    Ui.Click(main.Form, "RegressionButton_Click");
                    Assert.Equal(0, points.Count);
                    Assert.Equal(0, line.Count);
                    Assert.Equal("Slope:", main.Text("SlopeLabel"));
                });
            }
        }

        [Fact]
        public void ScalingButtonsStepTheAxesByTenPercentAndFitCoversThePoints()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                foreach (var graph in new[] { "Wave", "Fft", "Starling" })
                {
                    // The Wave buttons act on the pressure graph; the other two act on the graph
                    // of their own name.
                    var axis = main.Get<Steema.TeeChart.TChart>(graph == "Wave" ? "PressureGraph" : graph + "Graph").Axes.Left;
                    double before = axis.Maximum;
                    Ui.Click(main.Form, graph + "UpButton_Click");
                    Assert.Equal(before * 0.9, axis.Maximum, 6);
                    Ui.Click(main.Form, graph + "DownButton_Click");
                    // Up multiplies the left maximum by 0.9 and down by 1.1, so the pair does not
                    // cancel: 100 becomes 90, then 99.
                    Assert.Equal(before * 0.99, axis.Maximum, 6);
                }
                main.Get<Points>("G3Points").Add(23.4, 10);
                // With a single point at x 23.4, fitting is expected to set the bottom axis
                // maximum to 30.
                Ui.Click(main.Form, "StarlingFitButton_Click");
                Assert.Equal(30, main.Get<Steema.TeeChart.TChart>("StarlingGraph").Axes.Bottom.Maximum);
            });
        }

        [Fact]
        public void SetCursorMovesTheReplayToARecord()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                main.OpenFile(DatFile.Write(main.Folder, "FFT_70_a.dat", 36, 0.1));
                main.Play(stopAfter: 200);
                // The replay's underlying stream is kept so its position can be compared before
                // and after the cursor dialog.
                var stream = DALLEMEXMainform.DataFileReader.BaseStream;
                long position = stream.Position;
                using (Ui.AnswerDialogs(d => d.DialogResult = DialogResult.Cancel))
                    Ui.Click(main.Form, "SetFileCursorMenuItem_Click");
                // Cancelling the cursor dialog must leave the read position where play stopped.
                Assert.Equal(position, stream.Position);

                using (Ui.AnswerDialogs(d => { Ui.Get<TrackBar>(d, "RecordTrackBar").Value = 36; Ui.Press(Ui.Get<Button>(d, "OkButton")); }))
                    Ui.Click(main.Form, "SetFileCursorMenuItem_Click");
                // A track bar value of 36 is expected to move the stream to 38 × K.S5RECORDSIZE
                // bytes, with the time label following.
                Assert.Equal(38 * K.S5RECORDSIZE, stream.Position);
                Assert.Equal("10:00:18", main.Text("TimeLabel"));
                // Moving the cursor clears the pressure series, so drawing starts fresh from the
                // new position.
                Assert.Equal(0, main.Get<FastLine>("InputPressure").Count);
                main.Play();
                Assert.Contains("End of data file", main.Messages.Single());
            });
        }

        [Fact]
        public void SetDataFolderTakesTheChosenFolder()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                var dialog = main.Get<FolderBrowserDialog>("SelectDataFolderDialog");
                // The temp path is trimmed of a trailing '/' so it can be compared with the stored
                // folder as a plain string.
                string chosen = Path.GetTempPath().TrimEnd('/');
                dialog.SelectedPath = chosen;
                using (Ui.AnswerDialogs(d => d.DialogResult = DialogResult.Cancel))
                    Ui.Click(main.Form, "SetDataFolderMenuItem_Click");
                Assert.Equal(main.Folder, DALLEMEXMainform.DataFolder);
                // The selection is set again so the OK case starts from the same path whatever the
                // cancelled run left.
                dialog.SelectedPath = chosen;
                using (Ui.AnswerDialogs(d => d.DialogResult = DialogResult.OK))
                    Ui.Click(main.Form, "SetDataFolderMenuItem_Click");
                Assert.Equal(chosen, DALLEMEXMainform.DataFolder);
            });
        }

        /// <summary>
        /// Presses the one radio button whose text matches, then sets the dialog result. Single
        /// throws if no button or several buttons carry that text.
        /// </summary>
        static void Choose(Form dialog, string option, DialogResult result)
        {
            Ui.Press(Ui.AllControls(dialog).OfType<RadioButton>().Single(r => r.Text == option));
            dialog.DialogResult = result;
        }

        [Fact]
        public void FftTechniqueChoosesTheWindow()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                main.OpenFile(DatFile.Write(main.Folder, "FFT_70_a.dat", 1, 0.1));
                using (Ui.AnswerDialogs(d => Choose(d, "Hamming", DialogResult.OK)))
                    Ui.Click(main.Form, "SetFftTechniqueMenuItem_Click");
                using (Ui.AnswerDialogs(d => Choose(d, "Hann", DialogResult.Cancel)))
                    Ui.Click(main.Form, "SetFftTechniqueMenuItem_Click");
                // The cancelled Hann choice leaves the earlier Hamming choice in force, both as
                // mode 4 and as the window.
                Assert.Equal(4, DALLEMEXMainform.FFTMode);
                // The stored window must equal a 3000-point Hamming window element by element.
                Assert.Equal(MathNet.Numerics.Window.Hamming(3000), Ui.Get<double[]>(typeof(DALLEMEXMainform), "FFTWindowFunction"));
            });
        }

        [Fact]
        public void G3ModeChoosesThePlotAndResetsTheGraph()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                main.Get<Points>("G3Points").Add(1, 1);
                using (Ui.AnswerDialogs(d => Choose(d, "Beta vs MAP", DialogResult.Cancel)))
                    Ui.Click(main.Form, "setG3ModeMenuItem_Click");
                // Cancelling keeps both the mode label and the existing point.
                Assert.Equal("G3: SPeR vs Vt/Kg", main.Text("G3ModeLabel"));
                Assert.Equal(1, main.Get<Points>("G3Points").Count);
                using (Ui.AnswerDialogs(d => Choose(d, "PPV vs Time", DialogResult.OK)))
                    Ui.Click(main.Form, "setG3ModeMenuItem_Click");
                Assert.Equal(8, DALLEMEXMainform.G3PlotMode);
                Assert.Equal("G3: PPV vs Time", main.Text("G3ModeLabel"));
                // Choosing PPV vs Time sets mode 8, widens the bottom axis to 300, clears the
                // points and hides the regression button.
                Assert.Equal(300, main.Get<Steema.TeeChart.TChart>("StarlingGraph").Axes.Bottom.Maximum);
                Assert.Equal(0, main.Get<Points>("G3Points").Count);
                Assert.False(main.Get<Button>("RegressionButton").Visible);
            });
        }

        [Fact]
        public void SaveCsvWritesTheSpectrumAndTheG3Points()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                main.OpenFile(DatFile.Write(main.Folder, "FFT_70_a.dat", 36, 0.1));
                main.Play();
                Ui.Click(main.Form, "G2MenuItem_Click");
                Ui.Click(main.Form, "G3MenuItem_Click");

                // Each spectrum row is a comma-separated pair parsed with the invariant culture.
                var spectrum = File.ReadAllLines(Directory.GetFiles(main.Folder, "G2_70_*_3000.csv").Single())
                    .Select(l => l.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
                Assert.Equal(150, spectrum.Length);
                // The row with the largest second value must have 1.2 as its first value.
                Assert.Equal(1.2, spectrum.OrderBy(p => p[1]).Last()[0], 6);

                var g3 = File.ReadAllLines(Directory.GetFiles(main.Folder, "G3_70_*_3000.csv").Single());
                Assert.Equal("Time:,MAP,CVP,ETCO2,Vt/Kg,SPeR", g3[0]);
                // The G3 file holds one header row and then one row per G3 point.
                Assert.Equal(main.Get<Points>("G3Points").Count + 1, g3.Length);
                var row = g3[1].Split(',');
                Assert.Matches(@"^10:00:\d\d$", row[0]);
                // MAP, CVP and ETCO2 are written with two decimals, and SPeR near 10 matches the
                // 0.1 ratio written into the file.
                Assert.Equal(new[] { "80.00", "7.00", "35.65" }, row.Skip(1).Take(3));
                Assert.Equal(10, double.Parse(row[5], CultureInfo.InvariantCulture), 0);
            });
        }

        [Fact]
        public void HelpAndAboutShowTheirText()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                string help = null, about = null;
                // The help dialog's single text box is read before the dialog is confirmed.
                using (Ui.AnswerDialogs(d => { help = Ui.AllControls(d).OfType<TextBox>().Single().Text; d.DialogResult = DialogResult.OK; }))
                    Ui.Click(main.Form, "HelpFormViewClick");
                Assert.Contains("Set Cursor", help);
                Assert.Contains("Regression", help);
                // The about text is read from the dialog's labels through Ui.LabelText.
                using (Ui.AnswerDialogs(d => { about = Ui.LabelText(d); d.DialogResult = DialogResult.OK; }))
                    Ui.Click(main.Form, "AboutMenuItem_Click");
                Assert.Contains("DALLEMEX", about);
                Assert.Contains("Version 1.0.0", about);
            });
        }

        [Fact]
        public void CloseSavesTheSettingsForTheNextStartAndWritesTheEventLog()
        {
            Ui.Run(() =>
            {
                var main = new MainWindow();
                DALLEMEXMainform.BodyWeight = 72;
                DALLEMEXMainform.FFT_SAMPLE_SIZE = 3500;
                DALLEMEXMainform.FFTMode = 4;
                DALLEMEXMainform.RTTOMode = false;
                DALLEMEXMainform.DataFileName = Path.Combine(main.Folder, "FFT_72_x.dat");
                DALLEMEXMainform.EventLog.Add(DatFile.StartTime, "Intubation");
                // Closing writes the event log beside the data file, with the weight first and
                // then each event with its time.
                Ui.Click(main.Form, "CloseButton_Click");
                Assert.Equal(new[] { "Wt(Kgs): 72", "10:00:00: Intubation" }, File.ReadAllLines(Path.Combine(main.Folder, "FFT_72_x.log")));

                // Reloads the saved settings and clears the statics, so the values checked next
                // can only come from what closing saved.
                DALLEMEX.Properties.Settings.Default.Reload();
                MainWindow.ClearStatics();
                DALLEMEXMainform.BodyWeight = 0;
                DALLEMEXMainform.FFT_SAMPLE_SIZE = 0;
                // Constructing the form is enough to load the saved values back, so it is disposed
                // at once.
                new DALLEMEXMainform().Dispose();
                Assert.Equal(72, DALLEMEXMainform.BodyWeight);
                Assert.Equal(3500, DALLEMEXMainform.FFT_SAMPLE_SIZE);
                Assert.Equal(4, DALLEMEXMainform.FFTMode);
                Assert.False(DALLEMEXMainform.RTTOMode);
                Assert.Equal(main.Folder, DALLEMEXMainform.DataFolder);
            });
        }
    }
}
