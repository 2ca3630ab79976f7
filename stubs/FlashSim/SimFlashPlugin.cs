// Stand-in flash plug-in: it stands in for the programmer and the target microcontroller, which are
// not here. It simulates two devices, SIM-A and SIM-RT (RT, with a user boot area), whose flash memory
// starts erased and lives as long as the program runs, and does each device command on that memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CaltaTor.MicomTool.RfpSetup;
using MenuId = CaltaTor.MicomTool.RfpSetup.MenuControl.MenuId;

namespace CaltaTor.MicomTool.FlashSim
{
    public class SimFlashPlugin : IFlashPlugin
    {
        private const uint OfsAddress = 0x00120040;

        private class Device
        {
            public bool IsRt;
            public FlashArea[] Areas;
            public byte[][] Memory;
            public bool Connected, ProhibitErase, ProhibitProgram, ProhibitRead;
            public uint OptionBytes = 0xFFFFFFFF;
            public string OcdId;
        }

        private static readonly MenuId[] supported =
        {
            MenuId.MENU_CONNECT, MenuId.MENU_DISCONNECT, MenuId.MENU_BLANKCHK, MenuId.MENU_ERASE, MenuId.MENU_FULLERASE,
            MenuId.MENU_PROGRAM, MenuId.MENU_VERIFY, MenuId.MENU_READ, MenuId.MENU_SECURITY, MenuId.MENU_CHECKSUM,
            MenuId.MENU_OPTION, MenuId.MENU_OCDSECURITYID, MenuId.MENU_SIGNATURE, MenuId.MENU_GETFLOPT, MenuId.MENU_OUTPUTOFSFILE
        };

        private readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();

        public SimFlashPlugin()
        {
            devices["SIM-A"] = NewDevice(false, Area("Code Flash", 0x00000000, 0x0003FFFF), Area("Data Flash", 0x02000000, 0x02007FFF));
            devices["SIM-RT"] = NewDevice(true, Area("User Area", 0x00000000, 0x0003FFFF), Area("User Boot Area", 0x00FF0000, 0x00FF1FFF));
        }

        public string[] DeviceNames
        {
            get { return new string[] { "SIM-A", "SIM-RT" }; }
        }

        public bool IsRtDevice(string device)
        {
            return devices[device].IsRt;
        }

        public bool HasUserBoot(string device)
        {
            return devices[device].IsRt;
        }

        public FlashArea[] GetAreas(string device)
        {
            return devices[device].Areas;
        }

        public bool IsSupported(string device, MenuId id)
        {
            return Array.IndexOf(supported, id) >= 0;
        }

