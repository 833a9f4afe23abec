/*
 * Builds a settings form for a radio module and moves its parameters between the form's controls,
 * a Module object that holds the fields and captions, and a DataInterface serial link. Reading
 * runs two request/answer exchanges through Ask; the first identifies the model and sets the
 * static deviceModelsType used for input hints, and the second fills the parameter fields. Writing
 * first validates the four text boxes, copies every control into Module, and sends the frame built
 * from those fields; the module's answer is decoded back into the form. Language changes rewrite
 * every caption and refill the translated drop-down lists while keeping their selections.
 */
using System;
using System.Windows.Forms;

namespace RF_Setting_E22_
{
    public partial class E22 : Form
    {
        // 读取参数时由 GetModelsType 给出的型号，EnumStrGet 据此给出输入提示
        public static string deviceModelsType = "";
        Module module = new Module();
        DataInterface dataInterface = new DataInterface();

        /// <summary>
        /// Order matters here: Language_comboBox starts with no selection, so setting its index
        /// raises SelectedIndexChanged, which runs LanguageSet and fills the six translated lists
        /// before ParamShow selects entries in them; selecting an index in an empty ComboBox
        /// throws.
        /// </summary>
        public E22()
        {
            InitializeComponent();
            // The port list is read once at construction, and Port_comboBox keeps the default
            // editable style, so any port path can also be typed in.
            Port_comboBox.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            Baud_comboBox.Items.AddRange(new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            // Index 3 is "9600" in the list above, and index 0 of the parity list is "None".
            Baud_comboBox.SelectedIndex = 3;
            Parity_comboBox.Items.AddRange(new string[] { "None", "Odd", "Even" });
            Parity_comboBox.SelectedIndex = 0;
            UartRate_comboBox.Items.AddRange(module.UartRate_enum);
            UartParity_comboBox.Items.AddRange(module.UartParity_enum);
            AirRate_comboBox.Items.AddRange(module.AirRate_enum);
            PacketLen_comboBox.Items.AddRange(module.PacketLen_enum);
            Power_comboBox.Items.AddRange(module.Power_enum);
            WOR_comboBox.Items.AddRange(module.WOR_enum);
            // 选中项即 LanguageFlag，由事件设置全部文本
            Language_comboBox.Items.AddRange(new string[] { "English", "中文" });
            Language_comboBox.SelectedIndex = module.LanguageFlag;
            ParamShow();
        }

        // 按 LanguageFlag 设置界面文本
        void LanguageSet()
        {
            byte lan = module.LanguageFlag;
            Addr_label.Text = module.Addr_lable[lan];
            NETID_label.Text = module.NETID_lable[lan];
            Channel_label.Text = module.Channel_lable[lan];
            Keys_label.Text = module.Keys_label[lan];
            RssiEnable_label.Text = module.RssiEnable_lable[lan];
            ChannelRssi_label.Text = module.ChannelRssi_lable[lan];
            LbtEnable_label.Text = module.LbtEnable_lable[lan];
            WorCycle_label.Text = module.WorCycle_label[lan];
            RelayEnable_label.Text = module.RelayEnable_lable[lan];
            TranslateMode_label.Text = module.TranslateMode_lable[lan];
            UartRate_label.Text = module.UartRate_lable[lan];
            AirRate_label.Text = module.AirRate_lable[lan];
            WorEnable_label.Text = module.WorEnable_label[lan];
            PacketLen_label.Text = module.PacketLen_lable[lan];
            Power_label.Text = module.Power_lable[lan];
            UartParity_label.Text = module.UartParity_lable[lan];
            Read_button.Text = module.Read_button_Text[lan];
            Write_Param_button.Text = module.Write_Param_button_Text[lan];
            Supported_button.Text = module.Supported_button_Text[lan];
            Preset_button.Text = module.Preset_button_Text[lan];
            Company_label.Text = module.Company_Lable[lan];
            Link_label.Text = module.Link_Lable[lan];
            SerialCtr_buttonTextSet();
            ListSet(LBT_comboBox, lan == (byte)Module.Language.English ? module.LBT_enum_EN : module.LBT_enum_CH);
            ListSet(RSSI_comboBox, lan == (byte)Module.Language.English ? module.RSSI_enum_EN : module.RSSI_enum_CH);
            ListSet(ChannelRSSI_comboBox, lan == (byte)Module.Language.English ? module.ChannelRSSI_enum_EN : module.ChannelRSSI_enum_CH);
            ListSet(RelayEnable_comboBox, lan == (byte)Module.Language.English ? module.RelayEnable_enum_EN : module.RelayEnable_enum_CH);
            ListSet(TranslateMode_comboBox, lan == (byte)Module.Language.English ? module.TranslateMode_enum_EN : module.TranslateMode_enum_CH);
            ListSet(WorEnable_comboBox, lan == (byte)Module.Language.English ? module.WorEnable_enum_EN : module.WorEnable_enum_CH);
            HintSet();
        }

        // 换语言时重填下拉列表，保留选中项
        void ListSet(ComboBox box, string[] items)
        {
            // Items.Clear resets SelectedIndex to -1, so the index is saved first and reapplied;
            // this works because both language arrays of each list are used as having the same
            // length and order, and a saved -1 leaves the box unselected.
            int index = box.SelectedIndex;
            box.Items.Clear();
            box.Items.AddRange(items);
            box.SelectedIndex = index;
        }

        void SerialCtr_buttonTextSet()
        {
            // The caption follows the port's actual state, so a failed open still shows the open
            // text.
            SerialCtr_button.Text = dataInterface.IsOpen() ? module.SerialCtr_button_CloseText[module.LanguageFlag] : module.SerialCtr_button_OpenText[module.LanguageFlag];
        }

        // 输入框提示，型号未知时为空
        void HintSet()
        {
            toolTip1.SetToolTip(AddrSet_textBox, module.EnumStrGet(Module.TextBoxEnum.AddrSet_Order, module.LanguageFlag));
            toolTip1.SetToolTip(ChannelSet_textBox, module.EnumStrGet(Module.TextBoxEnum.ChannelSet_Order, module.LanguageFlag));
            toolTip1.SetToolTip(NETIDSet_textBox, module.EnumStrGet(Module.TextBoxEnum.NETIDSet_Order, module.LanguageFlag));
            toolTip1.SetToolTip(KeysSet_textBox, module.EnumStrGet(Module.TextBoxEnum.KeysSet_Order, module.LanguageFlag));
        }

        // 显示模块参数，地址和密钥高字节在前
        void ParamShow()
        {
            // Shifts the high byte up by 8 bits and ORs in the low byte, e.g. AddrH 0x04 and AddrL
            // 0xD2 give 4 * 256 + 210 = 1234.
            AddrSet_textBox.Text = (module.AddrH << 8 | module.AddrL).ToString();
            NETIDSet_textBox.Text = module.NETID.ToString();
            ChannelSet_textBox.Text = module.Channel.ToString();
            KeysSet_textBox.Text = (module.KeysH << 8 | module.KeysL).ToString();
            // Each combo index is the raw parameter value, so a stored value outside a list's
            // range would throw here.
            UartRate_comboBox.SelectedIndex = module.UartRate;
            UartParity_comboBox.SelectedIndex = module.UartParity;
            AirRate_comboBox.SelectedIndex = module.AirRate;
            PacketLen_comboBox.SelectedIndex = module.PacketLen;
            Power_comboBox.SelectedIndex = module.Power;
            RSSI_comboBox.SelectedIndex = module.RSSI;
            ChannelRSSI_comboBox.SelectedIndex = module.ChannelRSSI;
            LBT_comboBox.SelectedIndex = module.LBT;
            TranslateMode_comboBox.SelectedIndex = module.TranslateMode;
            RelayEnable_comboBox.SelectedIndex = module.RelayEnable;
            WorEnable_comboBox.SelectedIndex = module.WorEnable;
            WOR_comboBox.SelectedIndex = module.WOR;
        }

        private void Language_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            module.LanguageFlag = (byte)Language_comboBox.SelectedIndex;
            LanguageSet();
        }

