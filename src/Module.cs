/*
 * Holds one radio module's parameter set as separate byte fields and converts it to and from a
 * 12-byte frame. Bytes 3 to 11 of the frame carry the parameters, and several fields share a byte
 * as bit groups. The class also holds the bilingual text for the settings UI: option lists indexed
 * by decoded field values, and label arrays indexed by language, 0 for English and 1 for Chinese
 * as in Language. GetModelsType maps a name code, a frequency index and a power to a model string.
 * EnumStrGet builds input-range hints whose channel limit depends on the model string held in
 * E22.deviceModelsType.
 */
using System;

namespace RF_Setting_E22_
{
   public class Module
    {
        /// <summary>
        /// 模块地址
        /// </summary>
        public byte AddrH;
        /// <summary>
        /// AddrH goes to frame byte 3 and AddrL to byte 4, in both directions of conversion.
        /// </summary>
        public byte AddrL;
        /// <summary>
        /// 网络ID
        /// </summary>
        public byte NETID;
        /// <summary>
        /// 频率信道
        /// </summary>
        public byte Channel;
        /// <summary>
        /// 密钥
        /// </summary>
         public byte KeysH;
         /// <summary>
         /// KeysH and KeysL fill frame bytes 10 and 11. ConvertByteParamToBuff writes them, so they
         /// also appear in ParamToString's output.
         /// </summary>
         public byte KeysL;
       /// <summary>
       /// 数据RSSI
       /// </summary>
        public byte RSSI;
        /// <summary>
        /// 信道RSSI
        /// </summary>
        public byte ChannelRSSI;
        /// <summary>
        /// LBT使能
        /// </summary>
        public byte LBT;
        /// <summary>
        /// WOR周期
        /// </summary>
        public byte WOR;
        /// <summary>
        /// 中继使能
        /// </summary>
        public byte RelayEnable;
        /// <summary>
        /// 传输方式
        /// </summary>
        public byte TranslateMode;
              /// <summary>
              /// 串口速率
              /// </summary>
        public byte UartRate;
        /// <summary>
        /// 空中速率
        /// </summary>
        public byte AirRate;
        /// <summary>
        /// WOR角色
        /// </summary>
        public byte WorEnable;
        /// <summary>
        /// 数据包大小
        /// </summary>
        public byte PacketLen;
          /// <summary>
        /// 功率
        /// </summary>
        public byte Power;
        /// <summary>
        /// 校验方式
        /// </summary>
        public byte UartParity;

        /// <summary>
        /// 固件版本号
        /// </summary>
        public byte Version;
         /// <summary>
        /// 设备名称代码
        /// </summary>
        public ushort Name;

        public byte myFrequency;
        public byte myAirRate;
        public byte myPower;
        public byte defAirRate;
        public byte defChannel;

        /// <summary>
        /// 获取型号
        /// </summary>
        /// <param name="name">设备名称</param>
        /// <param name="frequency">频率代码</param>
        /// <param name="power">功率代码</param>
        /// <returns></returns>
        public string GetModelsType(ushort name, int frequency, int power)
        {
            
        // frequency is 1-based into Frequency_enum, so 4 reads "433MHz". 0 or above 11 throws. A
        // power other than 22 or 30 falls through to the empty last entry.
        if (name == 0x22)
        {
            if (Frequency_enum[frequency - 1] == "433MHz" || Frequency_enum[frequency - 1] == "400MHz")
            {
                if (22 == power)
                {
                    return ModulesType_enum[0];
                }
                else if (30 == power)
                {
                    return ModulesType_enum[1];
                }
            }
            else if (Frequency_enum[frequency - 1] == "230MHz")
            {
                if (22 == power)
                {
                    return ModulesType_enum[2];
                }
                else if (30 == power)
                {
                    return ModulesType_enum[3];
                }
            }
            else if (Frequency_enum[frequency - 1] == "900MHz")
            {
                if (22 == power)
                {
                    return ModulesType_enum[4];
                }
                else if (30 == power)
                {
                    return ModulesType_enum[5];
                }
            }
        }
        if (name == 0x90)
        {
            // Power is not consulted for this code. 433MHz and 400MHz give index 6 and 230MHz
            // gives index 7; 900MHz or any other frequency reaches the empty entry.
            if (Frequency_enum[frequency - 1] == "433MHz" || Frequency_enum[frequency - 1] == "400MHz")
            {
                return ModulesType_enum[6];
            }
            else if (Frequency_enum[frequency - 1] == "230MHz")
            {
                return ModulesType_enum[7];
            }
        }
            // Also reached for any name code other than the two tested above.
            return ModulesType_enum[8];
            

        
        }