        public bool Execute(string device, MenuId id, PropertyHolder settings, string programFile, string userBootFile,
            Action<string> output, Action<int> progress)
        {
            Device dev = devices[device];
            if (!dev.Connected && id != MenuId.MENU_CONNECT && id != MenuId.MENU_OUTPUTOFSFILE)
            {
                output("Not connected to " + device + ".");
                return false;
            }
            uint value;
            switch (id)
            {
                case MenuId.MENU_CONNECT:
                    dev.Connected = true;
                    output("Connected to " + device + " through the simulated programmer.");
                    return true;
                case MenuId.MENU_DISCONNECT:
                    dev.Connected = false;
                    output("Disconnected from " + device + ".");
                    return true;
                case MenuId.MENU_BLANKCHK:
                    foreach (KeyValuePair<uint, byte> b in Contents(dev))
                    {
                        output(string.Format("Not blank at 0x{0:X8}.", b.Key));
                        return false;
                    }
                    output("All areas are blank.");
                    return true;
                case MenuId.MENU_ERASE:
                case MenuId.MENU_FULLERASE:
                    if (dev.ProhibitErase)
                    {
                        output("Erase is prohibited by the device's security setting.");
                        return false;
                    }
                    foreach (byte[] memory in dev.Memory)
                    {
                        for (int i = 0; i < memory.Length; i++)
                        {
                            memory[i] = 0xFF;
                        }
                    }
                    if (id == MenuId.MENU_FULLERASE)
                    {
                        dev.ProhibitProgram = dev.ProhibitRead = false;
                        dev.OptionBytes = 0xFFFFFFFF;
                        dev.OcdId = null;
                        output("Security settings, option bytes and OCD security ID are cleared.");
                    }
                    output("All areas are erased.");
                    return true;
                case MenuId.MENU_PROGRAM:
                case MenuId.MENU_VERIFY:
                    return ProgramOrVerify(dev, id == MenuId.MENU_PROGRAM, settings, programFile, userBootFile, output, progress);
                case MenuId.MENU_READ:
                    if (dev.ProhibitRead)
                    {
                        output("Read is prohibited by the device's security setting.");
                        return false;
                    }
                    if (string.IsNullOrEmpty(settings.Other.ReadFile))
                    {
                        output("No read file is set.");
                        return false;
                    }
                    WriteSRecord(settings.Other.ReadFile, Contents(dev));
                    output("The device's data is written to " + settings.Other.ReadFile + ".");
                    return true;
                case MenuId.MENU_SECURITY:
                    dev.ProhibitErase = settings.Other.ProhibitErase;
                    dev.ProhibitProgram = settings.Other.ProhibitProgram;
                    dev.ProhibitRead = settings.Other.ProhibitRead;
                    output(Security(dev));
                    return true;
                case MenuId.MENU_CHECKSUM:
                    for (int i = 0; i < dev.Areas.Length; i++)
                    {
                        uint sum = 0;
                        foreach (byte b in dev.Memory[i])
                        {
                            sum += b;
                        }
                        output(string.Format("{0}: checksum 0x{1:X8}", dev.Areas[i].Name, sum));
                    }
                    return true;
                case MenuId.MENU_OPTION:
                    if (!Hex(settings.Other.OptionBytes, 8, "Option bytes", output, out value))
                    {
                        return false;
                    }
                    dev.OptionBytes = value;
                    output(string.Format("Option bytes are set to {0:X8}.", value));
                    return true;
                case MenuId.MENU_OCDSECURITYID:
                    for (int i = 0; i < 32; i += 8)
                    {
                        if (settings.Other.OcdSecurityId.Length != 32 || !Hex(settings.Other.OcdSecurityId.Substring(i, 8), 8, "OCD security ID", output, out value))
                        {
                            output("The OCD security ID must be 32 hexadecimal digits.");
                            return false;
                        }
                    }
                    dev.OcdId = settings.Other.OcdSecurityId.ToUpperInvariant();
                    output("The OCD security ID is set.");
                    return true;
                case MenuId.MENU_SIGNATURE:
                    output("Device: " + device + (dev.IsRt ? " (RT)" : string.Empty));
                    foreach (FlashArea area in dev.Areas)
                    {
                        output(string.Format("{0}: 0x{1:X8} - 0x{2:X8}", area.Name, area.Start, area.End));
                    }
                    output("Firmware version: V1.00");
                    return true;
                case MenuId.MENU_GETFLOPT:
                    output(Security(dev));
                    output(string.Format("Option bytes: {0:X8}", dev.OptionBytes));
                    output("OCD security ID: " + (dev.OcdId == null ? "not set" : "set"));
                    return true;
                case MenuId.MENU_OUTPUTOFSFILE:
                    if (!Hex(settings.Other.OfsValue, 8, "OFS value", output, out value))
                    {
                        return false;
                    }
                    if (string.IsNullOrEmpty(settings.Other.OfsFile))
                    {
                        output("No OFS file is set.");
                        return false;
                    }
                    File.WriteAllText(settings.Other.OfsFile, SRecord(OfsAddress, new byte[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24) }) + Environment.NewLine);
                    output(string.Format("OFS value {0:X8} is written to {1}.", value, settings.Other.OfsFile));
                    return true;
                default:
                    output(id + " is not supported by " + device + ".");
                    return false;
            }
        }

