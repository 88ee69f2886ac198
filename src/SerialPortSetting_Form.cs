/*
 * Lets the user pick a serial port belonging to one USB device identity and hands the choice back
 * through ComPortName. On load the combo box shows only the previously chosen name. Opening the
 * drop-down queries WMI Win32_PnPEntity, builds a five-segment, backslash-separated ID for each
 * matching device and turns each ID into a display name with MakeComPortDispName. OK accepts the
 * selection only when the handler's CheckComPortOpen returns true. The stored name is the display
 * string, not a bare COM name, and CheckComPortConnection compares against that same display form.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class SerialPortSetting_Form : Form
    {
        //VID:PID=0000:0002
        private const string HARDWARE_ID_VID_PID = @"USB\VID_0000&PID_0002&";
        /// <summary>
        /// Ends in a backslash because it is matched against PNPDeviceID, whereas the pattern above
        /// is matched against the first HardwareID entry.
        /// </summary>
        private const string DEVICE_ID_VID_PID = @"USB\VID_0000&PID_0002\";

        /// <summary>
        /// Refilled by every drop-down and by CheckComPortConnection; it is null when no device
        /// matched.
        /// </summary>
        public string[] m_strSerialPortID = null;

        private string m_strComPort;
        public LcComHandler m_LcComHandler = new LcComHandler();

        public string ComPortName
        {
            get
            {
                return (m_strComPort);
            }
            set
            {
                m_strComPort = value;
            }
        }
        public SerialPortSetting_Form()
        {
            InitializeComponent();
        }
        private void SerialPortSetting_Form_Load(object sender, EventArgs e)
        {
            comboBox_COMPort.Items.Clear();
            // Shows only the name set through ComPortName before the form opens; the full list is
            // built on drop-down.
            if (m_strComPort != null)
            {
                comboBox_COMPort.Items.Add(m_strComPort);
                comboBox_COMPort.SelectedIndex = 0;
            }
        }
        private void ComboBox_COMPort_DropDown(object sender, EventArgs e)
        {
            // Rebuilt on every drop-down, so devices that have gone away drop off the list. Clear
            // leaves nothing selected, so the first entry added becomes selected.
            comboBox_COMPort.Items.Clear();

            {
                m_strSerialPortID = GetSerialPortNames_Win32_PnPEntity();
                if (m_strSerialPortID != null)
                {
                    foreach (string strUrl in m_strSerialPortID)
                    {
                        string strComPort = null;
                        if (MakeComPortDispName(strUrl, ref strComPort))
                        {
                            comboBox_COMPort.Items.Add(strComPort);

                            if (comboBox_COMPort.SelectedIndex == -1)
                            {
                                comboBox_COMPort.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
        }
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void Button_OK_Click(object sender, EventArgs e)
        {
            // Controls are locked while the port is checked and unlocked on both outcomes; on
            // failure the dialog stays open.
            ChangeItemEnabled(false);

            string strCOMPort = (string)comboBox_COMPort.SelectedItem;
            {
                if (m_LcComHandler.CheckComPortOpen(strCOMPort))
                {
                    m_strComPort = (string)comboBox_COMPort.SelectedItem;

                    ChangeItemEnabled(true);

                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    ChangeItemEnabled(true);
                }
            }
        }

        public string[] GetSerialPortNames_Win32_PnPEntity()
        {
            ArrayList aryNames = new ArrayList();
            // Captures the first COM1 to COM999 in a friendly name, so "USB Serial Device (COM12)"
            // yields COM12.
            Regex rgba = new Regex(@"(COM[1-9][0-9]?[0-9]?)");

            ManagementClass searcher = new ManagementClass("Win32_PnPEntity");
            {
                foreach (ManagementObject mo in searcher.GetInstances().Cast<ManagementObject>())
                {
                    string strDeviceID = (string)mo.GetPropertyValue("PNPDeviceID");
                    if (string.IsNullOrEmpty(strDeviceID) || strDeviceID.Contains(DEVICE_ID_VID_PID) == false) continue;

                    string[] arrDeviceID = strDeviceID.Split('\\');
                    string xxx = arrDeviceID[0];
                    string VIDxxx = arrDeviceID[1];
                    string USBxxx = arrDeviceID[2];

                    {
                        string[] hwids = (string[])mo.GetPropertyValue("HardwareID");
                        if (hwids == null || hwids[0].Contains(HARDWARE_ID_VID_PID) == false) continue;

                        // Splitting on both separators, index 3 is the text after the second
                        // ampersand up to the next separator, so "USB\VID_a&PID_b&XYZ" gives XYZ.
                        string serialname = hwids[0].Split('\\', '&')[3];

                        //add the friendly name
                        string strDeviceName = (string)mo.GetPropertyValue("Name");
                        if (string.IsNullOrEmpty(strDeviceName) || rgba.IsMatch(strDeviceName) == false) continue;

                        string strComPortName = rgba.Match(strDeviceName).Captures[0].Value;

                        // Produces five segments: the first two PNPDeviceID segments, the
                        // hardware-ID part, the third PNPDeviceID segment and the COM name.
                        // MakeComPortDispName rejects any other count.
                        string strDevName = xxx + "\\" + VIDxxx + "\\" + serialname + "\\" + USBxxx + "\\" + strComPortName;
                        aryNames.Add(strDevName);
                    }
                }
            }

            // Returns null rather than an empty array when nothing matched, so callers test for
            // null.
            if (aryNames.Count > 0)
            {
                int iCnt = 0;
                string[] sPortNameary = new string[aryNames.Count];
                foreach (object obj in aryNames)
                {
                    sPortNameary[iCnt++] = obj.ToString();
                }
                return sPortNameary;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same shape built from Win32_SerialPort, with the COM name taken from DeviceID. The null
        /// serialname concatenates as an empty third segment, so the ID still has five segments.
        /// </summary>
        public string[] GetSerialPortNames_Win32_SerialPort()
        {
            ArrayList aryNames = new ArrayList();

            ManagementClass searcher = new ManagementClass("Win32_SerialPort");
            {
                foreach (ManagementObject mo in searcher.GetInstances().Cast<ManagementObject>())
                {
                    string strDeviceID = (string)mo.GetPropertyValue("PNPDeviceID");
                    if (string.IsNullOrEmpty(strDeviceID) || strDeviceID.Contains(DEVICE_ID_VID_PID) == false) continue;

                    string[] arrDeviceID = strDeviceID.Split('\\');
                    string xxx = arrDeviceID[0];
                    string VIDxxx = arrDeviceID[1];
                    string USBxxx = arrDeviceID[2];

                    string serialname = null;

                    //add the friendly name
                    strDeviceID = (string)mo.GetPropertyValue("DeviceID");
                    if (string.IsNullOrEmpty(strDeviceID)) continue;

                    string strComPortName = strDeviceID;

                    string strDevName = xxx + "\\" + VIDxxx + "\\" + serialname + "\\" + USBxxx + "\\" + strComPortName;
                    aryNames.Add(strDevName);
                }
            }

            if (aryNames.Count > 0)
            {
                int iCnt = 0;
                string[] sPortNameary = new string[aryNames.Count];
                foreach (object obj in aryNames)
                {
                    sPortNameary[iCnt++] = obj.ToString();
                }
                return sPortNameary;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Queries the devices again and returns true only when one of them yields exactly the
        /// given display name.
        /// </summary>
        public bool CheckComPortConnection(string strComPort)
        {
            bool bRetc = false;

            m_strSerialPortID = GetSerialPortNames_Win32_PnPEntity();
            if (m_strSerialPortID != null)
            {
                foreach (string strUrl in m_strSerialPortID)
                {
                    string strComPortName = null;
                    if (MakeComPortDispName(strUrl, ref strComPortName))
                    {
                        if (strComPort == strComPortName)
                        {
                            bRetc = true;
                            break;
                        }
                    }
                }
            }

            return bRetc;
        }
        public bool MakeComPortDispName(string strSerialPortID, ref string strComPortName)
        {
            string[] strName;
            const string comMessage = "";

            if (string.IsNullOrEmpty(strSerialPortID)) return false;

            // Expects the five-segment ID from the GetSerialPortNames methods; any other shape
            // returns false and leaves strComPortName untouched.
            strName = strSerialPortID.Split('\\');
            if (strName.Length != 5)
            {
                return (false);
            }

            byte len;
            string s2;
            // The character at index 12 of the fourth segment, read as a hex digit, sets how many
            // leading characters are shown, so "ABCDEFGHIJKL5XY" gives "ABCDE". If that character
            // is not hex, the whole segment is used.
            if (byte.TryParse(strName[3].Substring(12, 1), System.Globalization.NumberStyles.HexNumber, null, out len))
            {
                s2 = strName[3].Substring(0, len);
            }
            else
            {
                s2 = strName[3];
            }

            // Result is a fixed prefix, then ": ", the trimmed segment and the COM name in
            // parentheses, for example ": ABCDE(COM3)" after the prefix.
            string strDispName = "EFP-LC2" + comMessage + ": " + s2 + "(" + strName[4] + ")";

            strComPortName = strDispName;

            return true;
        }

        public void ChangeItemEnabled(bool bEnabled)
        {
            comboBox_COMPort.Enabled = bEnabled;

            button_OK.Enabled = bEnabled;
            button_Cancel.Enabled = bEnabled;
        }
    }
}