        /// <summary>
        /// value picks the row of TextBox_Limit and lan the column, 0 English and 1 Chinese. An
        /// empty model string returns "" before any indexing.
        /// </summary>
        public string EnumStrGet(TextBoxEnum value, byte lan)
        {
            if (E22.deviceModelsType == "")
            {
                return "";
            }
            string channelLimitEN;
            string channelLimitCH;
            // Characters 4 to 6 of the model string pick the channel limit. For example,
            // "E22-230T30S" gives "230" and 0 -- 64, while "E90-DTU(400SL37)" gives "DTU" and
            // falls to the 0 -- 83 default. A non-empty string shorter than seven characters makes
            // Substring throw.
            if (E22.deviceModelsType.Substring(4, 3) == "400")
            {
                channelLimitEN = "Decimal Format, 0 -- 84";
                channelLimitCH = "十进制, 0 -- 84";
            }
            else if (E22.deviceModelsType.Substring(4, 3) == "230")
            {
                channelLimitEN = "Decimal Format, 0 -- 64";
                channelLimitCH = "十进制, 0 -- 64";
            }
            else if (E22.deviceModelsType.Substring(4, 3) == "900")
            {
                channelLimitEN = "Decimal Format, 0 -- 81";
                channelLimitCH = "十进制, 0 -- 81";
            }
            else
            {
                channelLimitEN = "Decimal Format, 0 -- 83";
                channelLimitCH = "十进制, 0 -- 83";
            }
            // Row order follows TextBoxEnum: address, channel, network ID, key.
            string[,] TextBox_Limit = 
                {
                      {"Decimal Format，0 -- 65535", "十进制，0 -- 65535"},
                        {channelLimitEN, channelLimitCH},
                        {"Decimal Format，0 -- 255", "十进制，0 -- 255"},
                        {"Decimal Format，0 -- 65535", "十进制，0 -- 65535"}
                };
            return TextBox_Limit[(int)value, lan];
        }

        /// <summary>
        /// 解析返回参数
        /// </summary>
        /// <param name="buff"></param>
        public void ConvertBuffToByteParam(byte[] buff)
        {
            // buff[0] to buff[2] are not read, and buff must hold at least 12 bytes. Example:
            // buff[6] = 0x62 (0110 0010) decodes to UartRate 3 ("9600bps"), UartParity 0 ("8N1")
            // and AirRate 2 ("2.4Kbps").
            AddrH = buff[3];
            AddrL = buff[4];
            NETID = buff[5];
            UartRate = (byte)((buff[6] >> 5) & 7);
            // Two bits give four parity codes. UartParity_enum has an entry for each, with codes 0
            // and 3 both shown as "8N1".
            UartParity = (byte)((buff[6] >> 3) & 3);
            AirRate = (byte)((buff[6] >> 0) & 7);
            // buff[7]: bits 7-6 are the packet size, bit 5 is channel RSSI and bits 1-0 are the
            // power. Bits 4-2 are dropped.
            PacketLen = (byte)((buff[7] >> 6) & 3);
            ChannelRSSI = (byte)((buff[7] >> 5) & 1);
            Power = (byte)((buff[7] >> 0) & 3);
            Channel = buff[8];
            // buff[9] packs five one-bit flags from bit 7 down to bit 3, with the WOR cycle in the
            // low three bits.
            RSSI = (byte)((buff[9] >> 7) & 1);
            TranslateMode = (byte)((buff[9] >> 6) & 1);
            RelayEnable = (byte)((buff[9] >> 5) & 1);
            LBT = (byte)((buff[9] >> 4) & 1);
            WorEnable = (byte)((buff[9] >> 3) & 1);
            WOR = (byte)((buff[9] >> 0) & 7);
            KeysH = buff[10];
            KeysL = buff[11];
        }
        public void ConvertByteParamToBuff(ref byte[] buff)
        {
            // Writes three fixed header bytes, then packs the fields back into the bit positions
            // ConvertBuffToByteParam reads. Each field must fit its width: three bits for
            // UartRate, AirRate and WOR, two for UartParity, PacketLen and Power, and one for each
            // flag. A wider value spills into its neighbour through the OR; AirRate 8, for
            // example, sets UartParity's low bit. buff needs at least 12 elements.
            buff[0] = 0xC0;
            buff[1] = 0x00;
            buff[2] = 0x09;
            buff[3] = AddrH;
            buff[4] = AddrL;
            buff[5] = NETID;
            // Example: UartRate 3, UartParity 0 and AirRate 2 give (3 << 5) | 0 | 2 = 0x62, the
            // reverse of the decode example.
            buff[6] = (byte)((UartRate << 5) | (UartParity << 3) | AirRate);
            // Bits 4-2 of this byte come out zero when each field is within its width.
            buff[7] = (byte)((PacketLen << 6) | (ChannelRSSI << 5) | Power);
            buff[8] = Channel;
            buff[9] = (byte)((RSSI << 7) | (TranslateMode << 6) | (RelayEnable << 5) | (LBT << 4) | (WorEnable << 3) | (WOR << 0));
            buff[10] = KeysH;
            buff[11] = KeysL;
        }

