using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DALLEMEX;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALLEMEX.Tests
{
    /// <summary>
    /// Runs a test on a thread of its own with the forms it makes, and reaches the forms' private
    /// members by reflection.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Get<T>(object target, string name)
        {
            var type = target as Type ?? target.GetType();
            var field = type.GetField(name, All);
            if (field != null) return (T)field.GetValue(target is Type ? null : target);
            return (T)type.GetProperty(name, All).GetValue(target is Type ? null : target);
        }

        public static void Set(object target, string name, object value)
        {
            var type = target as Type ?? target.GetType();
            type.GetField(name, All).SetValue(target is Type ? null : target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, All).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Clicks a handler of the form as its button or menu item does.
        /// </summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// While it is in force, every modal dialog that opens is handed to act, which answers it.
        /// </summary>
        public static IDisposable AnswerDialogs(Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    timer.Stop();
                    act(form);
                    timer.Start();
                }
            };
            timer.Start();
            return timer;
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }

        public static string LabelText(Form form)
        {
            return string.Join("|", AllControls(form).OfType<Label>().Select(l => l.Text));
        }

        /// <summary>
        /// Clicks a button, radio button or check box as the mouse does.
        /// </summary>
        public static void Press(Control control)
        {
            typeof(Control).GetMethod("OnClick", All).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Pump()
        {
            Application.DoEvents();
        }
    }

    /// <summary>
    /// A main window as the program makes it, on a fresh data folder, with the values that the
    /// tests' files assume.
    /// </summary>
    class MainWindow
    {
        public readonly DALLEMEXMainform Form;
        public readonly string Folder;

        /// <summary>
        /// Clears what an earlier main window left in the form's static fields, as a new process
        /// would have them.
        /// </summary>
        public static void ClearStatics()
        {
            DALLEMEXMainform.G3Options.Clear();
            DALLEMEXMainform.FFTOptions.Clear();
            DALLEMEXMainform.EventLog.Clear();
            foreach (var flag in new[] { "IsFftRecording", "IsDataRecording", "FFTGraphIsAvailable", "IsInAppDataSegment" })
                Ui.Set(typeof(DALLEMEXMainform), flag, false);
            if (DALLEMEXMainform.DataFileReader != null) DALLEMEXMainform.DataFileReader.Close();
        }

        public MainWindow()
        {
            ClearStatics();
            Form = new DALLEMEXMainform();
            Folder = Path.Combine(Path.GetTempPath(), "dallemex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            DALLEMEXMainform.DataFolder = Folder;
            DALLEMEXMainform.Mode = OpMode.File;
            DALLEMEXMainform.BodyWeight = 70;
            DALLEMEXMainform.FFT_SAMPLE_SIZE = 3000;
            DALLEMEXMainform.FFTMode = 0;
            DALLEMEXMainform.G3PlotMode = 0;
            DALLEMEXMainform.DisplayedWaveForm = 1;
            DALLEMEXMainform.SampleVtType = 1;
            DALLEMEXMainform.RTTOMode = true;
            Form.Show();
            Ui.Pump();
        }

        public T Get<T>(string name)
        {
            return Ui.Get<T>(Form, name);
        }

        public string Text(string label)
        {
            return Get<Label>(label).Text;
        }

        /// <summary>
        /// Chooses File mode and the data file in the mode dialog, closes it with its OK button.
        /// </summary>
        public void OpenFile(string path)
        {
            DALLEMEXMainform.DataFileName = path;
            using (Ui.AnswerDialogs(d => d.DialogResult = DialogResult.OK))
                Ui.Click(Form, "ModeButton_Click");
        }

        /// <summary>
        /// Presses start and plays the file, tick by tick, until it ends or until stopAfter
        /// ticks; messages shown meanwhile are answered OK and kept in Messages.
        /// </summary>
        public void Play(int stopAfter = int.MaxValue)
        {
            if (!Get<Multimedia.Timer>("PlotTimer").IsRunning) Ui.Click(Form, "StartStopButton_Click");
            using (Ui.AnswerDialogs(d => { Messages.Add(Ui.LabelText(d)); d.DialogResult = DialogResult.OK; }))
            {
                for (int tick = 0; tick < stopAfter && Get<Multimedia.Timer>("PlotTimer").IsRunning; tick++)
                {
                    Ui.Call(Form, "PlotTimer_Tick", Form, EventArgs.Empty);
                    // Leaves the FFT of the last record time to finish before the next one starts.
                    Thread.Sleep(1);
                    if (tick % 25 == 0) Ui.Pump();
                }
                Thread.Sleep(50);
                Ui.Call(Form, "PlotTimer_Tick", Form, EventArgs.Empty);
                Ui.Pump();
            }
        }

        public readonly List<string> Messages = new List<string>();
    }

    /// <summary>
    /// Writes .dat files of monitor records laid out as the record classes read them: a numeric
    /// record (basic groups in subrecord 0, ext3 in subrecord 2) then a wave record of 100
    /// pressure samples, for each second. The pressure is MAP plus a cardiac wave at 1.2 Hz plus a
    /// respiratory wave at the numeric record's respiratory rate.
    /// </summary>
    static class DatFile
    {
        public const short Map = 8000, Cardiac = 2000, Rate = 12, Cvp = 700, EtCO2 = 500, Ppv = 1200;
        public const int StartTime = 36000;

        public static short TidalVolume(int second)
        {
            return (short)(4000 + 50 * second);
        }

        public static string Write(string folder, string name, int seconds, double ratio)
        {
            string path = Path.Combine(folder, name);
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                for (int s = 0; s < seconds; s++)
                {
                    writer.Write(NumericRecord(StartTime + s, Rate, TidalVolume(s)));
                    var samples = new short[100];
                    for (int i = 0; i < 100; i++)
                    {
                        double t = s + i / 100.0;
                        samples[i] = (short)Math.Round(Map + Cardiac * Math.Sin(2 * Math.PI * 1.2 * t) + ratio * Cardiac * Math.Sin(2 * Math.PI * Rate / 60.0 * t));
                    }
                    writer.Write(WaveRecord(StartTime + s, samples));
                }
            }
            return path;
        }

        public static void Put(byte[] record, int offset, short value)
        {
            BitConverter.GetBytes(value).CopyTo(record, offset);
        }

        public static byte[] NumericRecord(int time, short rate, short tidalVolume)
        {
            var record = new byte[K.S5RECORDSIZE];
            Put(record, 14, 0);
            BitConverter.GetBytes(time).CopyTo(record, 6);
            int basic = 40 + 4;
            int cvp = basic + ecg_group.size + p_group.size + group_hdr.size + 4;
            int co2 = basic + ecg_group.size + 4 * p_group.size + nibp_group.size + 4 * t_group.size + SpO2_p1_group.size;
            int flow = co2 + co2_group.size + o2_group.size + n2o_group.size + aa_group.size;
            Put(record, cvp, Cvp);
            Put(record, co2 + group_hdr.size, EtCO2);
            Put(record, co2 + group_hdr.size + 4, rate);
            Put(record, flow + group_hdr.size + 8, tidalVolume);
            int ext3 = 40 + 2 * K.S5INTDATASIZE + 4;
            int delp = ext3 + gasex_group.size + flow_vol_group2.size + bal_gas_group.size + tono_group.size + aa2_group.size;
            Put(record, delp + group_hdr.size + 2, Ppv);
            return record;
        }

        /// <summary>
        /// Subrecord 0 (offset 0) and subrecord 1 (offset 206, the ART wave) each hold a 6-byte
        /// header whose first short is the sample count, then the samples.
        /// </summary>
        public static byte[] WaveRecord(int time, short[] samples)
        {
            var record = new byte[K.S5RECORDSIZE];
            Put(record, 14, 1);
            BitConverter.GetBytes(time).CopyTo(record, 6);
            int second = 6 + 2 * samples.Length;
            Put(record, 16 + SR_DESC.size, (short)second);
            record[16 + 2 * SR_DESC.size + 2] = 255;
            Put(record, 40, (short)samples.Length);
            Put(record, 40 + second, (short)samples.Length);
            for (int i = 0; i < samples.Length; i++)
                Put(record, 40 + second + 6 + 2 * i, samples[i]);
            return record;
        }
    }
}
