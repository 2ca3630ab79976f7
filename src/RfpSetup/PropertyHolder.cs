using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace CaltaTor.MicomTool.RfpSetup
{
    /// <summary>
    /// Settings of the flash programmer.
    /// </summary>
    public class FlashProgrammerConf
    {
        public PropertyHolder PropertyHolder = new PropertyHolder();
    }

    /// <summary>
    /// The active project's settings. The Basic tab edits the basic settings directly; the Other tab
    /// edits a copy of the other settings that GetBrowsePropertyOther takes back.
    /// </summary>
    public class PropertyHolder
    {
        private OtherProperty browseOther;

        public BasicProperty Basic { get; set; } = new BasicProperty();

        public OtherProperty Other { get; set; } = new OtherProperty();

        [Browsable(false)]
        public string HexaFileName
        {
            get { return Basic.HexaFileName; }
            set { Basic.HexaFileName = value; }
        }

        [Browsable(false)]
        public bool IsEnableOffset
        {
            get { return Basic.IsEnableOffset; }
        }

        [Browsable(false)]
        public string OffsetValue
        {
            get { return Basic.OffsetValue; }
        }

        /// <summary>
        /// Gives the device's areas as a count and a ',' list of SSSSSSSS-EEEEEEEE hex ranges.
        /// </summary>
        public void GetAreaInfo(ref uint areaCount, ref string areaList)
        {
            FlashArea[] areas = Setup.plugin.GetAreas(Setup.deviceName);
            StringBuilder sb = new StringBuilder();
            foreach (FlashArea area in areas)
            {
                sb.Append(sb.Length > 0 ? "," : string.Empty).AppendFormat("{0:X8}-{1:X8}", area.Start, area.End);
            }
            areaCount = (uint)areas.Length;
            areaList = sb.ToString();
        }

        public void SetBrowsePropertyBasic()
        {
            Setup.propertyGridBasic.SelectedObject = Basic;
        }

        public void SetBrowsePropertyOther()
        {
            browseOther = (OtherProperty)Other.Clone();
            Setup.propertyGridOther.SelectedObject = browseOther;
        }

        /// <summary>
        /// Takes the Other tab's edits back into the holder.
        /// </summary>
        public void GetBrowsePropertyOther()
        {
            if (browseOther != null)
            {
                Other = (OtherProperty)browseOther.Clone();
            }
        }

        /// <summary>
        /// The settings as they are stored in the project file, one Name=value each. The program file
        /// is not one of them: it follows the project's active program.
        /// </summary>
        public Dictionary<string, string> GetSettings()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            foreach (KeyValuePair<object, PropertyDescriptor> setting in StoredSettings())
            {
                settings[setting.Value.Name] = setting.Value.Converter.ConvertToInvariantString(setting.Value.GetValue(setting.Key));
            }
            return settings;
        }

        public void SetSettings(Dictionary<string, string> settings)
        {
            foreach (KeyValuePair<object, PropertyDescriptor> setting in StoredSettings())
            {
                PropertyDescriptor pd = setting.Value;
                string value;
                if (settings.TryGetValue(pd.Name, out value))
                {
                    try
                    {
                        pd.SetValue(setting.Key, pd.Converter.ConvertFromInvariantString(value));
                    }
                    catch (Exception)
                    {
                        Setup.Output("Setting " + pd.Name + " is not valid: " + value);
                    }
                }
            }
        }

        /// <summary>
        /// Every editable setting of the Basic and Other parts, with the part that holds it.
        /// </summary>
        private IEnumerable<KeyValuePair<object, PropertyDescriptor>> StoredSettings()
        {
            foreach (object part in new object[] { Basic, Other })
            {
                foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(part))
                {
                    if (!pd.IsReadOnly)
                    {
                        yield return new KeyValuePair<object, PropertyDescriptor>(part, pd);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The Basic tab: the program file and its address offset.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BasicProperty
    {
        private string hexaFileName = string.Empty;

        [DisplayName("Program File"), ReadOnly(true)]
        public string HexaFileName
        {
            get { return hexaFileName; }
            set { hexaFileName = (!string.IsNullOrEmpty(value) && File.Exists(value)) ? value : string.Empty; }
        }

        [DisplayName("Enable Offset")]
        public bool IsEnableOffset { get; set; }

        [DisplayName("Offset (hex)")]
        public string OffsetValue { get; set; } = "0";

        public override string ToString()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// The Other tab: security, option bytes, OCD ID, OFS, read file and unique code.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OtherProperty : ICloneable
    {
        [DisplayName("Prohibit Erase")]
        public bool ProhibitErase { get; set; }

        [DisplayName("Prohibit Program")]
        public bool ProhibitProgram { get; set; }

        [DisplayName("Prohibit Read")]
        public bool ProhibitRead { get; set; }

        [DisplayName("Option Bytes (hex)")]
        public string OptionBytes { get; set; } = "FFFFFFFF";

        [DisplayName("OCD Security ID (hex)")]
        public string OcdSecurityId { get; set; } = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        [DisplayName("OFS Value (hex)")]
        public string OfsValue { get; set; } = "FFFFFFFF";

        [DisplayName("OFS File")]
        public string OfsFile { get; set; } = string.Empty;

        [DisplayName("Read File")]
        public string ReadFile { get; set; } = string.Empty;

        [DisplayName("Unique Code")]
        public bool IsUniqueCode { get; set; }

        [DisplayName("Unique Code Address (hex)")]
        public string UniqueCodeAddress { get; set; } = "00000000";

        [DisplayName("Unique Code Value (hex)")]
        public string UniqueCodeValue { get; set; } = "00000000";

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