        /// <summary>
        /// Formats the 12-byte frame as lowercase hex, each byte prefixed by " 0x", so the string
        /// starts with a space. PadLeft keeps single digits two wide, so 0x09 shows as " 0x09" and
        /// 0xC0 as " 0xc0".
        /// </summary>
        public string ParamToString()
        {
            string p = "";
            // A fresh array is built on each call, so formatting leaves every caller's frame
            // untouched.
            byte[] arr = new byte[12];
            ConvertByteParamToBuff(ref arr);
            for (byte i = 0; i < arr.Length; i++)
            {
                p = p + " 0x" + Convert.ToString(arr[i], 16).PadLeft(2, '0');
            }
            return p;
        }
        /// <summary>
        /// 下拉菜单选项
        /// </summary>
        public string[] LBT_enum_EN = new string[] { "Disable", "Enable" };
        /// <summary>
        /// These flag lists, like LBT_enum_EN above, are indexed by one-bit fields: 0 for the first
        /// entry and 1 for the second.
        /// </summary>
        public string[] RSSI_enum_EN = new string[] { "Disable", "Enable" };
        public string[] ChannelRSSI_enum_EN = new string[] { "Disable", "Enable" };
        public string[] RelayEnable_enum_EN = new string[] { "Disable", "Enable" };
        public string[] TranslateMode_enum_EN = new string[] { "Normal", "Fixed" };
        public string[] WorEnable_enum_EN = new string[] { "Recieve", "Translate" };

