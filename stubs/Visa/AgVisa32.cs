// Stand-in for AgVisa32, the VISA library that ResourceManager calls. No VISA library or PXI
// bus is on these machines, so the instruments are read from the text file named by the
// environment variable AGVISA32_RESOURCES, one a line:
//   address; manufacturer id; manufacturer name; model code; model name; chassis; slot
// with slot -1 for the chassis itself, and '#' starting a comment. With no such variable or file
// it finds no instrument, as on a PC without any.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

public static class AgVisa32
{
    public const int VI_NULL = 0;
    public const int VI_SUCCESS = 0;
    public const int VI_ERROR_INV_OBJECT = -1073807346;
    public const int VI_ERROR_RSRC_NFOUND = -1073807343;
    public const int VI_ERROR_NSUP_ATTR = -1073807331;

    public const int VI_ATTR_MANF_ID = 0x3FFF00D9;
    public const int VI_ATTR_MODEL_CODE = 0x3FFF00DF;
    public const int VI_ATTR_SLOT = 0x3FFF00E8;
    public const int VI_ATTR_PXI_CHASSIS = 0x3FFF0206;
    public const int VI_ATTR_MANF_NAME = unchecked((int)0xBFFF0072);
    public const int VI_ATTR_MODEL_NAME = unchecked((int)0xBFFF0077);

    private class Instrument
    {
        public string Address;
        public short ManufacturerId;
        public string ManufacturerName;
        public short ModelCode;
        public string ModelName;
        public short Chassis;
        public short Slot;
    }

    // Open sessions: a resource manager (null), a find list (the matches still to give) or an
    // instrument.
    private static readonly Dictionary<int, object> sessions = new Dictionary<int, object>();
    private static int nextSession = 1;

    public static int viOpenDefaultRM(out int sesn)
    {
        sesn = Open(null);
        return VI_SUCCESS;
    }

    public static int viFindRsrc(int sesn, string expr, out int findList, out int retCount, StringBuilder desc)
    {
        findList = 0;
        retCount = 0;
        if (!IsResourceManager(sesn))
        {
            return VI_ERROR_INV_OBJECT;
        }
        // Only '?' (any one character) and '*' (the preceding character repeated) keep a pattern
        // meaning; every other character, brackets, '+', '|' and parentheses included, matches
        // literally, though VISA gives those pattern meanings too. For example, "PXI?*INSTR"
        // becomes ^PXI.*INSTR$.
        Regex pattern = new Regex("^" + string.Concat(expr.Select(c => c == '?' ? "." : c == '*' ? "*" : Regex.Escape(c.ToString()))) + "$", RegexOptions.IgnoreCase);
        Queue<string> matches = new Queue<string>(ReadInstruments().Select(i => i.Address).Where(a => pattern.IsMatch(a)));
        if (matches.Count == 0)
        {
            return VI_ERROR_RSRC_NFOUND;
        }
        retCount = matches.Count;
        Write(desc, matches.Dequeue());
        findList = Open(matches);
        return VI_SUCCESS;
    }

    public static int viFindNext(int findList, StringBuilder desc)
    {
        object session;
        sessions.TryGetValue(findList, out session);
        Queue<string> matches = session as Queue<string>;
        if (matches == null)
        {
            return VI_ERROR_INV_OBJECT;
        }
        if (matches.Count == 0)
        {
            return VI_ERROR_RSRC_NFOUND;
        }
        Write(desc, matches.Dequeue());
        return VI_SUCCESS;
    }

    public static int viOpen(int sesn, string rsrcName, int accessMode, int timeout, out int vi)
    {
        // accessMode and timeout are ignored and no lock is taken, where VISA uses them to ask for
        // a lock and to wait for it.
        vi = 0;
        if (!IsResourceManager(sesn))
        {
            return VI_ERROR_INV_OBJECT;
        }
        Instrument instrument = ReadInstruments().FirstOrDefault(i => string.Equals(i.Address, rsrcName, StringComparison.OrdinalIgnoreCase));
        if (instrument == null)
        {
            return VI_ERROR_RSRC_NFOUND;
        }
        vi = Open(instrument);
        return VI_SUCCESS;
    }

    public static int viGetAttribute(int vi, int attribute, out short attrState)
    {
        attrState = 0;
        Instrument instrument = FindInstrument(vi);
        if (instrument == null)
        {
            return VI_ERROR_INV_OBJECT;
        }
        switch (attribute)
        {
            case VI_ATTR_MANF_ID: attrState = instrument.ManufacturerId; break;
            case VI_ATTR_MODEL_CODE: attrState = instrument.ModelCode; break;
            case VI_ATTR_PXI_CHASSIS: attrState = instrument.Chassis; break;
            case VI_ATTR_SLOT: attrState = instrument.Slot; break;
            default: return VI_ERROR_NSUP_ATTR;
        }
        return VI_SUCCESS;
    }

    public static int viGetAttribute(int vi, int attribute, StringBuilder attrState)
    {
        Instrument instrument = FindInstrument(vi);
        if (instrument == null)
        {
            return VI_ERROR_INV_OBJECT;
        }
        switch (attribute)
        {
            case VI_ATTR_MANF_NAME: Write(attrState, instrument.ManufacturerName); break;
            case VI_ATTR_MODEL_NAME: Write(attrState, instrument.ModelName); break;
            default: return VI_ERROR_NSUP_ATTR;
        }
        return VI_SUCCESS;
    }

    public static int viClose(int vi)
    {
        // Only this one id is removed, so closing the resource manager leaves open the find lists
        // and instruments it opened, whereas VISA closes them along with it.
        return sessions.Remove(vi) ? VI_SUCCESS : VI_ERROR_INV_OBJECT;
    }

    /// <summary>
    /// The native call writes into the caller's buffer, which holds as many characters as the
    /// StringBuilder's capacity when it is marshaled; a longer text is cut there.
    /// </summary>
    private static void Write(StringBuilder buffer, string text)
    {
        buffer.Append(text, 0, Math.Min(text.Length, buffer.Capacity - buffer.Length));
    }

    private static int Open(object session)
    {
        sessions[nextSession] = session;
        return nextSession++;
    }

    private static bool IsResourceManager(int sesn)
    {
        object session;
        return sessions.TryGetValue(sesn, out session) && session == null;
    }

    private static Instrument FindInstrument(int vi)
    {
        object session;
        sessions.TryGetValue(vi, out session);
        return session as Instrument;
    }

    private static List<Instrument> ReadInstruments()
    {
        List<Instrument> instruments = new List<Instrument>();
        string path = Environment.GetEnvironmentVariable("AGVISA32_RESOURCES");
        if (string.IsNullOrEmpty(path) || !File.Exists(path))
        {
            return instruments;
        }
        foreach (string line in File.ReadAllLines(path))
        {
            string text = line.Split('#')[0].Trim();
            if (text.Length == 0)
            {
                continue;
            }
            string[] fields = text.Split(';').Select(f => f.Trim()).ToArray();
            if (fields.Length != 7)
            {
                throw new FormatException(path + ": an instrument has seven fields: " + line);
            }
            instruments.Add(new Instrument
            {
                Address = fields[0],
                ManufacturerId = short.Parse(fields[1]),
                ManufacturerName = fields[2],
                ModelCode = short.Parse(fields[3]),
                ModelName = fields[4],
                Chassis = short.Parse(fields[5]),
                Slot = short.Parse(fields[6]),
            });
        }
        return instruments;
    }
}