        private void SerialCtr_button_Click(object sender, EventArgs e)
        {
            if (dataInterface.IsOpen())
            {
                dataInterface.Close();
            }
            else
            {
                dataInterface.Open(Port_comboBox.Text, Baud_comboBox.Text, Parity_comboBox.Text);
            }
            SerialCtr_buttonTextSet();
        }

        private void Supported_button_Click(object sender, EventArgs e)
        {
            string models = "";
            // Empty entries in the model table are skipped; each remaining name ends with CRLF,
            // including the last.
            foreach (string model in module.ModulesType_enum)
            {
                if (model != "")
                {
                    models += model + "\r\n";
                }
            }
            MessageBox.Show(models, module.Supported_button_Text[module.LanguageFlag]);
        }

        // 发送命令并等待应答；串口未打开或无应答时提示并返回 false
        bool Ask(byte[] command, ref byte[] answer, byte length)
        {
            // Bytes left over from an earlier exchange are dropped so that they cannot be read as
            // this answer.
            dataInterface.Discard_data();
            if (dataInterface.Write_data(command, (byte)command.Length) == false)
            {
                MessageBox.Show(module.PortClosed_Text[module.LanguageFlag]);
                return false;
            }
            // Waits until length bytes have arrived; a failed read after that returns false
            // without a message.
            if (dataInterface.Wait_timeout(length) == false)
            {
                MessageBox.Show(module.NoAnswer_Text[module.LanguageFlag]);
                return false;
            }
            return dataInterface.Read_data(ref answer, length);
        }

