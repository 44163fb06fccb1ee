// Stand-in for the drive (a device that is not rebuilt): its I/O as it reports them in its I/O status objects
// (513 analog inputs, 529 analog outputs, 545/553 logic inputs with the functions assigned at high/low level,
// 561 logic outputs, 577 relays). Each I/O has its tag, the codes of the functions assigned to it, and its state:
// a logic input's level, an output's state, an analog I/O's value (decimals, unit), which Set changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Drive
{
    public class DriveIO
    {
        public const ushort AnalogInputsObjectId = 513;
        public const ushort AnalogOutputsObjectId = 529;
        public const ushort LogicInputsHighObjectId = 545;
        public const ushort LogicInputsLowObjectId = 553;
        public const ushort LogicOutputsObjectId = 561;
        public const ushort RelaysObjectId = 577;

        private class Point
        {
            public string Kind;
            public string Name;
            public byte Tag;
            public ushort[] Codes;
            public ushort[] LowCodes;
            public int Value;
            public bool Signed;
            public byte Decimals;
            public string Unit;
        }

        private readonly object sync = new object();
        private readonly List<Point> points = new List<Point>();

        /// <summary>The I/O of the drive's description: LogicInput, Relay, LogicOutput, AnalogInput, AnalogOutput.</summary>
        public void Load(XElement root)
        {
            foreach (var xml in root.Elements().Where(e => ObjectOf(e.Name.LocalName) != 0 || e.Name.LocalName == "LogicInput"))
            {
                points.Add(new Point
                {
                    Kind = xml.Name.LocalName,
                    Name = (string)xml.Attribute("name"),
                    Tag = byte.Parse((string)xml.Attribute("tag"), CultureInfo.InvariantCulture),
                    Codes = Codes((string)xml.Attribute("codes") ?? (string)xml.Attribute("high")),
                    LowCodes = Codes((string)xml.Attribute("low")),
                    Value = int.Parse((string)xml.Attribute("value") ?? "0", CultureInfo.InvariantCulture),
                    Signed = (bool?)xml.Attribute("signed") ?? false,
                    Decimals = byte.Parse((string)xml.Attribute("decimals") ?? "0", CultureInfo.InvariantCulture),
                    Unit = (string)xml.Attribute("unit") ?? string.Empty,
                });
            }
        }

        private static ushort[] Codes(string text)
        {
            return (text ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => ushort.Parse(c, CultureInfo.InvariantCulture)).ToArray();
        }

        private static ushort ObjectOf(string kind)
        {
            switch (kind)
            {
                case "AnalogInput": return AnalogInputsObjectId;
                case "AnalogOutput": return AnalogOutputsObjectId;
                case "LogicOutput": return LogicOutputsObjectId;
                case "Relay": return RelaysObjectId;
                default: return 0;
            }
        }

        /// <summary>Sets an I/O's state: a logic input's level (nonzero: high), an output's state, an analog value.</summary>
        public void Set(string name, int value)
        {
            lock (sync)
            {
                points.Single(p => p.Name == name).Value = value;
            }
        }

        public bool Reports(ushort objectId)
        {
            return objectId == AnalogInputsObjectId || objectId == AnalogOutputsObjectId || objectId == LogicInputsHighObjectId
                || objectId == LogicInputsLowObjectId || objectId == LogicOutputsObjectId || objectId == RelaysObjectId;
        }

        /// <summary>
        /// [count], then per I/O [tag][n][n codes, high byte first], then for a logic I/O [state], for an analog one
        /// [value high][value low][signed][decimals][unit length][unit].
        /// </summary>
        public byte[] StatusObject(ushort objectId)
        {
            lock (sync)
            {
                var logicInputs = objectId == LogicInputsHighObjectId || objectId == LogicInputsLowObjectId;
                var listed = points.Where(p => logicInputs ? p.Kind == "LogicInput" : ObjectOf(p.Kind) == objectId).ToList();
                var bytes = new List<byte> { (byte)listed.Count };
                foreach (var point in listed)
                {
                    var codes = objectId == LogicInputsLowObjectId ? point.LowCodes : point.Codes;
                    bytes.Add(point.Tag);
                    bytes.Add((byte)codes.Length);
                    foreach (var code in codes)
                    {
                        bytes.Add((byte)(code >> 8));
                        bytes.Add((byte)code);
                    }
                    if (objectId == AnalogInputsObjectId || objectId == AnalogOutputsObjectId)
                    {
                        bytes.Add((byte)(point.Value >> 8));
                        bytes.Add((byte)point.Value);
                        bytes.Add((byte)(point.Signed ? 1 : 0));
                        bytes.Add(point.Decimals);
                        bytes.Add((byte)point.Unit.Length);
                        bytes.AddRange(Encoding.ASCII.GetBytes(point.Unit));
                    }
                    else
                    {
                        bytes.Add((byte)(point.Value != 0 ? 1 : 0));
                    }
                }
                return bytes.ToArray();
            }
        }
    }
}
