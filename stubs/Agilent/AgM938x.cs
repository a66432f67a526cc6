// Stand-in for the M938x signal generator driver (Agilent.AgM938x.Interop): the driver types
// that the interop files in 003_Agilent don't declare, and AgM938xClass, a plain instrument in
// memory. It keeps what is written to it, keeps uploaded waveforms and sequences by name, refuses
// what a real one would refuse, and prints one line for each operation that reaches it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Agilent.Stubs;

namespace Agilent.AgM938x.Interop
{
    public interface IAgM938xEx : IAgM938x
    {
        IAgM938xModules Modules { get; }
        IAgM938xCalibration Calibration { get; }
    }

    public interface IAgM938xSystem
    {
        IAgM938xSystemPXIResources PXIResources { get; }
    }

    public interface IAgM938xSystemPXIResources
    {
        void AddHint(string Module1, string Module2, string Signal, AgM938xPXIResourceTypeEnum Type, AgM938xPXIResourcesEnum Resource);
    }

    public interface IAgM938xModulationIQ
    {
        void UploadArbAgilentFile(string Reference, string FileName);
        void UploadArbDoubles(string Reference, ref double[] Data, double SampleRate, double RmsValue, double Scale);
        void UploadArbDoublesWithMarkers(string Reference, ref double[] Data, ref byte[] Markers, double SampleRate, double RmsValue, double Scale, AgM938xMarkerEnum RfBlankMarker, AgM938xMarkerEnum AlcHoldMarker);
        void RemoveArb(string Reference);
        void ArbInformation(string Reference, ref double SampleRate, ref double RmsValue, ref double Scale, ref AgM938xMarkerEnum RfBlankMarker, ref AgM938xMarkerEnum AlcHoldMarker);
    }

    public interface IAgM938xModulationSequence
    {
        void Remove(string Name);
        void Create(string Name);
        void AddStep(string Name);
        void AddSegment(string Reference);
        int StepRepetitions { get; set; }
        void NextStep(string Name);
        void End();
        void Play(string Name, AgM938xStartEventEnum StartEvent);
    }

    public interface IAgM938xModules
    {
        IAgM938xModulesSynthesizer Synthesizer { get; }
    }

    public interface IAgM938xModulesSynthesizer
    {
        AgM938xSynthesizerPLLModeEnum PLLMode { get; set; }
    }

    public interface IAgM938xCalibration
    {
        IAgM938xCalibrationPowerSearch PowerSearch { get; }
    }

    public interface IAgM938xCalibrationPowerSearch
    {
        void DoPowerSearch(ref double Level, ref double Error);
    }

    public enum AgM938xMarkerEnum
    {
        AgM938xMarkerNone = 0,
        AgM938xMarker1 = 1,
        AgM938xMarker2 = 2,
        AgM938xMarker3 = 3,
        AgM938xMarker4 = 4,
        AgM938xMarkerNoUse = AgM938xMarkerNone,
        AgM938xMarkerFirst = AgM938xMarker1,
        AgM938xMarkerSecond = AgM938xMarker2,
        AgM938xMarkerThird = AgM938xMarker3,
        AgM938xMarkerFourth = AgM938xMarker4,
    }

    public enum AgM938xSynthesizerPLLModeEnum
    {
        AgM938xSynthesizerPLLModePN45 = 0,
        AgM938xSynthesizerPLLModeFullSynchronization = 1,
    }

    [ComImport, Guid("ec0f2809-7897-467b-88bb-a6bc56a76192"), CoClass(typeof(AgM938xClass))]
    public interface AgM938x : IAgM938xEx
    {
    }

