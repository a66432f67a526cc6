using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The windows and the stand-ins' console are shared by the whole process.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives a window as a person does: finds its controls by name, clicks, answers its dialogs
    /// and reads what the stand-ins printed.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A click on a control that has no PerformClick, such as a check box.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs action while a timer answers each modal dialog it opens: a file dialog gets the
        /// next of paths and Open, a message box is noted and closed. Returns the messages shown.
        /// </summary>
        public static List<string> Answer(Action action, params string[] paths)
        {
            List<string> messages = new List<string>();
            Queue<string> files = new Queue<string>(paths);
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            form.Close();
                        }
                        else if (form.GetType().Name == "DialogForm")
                        {
                            All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = files.Dequeue();
                            All(form).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        /// <summary>
        /// Runs action and returns the lines the stand-ins printed meanwhile.
        /// </summary>
        public static List<string> Transcript(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return writer.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToList();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }

    /// <summary>
    /// Writes user waveform files, with their side files, into a new temporary folder.
    /// </summary>
    class WaveformFolder
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wf" + Guid.NewGuid().ToString("N"));

        public WaveformFolder()
        {
            Directory.CreateDirectory(Path);
        }

        /// <summary>
        /// name.WAVEFORM holds big-endian 16-bit values; name.HEADER the sample rate, the two
        /// marker numbers, the RMS and the scale in percent at the places the programs read them.
        /// </summary>
        public string Waveform(string name, short[] values, double sampleRate, byte rfMarker, byte alcMarker, double rms, float scalePercent)
        {
            System.IO.File.WriteAllBytes(FilePath(name, ".WAVEFORM"), values.SelectMany(v => BigEndian(BitConverter.GetBytes(v))).ToArray());
            Markers(name, values.Length / 2);
            List<byte> header = new List<byte>(new byte[50]);
            header.AddRange(BigEndian(BitConverter.GetBytes(sampleRate)));
            header.AddRange(new byte[4]);
            header.AddRange(new byte[] { rfMarker, 0, alcMarker });
            header.AddRange(new byte[8]);
            header.AddRange(BigEndian(BitConverter.GetBytes(rms)));
            header.AddRange(BigEndian(BitConverter.GetBytes(scalePercent)));
            System.IO.File.WriteAllBytes(FilePath(name, ".HEADER"), header.ToArray());
            return FilePath(name, ".WAVEFORM");
        }

        /// <summary>
        /// name.bin holds doubles in the machine's order; name.ReadMe the text header.
        /// </summary>
        public string Bin(string name, double[] values, double sampleRate, double rmsDb, int pulseMarker, int alcMarker)
        {
            System.IO.File.WriteAllBytes(FilePath(name, ".bin"), values.SelectMany(BitConverter.GetBytes).ToArray());
            Markers(name, values.Length / 2);
            System.IO.File.WriteAllText(FilePath(name, ".ReadMe"), string.Format(
                "Sample Rate (Hz): {0}\nRMS (dB): {1}\nPulse Marker: {2}\nALC Hold Marker: {3}\n", sampleRate, rmsDb, pulseMarker, alcMarker));
            return FilePath(name, ".bin");
        }

        /// <summary>
        /// One marker byte per I/Q pair: 1, 2, 3, ...
        /// </summary>
        private void Markers(string name, int pairs)
        {
            System.IO.File.WriteAllBytes(FilePath(name, ".MARKERS"), Enumerable.Range(1, pairs).Select(i => (byte)i).ToArray());
        }

        public string FilePath(string name, string extension)
        {
            return System.IO.Path.Combine(Path, name + extension);
        }

        private static byte[] BigEndian(byte[] bytes)
        {
            Array.Reverse(bytes);
            return bytes;
        }
    }
}