        /// <summary>
        /// Programs the file(s) into erased memory, or compares them with the memory.
        /// </summary>
        private static bool ProgramOrVerify(Device dev, bool isProgram, PropertyHolder settings, string programFile,
            string userBootFile, Action<string> output, Action<int> progress)
        {
            if (isProgram && dev.ProhibitProgram)
            {
                output("Program is prohibited by the device's security setting.");
                return false;
            }
            uint offset = 0;
            if (settings.IsEnableOffset)
            {
                bool isNegative = settings.OffsetValue.StartsWith("-");
                if (!Hex(settings.OffsetValue.TrimStart('-'), 8, "Offset", output, out offset))
                {
                    return false;
                }
                offset = isNegative ? (uint)-offset : offset;
            }
            SortedDictionary<uint, byte> data = new SortedDictionary<uint, byte>();
            foreach (string file in new string[] { programFile, userBootFile })
            {
                if (!string.IsNullOrEmpty(file) && !ReadProgramFile(file, offset, data, output))
                {
                    return false;
                }
            }
            if (data.Count == 0)
            {
                output("No program data: choose a program file.");
                return false;
            }
            foreach (KeyValuePair<uint, byte> b in data)
            {
                int area, index;
                if (!Find(dev, b.Key, out area, out index))
                {
                    output(string.Format("Address 0x{0:X8} is outside the device's areas.", b.Key));
                    return false;
                }
                if (isProgram && dev.Memory[area][index] != 0xFF)
                {
                    output(string.Format("Address 0x{0:X8} is not erased.", b.Key));
                    return false;
                }
                if (!isProgram && dev.Memory[area][index] != b.Value)
                {
                    output(string.Format("Verify mismatch at 0x{0:X8}: device {1:X2}, file {2:X2}.", b.Key, dev.Memory[area][index], b.Value));
                    return false;
                }
            }
            int done = 0;
            foreach (KeyValuePair<uint, byte> b in data)
            {
                int area, index;
                if (isProgram && Find(dev, b.Key, out area, out index))
                {
                    dev.Memory[area][index] = b.Value;
                }
                if (++done % 256 == 0)
                {
                    progress(done * 100 / data.Count);
                }
            }
            output(string.Format("{0} bytes {1}.", data.Count, isProgram ? "programmed" : "verified"));
            return true;
        }

        /// <summary>
        /// Reads an Intel HEX or Motorola S-record file, adding the offset to its addresses.
        /// </summary>
        private static bool ReadProgramFile(string path, uint offset, SortedDictionary<uint, byte> data, Action<string> output)
        {
            if (!File.Exists(path))
            {
                output("The program file " + path + " does not exist.");
                return false;
            }
            uint baseAddress = 0;
            int lineNumber = 0;
            foreach (string text in File.ReadAllLines(path))
            {
                string line = text.Trim();
                lineNumber++;
                if (line.Length == 0)
                {
                    continue;
                }
                byte[] b = (line.Length > 2) ? Bytes(line.Substring(line[0] == ':' ? 1 : 2)) : null;
                bool ok = b != null && b.Length > 0;
                if (ok && line[0] == ':')
                {
                    ok = b.Length == b[0] + 5 && Sum(b) % 256 == 0;
                    for (int i = 0; ok && b[3] == 0 && i < b[0]; i++)
                    {
                        data[offset + baseAddress + (uint)((b[1] << 8 | b[2]) + i)] = b[4 + i];
                    }
                    baseAddress = (ok && (b[3] == 2 || b[3] == 4)) ? (uint)(b[4] << 8 | b[5]) << (b[3] == 2 ? 4 : 16) : baseAddress;
                }
                else if (ok && line[0] == 'S')
                {
                    int addressLength = "123".IndexOf(line[1]) + 2;
                    ok = b.Length == b[0] + 1 && Sum(b) % 256 == 255;
                    uint address = 0;
                    for (int i = 1; ok && addressLength > 1 && i < b.Length - 1; i++)
                    {
                        if (i <= addressLength)
                        {
                            address = address << 8 | b[i];
                        }
                        else
                        {
                            data[offset + address + (uint)(i - 1 - addressLength)] = b[i];
                        }
                    }
                }
                else
                {
                    ok = false;
                }
                if (!ok)
                {
                    output(string.Format("{0}: bad record at line {1}.", path, lineNumber));
                    return false;
                }
            }
            return true;
        }

