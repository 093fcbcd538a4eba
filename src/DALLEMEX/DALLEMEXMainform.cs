/*
 * Reads physiological records either live from a serial-connected patient monitor or replayed from
 * a recorded .dat file. It turns the selected pressure waveform into a sliding-window FFT and
 * derives a respiratory-to-cardiac spectral peak ratio (SPeR) and related values. These are
 * plotted on three charts: a scrolling waveform, the spectrum, and a selectable X/Y plot (G3) with
 * optional regression. In live mode, serial bytes are unframed on the port's event thread into
 * fixed-size records and passed to ProcessDataArray. In file mode, the UI timer pulls records with
 * GetNextDORecord. Both paths feed shared concurrent queues, which the UI timer drains; the FFT
 * runs on a pool task and signals completion through FFTGraphIsAvailable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using MathNet.Numerics;
using MathNet.Numerics.IntegralTransforms;
using MathNet.Numerics.Statistics;
using System.Numerics;

namespace DALLEMEX
{
    public class DALLEMEXMainform : Form
    {
        //FFT Processing Constants
        public static int FFT_SAMPLE_SIZE = 3000;
        /// <summary>
        /// Recomputed in InitializeFFTArrays once the saved sample size is known; with 3000 samples
        /// this gives 3 + 1 = 4, so bins 0..3 are zeroed on display and skipped in peak searches.
        /// </summary>
        public static int FFT_HIGHPASSFILTER = (int)(FFT_SAMPLE_SIZE * 0.001) + 1;
        /// <summary>
        /// Half-width, in bins, of the range drawn around a found peak; 3000 samples give 3 bins on
        /// each side.
        /// </summary>
        public static int FFTRangeWidth = (int)(FFT_SAMPLE_SIZE * 0.001);

        /// <summary>
        /// Index into the record header's subrecord descriptors that picks which waveform's samples
        /// are plotted and transformed; 0 also lowers the pressure axis maximum to 50 in
        /// ModeButton_Click.
        /// </summary>
        public static int DisplayedWaveForm = 1;
        public static int SampleVtType = 1; // 0 - sequential method, 1 - per breath method
        /// <summary>
        /// The three waveform type codes sent in every wave start/stop request, in this order,
        /// followed by a 255 terminator.
        /// </summary>
        public static byte WaveType1 = K.DRI_WF_INVP8;
        public static byte WaveType2 = K.DRI_WF_INVP1;
        public static byte WaveType3 = K.DRI_WF_CO2;

        /// <summary>
        /// Samples per second assumed for the waveform; it is also the number of samples the FFT
        /// window slides by each time, and the file-mode read interval in UpdateGraphs.
        /// </summary>
        private const int SIGNALFREQUENCY = 100;
        private const int FFT_EVAL_FREQ = 1;

        /// <summary>
        /// Upper limit, in Hz, of the spectrum chart's X axis.
        /// </summary>
        private const int FFT_SPECTRUM_MAX = 3;
        /// <summary>
        /// Multiplier turning raw pressure units into displayed values; it also sets the bin
        /// frequency, where bin i maps to i / (N * 0.01) Hz, which equals i * 100 / N for the
        /// 100-sample-per-second signal.
        /// </summary>
        private const double VARIABLESCALEFACTOR = 0.01;
        private const double ETCO2SCALEFACTOR = 0.0713;
        /// <summary>
        /// Frequency in Hz of each FFT bin; with N = 3000, bin 30 is 1 Hz.
        /// </summary>
        private float[] FFTFrequencyBin;

        /// <summary>
        /// Window coefficients, one per sample, multiplied into the input before each transform;
        /// rebuilt when the FFT technique or sample size changes.
        /// </summary>
        private static double[] FFTWindowFunction;
        /// <summary>
        /// Magnitude of each FFT bin, truncated to int; written by the pool task and read by
        /// DisplayCurrentFFT on the UI thread.
        /// </summary>
        private int[] FFTMagnitudeArray;
        private short[] FFTInputArray;
        private short[] FFTDeTrendedArray;

        /// <summary>
        /// Points plotted per timer tick; with the 40 ms timer this gives 4 * 25 = 100 points per
        /// second, matching the sample rate.
        /// </summary>
        short PlotPointsPerCycle = 4;

        public static bool RTTOMode;
        public static int ComPortNumber;
        public static int BodyWeight;
        public static OpMode Mode;
        public static string DataFileName;
        public static string DataFolder;
        public static string FftFileName;

        //G3 Graph Options

        public static Dictionary<int, string> G3Options = new Dictionary<int, string>();

        //FFT Options
        public static Dictionary<int, string> FFTOptions = new Dictionary<int, string>();

        /// <summary>
        /// One entry per point added to G3Points, in the same order, so index j here matches
        /// G3Points index j when the G3 CSV is exported.
        /// </summary>
        public List<CSVData> CSV_Data = new List<CSVData>();

        //Event Log -- key is UNIX time
        public static Dictionary<int, string> EventLog = new Dictionary<int, string>();

        //DLim Params / Values

        static short CurrentHeartRate;
        static short CurrentRespiratoryRate;
        static short CurrentMeanCVP;
        static short CurrentInspVolume;
        static short CurrentPEEP;
        static short CurrentETCO2;
        static short CurrentPPV;
        /// <summary>
        /// X value for the time-based G3 modes; incremented once per plotted spectrum and reset in
        /// ResetG3.
        /// </summary>
        static short CurrentTimeSlot;
        /// <summary>
        /// Mean of the raw FFT window in raw units, set by DeTrendInputArray; scaled by 0.01 when
        /// logged.
        /// </summary>
        static float CurrentMAP;
        static float CurrentPSP;

        //Spectral Peak Data
        static int FFTRespPeak;
        static int FFTCardPeak;
        /// <summary>
        /// Running count of displayed spectra, never reset, shown on the FFT label.
        /// </summary>
        static int FFTNumber;
        static int FFTInputAverage;
        /// <summary>
        /// Count of G3 points since the last ResetG3; PlotRegression uses it as the number of
        /// points to fit.
        /// </summary>
        static int FFTIndex;
        static int RespRangeFreqMin, RespRangeFreqMax;
        static int PulseRangeFreqMin, PulseRangeFreqMax;
        /// <summary>
        /// Set by the pool task when a new spectrum is ready and cleared by DisplayCurrentFFT on
        /// the UI thread.
        /// </summary>
        static bool FFTGraphIsAvailable;
        /// <summary>
        /// Cleared while a regression line is shown so no new G3 points are added; ResetG3 sets it
        /// again.
        /// </summary>
        static bool IsPlottingG3;
        static bool IsFftRecording;
        static bool IsDataRecording;
        /// <summary>
        /// True between a pair of 126 bytes on the serial line and the next 126 byte, while frame
        /// bytes are being collected.
        /// </summary>
        static bool IsInAppDataSegment;

        /// <summary>
        /// Header of the most recent record; its r_time supplies timestamps for labels, event keys,
        /// CSV rows and recorded file names.
        /// </summary>
        private datex_hdr DTXHeader;
        private DatexNumericRecord DTXNumericRecord;

        /// <summary>
        /// The latest unescaped record, always K.S5RECORDSIZE bytes when built from serial input,
        /// so recorded files consist of fixed-size records that GetNextDORecord reads back.
        /// </summary>
        private byte[] DataArray;

        //Serial port variables
        private byte[] RawBuffer;
        /// <summary>
        /// Framed request bytes sized for the no-escape case: 1 start flag + payload + 1 checksum +
        /// 1 end flag (49 + 3 = 52 here, 72 + 3 = 75 for waves).
        /// </summary>
        private byte[] NumericDataRequest;
        private byte[] WaveDataRequest;
        /// <summary>
        /// Number of raw frame bytes collected so far; reset after each end flag or on overflow of
        /// the 4096-byte buffer.
        /// </summary>
        private int RawBufferIndex;
        /// <summary>
        /// Last byte seen on the serial line; two 126 bytes in a row mark the start of a frame.
        /// </summary>
        private byte DTXPrevChar;

        //Data file variables
        public static BinaryReader DataFileReader;
        private BinaryWriter DataFileWriter;
        private FileStream DataFileStream;

        //Plot and FFT Collections
        static ConcurrentQueue<short> Pressure_Data;
        /// <summary>
        /// Holds the samples not yet used by an FFT; each transform removes the oldest 100, so
        /// consecutive windows overlap by N - 100 samples.
        /// </summary>
        static ConcurrentQueue<short> FFT_Pressure_Data;
        /// <summary>
        /// Gets the current inspiratory volume once per wave record; averaged for Vt/kg and trimmed
        /// by one entry per displayed spectrum.
        /// </summary>
        static ConcurrentQueue<short> VT_Data;

        //Form view objects
        ModeForm ModeFormView;
        MessageForm MessageFormView;

        OptionSelectForm SelectFormView;
        FileNavigationForm FileNavigationFormView;


        /// <summary>
        /// Next slot written on the scrolling waveform; wraps to 0 at the axis maximum (N points).
        /// </summary>
        int PressureGraphCursor;
        public static int G3PlotMode;
        public static int FFTMode;

        string Version;

        /// <summary>
        /// Settings are loaded before the options, graph settings and arrays because
        /// InitializeGraphSettings reads the restored sample size; DTXPrevChar starts at 126 so the
        /// first 126 received already opens a frame.
        /// </summary>
        public DALLEMEXMainform()
        {
            InitializeComponent();
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.RealTime;
            GetUsersLastSettings();
            InitializeFFTOptions();
            InitializeG3Options();
            InitializeGraphSettings();
            Pressure_Data   = new ConcurrentQueue<short>();
            FFT_Pressure_Data  = new ConcurrentQueue<short>();
            VT_Data = new ConcurrentQueue<short>();
            DTXNumericRecord = new DatexNumericRecord();
            DTXHeader = new datex_hdr();
            RawBuffer = new byte[4096];
            DTXPrevChar = 126;
        }

        /// <summary>
        /// Restores persisted settings; a blank data folder falls back to the application folder
        /// and a stored body weight of 200 or more is replaced by 80.
        /// </summary>
        private void GetUsersLastSettings()
        {
            DataFolder = (DALLEMEX.Properties.Settings.Default.DataFolder != "") ? DALLEMEX.Properties.Settings.Default.DataFolder : Application.StartupPath;
            SelectDataFolderDialog.SelectedPath = DataFolder;
            ComPortNumber = DALLEMEX.Properties.Settings.Default.ComPort;
            RTTOMode = DALLEMEX.Properties.Settings.Default.RTTO;
            // Example: a stored weight of 250 becomes 80, while 75 is kept.
            BodyWeight = (DALLEMEX.Properties.Settings.Default.BodyWeight < 200) ? DALLEMEX.Properties.Settings.Default.BodyWeight : 80;
            FFTMode = DALLEMEX.Properties.Settings.Default.FFTMode;
            G3PlotMode = DALLEMEX.Properties.Settings.Default.G3PlotMode;
            FFT_SAMPLE_SIZE = DALLEMEX.Properties.Settings.Default.SampleSize;
            Version = DALLEMEX.Properties.Settings.Default.Version;
            SampleVtType = DALLEMEX.Properties.Settings.Default.SampleVtType;
            DisplayedWaveForm = DALLEMEX.Properties.Settings.Default.DisplayedWaveForm;
            licenseLabel.Text = Program.license.UserData;
        }
        /// <summary>
        /// Persists the values GetUsersLastSettings restores, except Version, which is read but not
        /// written back.
        /// </summary>
        private void SaveUsersLastSettings()
        {
            DALLEMEX.Properties.Settings.Default.DataFolder = DataFolder;
            DALLEMEX.Properties.Settings.Default.ComPort = ComPortNumber;
            DALLEMEX.Properties.Settings.Default.RTTO = RTTOMode;
            DALLEMEX.Properties.Settings.Default.BodyWeight = BodyWeight;
            DALLEMEX.Properties.Settings.Default.FFTMode = FFTMode;
            DALLEMEX.Properties.Settings.Default.G3PlotMode = G3PlotMode;
            DALLEMEX.Properties.Settings.Default.SampleSize = FFT_SAMPLE_SIZE;
            DALLEMEX.Properties.Settings.Default.DisplayedWaveForm = DisplayedWaveForm;
            DALLEMEX.Properties.Settings.Default.SampleVtType = SampleVtType;
            DALLEMEX.Properties.Settings.Default.Save();
        }


        /// <summary>
        /// The waveform X axis spans one FFT window, so a full sweep of the trace shows exactly the
        /// samples of one transform.
        /// </summary>
        private void InitializeGraphSettings()
        {
            InputPressure.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.DoNotPaint;
            PressureGraph.Axes.Bottom.Maximum = FFT_SAMPLE_SIZE;
            FftGraph.Axes.Bottom.Maximum = FFT_SPECTRUM_MAX;
            StarlingGraph.Axes.Bottom.Maximum = 10;
            IsPlottingG3 = true;
        }

        /// <summary>
        /// Keys are the mode constants used by the switches in DisplayCurrentFFT and ResetG3, and
        /// the text is shown on the G3 label and split into CSV headings; adding a key twice would
        /// throw, so this must run only once.
        /// </summary>
        private void InitializeG3Options()
        {

            G3Options.Add(K.SPRvsVTKG, "SPeR vs Vt/Kg");
            G3Options.Add(K.SPRvsTIME, "SPeR vs Time");
            G3Options.Add(K.SPRvsCVP, "SPeR vs CVP");
            G3Options.Add(K.SPRvsVT, "SPeR vs Vt");
            G3Options.Add(K.BetaVsMAP, "Beta vs MAP");
            G3Options.Add(K.MAPvsSPR, "MAP vs SPeR");
            G3Options.Add(K.PSPvsSPR, "PSP vs SPeR");
            G3Options.Add(K.SPRvsPPV, "SPeR vs PPV");
            G3Options.Add(K.PPVvsTIME, "PPV vs Time");
        }
        /// <summary>
        /// Keys 0 to 6 are cast to FftFilter in MakeFilterWindow, so their order must follow that
        /// enum.
        /// </summary>
        private void InitializeFFTOptions()
        {
            FFTOptions.Add(0, "None");
            FFTOptions.Add(1, "Hann");
            FFTOptions.Add(2, "Bartlett");
            FFTOptions.Add(3, "FlatTop");
            FFTOptions.Add(4, "Hamming");
            FFTOptions.Add(5, "Blackman-Nuttall");
            FFTOptions.Add(6, "Triangular");
        }

        /// <summary>
        /// Allocates every per-sample array for the current FFT_SAMPLE_SIZE and rederives the
        /// size-dependent bin limits; for 6000 samples the high-pass limit becomes 7 and the range
        /// width 6.
        /// </summary>
        private void InitializeFFTArrays()
        {
            FFTMagnitudeArray = new int[FFT_SAMPLE_SIZE];
            FFTInputArray = new short[FFT_SAMPLE_SIZE];
            FFTFrequencyBin = new float[FFT_SAMPLE_SIZE];
            FFTDeTrendedArray = new short[FFT_SAMPLE_SIZE];
            for (var i = 0; i < FFT_SAMPLE_SIZE; i++)
            {
                FFTFrequencyBin[i] = i / (float)(FFT_SAMPLE_SIZE * VARIABLESCALEFACTOR);
            }
            FFTWindowFunction = MakeFilterWindow((FftFilter)FFTMode);
            FFT_HIGHPASSFILTER = (int)(FFT_SAMPLE_SIZE * 0.001) + 1;
            FFTRangeWidth = (int)(FFT_SAMPLE_SIZE * 0.001);
            PressureGraph.Axes.Bottom.Maximum = FFT_SAMPLE_SIZE;
        }

        /// <summary>
        /// Prepares live mode without opening the port; StartStopButton_Click opens it and sends
        /// the start requests.
        /// </summary>
        private void InitializeLiveMode()
        {
            StartStopButton.Visible = true;
            ModeButton.Visible = false;
            InitializeFFTArrays();
            NumericDataRequest = new byte[52];
            WaveDataRequest = new byte[75];
            ComPort.PortName = "COM" + ComPortNumber.ToString();
            SetLabelText(FileLabel, "Live Mode:");
            SetLabelText(BodyWeightLabel, "Wt (kg): " + BodyWeight.ToString());
        }

        /// <summary>
        /// Does nothing if the chosen file is missing, so the start button stays hidden and the
        /// mode can be picked again.
        /// </summary>
        private void InitializeFileMode()
        {
            if (File.Exists(DataFileName))
            {
                this.StartStopButton.Visible = true;
                this.SetFileCursorMenuItem.Enabled = true;
                this.ModeButton.Visible = false;
                InitializeFFTArrays();
                SetLabelText(FileLabel, "File: " + Path.GetFileNameWithoutExtension(DataFileName));
                SetLabelText(BodyWeightLabel, "Wt (kg): " + BodyWeight.ToString());
                DataFileReader = new BinaryReader(File.Open(DataFileName, FileMode.Open));
            }
        }

        /// <summary>
        /// Sizes the window to the working area, capped at 1920x1080, and stacks the three charts
        /// in equal thirds of the centre panel. Each chart's pair of scale buttons is aligned with
        /// that chart's top and bottom edges, and the fit button is centred beside the G3 chart.
        /// </summary>
        private void DALLEMEXMainform_Load(object sender, EventArgs e)
        {
            ResetG3();
            //Size PC screen size
            var workingRectangle = Screen.PrimaryScreen.WorkingArea;
            Size size = new Size(workingRectangle.Width, workingRectangle.Height);
            size.Width = size.Width > 1920 ? 1920 : size.Width;
            size.Height = size.Height > 1080 ? 1080 : size.Height;
            this.Size = size;
            this.Location = new Point(0, 0);
            int GraphHeight = CentrePanel.Height / 3;
            this.PressureGraph.Height = GraphHeight;
            this.PressureGraph.Width = CentrePanel.Width;
            this.FftGraph.Height = GraphHeight;
            this.FftGraph.Width = CentrePanel.Width;
            this.FftGraph.Top = PressureGraph.Height;

            this.StarlingGraph.Height = GraphHeight;
            this.StarlingGraph.Width = CentrePanel.Width;
            this.StarlingGraph.Top = (GraphHeight * 2);


            WaveUpButton.Top = TopPanel.Height;
            WaveDownButton.Top = TopPanel.Height + GraphHeight - WaveUpButton.Height;

            FftUpButton.Top = TopPanel.Height + GraphHeight;
            FftDownButton.Top = TopPanel.Height + (GraphHeight * 2) - FftUpButton.Height;

            StarlingUpButton.Top = TopPanel.Height + (GraphHeight * 2);
            StarlingDownButton.Top = TopPanel.Height + CentrePanel.Height - StarlingUpButton.Height;
            StarlingFitButton.Top = TopPanel.Height + (GraphHeight * 2) + (GraphHeight / 2) - (StarlingUpButton.Height / 2);
        }

        #region Calculation Functions

        /// <summary>
        /// Returns the largest magnitude in the inclusive bin range start..finish, or 0 if every
        /// value there is 0 or below.
        /// </summary>
        private int GetPeakMagnitude(int[] magnitudeArray, int start, int finish)
        {
            int Peak = 0;
            for (int i = start; i <= finish; i++)
            {
                if (magnitudeArray[i] > Peak)
                {
                    Peak = magnitudeArray[i];
                }
            }
            return Peak;
        }

        /// <summary>
        /// Finds the last bin in start..finish whose value equals peak, and re-centres the range on
        /// it as peak ± FFTRangeWidth; example: peak at bin 40 with width 3 gives 37..43. If the
        /// peak bin is not above the width, the range is left as it was.
        /// </summary>
        private void CentreBinAroundPeakValue(int[] magnitudeArray, ref int start, ref int finish, int peak)
        {
            int PeakPosInBin = 0;
            for (int i = start; i <= finish; i++)
            {
                if (magnitudeArray[i] == peak)
                {
                    PeakPosInBin = i;
                }
            }
            if (PeakPosInBin > FFTRangeWidth)
            {
                start = PeakPosInBin - FFTRangeWidth;
                finish = PeakPosInBin + FFTRangeWidth;
            }

        }

        /// <summary>
        /// Builds the window for the chosen technique: all ones for None, otherwise the matching
        /// Math.NET window of FFT_SAMPLE_SIZE length; an id outside the listed cases leaves every
        /// coefficient at 0.
        /// </summary>
        private double[] MakeFilterWindow(FftFilter Id)
        {
            double[] window = new double[FFT_SAMPLE_SIZE];
            switch (Id)
            {
                case FftFilter.None:
                    for (int i = 0; i < FFT_SAMPLE_SIZE; i++)
                    {
                        window[i] = 1.0;
                    }
                    break;
                case FftFilter.Hann:
                    window = MathNet.Numerics.Window.Hann(FFT_SAMPLE_SIZE);
                    break;
                case FftFilter.Bartlett:
                    window = MathNet.Numerics.Window.Bartlett(FFT_SAMPLE_SIZE);
                    break;
                case FftFilter.FlatTop:
                    window = MathNet.Numerics.Window.FlatTop(FFT_SAMPLE_SIZE);
                    break;
                case FftFilter.Hamming:
                    window = MathNet.Numerics.Window.Hamming(FFT_SAMPLE_SIZE);
                    break;
                case FftFilter.BlackmanNuttall:
                    window = MathNet.Numerics.Window.BlackmanNuttall(FFT_SAMPLE_SIZE);
                    break;
                case FftFilter.Triangular:
                    window = MathNet.Numerics.Window.Triangular(FFT_SAMPLE_SIZE);
                    break;
                default:
                    break;
            }
            return window;
        }

        /// <summary>
        /// Searches two bin ranges of the current magnitude array. The pulse range spans 0.5 to
        /// 2.25 Hz; with N = 3000 that is bins 15 to 68, since 67.5 rounds to the even 68. The
        /// respiratory range is ±0.1 Hz around the reported breathing rate, and the found peak
        /// values set the SPeR ratio.
        /// </summary>
        private void CalculateSpectralPeaks()
        {
            FFTRespPeak = 0;
            FFTCardPeak = 0;
            PulseRangeFreqMin = Convert.ToInt32((FFT_SAMPLE_SIZE * 0.005));
            PulseRangeFreqMax = Convert.ToInt32((FFT_SAMPLE_SIZE * 0.0225));
            FFTCardPeak = GetPeakMagnitude(FFTMagnitudeArray, PulseRangeFreqMin, PulseRangeFreqMax);
            CentreBinAroundPeakValue(FFTMagnitudeArray, ref PulseRangeFreqMin, ref PulseRangeFreqMax, FFTCardPeak);
            if (CurrentRespiratoryRate > 0)
            {
                double RespHz = (double)CurrentRespiratoryRate / 60;
                // N / 100 is integer division (30 for N = 3000); at 12 breaths/min, RespHz = 0.2,
                // so the range becomes bins 3..9 and is then raised to the high-pass limit of 4.
                RespRangeFreqMin = Convert.ToInt32((FFT_SAMPLE_SIZE / SIGNALFREQUENCY) * (RespHz - 0.1));
                RespRangeFreqMax = Convert.ToInt32((FFT_SAMPLE_SIZE / SIGNALFREQUENCY) * (RespHz + 0.1));
                RespRangeFreqMin = (RespRangeFreqMin < FFT_HIGHPASSFILTER) ? FFT_HIGHPASSFILTER : RespRangeFreqMin;
                FFTRespPeak = GetPeakMagnitude(FFTMagnitudeArray, RespRangeFreqMin, RespRangeFreqMax);
                CentreBinAroundPeakValue(FFTMagnitudeArray, ref RespRangeFreqMin, ref RespRangeFreqMax, FFTRespPeak);
            }
            else
            {
                // With no breathing rate, searches from the high-pass limit up to 0.09 Hz (bins
                // 4..9 for N = 3000) and leaves the range uncentred.
                RespRangeFreqMin = FFT_HIGHPASSFILTER;
                RespRangeFreqMax = Convert.ToInt32(FFT_SAMPLE_SIZE * 0.003);
                FFTRespPeak = GetPeakMagnitude(FFTMagnitudeArray, RespRangeFreqMin, RespRangeFreqMax);
            }
        }

        /// <summary>
        /// Works in place on the array it is given: it records the maximum as PSP and the mean as
        /// MAP before subtracting the mean, so the FFT sees a zero-centred signal and bin 0 carries
        /// little of the DC level.
        /// </summary>
        private short[] DeTrendInputArray(short[] input)
        {
            //Calculate PSP before setting mean to zero
            CurrentPSP = input.Max();

            float Mean = 0;
            for (int i = 0; i < input.Length; i++)
            {
                Mean += input[i];
            }
            Mean /= input.Length;

            CurrentMAP = Mean;

            for (int i = 0; i < input.Length; i++)
            {
                // Subtracts the mean truncated to a whole raw unit; a mean of 812.7 removes 812
                // from each sample.
                input[i] -= (short)CurrentMAP;
            }
            return input;
        }

        /// <summary>
        /// Scales the volume index by 10, capped at 100, and returns the angle in degrees whose
        /// sine is SPeR over the hypotenuse; example: SPeR 10 and index 1 give atan(10 / 10) = 45.
        /// </summary>
        private double CosBeta(double SPeR, double VtIndex)
        {
            VtIndex *= 10;
            VtIndex = (VtIndex > 100) ? 100 : VtIndex;
            double Hypotenuse = Math.Sqrt(SPeR * SPeR + VtIndex * VtIndex);
            return (Math.Asin(SPeR / Hypotenuse) * 57.29577951308232);
        }

        /// <summary>
        /// Ratio of SPeR to volume index; an index of 0 yields infinity or NaN under double
        /// arithmetic.
        /// </summary>
        private double Slope(double SPeR, double VtIndex)
        {
            return (SPeR / VtIndex);
        }


        #endregion
        /// <summary>
        /// Runs on the UI thread after the pool task flags a result. It plots bins up to 5 Hz (150
        /// bins for N = 3000), with the high-pass bins forced to zero, and draws both search ranges
        /// at their peak heights. When G3 plotting is active and a cardiac peak exists, it logs one
        /// data row and adds one G3 point. Magnitudes are scaled by 0.001 for the chart only.
        /// </summary>
        private void DisplayCurrentFFT()
        {
            FFTGraphIsAvailable = false;
            TransformedPressure.Clear();
            PulseBinRange.Clear();
            RespBinRange.Clear();
            // Bins below the high-pass limit are plotted as zero so the low-frequency remainder
            // does not dominate the scale.
            for (int i = 0; i < FFT_HIGHPASSFILTER; i++)
            {
                TransformedPressure.Add(FFTFrequencyBin[i], 0);
            }
            for (int i = FFT_HIGHPASSFILTER; i < (FFT_SAMPLE_SIZE * 0.05); i++)
            {
                TransformedPressure.Add(FFTFrequencyBin[i], FFTMagnitudeArray[i] * 0.001);
            }
            // Peaks must be found before the range markers below are drawn, since the ranges are
            // set by the search.
            CalculateSpectralPeaks();
            PulseBinRange.Add(FFTFrequencyBin[PulseRangeFreqMin], FFTCardPeak * 0.001);
            PulseBinRange.Add(FFTFrequencyBin[PulseRangeFreqMax], FFTCardPeak * 0.001);

            RespBinRange.Add(FFTFrequencyBin[RespRangeFreqMin], FFTRespPeak * 0.001);
            RespBinRange.Add(FFTFrequencyBin[RespRangeFreqMax], FFTRespPeak * 0.001);

            if (IsPlottingG3 && FFTCardPeak > 0)
            {
                double AbscissaScaleFactor = 0;
                double OrdinateScaleFactor = 0;

                //Record data to log file
                CSVData CSVDataItem = new CSVData();
                CSVDataItem.G3Time = DTXHeader.r_time;
                CSVDataItem.PSP = CurrentPSP * VARIABLESCALEFACTOR;
                CSVDataItem.MAP = CurrentMAP * VARIABLESCALEFACTOR;
                CSVDataItem.PEEP = CurrentPEEP * VARIABLESCALEFACTOR;
                CSVDataItem.MCVP = CurrentMeanCVP * VARIABLESCALEFACTOR;
                CSVDataItem.ETCO2 = CurrentETCO2 * ETCO2SCALEFACTOR;
                // Example: a respiratory peak of 150 and a cardiac peak of 1000 give 15.0%; the
                // check on FFTCardPeak above prevents division by zero.
                CSVDataItem.SPeR = 100.0 * FFTRespPeak / FFTCardPeak;
                CSVDataItem.PPV = CurrentPPV * VARIABLESCALEFACTOR;

                // show SPeR & beta in GUI

                SetLabelText(SPeRLabel, string.Format("{0:0.0}%", CSVDataItem.SPeR));

                double AvVT = VT_Data.Average(s => s * 0.1); //  gain = 10 
                // Average volume per kilogram; Beta is then SPeR divided by this value and is left
                // blank when not positive.
                CSVDataItem.AvVT = AvVT / BodyWeight;
                double BetaVal = CSVDataItem.SPeR / CSVDataItem.AvVT;
                string BetaStringVal = (BetaVal > 0) ? string.Format("{0:0.00}", BetaVal) : "";
                SetLabelText(BetaLabel, BetaStringVal);
                
                SetLabelText(MAPLabel, "MAP: " + string.Format("{0:0.0}", CSVDataItem.MAP));


                // show index and FFT number in GUI
                SetLabelText(FFTIndexLabel, "Index: " + FFTIndex++);
                SetLabelText(FFTNumberLabel, "FFT: " + FFTNumber++);

                short Vt;
                VT_Data.TryDequeue(out Vt); // flushes out the earliest stored VTs, after Vt stats have been calculated

                switch (G3PlotMode)
                {
                    case K.SPRvsVTKG:
                        // SampleVtType 1 uses the latest breath's volume, while 0 uses the queue
                        // average computed above.
                        AbscissaScaleFactor = (SampleVtType == 1)? CurrentInspVolume * 0.1 / BodyWeight: CSVDataItem.AvVT; // gain = 10
                        OrdinateScaleFactor = CSVDataItem.SPeR;
                        break;
                    case K.SPRvsTIME:
                        // Each time-based point advances the X value by one, so X counts spectra
                        // since the last reset rather than seconds.
                        AbscissaScaleFactor = CurrentTimeSlot++;
                        OrdinateScaleFactor = CSVDataItem.SPeR;
                        break;
                    case K.SPRvsCVP:
                        AbscissaScaleFactor = CurrentMeanCVP * VARIABLESCALEFACTOR;
                        OrdinateScaleFactor = CSVDataItem.SPeR;
                        break;
                    case K.SPRvsVT:
                        AbscissaScaleFactor = CurrentInspVolume * 0.1; // gain = 10
                        OrdinateScaleFactor = CSVDataItem.SPeR;
                        break;
                    case K.BetaVsMAP:
                        // X is the SPeR-to-volume slope (Beta) and Y is MAP.
                        AbscissaScaleFactor = Slope(CSVDataItem.SPeR, CSVDataItem.AvVT);
                        OrdinateScaleFactor = CSVDataItem.MAP;
                        break;
                    case K.MAPvsSPR:
                        AbscissaScaleFactor = CSVDataItem.SPeR;
                        OrdinateScaleFactor = CSVDataItem.MAP;
                        break;
                    case K.PSPvsSPR:
                        AbscissaScaleFactor = CSVDataItem.SPeR;
                        OrdinateScaleFactor = CSVDataItem.PSP;
                        break;
                    case K.SPRvsPPV:
                        AbscissaScaleFactor = CSVDataItem.PPV;
                        OrdinateScaleFactor = CSVDataItem.SPeR;
                        break;
                    case K.PPVvsTIME:
                        AbscissaScaleFactor = CurrentTimeSlot++;
                        OrdinateScaleFactor = CSVDataItem.PPV;
                        break;

                }
                CSVDataItem.G3X = AbscissaScaleFactor;
                CSVDataItem.G3Y = OrdinateScaleFactor;
                CSV_Data.Add(CSVDataItem);
                // The CSV entry and the chart point are added together so their indices stay
                // aligned for the G3 export.
                G3Points.Add(AbscissaScaleFactor, OrdinateScaleFactor);
            }
            else
            {
                //Clear SPeR Label
                SetLabelText(SPeRLabel, "");
                SetLabelText(BetaLabel, "");
                SetLabelText(MAPLabel, "MAP: ");
                SetLabelText(FFTIndexLabel, "Index: ");
                SetLabelText(FFTNumberLabel, "FFT: ");
            }

            if (IsFftRecording)
            {
                // Appends one spectrum of 5% of N bins (150 for N = 3000) as 32-bit ints, with the
                // high-pass bins zeroed, to the .fft file chosen in RecordFftButton_Click.
                int[] ActiveRangeFFT = new int[(int)(FFT_SAMPLE_SIZE * 0.05)];
                for (int i = 0; i < FFT_HIGHPASSFILTER; i++)
                {
                    ActiveRangeFFT[i] = 0;
                }
                for (int i = FFT_HIGHPASSFILTER; i < ActiveRangeFFT.Length; i++)
                {
                    ActiveRangeFFT[i] = FFTMagnitudeArray[i];
                }
                WriteToFftFile(FftFileName, ActiveRangeFFT);
            }
        }


        /// <summary>
        /// Runs on a pool thread. It detrends the shared input array, applies the window, runs
        /// Math.NET's forward transform in place and stores bin magnitudes, then sets the flag the
        /// UI timer polls. It never touches controls directly.
        /// </summary>
        private void FFTCalculateAsync()
        {
            FFTInputArray = DeTrendInputArray(FFTInputArray);
            var input = new Complex[FFT_SAMPLE_SIZE];
            //Apply window function and copy to FFT array
            for (int i = 0; i < input.Length; i++)
            {
                input[i] = new Complex(FFTInputArray[i] * FFTWindowFunction[i], 0);
            }

            Fourier.Forward(input);

            //Extraction of Amplitude Spectrum of FFT Results - Alligned with FFT
            for (int i = 0; i < input.Length; i++)
            {
                FFTMagnitudeArray[i] = (int)System.Numerics.Complex.Abs(input[i]);
            }

            //Set Event flag to display FFT data
            FFTGraphIsAvailable = true;
        }

        /// <summary>
        /// The returned task is not awaited, so ProcessDataArray returns at once and the result
        /// arrives only through FFTGraphIsAvailable.
        /// </summary>
        private System.Threading.Tasks.Task FFTPerformAsync()
        {
            return System.Threading.Tasks.Task.Run(() => FFTCalculateAsync());
        }

        /// <summary>
        /// Converts seconds since 1970-01-01 into a DateTime; callers format it with hh, a 12-hour
        /// clock.
        /// </summary>
        private DateTime AS3TimeToDateTime(int t)
        {
            DateTime FirstDay = new DateTime(1970, 1, 1, 0, 0, 0);
            return FirstDay.AddSeconds(t);
        }

        /// <summary>
        /// Copies the latest numeric record into the static values used by the FFT and G3 code.
        /// Breathing rate comes from the CO2 source when positive, otherwise from the flow source,
        /// and negative values become 0. Heart rate comes from the pulse source when positive,
        /// otherwise from the ECG, and anything outside 31..149 becomes 0.
        /// </summary>
        private void GetIntervalPhysioData()
        {
            CurrentRespiratoryRate = ((DTXNumericRecord.PHDBArray[0].basic.co2.rr > 0) ? DTXNumericRecord.PHDBArray[0].basic.co2.rr : DTXNumericRecord.PHDBArray[0].basic.flow_vol.rr);
            CurrentHeartRate = ((DTXNumericRecord.PHDBArray[0].basic.SpO2.pr > 0) ? DTXNumericRecord.PHDBArray[0].basic.SpO2.pr : DTXNumericRecord.PHDBArray[0].basic.ecg.hr);
            CurrentRespiratoryRate = (CurrentRespiratoryRate > -1) ? CurrentRespiratoryRate : (short)0;
            CurrentHeartRate = ((CurrentHeartRate > 30) && (CurrentHeartRate < 150)) ? CurrentHeartRate : (short)0;
            CurrentMeanCVP = DTXNumericRecord.PHDBArray[0].basic.p1234[1].mean;
            CurrentPEEP = DTXNumericRecord.PHDBArray[0].basic.flow_vol.peep ;
            CurrentInspVolume = DTXNumericRecord.PHDBArray[0].basic.flow_vol.tv_insp;
            CurrentETCO2 = DTXNumericRecord.PHDBArray[0].basic.co2.et;
            CurrentPPV = DTXNumericRecord.PHDBArray[2].ext3.delp.ppv;
        }

        /// <summary>
        /// Handles one unescaped record from either source. It writes the raw bytes to the
        /// recording file if active. Numeric records update the current values. Wave records append
        /// the selected waveform's samples to both the display queue and the FFT queue. Once the
        /// FFT queue holds more than one window, it builds the next window and starts a transform.
        /// </summary>
        private void ProcessDataArray()
        {
            if (IsDataRecording)
            {
                DataFileWriter.Write(DataArray);
            }
            DTXHeader.GetDataFromByteArray(DataArray);

            switch (DTXHeader.r_maintype)
            {
                case K.DRI_MT_PHDB:
                    DTXNumericRecord.hdr = DTXHeader;
                    DTXNumericRecord.GetDataFromByteArray(DataArray);
                    GetIntervalPhysioData();
                    break;
                case K.DRI_MT_WAVE:
                    SetLabelText(TimeLabel, string.Format("{0:hh:mm:ss}", AS3TimeToDateTime(DTXHeader.r_time)));
                    // Samples are taken to start 40 bytes into the record plus the subrecord
                    // offset, and 6 bytes after the subrecord start, where a 16-bit sample count
                    // sits.
                    int BaseOffset = 40 + DTXHeader.sr_desc[DisplayedWaveForm].sr_offset + 6;  
                    int CountOffset = 40 + DTXHeader.sr_desc[DisplayedWaveForm].sr_offset;
                    if (BaseOffset < 0 || CountOffset < 0 || CountOffset > DataArray.Length - 2)
                    {
                        break;
                    }
                    // Each sample is 2 bytes, so a count of 25 ends 50 bytes after BaseOffset; the
                    // end is clamped to the record so reads stay inside DataArray.
                    int EndOffset = BaseOffset + ((System.BitConverter.ToInt16(DataArray, CountOffset)) * 2); 
                    EndOffset = Math.Min(EndOffset, DataArray.Length - 1);
                    for (int i = BaseOffset; i < EndOffset; i += 2)
                    {
                        Pressure_Data.Enqueue(System.BitConverter.ToInt16(DataArray, i));
                    }
                    for (int i = BaseOffset; i < EndOffset; i += 2)
                    {
                        FFT_Pressure_Data.Enqueue(System.BitConverter.ToInt16(DataArray, i));
                    }
                    // One volume entry per wave record, whatever the number of samples it carried.
                    VT_Data.Enqueue(CurrentInspVolume);
                    break;
            }
            // Slides the window by 100 samples: the oldest 100 are dequeued into slots 0..99 and
            // the next N - 100 are copied, without removal, into the rest. Example with N = 3000
            // and 3010 queued: the array gets samples 1..3000 and 2910 stay queued.
            if (FFT_Pressure_Data.Count > FFT_SAMPLE_SIZE)
            {
                for (int i = 0; i < SIGNALFREQUENCY; i++)
                {
                    FFT_Pressure_Data.TryDequeue(out FFTInputArray[i]);
                }
                var FFTInputArrayTemp = new short[FFT_Pressure_Data.Count];
                FFT_Pressure_Data.CopyTo(FFTInputArrayTemp, 0);
                for (int i = SIGNALFREQUENCY; i < FFT_SAMPLE_SIZE; i++)
                {
                    FFTInputArray[i] = FFTInputArrayTemp[i - SIGNALFREQUENCY];
                }
                FFTPerformAsync();
            }
        }

        /// <summary>
        /// Reads fixed-size records from the replay file. Numeric records are processed and
        /// followed by a recursive read, so one call consumes any numeric records up to and
        /// including the next wave record. A record of any other type is read and skipped. At end
        /// of stream it stops the timer and tells the user.
        /// </summary>
        private void GetNextDORecord()
        {
            if (DataFileReader.BaseStream.Length > DataFileReader.BaseStream.Position)
            {
                DataArray = DataFileReader.ReadBytes(K.S5RECORDSIZE);
                DTXHeader.GetDataFromByteArray(DataArray);
                switch (DTXHeader.r_maintype)
                {
                    
                    case K.DRI_MT_PHDB: ProcessDataArray(); GetNextDORecord(); break;

                    case K.DRI_MT_WAVE: ProcessDataArray(); break;                    
                }
            }
            else
            {
                this.PlotTimer.Stop();
                SystemMessage("End of data file");
            }
        }

        /// <summary>
        /// Opens the file in append mode for each spectrum, so one .fft file holds consecutive
        /// fixed-length spectra back to back.
        /// </summary>
        private void WriteToFftFile(string name, int[] data)
        {
            BinaryWriter FFTDataFileWriter = new BinaryWriter(File.Open(name, FileMode.Append));
            for (int i = 0; i < data.Length; i++)
            {
                FFTDataFileWriter.Write(data[i]);
            }
            FFTDataFileWriter.Close();
        }

        /// <summary>
        /// Fits the first FFTIndex G3 points with Math.NET, through the origin when RTTOMode is set
        /// (intercept stays 0), or as a full line otherwise. It then draws the line from where it
        /// crosses the X axis and shows slope, R² and intercept.
        /// </summary>
        private void PlotRegression()
        {
            double YIntercept = 0;
            double Slope = 0;
            double[] AbscissaArray = new double[FFTIndex];
            double[] OrdinateArray = new double[FFTIndex];
            for (int i = 0; i < FFTIndex; i++)
            {
                AbscissaArray[i] = G3Points.XValues.Value[i];
                OrdinateArray[i] = G3Points.YValues.Value[i];
            }
            if (RTTOMode)
            {
                Slope = Fit.LineThroughOrigin(AbscissaArray, OrdinateArray);
            }
            else
            {
                Tuple<double, double> p = Fit.Line(AbscissaArray, OrdinateArray);
                YIntercept = p.Item1;
                Slope = p.Item2;
            }
            //Check for slope - fix for -2.147483648E+09 (ie no regression could be performed)
            if (YIntercept > -2147483648 && Slope > -2147483648)
            {
                var modelPoints = AbscissaArray.Select(x => (YIntercept + Slope * x));
                var rsquared = GoodnessOfFit.RSquared(modelPoints, OrdinateArray);
                double MaxVal = AbscissaArray.Max();
                double MinVal = AbscissaArray.Min();

                // A positive slope starts the line at its X-axis crossing: intercept 2 and slope 4
                // give MinVal = -0.5. A zero or negative slope ends it there instead: intercept 6
                // and slope -2 give MaxVal = 3.
                if (Slope > 0)
                {
                    MinVal = -(YIntercept / Slope);
                }
                else
                {
                    MaxVal = YIntercept / Math.Abs(Slope);
                }

                RegressionLine.Add(MinVal, YIntercept + MinVal * Slope);
                RegressionLine.Add(MaxVal, YIntercept + MaxVal * Slope);
                SetLabelText(SlopeLabel, string.Format("Slope: {0:0.00}", Slope));
                SetLabelText(RSquaredLabel, string.Format("R2: {0:0.00}", rsquared));
                SetLabelText(InterceptLabel, string.Format("Y: {0:0.00}", YIntercept));
            }
        }

        /// <summary>
        /// Called 4 times per timer tick. It plots at most one queued sample onto a fixed-width
        /// sweep, then in file mode may fetch the next record and displays any finished spectrum.
        /// </summary>
        private void UpdateGraphs()
        {

            short PressureSample;
            if (Pressure_Data.TryDequeue(out PressureSample))
            {
                // Once the trace is full, samples overwrite the slot at the cursor and the next
                // slot is made transparent, leaving a moving gap ahead of the newest data.
                if (InputPressure.Count > PressureGraph.Axes.Bottom.Maximum)
                {
                    InputPressure[PressureGraphCursor].Y = PressureSample * VARIABLESCALEFACTOR;
                    InputPressure[PressureGraphCursor].Color = InputPressure.Color;
                    InputPressure[PressureGraphCursor + 1].Color = Color.Transparent;
                }
                else
                {
                    InputPressure.Add(PressureSample * VARIABLESCALEFACTOR);
                }
                PressureGraphCursor++;
                PressureGraphCursor = (PressureGraphCursor < PressureGraph.Axes.Bottom.Maximum) ? PressureGraphCursor : 0;

            }

            // In file mode, a new record is read every 100 plotted points, which at 100 points per
            // second is one second of data. The test also holds while the cursor sits at 0 with no
            // data, so playback starts by fetching records.
            if (((PressureGraphCursor % SIGNALFREQUENCY) == 0) && (Mode == OpMode.File) && PlotTimer.IsRunning)
            {
                GetNextDORecord();
            }

            if (FFTGraphIsAvailable)
            {
                DisplayCurrentFFT();
            }
        }

        /// <summary>
        /// The timer's SynchronizingObject is the form, so this tick, and the file-mode processing
        /// it triggers, run on the UI thread.
        /// </summary>
        private void PlotTimer_Tick(object sender, EventArgs e)
        {
            for (int i = 0; i < PlotPointsPerCycle; i++)
            {
                UpdateGraphs();
            }
        }

        /// <summary>
        /// Builds the framed numeric-data request. Header and request structures are packed into a
        /// buffer, and the first r_len (49) bytes are sent between 126 flags. In that payload, 125
        /// is sent as 125,93 and 126 as 125,94. The checksum is the low 8 bits of the byte sum of
        /// the unescaped payload; example: a sum of 1000 gives 0xE8. StartStop selects start or
        /// stop of continuous transmission.
        /// </summary>
        private void CreateNumericDataRequest(short StartStop)
        {
            datex_hdr DTXReqHeader = new datex_hdr();
            dri_phdb_req DTXNumericRequest = new dri_phdb_req();
            DTXReqHeader.r_maintype = K.DRI_MT_PHDB;
            DTXReqHeader.r_len = 49;
            DTXReqHeader.sr_desc[0].sr_offset = 0;
            DTXReqHeader.sr_desc[0].sr_type = 0;
            DTXReqHeader.sr_desc[1].sr_type = 255;
            DTXNumericRequest.phdb_rcrd_type = K.DRI_PH_DISPL;
            DTXNumericRequest.tx_ival = StartStop;
            DTXNumericRequest.phdb_class_bf = 0x0C;
            DTXNumericRequest.reserved = 0;
            byte[] HeaderBytes = DTXReqHeader.GetByteArrayFromData();
            byte[] RequestBytes = DTXNumericRequest.GetByteArrayFromData();
            byte[] InputDataArray = new byte[60];
            System.Buffer.BlockCopy(HeaderBytes, 0, InputDataArray, 0, HeaderBytes.Length);
            System.Buffer.BlockCopy(RequestBytes, 0, InputDataArray, HeaderBytes.Length, RequestBytes.Length);

            NumericDataRequest[0] = 126;
            int OutputIndex = 1;
            for (int i = 0; i < DTXReqHeader.r_len; i++)
            {
                byte val = InputDataArray[i];
                switch (val)
                {
                    case 125:
                        NumericDataRequest[OutputIndex++] = 125;
                        NumericDataRequest[OutputIndex++] = 93;
                        break;
                    case 126:
                        NumericDataRequest[OutputIndex++] = 125;
                        NumericDataRequest[OutputIndex++] = 94;
                        break;
                    default:
                        NumericDataRequest[OutputIndex++] = InputDataArray[i];
                        break;
                }
            }
            int Chksum = 0;
            for (int i = 0; i < DTXReqHeader.r_len; i++)
            {
                Chksum += InputDataArray[i];
            }
            Chksum = Chksum & 0xff;
            NumericDataRequest[OutputIndex++] = (byte)Chksum;
            NumericDataRequest[OutputIndex] = 126;
        }



        /// <summary>
        /// Same framing as CreateNumericDataRequest, over a 72-byte payload naming three waveform
        /// types followed by a 255 terminator.
        /// </summary>
        private void CreateWaveDataRequest(byte W1, byte W2, byte W3, short StartStop)
        {
            datex_hdr DTXReqHeader = new datex_hdr();
            dri_wf_req DTXWaveRequest = new dri_wf_req();
            DTXReqHeader.r_maintype = K.DRI_MT_WAVE;
            DTXReqHeader.r_len = 72;
            DTXReqHeader.sr_desc[0].sr_offset = 0;
            DTXReqHeader.sr_desc[0].sr_type = 0;
            DTXReqHeader.sr_desc[1].sr_type = 255;
            DTXWaveRequest.req_type = StartStop;
            DTXWaveRequest.res = 0;
            DTXWaveRequest.type07[0] = W1;
            DTXWaveRequest.type07[1] = W2;
            DTXWaveRequest.type07[2] = W3;
            DTXWaveRequest.type07[3] = 255;

            byte[] HeaderBytes = DTXReqHeader.GetByteArrayFromData();
            byte[] RequestBytes = DTXWaveRequest.GetByteArrayFromData();
            byte[] InputDataArray = new byte[80];
            System.Buffer.BlockCopy(HeaderBytes, 0, InputDataArray, 0, HeaderBytes.Length);
            System.Buffer.BlockCopy(RequestBytes, 0, InputDataArray, HeaderBytes.Length, RequestBytes.Length);

            WaveDataRequest[0] = 126;
            int OutputIndex = 1;
            for (int i = 0; i < DTXReqHeader.r_len; i++)
            {
                byte val = InputDataArray[i];
                switch (val)
                {
                    case 125:
                        WaveDataRequest[OutputIndex++] = 125;
                        WaveDataRequest[OutputIndex++] = 93;
                        break;
                    case 126:
                        WaveDataRequest[OutputIndex++] = 125;
                        WaveDataRequest[OutputIndex++] = 94;
                        break;
                    default:
                        WaveDataRequest[OutputIndex++] = InputDataArray[i];
                        break;
                }
            }
            int Chksum = 0;
            for (int i = 0; i < DTXReqHeader.r_len; i++)
            {
                Chksum += InputDataArray[i];
            }
            Chksum = Chksum & 0xff;
            WaveDataRequest[OutputIndex++] = (byte)Chksum;
            WaveDataRequest[OutputIndex] = 126;
        }

        /// <summary>
        /// Reports whether this byte and the previous one are both 126, and records the byte as the
        /// previous one.
        /// </summary>
        private bool TestForEndOfAppDataSegment(byte b)
        {
            bool Return = false;
            if (b == 126 && DTXPrevChar == 126)
            {
                Return = true;
            }
            DTXPrevChar = b;
            return Return;
        }

        /// <summary>
        /// Unescapes the collected frame into a new zeroed record buffer: 125,94 gives 126, 125,93
        /// gives 125, and a 125 followed by any other byte is dropped. It stops two bytes before
        /// the end, which excludes the checksum and the closing 126 stored last. Output is capped
        /// at K.S5RECORDSIZE and any unused tail stays zero.
        /// </summary>
        private void PopulateDataArray()
        {
            DataArray = new byte[K.S5RECORDSIZE];
            int j = 0;
            for (int i = 0; i < RawBufferIndex - 2 && j < DataArray.Length; i++)
            {
                switch (RawBuffer[i])
                {
                    case 125:
                        if (RawBuffer[i + 1] == 94)
                        {
                            DataArray[j++] = 126;
                            i++;
                        }
                        else if (j < DataArray.Length && RawBuffer[i + 1] == 93)
                        {
                            DataArray[j++] = 125;
                            i++;
                        }
                        break;
                    default:
                        DataArray[j++] = RawBuffer[i];
                        break;
                }
            }
        }

        /// <summary>
        /// Stores one frame byte; the closing 126 triggers unescaping and processing on the calling
        /// thread. If 4096 bytes arrive without a closing flag, the partial frame is dropped and
        /// the next frame start is awaited.
        /// </summary>
        private void AddByteToDataBuffer(byte b)
        {
            if (RawBufferIndex >= RawBuffer.Length)
            {
                RawBufferIndex = 0;
                IsInAppDataSegment = false;
                return;
            }
            RawBuffer[RawBufferIndex++] = b;
            if (b == 126)
            {
                PopulateDataArray();
                RawBufferIndex = 0;
                IsInAppDataSegment = false;
                ProcessDataArray();
            }
        }

        /// <summary>
        /// Runs on the serial port's event thread and reads the number of bytes that were waiting
        /// when the event fired. A byte is stored only if a frame is already open, so the opening
        /// 126 itself is never stored. A closing 126 immediately followed by another 126 opens the
        /// next frame. Errors are swallowed, which leaves the partial frame state as it was.
        /// </summary>
        private void ComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte b;
            int BufferSize = ComPort.BytesToRead;
            int i = 0;
            try
            {
                do
                {
                    if (ComPort.IsOpen)
                    {
                        b = (byte)ComPort.ReadByte();
                        if (IsInAppDataSegment)
                        {
                            AddByteToDataBuffer(b);
                        }
                        if (b == 126 && DTXPrevChar == 126)
                        {
                            IsInAppDataSegment = true;
                        }
                        DTXPrevChar = b;
                    }
                    i++;
                } while (i < BufferSize);
            }
            catch { }
        }

        #region Form Control Methods

        /// <summary>
        /// Sends the stop requests for both numeric and wave data before closing; any failure exits
        /// the application.
        /// </summary>
        private void CloseSerialPort()
        {
            try
            {
                CreateNumericDataRequest(K.NF_REQ_CONT_STOP);
                ComPort.Write(NumericDataRequest, 0, NumericDataRequest.Length);
                CreateWaveDataRequest(WaveType1, WaveType2, WaveType3, K.WF_REQ_CONT_STOP);
                ComPort.Write(WaveDataRequest, 0, WaveDataRequest.Length);
                ComPort.Close();
            }
            catch
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Shows a modal message box; from file-mode playback this runs on the UI thread with the
        /// timer already stopped.
        /// </summary>
        public void SystemMessage(string ErrorMsg)
        {
            MessageFormView = new MessageForm(ErrorMsg, false);
            MessageFormView.ShowDialog();
        }

        /// <summary>
        /// Marshals through Invoke because labels are updated from the serial thread as well as the
        /// UI thread.
        /// </summary>
        private void SetLabelText(Label TitleLabel, string TitleText)
        {
            Invoke((MethodInvoker)(() => TitleLabel.Text = TitleText));
        }

        private void HelpFormViewClick(object sender, EventArgs e)
        {
            HelpForm hf = new HelpForm();
            hf.Size = this.Size;
            hf.ShowDialog();
        }

        /// <summary>
        /// Returns the toolbar to its state before a mode is chosen, for use after a failed start.
        /// </summary>
        private void ResetToolbarToStartState()
        {
            StartStopButton.Image = Properties.Resources.rightarrow_button64;
            ModeButton.Visible = true;
            StartStopButton.Visible = false;
            RecordFftButton.Visible = false;
            RecordDataButton.Visible = false;
            LogEventButton.Visible = false;
        }
        #endregion

        #region Button Click Methods
        /// <summary>
        /// Ordered so the recording file closes before the timer stops and settings are saved; the
        /// event log is written under the current data file name, and the device is told to stop
        /// before the process exits.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsDataRecording)
            {
                DataFileWriter.Close();
            }
            PlotTimer.Stop();
            SaveUsersLastSettings();
            if (EventLog.Count > 0)
            {
                WriteLogFile(DataFileName);
            }
            if (ComPort.IsOpen)
            {
                CloseSerialPort();
            }
            Application.Exit();
        }
        /// <summary>
        /// Keys the event by the current record's time in seconds; a second event in the same
        /// second reuses that key, and Dictionary.Add throws for it. Empty notes are not stored.
        /// </summary>
        private void LogEventButton_Click(object sender, EventArgs e)
        {
            int EventKey = DTXHeader.r_time;
            MessageFormView = new MessageForm("Event logged at: " + string.Format("{0:hh:mm:ss}", AS3TimeToDateTime(DTXHeader.r_time)), true);
            if (MessageFormView.ShowDialog() == DialogResult.OK)
            {
                if (MessageFormView.LogEvent.Length > 0)
                {
                    EventLog.Add(EventKey, MessageFormView.LogEvent);
                }
            }
        }

        /// <summary>
        /// Sets the pressure axis range from the selected waveform, then prepares file or live mode
        /// according to the static Mode chosen in the dialog.
        /// </summary>
        private void ModeButton_Click(object sender, EventArgs e)
        {
            ModeFormView = new ModeForm();
            ModeFormView.Location = new Point(Location.X + ModeButton.Location.X, Location.Y + ModeButton.Location.Y + ModeButton.Size.Height);
            if (ModeFormView.ShowDialog(this) == DialogResult.OK)
            {
                PressureGraph.Axes.Left.Maximum = (DisplayedWaveForm == 0) ? 50 : 120;
                if (Mode == OpMode.File)
                {
                    InitializeFileMode();
                }
                if (Mode == OpMode.Live)
                {
                    InitializeLiveMode();
                }
            }
            ModeFormView.Dispose();
        }

        /// <summary>
        /// Pauses playback and passes the current stream position to the navigation dialog. On OK,
        /// it clears the trace, FFT and volume queues and the G3 data, then reads on from the
        /// stream's position. On cancel, the saved position is restored. The timer restarts only if
        /// it was running.
        /// </summary>
        private void SetFileCursorMenuItem_Click(object sender, EventArgs e)
        {
            bool PlotTimerIsRunning = PlotTimer.IsRunning;
            PlotTimer.Stop();
            long PositionOnCancel = DataFileReader.BaseStream.Position;
            FileNavigationFormView = new FileNavigationForm(PositionOnCancel);
            if (FileNavigationFormView.ShowDialog() == DialogResult.OK)
            {
                //Navigate to new file position
                PressureGraphCursor = 0;
                InputPressure.Clear();
                FFT_Pressure_Data = new ConcurrentQueue<short>();
                VT_Data = new ConcurrentQueue<short>();
                ResetG3();
                GetNextDORecord();
            }
            else
            {
                //Revert to previous file position
                DataFileReader.BaseStream.Position = PositionOnCancel;
            }
            if (PlotTimerIsRunning)
            {
                PlotTimer.Start();
            }
        }

        /// <summary>
        /// Toggles acquisition. Stopping halts the timer and, in live mode, sends stop requests and
        /// closes the port. Starting opens the port, clears both buffers, sends the numeric and
        /// wave start requests and starts the timer, or starts file playback if the file exists;
        /// any failure restores the start toolbar.
        /// </summary>
        private void StartStopButton_Click(object sender, EventArgs e)
        {
            if (PlotTimer.IsRunning)
            {
                PlotTimer.Stop();
                StartStopButton.Image = Properties.Resources.rightarrow_button64;
                RecordFftButton.Visible = false;
                RecordDataButton.Visible = false;
                LogEventButton.Visible = false;
                if (Mode == OpMode.Live)
                {
                    try
                    {
                        CreateNumericDataRequest(K.NF_REQ_CONT_STOP);
                        ComPort.Write(NumericDataRequest, 0, NumericDataRequest.Length);
                        CreateWaveDataRequest(WaveType1, WaveType2, WaveType3, K.WF_REQ_CONT_STOP);
                        ComPort.Write(WaveDataRequest, 0, WaveDataRequest.Length);
                        ComPort.Close();
                    }
                    catch
                    {
                        SystemMessage("Com Port Failure");
                    }
                }



            }
            else
            {
                StartStopButton.Image = Properties.Resources.pause_button64;
                RecordFftButton.Visible = true;
                RecordDataButton.Visible = true;
                if (Mode == OpMode.Live)
                {
                    try
                    {
                        ComPort.Open();
                        ComPort.DiscardInBuffer();
                        ComPort.DiscardOutBuffer();
                        CreateNumericDataRequest(K.NF_REQ_CONT_START);
                        ComPort.Write(NumericDataRequest, 0, NumericDataRequest.Length);
                        CreateWaveDataRequest(WaveType1, WaveType2, WaveType3, K.WF_REQ_CONT_START);
                        ComPort.Write(WaveDataRequest, 0, WaveDataRequest.Length);
                        PlotTimer.Start();
                    }
                    catch
                    {
                        ResetToolbarToStartState();
                        SystemMessage("Com Port Failure");
                    }
                }
                else
                {
                    if (File.Exists(DataFileName))
                    {
                        PlotTimer.Start();
                    }
                    else
                    {
                        ResetToolbarToStartState();
                        SystemMessage("Data file not found");
                    }

                }
            }
        }

        private void RecordFftButton_Click(object sender, EventArgs e)
        {
            if (IsFftRecording)
            {
                RecordFftButton.Image = Properties.Resources.fftstart_button64;
                IsFftRecording = false;
            }
            else
            {
                // Live example: "FFT_" + yyMMdd_HHmm of the current time + "_3000.fft". Replay
                // example: the .dat base name + "_3000.fft". Both go in the data folder.
                FftFileName = (Mode == OpMode.Live) ? "FFT_" + string.Format("{0:yyMMdd_HHmm}_", DateTime.Now) + (FFT_SAMPLE_SIZE.ToString() + ".fft") : Path.GetFileNameWithoutExtension(DataFileName) + "_" + FFT_SAMPLE_SIZE.ToString() + ".fft";
                FftFileName = DataFolder + "\\" + FftFileName;
                RecordFftButton.Image = Properties.Resources.fftpause_button64;
                IsFftRecording = true;
            }
        }

        /// <summary>
        /// Overwrites &lt;data folder&gt;\&lt;base name&gt;.log with a weight line plus one
        /// "hh:mm:ss: note" line per event, then empties the event log.
        /// </summary>
        private void WriteLogFile(string FName)
        {
            string LogFilePath = DataFolder + "\\" + Path.GetFileNameWithoutExtension(FName) + ".log";
            File.WriteAllText(LogFilePath, "Wt(Kgs): " + BodyWeight.ToString() + System.Environment.NewLine);
            File.AppendAllLines(LogFilePath, EventLog.Select(x => string.Format("{0:hh:mm:ss}", AS3TimeToDateTime(x.Key)) + ": " + x.Value));
            EventLog.Clear();
        }
        /// <summary>
        /// Toggles raw recording. Stopping closes the file and writes the event log beside it.
        /// Starting creates FFT_&lt;weight&gt;_&lt;yyMMdd_HHmm&gt;.dat from the current record's
        /// time and sets DataFileName, so later logs use that name.
        /// </summary>
        private void RecordDataButton_Click(object sender, EventArgs e)
        {
            IsDataRecording = !IsDataRecording;
            RecordDataButton.Image = (IsDataRecording == true) ? Properties.Resources.datapause_button64 : Properties.Resources.datastart_button64;
            LogEventButton.Visible = (IsDataRecording == true);
            if (IsDataRecording == false)
            {
                DataFileWriter.Close();
                if (EventLog.Count > 0)
                {
                    WriteLogFile(DataFileName);
                }
            }
            else
            {
                DataFileName = string.Format(DataFolder + "\\FFT_{0}_{1:yyMMdd_HHmm}.dat", BodyWeight.ToString(), AS3TimeToDateTime(DTXHeader.r_time));
                DataFileStream = new FileStream(DataFileName, FileMode.Create);
                DataFileWriter = new BinaryWriter(DataFileStream);
            }
        }
        private void WaveUpButton_Click(object sender, EventArgs e)
        {
            // Each press shrinks the axis maximum by 10% (150 to 135), which enlarges the trace;
            // the matching Down buttons grow it by 10%.
            PressureGraph.Axes.Left.Maximum -= PressureGraph.Axes.Left.Maximum * 0.10;
        }
        private void WaveDownButton_Click(object sender, EventArgs e)
        {
            PressureGraph.Axes.Left.Maximum += PressureGraph.Axes.Left.Maximum * 0.10;
        }
        private void FftDownButton_Click(object sender, EventArgs e)
        {
            FftGraph.Axes.Left.Maximum += FftGraph.Axes.Left.Maximum * 0.10;
        }
        private void FftUpButton_Click(object sender, EventArgs e)
        {
            FftGraph.Axes.Left.Maximum -= FftGraph.Axes.Left.Maximum * 0.10;
        }

        private void StarlingDownButton_Click(object sender, EventArgs e)
        {
            StarlingGraph.Axes.Left.Maximum += StarlingGraph.Axes.Left.Maximum * 0.10;
        }

        private void StarlingUpButton_Click(object sender, EventArgs e)
        {
            StarlingGraph.Axes.Left.Maximum -= StarlingGraph.Axes.Left.Maximum * 0.10;
        }

        /// <summary>
        /// Rounds the largest G3 X value up to the next multiple of 10 for the X axis: 23.4 gives
        /// 30 and 40 stays 40.
        /// </summary>
        private void StarlingFitButton_Click(object sender, EventArgs e)
        {
            double maxXValue = G3Points.XValues.Maximum;
            StarlingGraph.Axes.Bottom.Maximum = 10 * Math.Ceiling(maxXValue * 0.1);
        }

        /// <summary>
        /// Clears G3 points, CSV rows and the regression line, resets the point count and time
        /// slot, and sets axis ranges and regression button visibility for the current mode; the
        /// time-based and CVP modes hide the regression button.
        /// </summary>
        public void ResetG3()
        {
            G3Points.Clear();
            CSV_Data.Clear();
            RegressionLine.Clear();
            FFTIndex = 0;
            CurrentTimeSlot = 0;
            SetLabelText(SlopeLabel, "Slope:");
            SetLabelText(RSquaredLabel, "R2:");
            SetLabelText(InterceptLabel, "Y:");
            SetLabelText(G3ModeLabel, "G3: " + G3Options[G3PlotMode]);
            switch (G3PlotMode)
            {
                case K.SPRvsVTKG:
                    RegressionButton.Visible = true;
                    StarlingGraph.Axes.Left.Maximum = 30;
                    StarlingGraph.Axes.Bottom.Maximum = 10;
                    break;
                case K.SPRvsTIME:
                case K.PPVvsTIME:
                    RegressionButton.Visible = false;
                    StarlingGraph.Axes.Left.Maximum = 30;
                    StarlingGraph.Axes.Bottom.Maximum = 300;
                    break;
                case K.SPRvsCVP:
                    RegressionButton.Visible = false;
                    StarlingGraph.Axes.Left.Maximum = 30;
                    StarlingGraph.Axes.Bottom.Maximum = 20;
                    break;
                case K.SPRvsVT:
                    RegressionButton.Visible = true;
                    StarlingGraph.Axes.Left.Maximum = 30;
                    StarlingGraph.Axes.Bottom.Maximum = 1000;
                    break;
                case K.BetaVsMAP:
                    RegressionButton.Visible = true;
                    StarlingGraph.Axes.Left.Maximum = 100;
                    StarlingGraph.Axes.Bottom.Maximum = 4;
                    break;
                case K.MAPvsSPR:
                case K.PSPvsSPR:
                    RegressionButton.Visible = true;
                    StarlingGraph.Axes.Left.Maximum = 100;
                    StarlingGraph.Axes.Bottom.Maximum = 30;
                    break;
                case K.SPRvsPPV:
                    RegressionButton.Visible = true;
                    StarlingGraph.Axes.Left.Maximum = 30;
                    StarlingGraph.Axes.Bottom.Maximum = 30;
                    break;
            }
            IsPlottingG3 = true;
        }

        /// <summary>
        /// First press with more than 5 points freezes G3 plotting and draws the fit; the next
        /// press clears everything and resumes plotting.
        /// </summary>
        private void RegressionButton_Click(object sender, EventArgs e)
        {
            if (IsPlottingG3)
            {
                if (G3Points.Count > 5)
                {
                    IsPlottingG3 = false;
                    PlotRegression();
                }
            }
            else
            {
                ResetG3();
            }
        }

        private void MenuButton_Click(object sender, EventArgs e)
        {
            SettingsMenu.Show(new Point(Location.X + this.Size.Width - SettingsMenu.Size.Width, Location.Y + PressureGraph.Location.Y));
        }

        /// <summary>
        /// Writes one CSV row per G3 point with time, MAP, CVP, ETCO2 and the point's X and Y. The
        /// last two headings come from the mode text's last and first words; "SPeR vs Vt/Kg" gives
        /// "Vt/Kg,SPeR".
        /// </summary>
        private void G3MenuItem_Click(object sender, EventArgs e)
        {
            if (G3Points.XValues.Count > 0)
            {
                using (var writer = new StreamWriter(string.Format(DataFolder + "\\G3_{0}_{1:yyMMdd_HHmm}_{2}.csv", BodyWeight.ToString(), DateTime.Now, FFT_SAMPLE_SIZE.ToString())))
                {
                    string AbscissaAxisTitle = G3Options[G3PlotMode].ToString().Split(' ').First();
                    string OrdinateAxisTitle = G3Options[G3PlotMode].ToString().Split(' ').Last();
                    string Headings = "Time:,MAP,CVP,ETCO2," + OrdinateAxisTitle + "," + AbscissaAxisTitle;
                    writer.WriteLine(Headings);
                    for (int j = 0; j < G3Points.XValues.Count; j++)
                    {
                        string DataLine = string.Format("{0:hh:mm:ss}", AS3TimeToDateTime(CSV_Data[j].G3Time)) + "," + string.Format("{0:0.00}", CSV_Data[j].MAP) + "," + string.Format("{0:0.00}", CSV_Data[j].MCVP) + "," + string.Format("{0:0.00}", CSV_Data[j].ETCO2) + "," + CSV_Data[j].G3X.ToString() + "," + CSV_Data[j].G3Y.ToString();
                        writer.WriteLine(DataLine);
                    }
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Writes the currently plotted spectrum as frequency,scaled-magnitude rows for the first
        /// 5% of N bins.
        /// </summary>
        private void G2MenuItem_Click(object sender, EventArgs e)
        {
            if (TransformedPressure.XValues.Count > 0)
            {
                using (var writer = new StreamWriter(string.Format(DataFolder + "\\G2_{0}_{1:yyMMdd_HHmm}_{2}.csv", BodyWeight.ToString(), DateTime.Now, FFT_SAMPLE_SIZE.ToString())))
                {
                    for (int i = 0; i < FFT_SAMPLE_SIZE * 0.05; i++)
                    {
                        string Output = TransformedPressure.XValues[i] + "," + TransformedPressure.YValues[i];
                        writer.WriteLine(Output);
                    }
                    writer.Close();
                }
            }
        }



        private void setG3ModeMenuItem_Click(object sender, EventArgs e)
        {
            SelectFormView = new OptionSelectForm(G3Options, G3PlotMode);
            if (SelectFormView.ShowDialog(this) == DialogResult.OK)
            {
                G3PlotMode = SelectFormView.SelectedOption;
                ResetG3();
            }
            SelectFormView.Dispose();
        }

        private void SetDataFolderMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectDataFolderDialog.ShowDialog() == DialogResult.OK)
            {
                DataFolder = SelectDataFolderDialog.SelectedPath;
            }

        }

        /// <summary>
        /// Rebuilds the window immediately, so the next transform uses the new technique without
        /// restarting.
        /// </summary>
        private void SetFftTechniqueMenuItem_Click(object sender, EventArgs e)
        {
            SelectFormView = new OptionSelectForm(FFTOptions, FFTMode);
            if (SelectFormView.ShowDialog(this) == DialogResult.OK)
            {
                FFTMode = SelectFormView.SelectedOption;
                FFTWindowFunction = MakeFilterWindow((FftFilter)FFTMode);
            }
            SelectFormView.Dispose();
        }

        #endregion

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            DALLEMEX.Forms.AboutBox aboutBox = new DALLEMEX.Forms.AboutBox();
            aboutBox.ShowDialog();
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button RecordDataButton;
        private System.IO.Ports.SerialPort ComPort;
        private System.Windows.Forms.Button RecordFftButton;
        private System.Windows.Forms.Button ModeButton;
        /// <summary>
        /// Periodic timer set in InitializeComponent to fire every 40 ms on the form's thread; it
        /// drives all plotting and file playback.
        /// </summary>
        private Multimedia.Timer PlotTimer;
        private System.Windows.Forms.OpenFileDialog OpenDataFileDialog;
        private System.Windows.Forms.Label TimeLabel;
        private System.Windows.Forms.Button StartStopButton;
        private System.Windows.Forms.Button WaveUpButton;
        private System.Windows.Forms.Button WaveDownButton;
        private System.Windows.Forms.Button FftDownButton;
        private System.Windows.Forms.Button FftUpButton;
        private System.Windows.Forms.Label SPeRLabel;
        private System.Windows.Forms.Label FileLabel;
        private System.Windows.Forms.Button RegressionButton;
        private System.Windows.Forms.Label FFTNumberLabel;
        private System.Windows.Forms.Button StarlingFitButton;
        private System.Windows.Forms.Label RSquaredLabel;
        private System.Windows.Forms.Label SlopeLabel;
        private System.Windows.Forms.Label InterceptLabel;
        private System.Windows.Forms.Label FFTIndexLabel;
        private System.Windows.Forms.Button StarlingDownButton;
        private System.Windows.Forms.Button StarlingUpButton;
        private System.Windows.Forms.Button MenuButton;
        private System.Windows.Forms.ContextMenuStrip SettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem G3MenuItem;
        private System.Windows.Forms.ToolStripMenuItem G2MenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetDataFolderMenuItem;
        private System.Windows.Forms.FolderBrowserDialog SelectDataFolderDialog;
        private System.Windows.Forms.ToolStripMenuItem setG3ModeToolStripMenuItem;
        private System.Windows.Forms.Label G3ModeLabel;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private Steema.TeeChart.TChart PressureGraph;
        private Steema.TeeChart.Styles.FastLine InputPressure;
        private Steema.TeeChart.TChart FftGraph;
        private Steema.TeeChart.TChart StarlingGraph;
        private Steema.TeeChart.Styles.Points G3Points;
        private Steema.TeeChart.Styles.FastLine RegressionLine;
        private Steema.TeeChart.Styles.FastLine TransformedPressure;
        private Steema.TeeChart.Styles.Line PulseBinRange;
        private Steema.TeeChart.Styles.Line RespBinRange;
        private System.Windows.Forms.Label BodyWeightLabel;
        private System.Windows.Forms.Label licenseLabel;
        private System.Windows.Forms.ToolStripMenuItem setFFTTechniqueMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.Button LogEventButton;
        private System.Windows.Forms.ToolStripMenuItem SetFileCursorMenuItem;
        private System.Windows.Forms.Panel CentrePanel;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.Panel RightPanel;
        private System.Windows.Forms.Label MAPLabel;
        private System.Windows.Forms.Label BetaLabel;
        private System.Windows.Forms.Label BetaTitleLabel;
        private System.Windows.Forms.Label SPeRTitleLabel;

        /// <summary>
        /// Releases the components container, which owns the serial port, the timer and the
        /// settings menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and components. The serial port runs at 19200 baud with even parity,
        /// DTR and RTS raised, and a received-bytes threshold of 128 where supported; its
        /// DataReceived event is wired to the frame reader. The plot timer is periodic at 40 ms and
        /// synchronized to the form. The three charts use fixed, non-automatic axes that the code
        /// above adjusts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DALLEMEXMainform));
            this.ComPort = new System.IO.Ports.SerialPort(this.components);
            this.PlotTimer = new Multimedia.Timer(this.components);
            this.OpenDataFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.SPeRLabel = new System.Windows.Forms.Label();
            this.FileLabel = new System.Windows.Forms.Label();
            this.FFTNumberLabel = new System.Windows.Forms.Label();
            this.RSquaredLabel = new System.Windows.Forms.Label();
            this.SlopeLabel = new System.Windows.Forms.Label();
            this.InterceptLabel = new System.Windows.Forms.Label();
            this.FFTIndexLabel = new System.Windows.Forms.Label();
            this.SettingsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SetFileCursorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetDataFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setFFTTechniqueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setG3ModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.G2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.G3MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SelectDataFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.G3ModeLabel = new System.Windows.Forms.Label();
            this.BodyWeightLabel = new System.Windows.Forms.Label();
            this.licenseLabel = new System.Windows.Forms.Label();
            this.RightPanel = new System.Windows.Forms.Panel();
            this.StarlingDownButton = new System.Windows.Forms.Button();
            this.StarlingFitButton = new System.Windows.Forms.Button();
            this.WaveUpButton = new System.Windows.Forms.Button();
            this.WaveDownButton = new System.Windows.Forms.Button();
            this.FftUpButton = new System.Windows.Forms.Button();
            this.FftDownButton = new System.Windows.Forms.Button();
            this.StarlingUpButton = new System.Windows.Forms.Button();
            this.MenuButton = new System.Windows.Forms.Button();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.BetaLabel = new System.Windows.Forms.Label();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.BetaTitleLabel = new System.Windows.Forms.Label();
            this.SPeRTitleLabel = new System.Windows.Forms.Label();
            this.MAPLabel = new System.Windows.Forms.Label();
            this.StartStopButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.RecordDataButton = new System.Windows.Forms.Button();
            this.RecordFftButton = new System.Windows.Forms.Button();
            this.LogEventButton = new System.Windows.Forms.Button();
            this.ModeButton = new System.Windows.Forms.Button();
            this.RegressionButton = new System.Windows.Forms.Button();
            this.CentrePanel = new System.Windows.Forms.Panel();
            this.PressureGraph = new Steema.TeeChart.TChart();
            this.InputPressure = new Steema.TeeChart.Styles.FastLine();
            this.FftGraph = new Steema.TeeChart.TChart();
            this.TransformedPressure = new Steema.TeeChart.Styles.FastLine();
            this.PulseBinRange = new Steema.TeeChart.Styles.Line();
            this.RespBinRange = new Steema.TeeChart.Styles.Line();
            this.StarlingGraph = new Steema.TeeChart.TChart();
            this.G3Points = new Steema.TeeChart.Styles.Points();
            this.RegressionLine = new Steema.TeeChart.Styles.FastLine();
            this.SettingsMenu.SuspendLayout();
            this.RightPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.CentrePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComPort
            // 
            this.ComPort.BaudRate = 19200;
            this.ComPort.DtrEnable = true;
            this.ComPort.Parity = System.IO.Ports.Parity.Even;
            if (Type.GetType("Mono.Runtime") == null) // Mono's SerialPort cannot set a threshold
                this.ComPort.ReceivedBytesThreshold = 128;
            this.ComPort.RtsEnable = true;
            this.ComPort.WriteBufferSize = 4096;
            this.ComPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.ComPort_DataReceived);
            // 
            // PlotTimer
            // 
            this.PlotTimer.Mode = Multimedia.TimerMode.Periodic;
            this.PlotTimer.Period = 40;
            this.PlotTimer.Resolution = 0;
            this.PlotTimer.SynchronizingObject = this;
            this.PlotTimer.Tick += new System.EventHandler(this.PlotTimer_Tick);
            // 
            // OpenDataFileDialog
            // 
            this.OpenDataFileDialog.Filter = "Dat Files (.dat)|*.dat";
            // 
            // TimeLabel
            // 
            this.TimeLabel.AutoSize = true;
            this.TimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeLabel.ForeColor = System.Drawing.Color.White;
            this.TimeLabel.Location = new System.Drawing.Point(509, 17);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(75, 29);
            this.TimeLabel.TabIndex = 6;
            this.TimeLabel.Text = "Time:";
            // 
            // SPeRLabel
            // 
            this.SPeRLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SPeRLabel.AutoSize = true;
            this.SPeRLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SPeRLabel.ForeColor = System.Drawing.Color.White;
            this.SPeRLabel.Location = new System.Drawing.Point(1285, 10);
            this.SPeRLabel.Name = "SPeRLabel";
            this.SPeRLabel.Size = new System.Drawing.Size(130, 54);
            this.SPeRLabel.TabIndex = 24;
            this.SPeRLabel.Text = "0.0%";
            this.SPeRLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FileLabel
            // 
            this.FileLabel.AutoSize = true;
            this.FileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileLabel.ForeColor = System.Drawing.Color.White;
            this.FileLabel.Location = new System.Drawing.Point(34, 22);
            this.FileLabel.Name = "FileLabel";
            this.FileLabel.Size = new System.Drawing.Size(60, 29);
            this.FileLabel.TabIndex = 25;
            this.FileLabel.Text = "File:";
            // 
            // FFTNumberLabel
            // 
            this.FFTNumberLabel.AutoSize = true;
            this.FFTNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FFTNumberLabel.ForeColor = System.Drawing.Color.White;
            this.FFTNumberLabel.Location = new System.Drawing.Point(509, 48);
            this.FFTNumberLabel.Name = "FFTNumberLabel";
            this.FFTNumberLabel.Size = new System.Drawing.Size(71, 29);
            this.FFTNumberLabel.TabIndex = 29;
            this.FFTNumberLabel.Text = "FFT: ";
            // 
            // RSquaredLabel
            // 
            this.RSquaredLabel.AutoSize = true;
            this.RSquaredLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RSquaredLabel.ForeColor = System.Drawing.Color.White;
            this.RSquaredLabel.Location = new System.Drawing.Point(641, 80);
            this.RSquaredLabel.Name = "RSquaredLabel";
            this.RSquaredLabel.Size = new System.Drawing.Size(49, 29);
            this.RSquaredLabel.TabIndex = 33;
            this.RSquaredLabel.Text = "R2:";
            // 
            // SlopeLabel
            // 
            this.SlopeLabel.AutoSize = true;
            this.SlopeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SlopeLabel.ForeColor = System.Drawing.Color.White;
            this.SlopeLabel.Location = new System.Drawing.Point(641, 47);
            this.SlopeLabel.Name = "SlopeLabel";
            this.SlopeLabel.Size = new System.Drawing.Size(83, 29);
            this.SlopeLabel.TabIndex = 36;
            this.SlopeLabel.Text = "Slope:";
            // 
            // InterceptLabel
            // 
            this.InterceptLabel.AutoSize = true;
            this.InterceptLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InterceptLabel.ForeColor = System.Drawing.Color.White;
            this.InterceptLabel.Location = new System.Drawing.Point(641, 17);
            this.InterceptLabel.Name = "InterceptLabel";
            this.InterceptLabel.Size = new System.Drawing.Size(41, 29);
            this.InterceptLabel.TabIndex = 35;
            this.InterceptLabel.Text = "Y: ";
            // 
            // FFTIndexLabel
            // 
            this.FFTIndexLabel.AutoSize = true;
            this.FFTIndexLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FFTIndexLabel.ForeColor = System.Drawing.Color.White;
            this.FFTIndexLabel.Location = new System.Drawing.Point(509, 79);
            this.FFTIndexLabel.Name = "FFTIndexLabel";
            this.FFTIndexLabel.Size = new System.Drawing.Size(77, 29);
            this.FFTIndexLabel.TabIndex = 34;
            this.FFTIndexLabel.Text = "Index:";
            // 
            // SettingsMenu
            // 
            this.SettingsMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.SettingsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetFileCursorMenuItem,
            this.SetDataFolderMenuItem,
            this.setFFTTechniqueMenuItem,
            this.setG3ModeToolStripMenuItem,
            this.G2MenuItem,
            this.G3MenuItem,
            this.helpToolStripMenuItem,
            this.AboutMenuItem});
            this.SettingsMenu.Name = "SettingsMenu";
            this.SettingsMenu.Size = new System.Drawing.Size(253, 276);
            // 
            // SetFileCursorMenuItem
            // 
            this.SetFileCursorMenuItem.Enabled = false;
            this.SetFileCursorMenuItem.Name = "SetFileCursorMenuItem";
            this.SetFileCursorMenuItem.Size = new System.Drawing.Size(252, 34);
            this.SetFileCursorMenuItem.Text = "Set Cursor";
            this.SetFileCursorMenuItem.Click += new System.EventHandler(this.SetFileCursorMenuItem_Click);
            // 
            // SetDataFolderMenuItem
            // 
            this.SetDataFolderMenuItem.Name = "SetDataFolderMenuItem";
            this.SetDataFolderMenuItem.Size = new System.Drawing.Size(252, 34);
            this.SetDataFolderMenuItem.Text = "Set Data Folder";
            this.SetDataFolderMenuItem.Click += new System.EventHandler(this.SetDataFolderMenuItem_Click);
            // 
            // setFFTTechniqueMenuItem
            // 
            this.setFFTTechniqueMenuItem.Name = "setFFTTechniqueMenuItem";
            this.setFFTTechniqueMenuItem.Size = new System.Drawing.Size(252, 34);
            this.setFFTTechniqueMenuItem.Text = "Set FFT Technique";
            this.setFFTTechniqueMenuItem.Click += new System.EventHandler(this.SetFftTechniqueMenuItem_Click);
            // 
            // setG3ModeToolStripMenuItem
            // 
            this.setG3ModeToolStripMenuItem.Name = "setG3ModeToolStripMenuItem";
            this.setG3ModeToolStripMenuItem.Size = new System.Drawing.Size(252, 34);
            this.setG3ModeToolStripMenuItem.Text = "Set G3 Mode";
            this.setG3ModeToolStripMenuItem.Click += new System.EventHandler(this.setG3ModeMenuItem_Click);
            // 
            // G2MenuItem
            // 
            this.G2MenuItem.Name = "G2MenuItem";
            this.G2MenuItem.Size = new System.Drawing.Size(252, 34);
            this.G2MenuItem.Text = "Save G2 CSV File";
            this.G2MenuItem.Click += new System.EventHandler(this.G2MenuItem_Click);
            // 
            // G3MenuItem
            // 
            this.G3MenuItem.Name = "G3MenuItem";
            this.G3MenuItem.Size = new System.Drawing.Size(252, 34);
            this.G3MenuItem.Text = "Save G3 CSV File";
            this.G3MenuItem.Click += new System.EventHandler(this.G3MenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(252, 34);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.HelpFormViewClick);
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Size = new System.Drawing.Size(252, 34);
            this.AboutMenuItem.Text = "About";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // G3ModeLabel
            // 
            this.G3ModeLabel.AutoSize = true;
            this.G3ModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.G3ModeLabel.ForeColor = System.Drawing.Color.White;
            this.G3ModeLabel.Location = new System.Drawing.Point(34, 50);
            this.G3ModeLabel.Name = "G3ModeLabel";
            this.G3ModeLabel.Size = new System.Drawing.Size(50, 29);
            this.G3ModeLabel.TabIndex = 40;
            this.G3ModeLabel.Text = "G3:";
            // 
            // BodyWeightLabel
            // 
            this.BodyWeightLabel.AutoSize = true;
            this.BodyWeightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BodyWeightLabel.ForeColor = System.Drawing.Color.White;
            this.BodyWeightLabel.Location = new System.Drawing.Point(776, 17);
            this.BodyWeightLabel.Name = "BodyWeightLabel";
            this.BodyWeightLabel.Size = new System.Drawing.Size(95, 29);
            this.BodyWeightLabel.TabIndex = 44;
            this.BodyWeightLabel.Text = "Wt (kg):";
            // 
            // licenseLabel
            // 
            this.licenseLabel.AutoSize = true;
            this.licenseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.licenseLabel.ForeColor = System.Drawing.Color.White;
            this.licenseLabel.Location = new System.Drawing.Point(776, 80);
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.Size = new System.Drawing.Size(117, 29);
            this.licenseLabel.TabIndex = 46;
            this.licenseLabel.Text = "Jane Doe";
            // 
            // RightPanel
            // 
            this.RightPanel.Controls.Add(this.StarlingDownButton);
            this.RightPanel.Controls.Add(this.StarlingFitButton);
            this.RightPanel.Controls.Add(this.WaveUpButton);
            this.RightPanel.Controls.Add(this.WaveDownButton);
            this.RightPanel.Controls.Add(this.FftUpButton);
            this.RightPanel.Controls.Add(this.FftDownButton);
            this.RightPanel.Controls.Add(this.StarlingUpButton);
            this.RightPanel.Controls.Add(this.MenuButton);
            this.RightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightPanel.Location = new System.Drawing.Point(1424, 0);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new System.Drawing.Size(89, 900);
            this.RightPanel.TabIndex = 48;
            // 
            // StarlingDownButton
            // 
            this.StarlingDownButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.StarlingDownButton.FlatAppearance.BorderSize = 0;
            this.StarlingDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StarlingDownButton.Image = ((System.Drawing.Image)(resources.GetObject("StarlingDownButton.Image")));
            this.StarlingDownButton.Location = new System.Drawing.Point(5, 496);
            this.StarlingDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.StarlingDownButton.Name = "StarlingDownButton";
            this.StarlingDownButton.Size = new System.Drawing.Size(64, 64);
            this.StarlingDownButton.TabIndex = 38;
            this.StarlingDownButton.Tag = "0";
            this.StarlingDownButton.UseVisualStyleBackColor = true;
            this.StarlingDownButton.Click += new System.EventHandler(this.StarlingDownButton_Click);
            // 
            // StarlingFitButton
            // 
            this.StarlingFitButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.StarlingFitButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.StarlingFitButton.FlatAppearance.BorderSize = 0;
            this.StarlingFitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StarlingFitButton.Image = global::DALLEMEX.Properties.Resources.fitbutton64;
            this.StarlingFitButton.Location = new System.Drawing.Point(5, 575);
            this.StarlingFitButton.Margin = new System.Windows.Forms.Padding(0);
            this.StarlingFitButton.Name = "StarlingFitButton";
            this.StarlingFitButton.Size = new System.Drawing.Size(64, 64);
            this.StarlingFitButton.TabIndex = 32;
            this.StarlingFitButton.Tag = "0";
            this.StarlingFitButton.UseVisualStyleBackColor = true;
            this.StarlingFitButton.Click += new System.EventHandler(this.StarlingFitButton_Click);
            // 
            // WaveUpButton
            // 
            this.WaveUpButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.WaveUpButton.FlatAppearance.BorderSize = 0;
            this.WaveUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveUpButton.Image = global::DALLEMEX.Properties.Resources.uparrowbutton64;
            this.WaveUpButton.Location = new System.Drawing.Point(5, 91);
            this.WaveUpButton.Margin = new System.Windows.Forms.Padding(0);
            this.WaveUpButton.Name = "WaveUpButton";
            this.WaveUpButton.Size = new System.Drawing.Size(64, 64);
            this.WaveUpButton.TabIndex = 19;
            this.WaveUpButton.Tag = "0";
            this.WaveUpButton.UseVisualStyleBackColor = true;
            this.WaveUpButton.Click += new System.EventHandler(this.WaveUpButton_Click);
            // 
            // WaveDownButton
            // 
            this.WaveDownButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.WaveDownButton.FlatAppearance.BorderSize = 0;
            this.WaveDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("WaveDownButton.Image")));
            this.WaveDownButton.Location = new System.Drawing.Point(5, 172);
            this.WaveDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.WaveDownButton.Name = "WaveDownButton";
            this.WaveDownButton.Size = new System.Drawing.Size(64, 64);
            this.WaveDownButton.TabIndex = 20;
            this.WaveDownButton.Tag = "0";
            this.WaveDownButton.UseVisualStyleBackColor = true;
            this.WaveDownButton.Click += new System.EventHandler(this.WaveDownButton_Click);
            // 
            // FftUpButton
            // 
            this.FftUpButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.FftUpButton.FlatAppearance.BorderSize = 0;
            this.FftUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FftUpButton.Image = ((System.Drawing.Image)(resources.GetObject("FftUpButton.Image")));
            this.FftUpButton.Location = new System.Drawing.Point(5, 253);
            this.FftUpButton.Margin = new System.Windows.Forms.Padding(0);
            this.FftUpButton.Name = "FftUpButton";
            this.FftUpButton.Size = new System.Drawing.Size(64, 64);
            this.FftUpButton.TabIndex = 21;
            this.FftUpButton.Tag = "0";
            this.FftUpButton.UseVisualStyleBackColor = true;
            this.FftUpButton.Click += new System.EventHandler(this.FftUpButton_Click);
            // 
            // FftDownButton
            // 
            this.FftDownButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.FftDownButton.FlatAppearance.BorderSize = 0;
            this.FftDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FftDownButton.Image = ((System.Drawing.Image)(resources.GetObject("FftDownButton.Image")));
            this.FftDownButton.Location = new System.Drawing.Point(5, 334);
            this.FftDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.FftDownButton.Name = "FftDownButton";
            this.FftDownButton.Size = new System.Drawing.Size(64, 64);
            this.FftDownButton.TabIndex = 22;
            this.FftDownButton.Tag = "0";
            this.FftDownButton.UseVisualStyleBackColor = true;
            this.FftDownButton.Click += new System.EventHandler(this.FftDownButton_Click);
            // 
            // StarlingUpButton
            // 
            this.StarlingUpButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.StarlingUpButton.FlatAppearance.BorderSize = 0;
            this.StarlingUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StarlingUpButton.Image = ((System.Drawing.Image)(resources.GetObject("StarlingUpButton.Image")));
            this.StarlingUpButton.Location = new System.Drawing.Point(5, 415);
            this.StarlingUpButton.Margin = new System.Windows.Forms.Padding(0);
            this.StarlingUpButton.Name = "StarlingUpButton";
            this.StarlingUpButton.Size = new System.Drawing.Size(64, 64);
            this.StarlingUpButton.TabIndex = 37;
            this.StarlingUpButton.Tag = "0";
            this.StarlingUpButton.UseVisualStyleBackColor = true;
            this.StarlingUpButton.Click += new System.EventHandler(this.StarlingUpButton_Click);
            // 
            // MenuButton
            // 
            this.MenuButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MenuButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.MenuButton.FlatAppearance.BorderSize = 0;
            this.MenuButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MenuButton.Image = global::DALLEMEX.Properties.Resources.settings_button64;
            this.MenuButton.Location = new System.Drawing.Point(5, 10);
            this.MenuButton.Margin = new System.Windows.Forms.Padding(0);
            this.MenuButton.Name = "MenuButton";
            this.MenuButton.Size = new System.Drawing.Size(64, 64);
            this.MenuButton.TabIndex = 39;
            this.MenuButton.UseVisualStyleBackColor = true;
            this.MenuButton.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Controls.Add(this.FileLabel);
            this.BottomPanel.Controls.Add(this.G3ModeLabel);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 812);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1424, 88);
            this.BottomPanel.TabIndex = 49;
            // 
            // BetaLabel
            // 
            this.BetaLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BetaLabel.AutoSize = true;
            this.BetaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BetaLabel.ForeColor = System.Drawing.Color.White;
            this.BetaLabel.Location = new System.Drawing.Point(1285, 60);
            this.BetaLabel.Name = "BetaLabel";
            this.BetaLabel.Size = new System.Drawing.Size(114, 54);
            this.BetaLabel.TabIndex = 49;
            this.BetaLabel.Text = "0.00";
            this.BetaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.BetaTitleLabel);
            this.TopPanel.Controls.Add(this.SPeRTitleLabel);
            this.TopPanel.Controls.Add(this.MAPLabel);
            this.TopPanel.Controls.Add(this.StartStopButton);
            this.TopPanel.Controls.Add(this.CloseButton);
            this.TopPanel.Controls.Add(this.RecordDataButton);
            this.TopPanel.Controls.Add(this.RecordFftButton);
            this.TopPanel.Controls.Add(this.BodyWeightLabel);
            this.TopPanel.Controls.Add(this.LogEventButton);
            this.TopPanel.Controls.Add(this.ModeButton);
            this.TopPanel.Controls.Add(this.licenseLabel);
            this.TopPanel.Controls.Add(this.TimeLabel);
            this.TopPanel.Controls.Add(this.SPeRLabel);
            this.TopPanel.Controls.Add(this.BetaLabel);
            this.TopPanel.Controls.Add(this.RegressionButton);
            this.TopPanel.Controls.Add(this.FFTNumberLabel);
            this.TopPanel.Controls.Add(this.SlopeLabel);
            this.TopPanel.Controls.Add(this.RSquaredLabel);
            this.TopPanel.Controls.Add(this.InterceptLabel);
            this.TopPanel.Controls.Add(this.FFTIndexLabel);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1424, 110);
            this.TopPanel.TabIndex = 50;
            // 
            // BetaTitleLabel
            // 
            this.BetaTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BetaTitleLabel.AutoSize = true;
            this.BetaTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BetaTitleLabel.ForeColor = System.Drawing.Color.White;
            this.BetaTitleLabel.Location = new System.Drawing.Point(1114, 56);
            this.BetaTitleLabel.Name = "BetaTitleLabel";
            this.BetaTitleLabel.Size = new System.Drawing.Size(132, 54);
            this.BetaTitleLabel.TabIndex = 51;
            this.BetaTitleLabel.Text = "Beta:";
            // 
            // SPeRTitleLabel
            // 
            this.SPeRTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SPeRTitleLabel.AutoSize = true;
            this.SPeRTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SPeRTitleLabel.ForeColor = System.Drawing.Color.White;
            this.SPeRTitleLabel.Location = new System.Drawing.Point(1058, 10);
            this.SPeRTitleLabel.Name = "SPeRTitleLabel";
            this.SPeRTitleLabel.Size = new System.Drawing.Size(244, 54);
            this.SPeRTitleLabel.TabIndex = 50;
            this.SPeRTitleLabel.Text = "SPeR (%):";
            // 
            // MAPLabel
            // 
            this.MAPLabel.AutoSize = true;
            this.MAPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MAPLabel.ForeColor = System.Drawing.Color.White;
            this.MAPLabel.Location = new System.Drawing.Point(789, 47);
            this.MAPLabel.Name = "MAPLabel";
            this.MAPLabel.Size = new System.Drawing.Size(70, 29);
            this.MAPLabel.TabIndex = 48;
            this.MAPLabel.Text = "MAP:";
            // 
            // StartStopButton
            // 
            this.StartStopButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.StartStopButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.StartStopButton.FlatAppearance.BorderSize = 0;
            this.StartStopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartStopButton.Image = global::DALLEMEX.Properties.Resources.rightarrow_button64;
            this.StartStopButton.Location = new System.Drawing.Point(149, 20);
            this.StartStopButton.Margin = new System.Windows.Forms.Padding(0);
            this.StartStopButton.Name = "StartStopButton";
            this.StartStopButton.Size = new System.Drawing.Size(64, 64);
            this.StartStopButton.TabIndex = 7;
            this.StartStopButton.UseVisualStyleBackColor = true;
            this.StartStopButton.Visible = false;
            this.StartStopButton.Click += new System.EventHandler(this.StartStopButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CloseButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Image = ((System.Drawing.Image)(resources.GetObject("CloseButton.Image")));
            this.CloseButton.Location = new System.Drawing.Point(5, 20);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(0);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(64, 64);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // RecordDataButton
            // 
            this.RecordDataButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RecordDataButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.RecordDataButton.FlatAppearance.BorderSize = 0;
            this.RecordDataButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RecordDataButton.Image = global::DALLEMEX.Properties.Resources.datastart_button64;
            this.RecordDataButton.Location = new System.Drawing.Point(293, 20);
            this.RecordDataButton.Margin = new System.Windows.Forms.Padding(0);
            this.RecordDataButton.Name = "RecordDataButton";
            this.RecordDataButton.Size = new System.Drawing.Size(64, 64);
            this.RecordDataButton.TabIndex = 1;
            this.RecordDataButton.UseVisualStyleBackColor = true;
            this.RecordDataButton.Visible = false;
            this.RecordDataButton.Click += new System.EventHandler(this.RecordDataButton_Click);
            // 
            // RecordFftButton
            // 
            this.RecordFftButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RecordFftButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.RecordFftButton.FlatAppearance.BorderSize = 0;
            this.RecordFftButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RecordFftButton.Image = global::DALLEMEX.Properties.Resources.fftstart_button64;
            this.RecordFftButton.Location = new System.Drawing.Point(221, 20);
            this.RecordFftButton.Margin = new System.Windows.Forms.Padding(0);
            this.RecordFftButton.Name = "RecordFftButton";
            this.RecordFftButton.Size = new System.Drawing.Size(64, 64);
            this.RecordFftButton.TabIndex = 3;
            this.RecordFftButton.UseVisualStyleBackColor = true;
            this.RecordFftButton.Visible = false;
            this.RecordFftButton.Click += new System.EventHandler(this.RecordFftButton_Click);
            // 
            // LogEventButton
            // 
            this.LogEventButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogEventButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogEventButton.FlatAppearance.BorderSize = 0;
            this.LogEventButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LogEventButton.Image = global::DALLEMEX.Properties.Resources.log_button64;
            this.LogEventButton.Location = new System.Drawing.Point(437, 20);
            this.LogEventButton.Margin = new System.Windows.Forms.Padding(0);
            this.LogEventButton.Name = "LogEventButton";
            this.LogEventButton.Size = new System.Drawing.Size(64, 64);
            this.LogEventButton.TabIndex = 47;
            this.LogEventButton.UseVisualStyleBackColor = true;
            this.LogEventButton.Visible = false;
            this.LogEventButton.Click += new System.EventHandler(this.LogEventButton_Click);
            // 
            // ModeButton
            // 
            this.ModeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ModeButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.ModeButton.FlatAppearance.BorderSize = 0;
            this.ModeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ModeButton.Image = global::DALLEMEX.Properties.Resources.rs232_button64;
            this.ModeButton.Location = new System.Drawing.Point(77, 20);
            this.ModeButton.Margin = new System.Windows.Forms.Padding(0);
            this.ModeButton.Name = "ModeButton";
            this.ModeButton.Size = new System.Drawing.Size(64, 64);
            this.ModeButton.TabIndex = 4;
            this.ModeButton.UseVisualStyleBackColor = true;
            this.ModeButton.Click += new System.EventHandler(this.ModeButton_Click);
            // 
            // RegressionButton
            // 
            this.RegressionButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RegressionButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.RegressionButton.FlatAppearance.BorderSize = 0;
            this.RegressionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RegressionButton.Image = global::DALLEMEX.Properties.Resources.r2start_button;
            this.RegressionButton.Location = new System.Drawing.Point(365, 20);
            this.RegressionButton.Margin = new System.Windows.Forms.Padding(0);
            this.RegressionButton.Name = "RegressionButton";
            this.RegressionButton.Size = new System.Drawing.Size(64, 64);
            this.RegressionButton.TabIndex = 28;
            this.RegressionButton.UseVisualStyleBackColor = true;
            this.RegressionButton.Visible = false;
            this.RegressionButton.Click += new System.EventHandler(this.RegressionButton_Click);
            // 
            // CentrePanel
            // 
            this.CentrePanel.Controls.Add(this.PressureGraph);
            this.CentrePanel.Controls.Add(this.FftGraph);
            this.CentrePanel.Controls.Add(this.StarlingGraph);
            this.CentrePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CentrePanel.Location = new System.Drawing.Point(0, 110);
            this.CentrePanel.Name = "CentrePanel";
            this.CentrePanel.Size = new System.Drawing.Size(1424, 702);
            this.CentrePanel.TabIndex = 51;
            // 
            // PressureGraph
            // 
            this.PressureGraph.Aspect.View3D = false;
            this.PressureGraph.Axes.Automatic = false;
            this.PressureGraph.Axes.Bottom.Automatic = false;
            this.PressureGraph.Axes.Bottom.AutomaticMaximum = false;
            this.PressureGraph.Axes.Bottom.AutomaticMinimum = false;
            this.PressureGraph.Axes.Bottom.AxisPen.Color = System.Drawing.Color.White;
            this.PressureGraph.Axes.Bottom.Labels.Brush.Color = System.Drawing.Color.Black;
            this.PressureGraph.Axes.Bottom.Labels.Brush.ForegroundColor = System.Drawing.Color.Transparent;
            this.PressureGraph.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.PressureGraph.Axes.Bottom.Labels.Transparent = false;
            this.PressureGraph.Axes.Bottom.Maximum = 1500D;
            this.PressureGraph.Axes.Bottom.Minimum = 0D;
            this.PressureGraph.Axes.Bottom.Title.Font.Brush.Color = System.Drawing.Color.Red;
            this.PressureGraph.Axes.Bottom.Title.Pen.Color = System.Drawing.Color.Red;
            this.PressureGraph.Axes.Depth.Automatic = false;
            this.PressureGraph.Axes.Depth.AutomaticMaximum = false;
            this.PressureGraph.Axes.Depth.AutomaticMinimum = false;
            this.PressureGraph.Axes.Depth.Maximum = 0D;
            this.PressureGraph.Axes.Depth.Minimum = 0D;
            this.PressureGraph.Axes.DepthTop.Automatic = false;
            this.PressureGraph.Axes.DepthTop.AutomaticMaximum = false;
            this.PressureGraph.Axes.DepthTop.AutomaticMinimum = false;
            this.PressureGraph.Axes.DepthTop.Maximum = 0D;
            this.PressureGraph.Axes.DepthTop.Minimum = 0D;
            this.PressureGraph.Axes.Left.Automatic = false;
            this.PressureGraph.Axes.Left.AutomaticMaximum = false;
            this.PressureGraph.Axes.Left.AutomaticMinimum = false;
            this.PressureGraph.Axes.Left.AxisPen.Color = System.Drawing.Color.White;
            this.PressureGraph.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.PressureGraph.Axes.Left.Maximum = 150D;
            this.PressureGraph.Axes.Left.Minimum = 0D;
            this.PressureGraph.Axes.Right.Automatic = false;
            this.PressureGraph.Axes.Right.AutomaticMaximum = false;
            this.PressureGraph.Axes.Right.AutomaticMinimum = false;
            this.PressureGraph.Axes.Right.Maximum = 0D;
            this.PressureGraph.Axes.Right.Minimum = 0D;
            this.PressureGraph.Axes.Top.Automatic = false;
            this.PressureGraph.Axes.Top.AutomaticMaximum = false;
            this.PressureGraph.Axes.Top.AutomaticMinimum = false;
            this.PressureGraph.Axes.Top.Maximum = 0D;
            this.PressureGraph.Axes.Top.Minimum = 0D;
            this.PressureGraph.Cursor = System.Windows.Forms.Cursors.Default;
            this.PressureGraph.Header.Visible = false;
            this.PressureGraph.Legend.Visible = false;
            this.PressureGraph.Location = new System.Drawing.Point(0, 0);
            this.PressureGraph.Name = "PressureGraph";
            this.PressureGraph.Panel.Bevel.Width = 0;
            this.PressureGraph.Panel.BevelWidth = 0;
            this.PressureGraph.Panel.Brush.Color = System.Drawing.Color.Gold;
            this.PressureGraph.Panel.Brush.Gradient.Visible = false;
            this.PressureGraph.Panel.MarginBottom = 1D;
            this.PressureGraph.Panel.MarginLeft = 1D;
            this.PressureGraph.Panel.MarginRight = 1D;
            this.PressureGraph.Panel.MarginTop = 1D;
            this.PressureGraph.Panel.Transparent = true;
            this.PressureGraph.Series.Add(this.InputPressure);
            this.PressureGraph.Size = new System.Drawing.Size(1213, 142);
            this.PressureGraph.TabIndex = 41;
            this.PressureGraph.Walls.Back.Visible = false;
            // 
            // InputPressure
            // 
            this.InputPressure.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.InputPressure.ColorEach = false;
            this.InputPressure.LinePen.Color = System.Drawing.Color.Lime;
            this.InputPressure.LinePen.Width = 3;
            this.InputPressure.OriginalCursor = null;
            this.InputPressure.RecalcOptions = ((Steema.TeeChart.Styles.RecalcOptions)((((Steema.TeeChart.Styles.RecalcOptions.OnDelete | Steema.TeeChart.Styles.RecalcOptions.OnModify) | Steema.TeeChart.Styles.RecalcOptions.OnInsert) | Steema.TeeChart.Styles.RecalcOptions.OnValueChange)));
            this.InputPressure.Title = "fastLine1";
            this.InputPressure.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.InputPressure.XValues.DataMember = "X";
            this.InputPressure.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.InputPressure.YValues.DataMember = "Y";
            // 
            // FftGraph
            // 
            this.FftGraph.Aspect.View3D = false;
            this.FftGraph.Axes.Automatic = false;
            this.FftGraph.Axes.Bottom.Automatic = false;
            this.FftGraph.Axes.Bottom.AutomaticMaximum = false;
            this.FftGraph.Axes.Bottom.AutomaticMinimum = false;
            this.FftGraph.Axes.Bottom.AxisPen.Color = System.Drawing.Color.White;
            this.FftGraph.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.FftGraph.Axes.Bottom.Maximum = 5D;
            this.FftGraph.Axes.Bottom.Minimum = 0D;
            this.FftGraph.Axes.Depth.Automatic = false;
            this.FftGraph.Axes.Depth.AutomaticMaximum = false;
            this.FftGraph.Axes.Depth.AutomaticMinimum = false;
            this.FftGraph.Axes.Depth.Maximum = 0D;
            this.FftGraph.Axes.Depth.Minimum = 0D;
            this.FftGraph.Axes.DepthTop.Automatic = false;
            this.FftGraph.Axes.DepthTop.AutomaticMaximum = false;
            this.FftGraph.Axes.DepthTop.AutomaticMinimum = false;
            this.FftGraph.Axes.DepthTop.Maximum = 0D;
            this.FftGraph.Axes.DepthTop.Minimum = 0D;
            this.FftGraph.Axes.Left.Automatic = false;
            this.FftGraph.Axes.Left.AutomaticMaximum = false;
            this.FftGraph.Axes.Left.AutomaticMinimum = false;
            this.FftGraph.Axes.Left.AxisPen.Color = System.Drawing.Color.White;
            this.FftGraph.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.FftGraph.Axes.Left.Maximum = 60D;
            this.FftGraph.Axes.Left.Minimum = 0D;
            this.FftGraph.Axes.Right.Automatic = false;
            this.FftGraph.Axes.Right.AutomaticMaximum = false;
            this.FftGraph.Axes.Right.AutomaticMinimum = false;
            this.FftGraph.Axes.Right.Maximum = 0D;
            this.FftGraph.Axes.Right.Minimum = 0D;
            this.FftGraph.Axes.Top.Automatic = false;
            this.FftGraph.Axes.Top.AutomaticMaximum = false;
            this.FftGraph.Axes.Top.AutomaticMinimum = false;
            this.FftGraph.Axes.Top.Maximum = 0D;
            this.FftGraph.Axes.Top.Minimum = 0D;
            this.FftGraph.Header.Visible = false;
            this.FftGraph.Legend.Visible = false;
            this.FftGraph.Location = new System.Drawing.Point(0, 0);
            this.FftGraph.Name = "FftGraph";
            this.FftGraph.Panel.MarginBottom = 1D;
            this.FftGraph.Panel.MarginLeft = 1D;
            this.FftGraph.Panel.MarginRight = 1D;
            this.FftGraph.Panel.MarginTop = 1D;
            this.FftGraph.Panel.Transparent = true;
            this.FftGraph.Series.Add(this.TransformedPressure);
            this.FftGraph.Series.Add(this.PulseBinRange);
            this.FftGraph.Series.Add(this.RespBinRange);
            this.FftGraph.Size = new System.Drawing.Size(1213, 462);
            this.FftGraph.TabIndex = 42;
            this.FftGraph.Walls.Back.Visible = false;
            this.FftGraph.Walls.View3D = false;
            this.FftGraph.Walls.Visible = false;
            // 
            // TransformedPressure
            // 
            this.TransformedPressure.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.TransformedPressure.ColorEach = false;
            this.TransformedPressure.LinePen.Color = System.Drawing.Color.Lime;
            this.TransformedPressure.LinePen.Width = 3;
            this.TransformedPressure.OriginalCursor = null;
            this.TransformedPressure.RecalcOptions = ((Steema.TeeChart.Styles.RecalcOptions)((((Steema.TeeChart.Styles.RecalcOptions.OnDelete | Steema.TeeChart.Styles.RecalcOptions.OnModify) | Steema.TeeChart.Styles.RecalcOptions.OnInsert) | Steema.TeeChart.Styles.RecalcOptions.OnValueChange)));
            this.TransformedPressure.Title = "fastLine1";
            this.TransformedPressure.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.TransformedPressure.XValues.DataMember = "X";
            this.TransformedPressure.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.TransformedPressure.YValues.DataMember = "Y";
            // 
            // PulseBinRange
            // 
            this.PulseBinRange.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.PulseBinRange.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.PulseBinRange.ColorEach = false;
            this.PulseBinRange.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(94)))), ((int)(((byte)(32)))));
            this.PulseBinRange.OriginalCursor = null;
            this.PulseBinRange.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            this.PulseBinRange.Pointer.HorizSize = 1;
            this.PulseBinRange.Pointer.SizeDouble = 0D;
            this.PulseBinRange.Pointer.SizeUnits = Steema.TeeChart.Styles.PointerSizeUnits.Pixels;
            this.PulseBinRange.Pointer.VertSize = 8;
            this.PulseBinRange.Pointer.Visible = true;
            this.PulseBinRange.RecalcOptions = ((Steema.TeeChart.Styles.RecalcOptions)((((Steema.TeeChart.Styles.RecalcOptions.OnDelete | Steema.TeeChart.Styles.RecalcOptions.OnModify) | Steema.TeeChart.Styles.RecalcOptions.OnInsert) | Steema.TeeChart.Styles.RecalcOptions.OnValueChange)));
            this.PulseBinRange.Title = "line1";
            this.PulseBinRange.XValues.DataMember = "X";
            this.PulseBinRange.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.PulseBinRange.YValues.DataMember = "Y";
            // 
            // RespBinRange
            // 
            this.RespBinRange.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.RespBinRange.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.RespBinRange.ColorEach = false;
            this.RespBinRange.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(46)))), ((int)(((byte)(12)))));
            this.RespBinRange.OriginalCursor = null;
            this.RespBinRange.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            this.RespBinRange.Pointer.HorizSize = 1;
            this.RespBinRange.Pointer.SizeDouble = 0D;
            this.RespBinRange.Pointer.SizeUnits = Steema.TeeChart.Styles.PointerSizeUnits.Pixels;
            this.RespBinRange.Pointer.VertSize = 8;
            this.RespBinRange.Pointer.Visible = true;
            this.RespBinRange.RecalcOptions = ((Steema.TeeChart.Styles.RecalcOptions)((((Steema.TeeChart.Styles.RecalcOptions.OnDelete | Steema.TeeChart.Styles.RecalcOptions.OnModify) | Steema.TeeChart.Styles.RecalcOptions.OnInsert) | Steema.TeeChart.Styles.RecalcOptions.OnValueChange)));
            this.RespBinRange.Title = "line2";
            this.RespBinRange.XValues.DataMember = "X";
            this.RespBinRange.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.RespBinRange.YValues.DataMember = "Y";
            // 
            // StarlingGraph
            // 
            this.StarlingGraph.Aspect.Chart3DPercent = 0;
            this.StarlingGraph.Aspect.Perspective = 0;
            this.StarlingGraph.Aspect.View3D = false;
            this.StarlingGraph.Axes.Automatic = false;
            this.StarlingGraph.Axes.Bottom.Automatic = false;
            this.StarlingGraph.Axes.Bottom.AutomaticMaximum = false;
            this.StarlingGraph.Axes.Bottom.AutomaticMinimum = false;
            this.StarlingGraph.Axes.Bottom.AxisPen.Color = System.Drawing.Color.White;
            this.StarlingGraph.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.StarlingGraph.Axes.Bottom.Maximum = 150D;
            this.StarlingGraph.Axes.Bottom.Minimum = 0D;
            this.StarlingGraph.Axes.Depth.Automatic = false;
            this.StarlingGraph.Axes.Depth.AutomaticMaximum = false;
            this.StarlingGraph.Axes.Depth.AutomaticMinimum = false;
            this.StarlingGraph.Axes.Depth.Maximum = 0D;
            this.StarlingGraph.Axes.Depth.Minimum = 0D;
            this.StarlingGraph.Axes.DepthTop.Automatic = false;
            this.StarlingGraph.Axes.DepthTop.AutomaticMaximum = false;
            this.StarlingGraph.Axes.DepthTop.AutomaticMinimum = false;
            this.StarlingGraph.Axes.DepthTop.Maximum = 0D;
            this.StarlingGraph.Axes.DepthTop.Minimum = 0D;
            this.StarlingGraph.Axes.Left.Automatic = false;
            this.StarlingGraph.Axes.Left.AutomaticMaximum = false;
            this.StarlingGraph.Axes.Left.AutomaticMinimum = false;
            this.StarlingGraph.Axes.Left.AxisPen.Color = System.Drawing.Color.White;
            this.StarlingGraph.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.StarlingGraph.Axes.Left.Maximum = 30D;
            this.StarlingGraph.Axes.Left.Minimum = 0D;
            this.StarlingGraph.Axes.Right.Automatic = false;
            this.StarlingGraph.Axes.Right.AutomaticMaximum = false;
            this.StarlingGraph.Axes.Right.AutomaticMinimum = false;
            this.StarlingGraph.Axes.Right.Maximum = 0D;
            this.StarlingGraph.Axes.Right.Minimum = 0D;
            this.StarlingGraph.Axes.Top.Automatic = false;
            this.StarlingGraph.Axes.Top.AutomaticMaximum = false;
            this.StarlingGraph.Axes.Top.AutomaticMinimum = false;
            this.StarlingGraph.Axes.Top.Maximum = 0D;
            this.StarlingGraph.Axes.Top.Minimum = 0D;
            this.StarlingGraph.Header.Visible = false;
            this.StarlingGraph.Legend.Visible = false;
            this.StarlingGraph.Location = new System.Drawing.Point(0, 552);
            this.StarlingGraph.Name = "StarlingGraph";
            this.StarlingGraph.Panel.MarginBottom = 1D;
            this.StarlingGraph.Panel.MarginLeft = 1D;
            this.StarlingGraph.Panel.MarginRight = 1D;
            this.StarlingGraph.Panel.MarginTop = 1D;
            this.StarlingGraph.Panel.Transparent = true;
            this.StarlingGraph.Series.Add(this.G3Points);
            this.StarlingGraph.Series.Add(this.RegressionLine);
            this.StarlingGraph.Size = new System.Drawing.Size(1188, 150);
            this.StarlingGraph.TabIndex = 43;
            this.StarlingGraph.Walls.Back.Brush.Color = System.Drawing.Color.Black;
            this.StarlingGraph.Walls.Back.Transparent = true;
            this.StarlingGraph.Walls.View3D = false;
            this.StarlingGraph.Walls.Visible = false;
            // 
            // G3Points
            // 
            this.G3Points.Color = System.Drawing.Color.Lime;
            this.G3Points.ColorEach = false;
            this.G3Points.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.G3Points.OriginalCursor = null;
            this.G3Points.Pointer.Brush.Color = System.Drawing.Color.Lime;
            this.G3Points.Pointer.Brush.ForegroundColor = System.Drawing.Color.Empty;
            this.G3Points.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.G3Points.Pointer.Dark3D = false;
            this.G3Points.Pointer.Draw3D = false;
            this.G3Points.Pointer.HorizSize = 3;
            this.G3Points.Pointer.InflateMargins = false;
            this.G3Points.Pointer.SizeDouble = 0D;
            this.G3Points.Pointer.SizeUnits = Steema.TeeChart.Styles.PointerSizeUnits.Pixels;
            this.G3Points.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Cross;
            this.G3Points.Pointer.VertSize = 3;
            this.G3Points.Pointer.Visible = false;
            this.G3Points.RecalcOptions = ((Steema.TeeChart.Styles.RecalcOptions)((((Steema.TeeChart.Styles.RecalcOptions.OnDelete | Steema.TeeChart.Styles.RecalcOptions.OnModify) | Steema.TeeChart.Styles.RecalcOptions.OnInsert) | Steema.TeeChart.Styles.RecalcOptions.OnValueChange)));
            this.G3Points.Title = "points1";
            this.G3Points.XValues.DataMember = "X";
            this.G3Points.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.G3Points.YValues.DataMember = "Y";
            // 
            // RegressionLine
            // 
            this.RegressionLine.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.RegressionLine.ColorEach = false;
            this.RegressionLine.LinePen.Color = System.Drawing.Color.White;
            this.RegressionLine.LinePen.Width = 3;
            this.RegressionLine.OriginalCursor = null;
            this.RegressionLine.RecalcOptions = ((Steema.TeeChart.Styles.RecalcOptions)((((Steema.TeeChart.Styles.RecalcOptions.OnDelete | Steema.TeeChart.Styles.RecalcOptions.OnModify) | Steema.TeeChart.Styles.RecalcOptions.OnInsert) | Steema.TeeChart.Styles.RecalcOptions.OnValueChange)));
            this.RegressionLine.Title = "fastLine1";
            this.RegressionLine.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.RegressionLine.XValues.DataMember = "X";
            this.RegressionLine.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.RegressionLine.YValues.DataMember = "Y";
            // 
            // DALLEMEXMainform
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1513, 900);
            this.ControlBox = false;
            this.Controls.Add(this.CentrePanel);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.RightPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DALLEMEXMainform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DALLEMEX";
            this.Load += new System.EventHandler(this.DALLEMEXMainform_Load);
            this.SettingsMenu.ResumeLayout(false);
            this.RightPanel.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.CentrePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