    /// <summary>
    /// The generator. Settings are written to Pending and take effect on Apply.
    /// </summary>
    public class AgM938xClass : Instrument, AgM938x, IAgM938xRF, IAgM938xSystem, IAgM938xSystemPXIResources,
        IAgM938xModulation, IAgM938xModulationIQ, IAgM938xModulationSequence, IAgM938xTriggers,
        IAgM938xTriggersExternalTrigger, IAgM938xALC, IAgM938xModules, IAgM938xModulesSynthesizer,
        IAgM938xCalibration, IAgM938xCalibrationPowerSearch
    {
        public class Settings
        {
            public double Frequency = 1E9;
            public double Level = -130;
            public bool OutputEnabled;
            public AgM938xOutputPulseModeEnum OutputPulseMode = AgM938xOutputPulseModeEnum.AgM938xOutputPulseModeNotPulsed;
            public bool ModulationEnabled;
            public double BasebandFrequency;
            public double BasebandPower;
            public bool AlcEnabled = true;

            public Settings Copy()
            {
                return (Settings)MemberwiseClone();
            }

            public override string ToString()
            {
                return string.Format("frequency {0} Hz, level {1} dBm, RF {2}, pulse mode {3}, modulation {4}, baseband {5} Hz {6} dB, ALC {7}",
                    Frequency, Level, OutputEnabled ? "on" : "off", OutputPulseMode, ModulationEnabled ? "on" : "off",
                    BasebandFrequency, BasebandPower, AlcEnabled ? "on" : "off");
            }
        }

        /// <summary>
        /// One uploaded waveform: the file it came from, or the samples and their settings.
        /// </summary>
        public class Arb
        {
            public string File;
            public double[] Data;
            public byte[] Markers;
            public double SampleRate;
            public double RmsValue;
            public double Scale;
            public AgM938xMarkerEnum RfBlankMarker;
            public AgM938xMarkerEnum AlcHoldMarker;
        }

        public class Step
        {
            public string Name;
            public List<string> Segments = new List<string>();
            public int Repetitions = 1;
            public string Next;
        }

        public class Sequence
        {
            public List<Step> Steps = new List<Step>();
            public bool Ended;
        }

        public Settings Pending = new Settings();
        public Settings Applied = new Settings();
        public Dictionary<string, Arb> Arbs = new Dictionary<string, Arb>();
        public Dictionary<string, Sequence> Sequences = new Dictionary<string, Sequence>();
        public List<string> Hints = new List<string>();
        /// <summary>
        /// Name of the waveform or sequence playing, null when stopped, and how it starts.
        /// </summary>
        public string Playing;
        public AgM938xStartEventEnum PlayStart;
        public AgM938xModulationPlaybackModeEnum PlaybackModeSetting;
        public AgM938xTriggerEnum TriggerSource;
        public string TriggerSetup;
        public AgM938xSynthesizerPLLModeEnum PLLModeSetting;
        private Sequence building;

        public AgM938xClass() : base("M9381A")
        {
        }

        public IAgM938xRF RF { get { return this; } }
        public IAgM938xSystem System { get { return this; } }
        public IAgM938xModulation Modulation { get { return this; } }
        public IAgM938xTriggers Triggers { get { return this; } }
        public IAgM938xALC ALC { get { return this; } }
        public IAgM938xModules Modules { get { return this; } }
        public IAgM938xCalibration Calibration { get { return this; } }
        public IAgM938xSystemPXIResources PXIResources { get { return this; } }
        public IAgM938xModulationIQ IQ { get { return this; } }
        IAgM938xModulationSequence IAgM938xModulation.Sequence { get { return this; } }
        public IAgM938xTriggersExternalTrigger ExternalTrigger { get { return this; } }
        public IAgM938xModulesSynthesizer Synthesizer { get { return this; } }
        public IAgM938xCalibrationPowerSearch PowerSearch { get { return this; } }

        public void Apply()
        {
            RequireSession();
            Applied = Pending.Copy();
            Print("Apply: {0}", Applied);
        }

        // RF
        public void Configure(double Frequency, double PowerLevel)
        {
            // Unlike Apply and the playing calls, this write doesn't call RequireSession, and
            // neither do the property setters (except Source) or the sequence building calls. They
            // all succeed with no session open, whereas an IVI driver refuses calls on a session
            // that isn't initialized.
            Pending.Frequency = Frequency;
            Pending.Level = PowerLevel;
        }

        public void ConfigureOutput(bool Enabled, AgM938xOutputPulseModeEnum PulseMode)
        {
            Pending.OutputEnabled = Enabled;
            Pending.OutputPulseMode = PulseMode;
        }

        public double Frequency { get { return Pending.Frequency; } set { Pending.Frequency = value; } }
        public double Level { get { return Pending.Level; } set { Pending.Level = value; } }
        public bool OutputEnabled { get { return Pending.OutputEnabled; } set { Pending.OutputEnabled = value; } }
        public AgM938xOutputPulseModeEnum OutputPulseMode { get { return Pending.OutputPulseMode; } set { Pending.OutputPulseMode = value; } }

        // Modulation
        bool IAgM938xModulation.Enabled { get { return Pending.ModulationEnabled; } set { Pending.ModulationEnabled = value; } }
        public AgM938xModulationPlaybackModeEnum PlaybackMode { get { return PlaybackModeSetting; } set { PlaybackModeSetting = value; } }
        public double BasebandFrequency { get { return Pending.BasebandFrequency; } set { Pending.BasebandFrequency = value; } }
        public double BasebandPower { get { return Pending.BasebandPower; } set { Pending.BasebandPower = value; } }

        public void PlayArb(string Reference, AgM938xStartEventEnum StartEvent)
        {
            RequireSession();
            if (!Arbs.ContainsKey(Reference))
            {
                throw new ArgumentException("M9381A: no waveform named " + Reference);
            }
            StartPlaying(Reference, StartEvent);
        }

        public void Stop()
        {
            RequireSession();
            Playing = null;
            Print("stop");
        }

        private void StartPlaying(string name, AgM938xStartEventEnum startEvent)
        {
            Playing = name;
            PlayStart = startEvent;
            Print("play {0} (start {1}, {2})", name, startEvent, PlaybackModeSetting);
        }

        // IQ
        public void UploadArbAgilentFile(string Reference, string FileName)
        {
            Upload(Reference, new Arb { File = FileName }, "file " + FileName);
        }

        public void UploadArbDoubles(string Reference, ref double[] Data, double SampleRate, double RmsValue, double Scale)
        {
            byte[] markers = null;
            UploadArbDoublesWithMarkers(Reference, ref Data, ref markers, SampleRate, RmsValue, Scale,
                AgM938xMarkerEnum.AgM938xMarkerNone, AgM938xMarkerEnum.AgM938xMarkerNone);
        }

        public void UploadArbDoublesWithMarkers(string Reference, ref double[] Data, ref byte[] Markers, double SampleRate, double RmsValue, double Scale, AgM938xMarkerEnum RfBlankMarker, AgM938xMarkerEnum AlcHoldMarker)
        {
            Arb arb = new Arb { Data = (double[])Data.Clone(), Markers = Markers == null ? null : (byte[])Markers.Clone(),
                SampleRate = SampleRate, RmsValue = RmsValue, Scale = Scale, RfBlankMarker = RfBlankMarker, AlcHoldMarker = AlcHoldMarker };
            Upload(Reference, arb, string.Format("{0} values at {1} Sa/s, RMS {2} dB, scale {3}, markers {4} {5}",
                Data.Length, SampleRate, RmsValue, Scale, RfBlankMarker, AlcHoldMarker));
        }

        private void Upload(string name, Arb arb, string what)
        {
            RequireSession();
            if (Arbs.ContainsKey(name))
            {
                throw new ArgumentException("M9381A: a waveform named " + name + " exists already");
            }
            Arbs[name] = arb;
            Print("upload {0}: {1}", name, what);
        }

        public void RemoveArb(string Reference)
        {
            RequireSession();
            Arbs.Remove(Reference);
        }

        public void ArbInformation(string Reference, ref double SampleRate, ref double RmsValue, ref double Scale, ref AgM938xMarkerEnum RfBlankMarker, ref AgM938xMarkerEnum AlcHoldMarker)
        {
            Arb arb;
            if (!Arbs.TryGetValue(Reference, out arb))
            {
                throw new ArgumentException("M9381A: no waveform named " + Reference);
            }
            SampleRate = arb.SampleRate;
            RmsValue = arb.RmsValue;
            Scale = arb.Scale;
            RfBlankMarker = arb.RfBlankMarker;
            AlcHoldMarker = arb.AlcHoldMarker;
        }

        // Sequence: Create, then steps of segments, then End.
        public void Remove(string Name)
        {
            Sequences.Remove(Name);
        }

        public void Create(string Name)
        {
            if (Sequences.ContainsKey(Name))
            {
                throw new ArgumentException("M9381A: a sequence named " + Name + " exists already");
            }
            building = new Sequence();
            Sequences[Name] = building;
        }

        public void AddStep(string Name)
        {
            Sequence sequence = Building();
            if (sequence.Steps.Count > 0 && sequence.Steps.Last().Next == null)
            {
                sequence.Steps.Last().Next = Name;
            }
            sequence.Steps.Add(new Step { Name = Name });
        }

        public void AddSegment(string Reference)
        {
            CurrentStep().Segments.Add(Reference);
        }

        public int StepRepetitions
        {
            get { return CurrentStep().Repetitions; }
            set { CurrentStep().Repetitions = value; }
        }

        public void NextStep(string Name)
        {
            CurrentStep().Next = Name;
        }

        public void End()
        {
            Building().Ended = true;
            building = null;
        }

        public void Play(string Name, AgM938xStartEventEnum StartEvent)
        {
            RequireSession();
            Sequence sequence;
            if (!Sequences.TryGetValue(Name, out sequence) || !sequence.Ended)
            {
                throw new ArgumentException("M9381A: no finished sequence named " + Name);
            }
            string missing = sequence.Steps.SelectMany(s => s.Segments).FirstOrDefault(s => !Arbs.ContainsKey(s));
            if (missing != null)
            {
                throw new ArgumentException("M9381A: sequence " + Name + " plays " + missing + ", which is not uploaded");
            }
            Print("sequence {0}: {1}", Name, string.Join(", ", sequence.Steps.Select(s =>
                string.Format("{0} {1} x{2} then {3}", s.Name, string.Join("+", s.Segments), s.Repetitions, s.Next ?? "end"))));
            StartPlaying(Name, StartEvent);
        }

        private Sequence Building()
        {
            if (building == null)
            {
                throw new InvalidOperationException("M9381A: no sequence is being built");
            }
            return building;
        }

        private Step CurrentStep()
        {
            Sequence sequence = Building();
            if (sequence.Steps.Count == 0)
            {
                throw new InvalidOperationException("M9381A: the sequence has no step");
            }
            return sequence.Steps.Last();
        }

        // PXI resources, triggers, ALC, synthesizer
        public void AddHint(string Module1, string Module2, string Signal, AgM938xPXIResourceTypeEnum Type, AgM938xPXIResourcesEnum Resource)
        {
            RequireSession();
            string hint = string.Format("{0} -> {1} {2}: {3}", Module1, Module2, Signal, Resource);
            Hints.Add(hint);
            Print("hint {0}", hint);
        }

        public void Configure(bool Enabled, double Holdoff, double Level, AgM938xTriggerSlopeEnum Slope, AgM938xTriggerEnum Source, AgM938xTriggerTerminationEnum Termination, int Timeout, AgM938xTimeoutModeEnum TimeoutMode)
        {
            RequireSession();
            TriggerSource = Source;
            TriggerSetup = string.Format("enabled {0}, holdoff {1} s, level {2} V, slope {3}, termination {4}, timeout {5} ms ({6})",
                Enabled, Holdoff, Level, Slope, Termination, Timeout, TimeoutMode);
            Print("external trigger on {0}: {1}", Source, TriggerSetup);
        }

        public AgM938xTriggerEnum Source
        {
            get { return TriggerSource; }
            set
            {
                RequireSession();
                TriggerSource = value;
                Print("external trigger on {0}", value);
            }
        }

        bool IAgM938xALC.Enabled { get { return Pending.AlcEnabled; } set { Pending.AlcEnabled = value; } }

        public AgM938xSynthesizerPLLModeEnum PLLMode { get { return PLLModeSetting; } set { PLLModeSetting = value; } }

        /// <summary>
        /// Finds the applied RF level; the second value is 0.
        /// </summary>
        public void DoPowerSearch(ref double Level, ref double Error)
        {
            // Nothing is searched here: the level is read back from the last Apply, and the error
            // is fixed at 0. The real driver runs the power search on the hardware.
            RequireSession();
            Level = Applied.Level;
            Error = 0;
            Print("power search: {0} dBm", Level);
        }
    }
}