        private static byte[] Bytes(string hex)
        {
            if (hex.Length % 2 != 0)
            {
                return null;
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    return null;
                }
            }
            return bytes;
        }

        private static int Sum(byte[] bytes)
        {
            int sum = 0;
            foreach (byte b in bytes)
            {
                sum += b;
            }
            return sum;
        }

        /// <summary>
        /// Reads a hexadecimal setting of at most the given digits; a bad one is reported, not thrown.
        /// </summary>
        private static bool Hex(string text, int digits, string name, Action<string> output, out uint value)
        {
            value = 0;
            if (string.IsNullOrEmpty(text) || text.Length > digits
                || !uint.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
            {
                output(name + " '" + text + "' is not a hexadecimal value of at most " + digits + " digits.");
                return false;
            }
            return true;
        }

        private static bool Find(Device dev, uint address, out int area, out int index)
        {
            for (area = 0; area < dev.Areas.Length; area++)
            {
                if (address >= dev.Areas[area].Start && address <= dev.Areas[area].End)
                {
                    index = (int)(address - dev.Areas[area].Start);
                    return true;
                }
            }
            index = 0;
            return false;
        }

        /// <summary>
        /// Every programmed (not erased) byte of the device, by address.
        /// </summary>
        private static IEnumerable<KeyValuePair<uint, byte>> Contents(Device dev)
        {
            for (int area = 0; area < dev.Areas.Length; area++)
            {
                for (int i = 0; i < dev.Memory[area].Length; i++)
                {
                    if (dev.Memory[area][i] != 0xFF)
                    {
                        yield return new KeyValuePair<uint, byte>(dev.Areas[area].Start + (uint)i, dev.Memory[area][i]);
                    }
                }
            }
        }

        private static void WriteSRecord(string path, IEnumerable<KeyValuePair<uint, byte>> contents)
        {
            StringBuilder sb = new StringBuilder();
            List<byte> run = new List<byte>();
            uint start = 0;
            foreach (KeyValuePair<uint, byte> b in contents)
            {
                if (run.Count == 16 || (run.Count > 0 && b.Key != start + run.Count))
                {
                    sb.AppendLine(SRecord(start, run.ToArray()));
                    run.Clear();
                }
                start = (run.Count == 0) ? b.Key : start;
                run.Add(b.Value);
            }
            if (run.Count > 0)
            {
                sb.AppendLine(SRecord(start, run.ToArray()));
            }
            sb.AppendLine("S70500000000FA");
            File.WriteAllText(path, sb.ToString());
        }

        private static string SRecord(uint address, byte[] data)
        {
            List<byte> bytes = new List<byte> { (byte)(data.Length + 5), (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address };
            bytes.AddRange(data);
            StringBuilder sb = new StringBuilder("S3");
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.Append((~Sum(bytes.ToArray()) & 0xFF).ToString("X2")).ToString();
        }

        private static string Security(Device dev)
        {
            return string.Format("Security: prohibit erase {0}, prohibit program {1}, prohibit read {2}",
                dev.ProhibitErase, dev.ProhibitProgram, dev.ProhibitRead);
        }

        private static Device NewDevice(bool isRt, params FlashArea[] areas)
        {
            Device dev = new Device { IsRt = isRt, Areas = areas, Memory = new byte[areas.Length][] };
            for (int i = 0; i < areas.Length; i++)
            {
                dev.Memory[i] = new byte[areas[i].End - areas[i].Start + 1];
                for (int j = 0; j < dev.Memory[i].Length; j++)
                {
                    dev.Memory[i][j] = 0xFF;
                }
            }
            return dev;
        }

        private static FlashArea Area(string name, uint start, uint end)
        {
            return new FlashArea { Name = name, Start = start, End = end };
        }
    }
}