        /// <summary>
        /// The Chinese lists hold the same options in the same order as the English ones, so one
        /// decoded value indexes either.
        /// </summary>
        public string[] LBT_enum_CH = new string[] { "关闭", "打开" };
        public string[] RSSI_enum_CH = new string[] { "关闭", "打开" };
        public string[] ChannelRSSI_enum_CH = new string[] { "关闭", "打开" };
        public string[] RelayEnable_enum_CH = new string[] { "关闭", "打开" };
        public string[] TranslateMode_enum_CH = new string[] { "透传", "定点" };
        public string[] WorEnable_enum_CH = new string[] { "接收方", "发送方" };
        /// <summary>
        /// 支持的型号
        /// </summary>
        public string[] ModulesType_enum = new string[] { "E22-400T22S", "E22-400T30S", "E22-230T22S", "E22-230T30S", "E22-900T22S", "E22-900T30S", "E90-DTU(400SL37)", "E90-DTU(230SL37)", "" };
        /// <summary>
        /// 支持频率
        /// </summary>
        public string[] Frequency_enum = new string[] { "170MHz", "230MHz", "315MHz", "433MHz", "470MHz", "780MHz", "868MHz", "915MHz", "2.4GHz", "400MHz", "900MHz"};
        /// <summary>
        /// 串口速率
        /// </summary>
        public string[] UartRate_enum = new string[] { "1200bps", "2400bps", "4800bps", "9600bps", "19200bps", "38400bps", "57600bps", "115200bps" };
        /// <summary>
        /// 空中速率
        /// </summary>
        public string[] AirRate_enum = new string[] { "0.3Kbps", "1.2Kbps", "2.4Kbps", "4.8Kbps", "9.6Kbps", "19.2Kbps", "38.4Kbps", "62.5Kbps" };
        /// <summary>
        /// WOR周期
        /// </summary>
        public string[] WOR_enum = new string[] { "500ms", "1000ms", "1500ms", "2000ms", "2500ms", "3000ms", "3500ms", "4000ms" };
        /// <summary>
        /// 数据包大小
        /// </summary>
        public string[] PacketLen_enum = new string[] { "240 Bytes", "128 Bytes", "64 Bytes", "32 Bytes" };
        /// <summary>
        /// 功率
        /// </summary>
        public string[] Power_enum = new string[] { "22dbm", "17dbm", "13dbm", "10dbm" };
        /// <summary>
        /// 校验方式
        /// </summary>
        public string[] UartParity_enum = new string[] { "8N1", "8O1", "8E1", "8N1" };
         /// <summary>
        /// 设置界面文本
        /// </summary>
        public string[] Addr_lable = new string[] { "Addres", "模块地址" };
        /// <summary>
        /// Like Addr_lable, each label array holds English at index 0 and Chinese at index 1,
        /// matching Language.
        /// </summary>
        public string[] NETID_lable = new string[] { "NET  ID", "网络  ID" };
        public string[] Channel_lable = new string[] { "Channel", "频率信道" };
        public string[] Keys_label = new string[] { "Key", "密     钥" };
        public string[] RssiEnable_lable = new string[] { "Packet RSSI", "数据RSSI" };
        public string[] ChannelRssi_lable = new string[] { "Channel RSSI", "信道RSSI" };
        public string[] LbtEnable_lable = new string[] { "LBT", "LBT 使能" };
        public string[] WorCycle_label = new string[] { "Wor Cycle", "WOR周期" };
        public string[] RelayEnable_lable = new string[] { "Relay", "中继使能" };
        public string[] TranslateMode_lable = new string[] { "Tran Mode", "传输方式" };
        public string[] UartRate_lable = new string[] { "Baud Rate", "波 特 率" };
        public string[] AirRate_lable = new string[] { "Air Rate", "空中速率" };
        public string[] WorEnable_label = new string[] { "WOR Role", "WOR角色" };
        public string[] PacketLen_lable = new string[] { "Packet Size", "分包包长" };
        public string[] Power_lable = new string[] { "Power", "模块功率" };
        public string[] UartParity_lable = new string[] { "Parity", "奇偶校验" };
        public string[] Read_button_Text = new string[] { "Get Param", "读取参数" };
        public string[] SerialCtr_button_OpenText = new string[] { "Open Port", "打开串口" };
        public string[] SerialCtr_button_CloseText = new string[] { "Close Port", "关闭串口" };
        public string[] Write_Param_button_Text = new string[] { "Set Param", "写入参数" };
        public string[] Supported_button_Text = new string[] { "Modules", "查看支持型号" };
        public string[] Preset_button_Text = new string[] { "Param Reset", "恢复出厂设置" };
        public string[] Company_Lable = new string[] { "Copyright@ Contoso Radio Works", "本软件所属权归示例无线公司所有" };
        public string[] Link_Lable = new string[] { "Website：www.contoso.example", "官方网站：www.contoso.example" };
        public string[] PortClosed_Text = new string[] { "Please open the port first", "请先打开串口" };
        public string[] NoAnswer_Text = new string[] { "No answer from the module", "模块无应答" };
        /// <summary>
        /// 语言类别
        /// </summary>
        public enum Language : int
        {
            /// <summary>
            /// These values match the column order of the label arrays and of the table in
            /// EnumStrGet.
            /// </summary>
            English = 0,
            Chinese = 1
        }

        /// <summary>
        /// Starts in Chinese.
        /// </summary>
        public byte LanguageFlag = (byte)Language.Chinese;
        /// <summary>
        /// 输入框内容
        /// </summary>
        public enum TextBoxEnum : int
        {
            /// <summary>
            /// These values are the row indices of TextBox_Limit in EnumStrGet, so their order must
            /// stay in step with that table.
            /// </summary>
            AddrSet_Order = 0,
            ChannelSet_Order = 1,
            NETIDSet_Order = 2,
            KeysSet_Order = 3
        }
    }
}
