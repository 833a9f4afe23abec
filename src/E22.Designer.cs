using System.Drawing;
using System.Windows.Forms;

namespace RF_Setting_E22_
{
    partial class E22
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Addr_label = new Label();
            this.AddrSet_textBox = new TextBox();
            this.NETID_label = new Label();
            this.NETIDSet_textBox = new TextBox();
            this.Channel_label = new Label();
            this.ChannelSet_textBox = new TextBox();
            this.Keys_label = new Label();
            this.KeysSet_textBox = new TextBox();
            this.UartRate_label = new Label();
            this.UartRate_comboBox = new ComboBox();
            this.UartParity_label = new Label();
            this.UartParity_comboBox = new ComboBox();
            this.AirRate_label = new Label();
            this.AirRate_comboBox = new ComboBox();
            this.PacketLen_label = new Label();
            this.PacketLen_comboBox = new ComboBox();
            this.Power_label = new Label();
            this.Power_comboBox = new ComboBox();
            this.RssiEnable_label = new Label();
            this.RSSI_comboBox = new ComboBox();
            this.ChannelRssi_label = new Label();
            this.ChannelRSSI_comboBox = new ComboBox();
            this.LbtEnable_label = new Label();
            this.LBT_comboBox = new ComboBox();
            this.TranslateMode_label = new Label();
            this.TranslateMode_comboBox = new ComboBox();
            this.RelayEnable_label = new Label();
            this.RelayEnable_comboBox = new ComboBox();
            this.WorEnable_label = new Label();
            this.WorEnable_comboBox = new ComboBox();
            this.WorCycle_label = new Label();
            this.WOR_comboBox = new ComboBox();
            this.Port_comboBox = new ComboBox();
            this.Baud_comboBox = new ComboBox();
            this.Parity_comboBox = new ComboBox();
            this.SerialCtr_button = new Button();
            this.Language_comboBox = new ComboBox();
            this.Read_button = new Button();
            this.Write_Param_button = new Button();
            this.Preset_button = new Button();
            this.Supported_button = new Button();
            this.Model_label = new Label();
            this.Status_label = new Label();
            this.Company_label = new Label();
            this.Link_label = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // Addr_label
            // 
            this.Addr_label.AutoSize = true;
            this.Addr_label.Location = new Point(12, 15);
            this.Addr_label.Name = "Addr_label";
            // 
            // AddrSet_textBox
            // 
            this.AddrSet_textBox.Location = new Point(95, 12);
            this.AddrSet_textBox.Name = "AddrSet_textBox";
            // 
            // NETID_label
            // 
            this.NETID_label.AutoSize = true;
            this.NETID_label.Location = new Point(12, 45);
            this.NETID_label.Name = "NETID_label";
            // 
            // NETIDSet_textBox
            // 
            this.NETIDSet_textBox.Location = new Point(95, 42);
            this.NETIDSet_textBox.Name = "NETIDSet_textBox";
            // 
            // Channel_label
            // 
            this.Channel_label.AutoSize = true;
            this.Channel_label.Location = new Point(12, 75);
            this.Channel_label.Name = "Channel_label";
            // 
            // ChannelSet_textBox
            // 
            this.ChannelSet_textBox.Location = new Point(95, 72);
            this.ChannelSet_textBox.Name = "ChannelSet_textBox";
            // 
            // Keys_label
            // 
            this.Keys_label.AutoSize = true;
            this.Keys_label.Location = new Point(12, 105);
            this.Keys_label.Name = "Keys_label";
            // 
            // KeysSet_textBox
            // 
            this.KeysSet_textBox.Location = new Point(95, 102);
            this.KeysSet_textBox.Name = "KeysSet_textBox";
            // 
            // UartRate_label
            // 
            this.UartRate_label.AutoSize = true;
            this.UartRate_label.Location = new Point(12, 135);
            this.UartRate_label.Name = "UartRate_label";
            // 
            // UartRate_comboBox
            // 
            this.UartRate_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.UartRate_comboBox.Location = new Point(95, 132);
            this.UartRate_comboBox.Name = "UartRate_comboBox";
            // 
            // UartParity_label
            // 
            this.UartParity_label.AutoSize = true;
            this.UartParity_label.Location = new Point(12, 165);
            this.UartParity_label.Name = "UartParity_label";
            // 
            // UartParity_comboBox
            // 
            this.UartParity_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.UartParity_comboBox.Location = new Point(95, 162);
            this.UartParity_comboBox.Name = "UartParity_comboBox";
            // 
            // AirRate_label
            // 
            this.AirRate_label.AutoSize = true;
            this.AirRate_label.Location = new Point(12, 195);
            this.AirRate_label.Name = "AirRate_label";
            // 
            // AirRate_comboBox
            // 
            this.AirRate_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AirRate_comboBox.Location = new Point(95, 192);
            this.AirRate_comboBox.Name = "AirRate_comboBox";
            // 
            // PacketLen_label
            // 
            this.PacketLen_label.AutoSize = true;
            this.PacketLen_label.Location = new Point(12, 225);
            this.PacketLen_label.Name = "PacketLen_label";
            // 
            // PacketLen_comboBox
            // 
            this.PacketLen_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PacketLen_comboBox.Location = new Point(95, 222);
            this.PacketLen_comboBox.Name = "PacketLen_comboBox";
            // 
            // Power_label
            // 
            this.Power_label.AutoSize = true;
            this.Power_label.Location = new Point(235, 15);
            this.Power_label.Name = "Power_label";
            // 
            // Power_comboBox
            // 
            this.Power_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Power_comboBox.Location = new Point(318, 12);
            this.Power_comboBox.Name = "Power_comboBox";
            // 
            // RssiEnable_label
            // 
            this.RssiEnable_label.AutoSize = true;
            this.RssiEnable_label.Location = new Point(235, 45);
            this.RssiEnable_label.Name = "RssiEnable_label";
            // 
            // RSSI_comboBox
            // 
            this.RSSI_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.RSSI_comboBox.Location = new Point(318, 42);
            this.RSSI_comboBox.Name = "RSSI_comboBox";
            // 
            // ChannelRssi_label
            // 
            this.ChannelRssi_label.AutoSize = true;
            this.ChannelRssi_label.Location = new Point(235, 75);
            this.ChannelRssi_label.Name = "ChannelRssi_label";
            // 
            // ChannelRSSI_comboBox
            // 
            this.ChannelRSSI_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ChannelRSSI_comboBox.Location = new Point(318, 72);
            this.ChannelRSSI_comboBox.Name = "ChannelRSSI_comboBox";
            // 
            // LbtEnable_label
            // 
            this.LbtEnable_label.AutoSize = true;
            this.LbtEnable_label.Location = new Point(235, 105);
            this.LbtEnable_label.Name = "LbtEnable_label";
            // 
            // LBT_comboBox
            // 
            this.LBT_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.LBT_comboBox.Location = new Point(318, 102);
            this.LBT_comboBox.Name = "LBT_comboBox";
            // 
            // TranslateMode_label
            // 
            this.TranslateMode_label.AutoSize = true;
            this.TranslateMode_label.Location = new Point(235, 135);
            this.TranslateMode_label.Name = "TranslateMode_label";
            // 
            // TranslateMode_comboBox
            // 
            this.TranslateMode_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TranslateMode_comboBox.Location = new Point(318, 132);
            this.TranslateMode_comboBox.Name = "TranslateMode_comboBox";
            // 
            // RelayEnable_label
            // 
            this.RelayEnable_label.AutoSize = true;
            this.RelayEnable_label.Location = new Point(235, 165);
            this.RelayEnable_label.Name = "RelayEnable_label";
            // 
            // RelayEnable_comboBox
            // 
            this.RelayEnable_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.RelayEnable_comboBox.Location = new Point(318, 162);
            this.RelayEnable_comboBox.Name = "RelayEnable_comboBox";
            // 
            // WorEnable_label
            // 
            this.WorEnable_label.AutoSize = true;
            this.WorEnable_label.Location = new Point(235, 195);
            this.WorEnable_label.Name = "WorEnable_label";
            // 
            // WorEnable_comboBox
            // 
            this.WorEnable_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.WorEnable_comboBox.Location = new Point(318, 192);
            this.WorEnable_comboBox.Name = "WorEnable_comboBox";
            // 
            // WorCycle_label
            // 
            this.WorCycle_label.AutoSize = true;
            this.WorCycle_label.Location = new Point(235, 225);
            this.WorCycle_label.Name = "WorCycle_label";
            // 
            // WOR_comboBox
            // 
            this.WOR_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.WOR_comboBox.Location = new Point(318, 222);
            this.WOR_comboBox.Name = "WOR_comboBox";
            // 
            // Port_comboBox
            // 
            this.Port_comboBox.Location = new Point(460, 12);
            this.Port_comboBox.Name = "Port_comboBox";
            // 
            // Baud_comboBox
            // 
            this.Baud_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Baud_comboBox.Location = new Point(460, 42);
            this.Baud_comboBox.Name = "Baud_comboBox";
            // 
            // Parity_comboBox
            // 
            this.Parity_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Parity_comboBox.Location = new Point(460, 72);
            this.Parity_comboBox.Name = "Parity_comboBox";
            // 
            // SerialCtr_button
            // 
            this.SerialCtr_button.Location = new Point(460, 102);
            this.SerialCtr_button.Name = "SerialCtr_button";
            this.SerialCtr_button.Size = new Size(121, 23);
            this.SerialCtr_button.Click += new System.EventHandler(this.SerialCtr_button_Click);
            // 
            // Language_comboBox
            // 
            this.Language_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Language_comboBox.Location = new Point(460, 132);
            this.Language_comboBox.Name = "Language_comboBox";
            this.Language_comboBox.SelectedIndexChanged += new System.EventHandler(this.Language_comboBox_SelectedIndexChanged);
            // 
            // Read_button
            // 
            this.Read_button.Location = new Point(460, 172);
            this.Read_button.Name = "Read_button";
            this.Read_button.Size = new Size(121, 23);
            this.Read_button.Click += new System.EventHandler(this.Read_button_Click);
            // 
            // Write_Param_button
            // 
            this.Write_Param_button.Location = new Point(460, 202);
            this.Write_Param_button.Name = "Write_Param_button";
            this.Write_Param_button.Size = new Size(121, 23);
            this.Write_Param_button.Click += new System.EventHandler(this.Write_Param_button_Click);
            // 
            // Preset_button
            // 
            this.Preset_button.Location = new Point(460, 232);
            this.Preset_button.Name = "Preset_button";
            this.Preset_button.Size = new Size(121, 23);
            this.Preset_button.Click += new System.EventHandler(this.Preset_button_Click);
            // 
            // Supported_button
            // 
            this.Supported_button.Location = new Point(460, 262);
            this.Supported_button.Name = "Supported_button";
            this.Supported_button.Size = new Size(121, 23);
            this.Supported_button.Click += new System.EventHandler(this.Supported_button_Click);
            // 
            // Model_label
            // 
            this.Model_label.AutoSize = true;
            this.Model_label.Location = new Point(12, 262);
            this.Model_label.Name = "Model_label";
            // 
            // Status_label
            // 
            this.Status_label.AutoSize = true;
            this.Status_label.Location = new Point(12, 292);
            this.Status_label.Name = "Status_label";
            // 
            // Company_label
            // 
            this.Company_label.AutoSize = true;
            this.Company_label.Location = new Point(12, 322);
            this.Company_label.Name = "Company_label";
            // 
            // Link_label
            // 
            this.Link_label.AutoSize = true;
            this.Link_label.Location = new Point(318, 322);
            this.Link_label.Name = "Link_label";
            // 
            // E22
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 350);
            this.Controls.Add(this.Addr_label);
            this.Controls.Add(this.AddrSet_textBox);
            this.Controls.Add(this.NETID_label);
            this.Controls.Add(this.NETIDSet_textBox);
            this.Controls.Add(this.Channel_label);
            this.Controls.Add(this.ChannelSet_textBox);
            this.Controls.Add(this.Keys_label);
            this.Controls.Add(this.KeysSet_textBox);
            this.Controls.Add(this.UartRate_label);
            this.Controls.Add(this.UartRate_comboBox);
            this.Controls.Add(this.UartParity_label);
            this.Controls.Add(this.UartParity_comboBox);
            this.Controls.Add(this.AirRate_label);
            this.Controls.Add(this.AirRate_comboBox);
            this.Controls.Add(this.PacketLen_label);
            this.Controls.Add(this.PacketLen_comboBox);
            this.Controls.Add(this.Power_label);
            this.Controls.Add(this.Power_comboBox);
            this.Controls.Add(this.RssiEnable_label);
            this.Controls.Add(this.RSSI_comboBox);
            this.Controls.Add(this.ChannelRssi_label);
            this.Controls.Add(this.ChannelRSSI_comboBox);
            this.Controls.Add(this.LbtEnable_label);
            this.Controls.Add(this.LBT_comboBox);
            this.Controls.Add(this.TranslateMode_label);
            this.Controls.Add(this.TranslateMode_comboBox);
            this.Controls.Add(this.RelayEnable_label);
            this.Controls.Add(this.RelayEnable_comboBox);
            this.Controls.Add(this.WorEnable_label);
            this.Controls.Add(this.WorEnable_comboBox);
            this.Controls.Add(this.WorCycle_label);
            this.Controls.Add(this.WOR_comboBox);
            this.Controls.Add(this.Port_comboBox);
            this.Controls.Add(this.Baud_comboBox);
            this.Controls.Add(this.Parity_comboBox);
            this.Controls.Add(this.SerialCtr_button);
            this.Controls.Add(this.Language_comboBox);
            this.Controls.Add(this.Read_button);
            this.Controls.Add(this.Write_Param_button);
            this.Controls.Add(this.Preset_button);
            this.Controls.Add(this.Supported_button);
            this.Controls.Add(this.Model_label);
            this.Controls.Add(this.Status_label);
            this.Controls.Add(this.Company_label);
            this.Controls.Add(this.Link_label);
            this.Name = "E22";
            this.Text = "E22";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label Addr_label;
        private TextBox AddrSet_textBox;
        private Label NETID_label;
        private TextBox NETIDSet_textBox;
        private Label Channel_label;
        private TextBox ChannelSet_textBox;
        private Label Keys_label;
        private TextBox KeysSet_textBox;
        private Label UartRate_label;
        private ComboBox UartRate_comboBox;
        private Label UartParity_label;
        private ComboBox UartParity_comboBox;
        private Label AirRate_label;
        private ComboBox AirRate_comboBox;
        private Label PacketLen_label;
        private ComboBox PacketLen_comboBox;
        private Label Power_label;
        private ComboBox Power_comboBox;
        private Label RssiEnable_label;
        private ComboBox RSSI_comboBox;
        private Label ChannelRssi_label;
        private ComboBox ChannelRSSI_comboBox;
        private Label LbtEnable_label;
        private ComboBox LBT_comboBox;
        private Label TranslateMode_label;
        private ComboBox TranslateMode_comboBox;
        private Label RelayEnable_label;
        private ComboBox RelayEnable_comboBox;
        private Label WorEnable_label;
        private ComboBox WorEnable_comboBox;
        private Label WorCycle_label;
        private ComboBox WOR_comboBox;
        private ComboBox Port_comboBox;
        private ComboBox Baud_comboBox;
        private ComboBox Parity_comboBox;
        private Button SerialCtr_button;
        private ComboBox Language_comboBox;
        private Button Read_button;
        private Button Write_Param_button;
        private Button Preset_button;
        private Button Supported_button;
        private Label Model_label;
        private Label Status_label;
        private Label Company_label;
        private Label Link_label;
        private ToolTip toolTip1;
    }
}