        private void Read_button_Click(object sender, EventArgs e)
        {
            // Sized for the 12-byte parameter answer and reused for the 11-byte identity answer
            // before it.
            byte[] buff = new byte[12];
            // If the first exchange fails, nothing on the form or in Module changes.
            if (Ask(new byte[] { 0xC1, 0x80, 0x08 }, ref buff, 11) == false)
            {
                return;
            }
            module.Version = buff[3];
            // Big-endian: bytes 0x00, 0x22 give 0x0022.
            module.Name = (ushort)(buff[4] << 8 | buff[5]);
            module.myFrequency = buff[6];
            module.myAirRate = buff[7];
            module.myPower = buff[8];
            module.defAirRate = buff[9];
            module.defChannel = buff[10];
            // The model string is stored statically so EnumStrGet can choose range hints, and
            // HintSet runs before the second exchange so the hints update even if that exchange
            // fails.
            deviceModelsType = module.GetModelsType(module.Name, module.myFrequency, module.myPower);
            Model_label.Text = deviceModelsType;
            HintSet();
            // Only after this second answer are the parameter fields overwritten and shown.
            if (Ask(new byte[] { 0xC1, 0x00, 0x09 }, ref buff, 12) == false)
            {
                return;
            }
            module.ConvertBuffToByteParam(buff);
            ParamShow();
        }

        // 读取输入框；为空、非数字或超出范围时提示该项名称和范围
        bool TextBoxGet(TextBox box, Module.TextBoxEnum order, string[] caption, int max, out int value)
        {
            // TryParse rejects empty and non-numeric text, and the range check rejects negatives
            // and values above max, e.g. 256 for an 8-bit field.
            if (int.TryParse(box.Text, out value) && value >= 0 && value <= max)
            {
                return true;
            }
            // The message names the field in the current language and adds its range hint, which
            // is empty while the model is unknown.
            MessageBox.Show(caption[module.LanguageFlag] + ": " + module.EnumStrGet(order, module.LanguageFlag));
            return false;
        }

