/*
 * Drives a real E22 form through its named controls against a serial stub, and tests Module and
 * DataInterface directly. Device starts a Python process that exposes a pseudo-terminal under a
 * unique temporary path, either running the stub script or staying silent. Press clicks a button
 * while a Windows Forms timer closes any message box that appears and returns its text. Parallel
 * runs are disabled because deviceModelsType is static and Press closes whichever other form is
 * open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RF_Setting_E22_.Tests
{
    /// <summary>
    /// Runs stubs/device.py, or a pseudo-terminal that never answers, on a link of its own.
    /// </summary>
    sealed class Device : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format gives each device its own link path, so a stale link from another
        /// test cannot be opened.
        /// </summary>
        public readonly string Link = Path.GetTempPath() + "e22-test-" + Guid.NewGuid().ToString("N");
        readonly Process process;

        public Device(bool silent = false)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until a directory holding stubs is found; TrimEnd
            // makes GetDirectoryName return the parent rather than the same directory.
            while (!Directory.Exists(root + "/stubs"))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            // The silent variant opens a pseudo-terminal, links its device name to Link and sleeps
            // 60 seconds without reading or writing, so the port opens but no answer ever arrives.
            process = Process.Start(new ProcessStartInfo("python3", (silent ? "-c \"import os, pty, sys, time; m, s = pty.openpty(); "
                + "os.symlink(os.ttyname(s), sys.argv[1]); time.sleep(60)\" " : root + "/stubs/device.py ") + Link) { UseShellExecute = false });
            // Polls for at most 100 × 50 ms = 5 seconds, then continues even if the link never
            // appeared.
            for (int i = 0; i < 100 && !File.Exists(Link); i++)
                Thread.Sleep(50);
        }

        public void Dispose()
        {
            // The process is stopped before the link is removed so that no new link appears after
            // the delete.
            process.Kill();
            process.WaitForExit();
            File.Delete(Link);
        }
    }

    public class E22Tests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets a fresh form and Module.
        /// </summary>
        readonly E22 window = new E22();
        readonly Module texts = new Module();

        public E22Tests()
        {
            // Clears any model left by an earlier test so that the hints start empty.
            E22.deviceModelsType = "";
            window.Show();
        }

        public void Dispose() => window.Dispose();

        /// <summary>
        /// Controls are found by the Name set in the designer.
        /// </summary>
        string Text(string control) => window.Controls[control].Text;
        void Set(string control, string text) => window.Controls[control].Text = text;
        void Pick(string list, int index) => ((ComboBox)window.Controls[list]).SelectedIndex = index;

        // Presses the button and closes the message box it raises: its text, or null when none came.
        string Press(string button)
        {
            string text = null;
            // This timer ticks on the UI thread; the message box's modal loop keeps processing
            // those ticks, so the tick can close the box and let PerformClick return.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form != window)
                    {
                        // Reads the message text from a non-public field of the dialog form.
                        text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        form.Close();
                        break;
                    }
            };
            timer.Start();
            ((Button)window.Controls[button]).PerformClick();
            timer.Stop();
            return text;
        }

        void Open(Device device)
        {
            Set("Port_comboBox", device.Link);
            // No message means the port opened.
            Assert.Null(Press("SerialCtr_button"));
        }

        [Fact]
        public void StartShowsChineseCaptionsListsAndFields()
        {
            // Index 1 of each caption pair is the Chinese text, which the form shows at start.
            Assert.Equal(texts.Addr_lable[1], Text("Addr_label"));
            Assert.Equal(texts.Company_Lable[1], Text("Company_label"));
            Assert.Equal("中文", Text("Language_comboBox"));
            Assert.Equal("9600", Text("Baud_comboBox"));
            Assert.Equal("关闭", Text("LBT_comboBox"));
            Assert.Equal("0", Text("AddrSet_textBox"));
        }

        [Fact]
        public void LanguageSwitchesCaptionsAndListsKeepingTheSelection()
        {
            // A selection is made before the language switches, to check that ListSet keeps index
            // 1 across both switches.
            Pick("WorEnable_comboBox", 1);
            Pick("Language_comboBox", 0);
            Assert.Equal("Addres", Text("Addr_label"));
            Assert.Equal("Open Port", Text("SerialCtr_button"));
            Assert.Equal("Translate", Text("WorEnable_comboBox"));
            Pick("Language_comboBox", 1);
            Assert.Equal("模块地址", Text("Addr_label"));
            Assert.Equal("发送方", Text("WorEnable_comboBox"));
        }

        [Fact]
        public void PortButtonOpensAndClosesThePort()
        {
            using (var device = new Device())
            {
                Open(device);
                Assert.Equal("关闭串口", Text("SerialCtr_button"));
                Press("SerialCtr_button");
                Assert.Equal("打开串口", Text("SerialCtr_button"));
                // A path that does not exist makes the open fail with a message while the button
                // keeps its open caption.
                Set("Port_comboBox", device.Link + "-missing");
                Assert.NotNull(Press("SerialCtr_button"));
                Assert.Equal("打开串口", Text("SerialCtr_button"));
            }
        }

        [Fact]
        public void ModulesListsTheSupportedModels()
        {
            // Exact text: empty model entries are absent and every name, including the last, ends
            // with CRLF.
            Assert.Equal("E22-400T22S\r\nE22-400T30S\r\nE22-230T22S\r\nE22-230T30S\r\nE22-900T22S\r\nE22-900T30S\r\nE90-DTU(400SL37)\r\nE90-DTU(230SL37)\r\n",
                Press("Supported_button"));
        }

        [Fact]
        public void DataInterfaceReceivesTheAnswer()
        {
            using (var device = new Device())
            {
                var port = new DataInterface();
                Assert.True(port.Open(device.Link, "9600", "None"));
                Assert.True(port.Write_data(new byte[] { 0xC1, 0x80, 0x08 }, 3));
                Assert.True(port.Wait_timeout(11));
                byte[] answer = new byte[11];
                Assert.True(port.Read_data(ref answer, 11));
                // The stub answers with model bytes 0x00 0x22, frequency 10, power 22, default air
                // rate 2 and default channel 23.
                Assert.Equal(new byte[] { 0xC1, 0x80, 0x08, 0x10, 0x00, 0x22, 10, 7, 22, 2, 23 }, answer);
                port.Close();
            }
        }

        [Fact]
        public void GetParamShowsFactoryParametersModelAndHints()
        {
            using (var device = new Device())
            {
                Open(device);
                Assert.Null(Press("Read_button"));
                // GetModelsType(0x22, 10, 22) gives this model, and the default channel 23 and
                // air-rate index 2 show up in the fields.
                Assert.Equal("E22-400T22S", Text("Model_label"));
                Assert.Equal("23", Text("ChannelSet_textBox"));
                Assert.Equal("2.4Kbps", Text("AirRate_comboBox"));
                Assert.Equal("9600bps", Text("UartRate_comboBox"));
                Pick("Language_comboBox", 0);
                var hints = (ToolTip)typeof(E22).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                // Switching language reruns HintSet, so the hint is rebuilt in English for this
                // model.
                Assert.Equal("Decimal Format, 0 -- 84", hints.GetToolTip(window.Controls["ChannelSet_textBox"]));
            }
        }

        [Fact]
        public void HintsFollowTheModelBand()
        {
            // With no model known, the channel hint is empty; the other cases check that each
            // model band gives its own channel range.
            Assert.Equal("", texts.EnumStrGet(Module.TextBoxEnum.ChannelSet_Order, 0));
            E22.deviceModelsType = "E22-230T22S";
            Assert.Equal("Decimal Format, 0 -- 64", texts.EnumStrGet(Module.TextBoxEnum.ChannelSet_Order, 0));
            Assert.Equal("Decimal Format，0 -- 255", texts.EnumStrGet(Module.TextBoxEnum.NETIDSet_Order, 0));
            E22.deviceModelsType = "E22-900T30S";
            Assert.Equal("十进制, 0 -- 81", texts.EnumStrGet(Module.TextBoxEnum.ChannelSet_Order, 1));
            E22.deviceModelsType = "E90-DTU(400SL37)";
            Assert.Equal("Decimal Format, 0 -- 83", texts.EnumStrGet(Module.TextBoxEnum.ChannelSet_Order, 0));
        }

        [Fact]
        public void GetParamWithoutAnAnswerShowsAMessageAndKeepsTheFields()
        {
            // Without an open port the write fails first; with the silent device the wait fails
            // instead.
            Assert.Equal("请先打开串口", Press("Read_button"));
            using (var device = new Device(silent: true))
            {
                Open(device);
                Assert.Equal("模块无应答", Press("Read_button"));
            }
            // Both failed reads leave the fields and the model label as they were at start.
            Assert.Equal("0", Text("ChannelSet_textBox"));
            Assert.Equal("", Text("Model_label"));
        }

        [Fact]
        public void GetModelsTypeFollowsNameFrequencyAndPower()
        {
            Assert.Equal("E22-400T22S", texts.GetModelsType(0x22, 4, 22));
            Assert.Equal("E22-400T30S", texts.GetModelsType(0x22, 10, 30));
            Assert.Equal("E22-230T30S", texts.GetModelsType(0x22, 2, 30));
            Assert.Equal("E22-900T22S", texts.GetModelsType(0x22, 11, 22));
            Assert.Equal("E90-DTU(400SL37)", texts.GetModelsType(0x90, 10, 0));
            Assert.Equal("E90-DTU(230SL37)", texts.GetModelsType(0x90, 2, 0));
            // Power 20 matches no model, which gives an empty string.
            Assert.Equal("", texts.GetModelsType(0x22, 4, 20));
        }

        [Fact]
        public void SetParamWritesWhatGetParamReadsBack()
        {
            using (var device = new Device())
            {
                Open(device);
                Set("AddrSet_textBox", "1234");
                Set("ChannelSet_textBox", "10");
                Set("KeysSet_textBox", "258");
                Pick("AirRate_comboBox", 5);
                Pick("LBT_comboBox", 1);
                Assert.Null(Press("Write_Param_button"));
                // Address 1234 appears as 0x04 0xd2, channel 10 as 0x0a, and keys 258 as 0x01
                // 0x02.
                Assert.Equal(" 0xc0 0x00 0x09 0x04 0xd2 0x00 0x05 0x00 0x0a 0x10 0x01 0x02", Text("Status_label"));
                // Clearing the address first shows that the later read, not the box, supplies
                // 1234.
                Set("AddrSet_textBox", "0");
                Assert.Null(Press("Read_button"));
                Assert.Equal("1234", Text("AddrSet_textBox"));
                Assert.Equal("258", Text("KeysSet_textBox"));
                Assert.Equal("19.2Kbps", Text("AirRate_comboBox"));
            }
        }

        [Fact]
        public void SetParamRefusesABadBoxAndSendsNothing()
        {
            using (var device = new Device())
            {
                Open(device);
                Assert.Null(Press("Read_button"));
                Set("AddrSet_textBox", "");
                Set("ChannelSet_textBox", "5");
                // An empty address fails parsing and is reported first, even though the channel is
                // also set.
                Assert.Equal("模块地址: 十进制，0 -- 65535", Press("Write_Param_button"));
                Set("AddrSet_textBox", "1");
                Set("ChannelSet_textBox", "256");
                // 256 exceeds the 8-bit channel maximum; the hint range comes from the model found
                // by the earlier read.
                Assert.Equal("频率信道: 十进制, 0 -- 84", Press("Write_Param_button"));
                // Reading back the factory values shows that neither refused write reached the
                // stub.
                Assert.Null(Press("Read_button"));
                Assert.Equal("0", Text("AddrSet_textBox"));
                Assert.Equal("23", Text("ChannelSet_textBox"));
            }
        }

        [Fact]
        public void ParamResetRestoresTheFactoryParameters()
        {
            using (var device = new Device())
            {
                Open(device);
                Assert.Null(Press("Read_button"));
                Set("AddrSet_textBox", "7");
                Set("ChannelSet_textBox", "40");
                Pick("UartRate_comboBox", 7);
                Assert.Null(Press("Write_Param_button"));
                // No message means the reset frame was written and answered.
                Assert.Null(Press("Preset_button"));
                Set("ChannelSet_textBox", "1");
                Assert.Null(Press("Read_button"));
                Assert.Equal("0", Text("AddrSet_textBox"));
                Assert.Equal("23", Text("ChannelSet_textBox"));
                Assert.Equal("9600bps", Text("UartRate_comboBox"));
                Assert.Equal("2.4Kbps", Text("AirRate_comboBox"));
            }
        }

        [Fact]
        public void FrameLayoutFollowsTheModuleComments()
        {
            var module = new Module();
            module.ConvertBuffToByteParam(new byte[] { 0xC1, 0x00, 0x09, 0x04, 0xD2, 7, 0x62, 0xE2, 10, 0xFB, 1, 2 });
            // The decoded fields are compared in this order, and ParamToString rebuilds the frame
            // from them, so its first byte is 0xc0 although the input frame began with 0xC1.
            Assert.Equal(new byte[] { 3, 0, 2, 3, 1, 2, 1, 1, 1, 1, 1, 3 }, new[] { module.UartRate, module.UartParity, module.AirRate, module.PacketLen,
                module.ChannelRSSI, module.Power, module.RSSI, module.TranslateMode, module.RelayEnable, module.LBT, module.WorEnable, module.WOR });
            Assert.Equal(" 0xc0 0x00 0x09 0x04 0xd2 0x07 0x62 0xe2 0x0a 0xfb 0x01 0x02", module.ParamToString());
        }
    }
}