        private void Write_Param_button_Click(object sender, EventArgs e)
        {
            int addr, netid, channel, keys;
            // The || chain stops at the first bad box, so only that box is reported and no Module
            // field is changed unless all four pass.
            if (TextBoxGet(AddrSet_textBox, Module.TextBoxEnum.AddrSet_Order, module.Addr_lable, ushort.MaxValue, out addr) == false
                || TextBoxGet(NETIDSet_textBox, Module.TextBoxEnum.NETIDSet_Order, module.NETID_lable, byte.MaxValue, out netid) == false
                || TextBoxGet(ChannelSet_textBox, Module.TextBoxEnum.ChannelSet_Order, module.Channel_lable, byte.MaxValue, out channel) == false
                || TextBoxGet(KeysSet_textBox, Module.TextBoxEnum.KeysSet_Order, module.Keys_label, ushort.MaxValue, out keys) == false)
            {
                return;
            }
            // Splits the 16-bit value, e.g. 1234 gives AddrH 1234 >> 8 = 4 and AddrL 1234 & 0xFF =
            // 0xD2.
            module.AddrH = (byte)(addr >> 8);
            module.AddrL = (byte)addr;
            module.NETID = (byte)netid;
            module.Channel = (byte)channel;
            module.KeysH = (byte)(keys >> 8);
            module.KeysL = (byte)keys;
            module.UartRate = (byte)UartRate_comboBox.SelectedIndex;
            module.UartParity = (byte)UartParity_comboBox.SelectedIndex;
            module.AirRate = (byte)AirRate_comboBox.SelectedIndex;
            module.PacketLen = (byte)PacketLen_comboBox.SelectedIndex;
            module.Power = (byte)Power_comboBox.SelectedIndex;
            module.RSSI = (byte)RSSI_comboBox.SelectedIndex;
            module.ChannelRSSI = (byte)ChannelRSSI_comboBox.SelectedIndex;
            module.LBT = (byte)LBT_comboBox.SelectedIndex;
            module.TranslateMode = (byte)TranslateMode_comboBox.SelectedIndex;
            module.RelayEnable = (byte)RelayEnable_comboBox.SelectedIndex;
            module.WorEnable = (byte)WorEnable_comboBox.SelectedIndex;
            module.WOR = (byte)WOR_comboBox.SelectedIndex;
            ParamWrite();
        }

        // 写入模块参数，显示模块应答的参数
        void ParamWrite()
        {
            byte[] buff = new byte[12];
            module.ConvertByteParamToBuff(ref buff);
            // The same array is sent as the command and then overwritten by the 12-byte answer, so
            // the form shows what the module reports, not what was sent.
            if (Ask(buff, ref buff, 12) == false)
            {
                return;
            }
            module.ConvertBuffToByteParam(buff);
            ParamShow();
            // Formats the decoded fields, not the raw answer bytes.
            Status_label.Text = module.ParamToString();
        }

        // 恢复出厂设置：9600bps，WOR周期2000ms，默认空中速率和信道，其余为0
        private void Preset_button_Click(object sender, EventArgs e)
        {
            // Only Module fields are set, so the text boxes are not validated and a bad entry in
            // them does not block the reset.
            module.AddrH = module.AddrL = module.NETID = module.KeysH = module.KeysL = 0;
            module.UartParity = module.PacketLen = module.Power = module.RSSI = module.ChannelRSSI = 0;
            module.LBT = module.TranslateMode = module.RelayEnable = module.WorEnable = 0;
            module.UartRate = 3;
            module.WOR = 3;
            // These defaults come from the last successful identity read; without one, they keep
            // whatever values Module started with.
            module.AirRate = module.defAirRate;
            module.Channel = module.defChannel;
            // Showing before writing means the form holds the factory values even if the write
            // then fails.
            ParamShow();
            ParamWrite();
        }
    }
}
