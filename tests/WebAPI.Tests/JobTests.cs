using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WebSocketSharp;
using Xunit;

namespace WebAPI.Tests
{
    /// <summary>
    /// The Cloud fixture shares one stub process across all tests here, so its LED bits, history
    /// and online flags carry over between tests.
    /// </summary>
    public class JobTests : IClassFixture<Cloud>
    {
        readonly Cloud cloud;

        public JobTests(Cloud cloud)
        {
            this.cloud = cloud;
        }

        /// <summary>
        /// Throws if a row has fewer than sub+1 subitems.
        /// </summary>
        static string[] Column(ListView lv, int sub)
        {
            return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[sub].Text).ToArray();
        }

        [Fact]
        public void 启动后状态栏显示当前时间()
        {
            using (Window w = new Window())
            {
                ToolStripItem clock = w.Get<StatusStrip>("statusStripCom").Items["toolStripStatusLblRevCnt"];
                // Wait retries, so a second rolling over between the update and the check does not
                // fail the test.
                Assert.True(w.Wait(() => clock.Text == DateTime.Now.ToString("当前时间 HH:mm:ss")));
            }
        }

        [Fact]
        public void 获取数据()
        {
            using (Window w = new Window())
            {
                RichTextBox log = w.Get<RichTextBox>("rtb_Log");
                ListView groups = w.Get<ListView>("Lv_Group"), devs = w.Get<ListView>("Lv_Dev");

                w.Get<TextBox>("txb_Token").Text = "wrong";
                w.Click("btn_Refash");
                Assert.Contains("错误码：401", w.Log);
                Assert.Contains("消息:token无效", w.Log);
                // Selects the three characters of the error label so that their colour can be
                // read.
                log.Select(w.Log.IndexOf("错误码"), 3);
                Assert.Equal(Color.Red.ToArgb(), log.SelectionColor.ToArgb());
                Assert.Empty(groups.Items);

                w.Get<TextBox>("txb_Token").Text = "";
                w.Click("btn_Refash");
                // With an empty token, nothing follows the "fetching" line in the log.
                Assert.EndsWith("正在获取数据...", w.Log.TrimEnd());

                w.Fetch();
                Assert.Equal("1001", w.Get<Label>("label7").Text);
                Assert.Equal(new[] { "12", "11" }, Column(groups, 0));
                Assert.Equal(new[] { "1", "2" }, Column(devs, 0));
                Assert.Equal(new[] { "连接", "断开" }, Column(devs, 4));
                Assert.Equal(WebSocketState.Open, w.Socket.ReadyState);
                // Fetch selects the first device, which must have the fixture's 20-character
                // number.
                Assert.Equal(Cloud.Number, MainForm.devNumber);
            }
        }

        [Fact]
        public void 请求失败时提示超时()
        {
            string url = CommandClass.CloudUrl;
            // Nothing is expected to listen on loopback port 9, so HttpGet returns "" and the form
            // reports a timeout. CloudUrl is static, so the finally block restores it for the
            // other tests.
            CommandClass.CloudUrl = "http://127.0.0.1:9";
            try
            {
                using (Window w = new Window())
                {
                    w.Fetch();
                    Assert.Contains("请求超时...", w.Log);
                }
            }
            finally
            {
                CommandClass.CloudUrl = url;
            }
        }

        [Fact]
        public void 选择另一分组列出其设备()
        {
            using (Window w = new Window())
            {
                w.Fetch();
                WebSocket old = w.Socket;
                w.Get<ListView>("Lv_Group").Items[1].Selected = true;
                Assert.Equal(new[] { "3" }, Column(w.Get<ListView>("Lv_Dev"), 0));
                Assert.Equal(new[] { "连接" }, Column(w.Get<ListView>("Lv_Dev"), 4));
                Assert.Equal(WebSocketState.Closed, old.ReadyState);//选中新设备时关闭旧连接

                // Subscribes to a number shorter than 20 bytes. With cb_ShowHex on, the echo of
                // "HI" is logged as "48 49".
                w.Click("btn_Dev_Message");//设备号不足20字节
                Assert.True(w.Send("HI", "48 49"));
                w.Get<CheckBox>("cb_Hex").Checked = true;
                try
                {
                    Assert.True(w.Send("4A 4B", "4A 4B"));
                }
                finally
                {
                    w.Get<CheckBox>("cb_Hex").Checked = false;
                }
            }
        }

        [Fact]
        public void 订阅后控制LED并取消订阅()
        {
            using (Window w = new Window())
            {
                Label rx = w.Get<Label>("lab_Rx"), ds0 = w.Get<Label>("Lab_Ds0_State"), ds1 = w.Get<Label>("Lab_DS1_State");
                // Reset zeroes the Rx and S counters that the counts below rely on.
                w.Click("btn_Reset");
                w.Fetch(true);
                Assert.Contains("发送订阅设备消息指令成功", w.Shown);

                // Each LED is toggled twice in this test, so the stub's LED bits end where they
                // began. OFF, OFF at the end assumes both started off.
                w.Click("btn_Ds0");
                w.Click("btn_Ds1");
                w.Click("btn_GetDeng_State");
                Assert.True(w.Wait(() => rx.Text == "3"));
                Assert.Equal(new[] { "ON", "ON" }, new[] { ds0.Text, ds1.Text });
                w.Click("btn_DS0_DS1");
                w.Click("btn_GetDeng_State");
                Assert.True(w.Wait(() => rx.Text == "5"));
                Assert.Equal(new[] { "OFF", "OFF" }, new[] { ds0.Text, ds1.Text });
                // Five commands sent: DS0, DS1, state, DS0_DS1, state.
                Assert.Equal("5", w.Get<Label>("Lab_S").Text);

                w.Click("btn_Clean_DecInfo");
                Assert.Contains("发送取消设备消息指令成功", w.Shown);
                w.Click("btn_GetDeng_State");
                // After unsubscribing, the sixth command raises S to 6, but no reply arrives
                // within 1 s, so Rx stays at 5.
                Assert.False(w.Wait(() => rx.Text != "5", 1000));
                Assert.Equal("6", w.Get<Label>("Lab_S").Text);
            }
        }

        [Fact]
        public void 发送文本与Hex数据()
        {
            using (Window w = new Window())
            {
                CheckBox hex = w.Get<CheckBox>("cb_Hex"), showHex = w.Get<CheckBox>("cb_ShowHex");
                TextBox box = w.Get<TextBox>("txb_SendData");
                w.Fetch(true);
                try
                {
                    // ShowHex shows the echo of "AB" as "41 42". Toggling cb_Hex converts the box
                    // text both ways: "AB" becomes "41 42", and "43 44" becomes "CD".
                    Assert.True(w.Send("AB", "41 42"));
                    showHex.Checked = false;
                    Assert.True(w.Send("AB", "AB"));
                    hex.Checked = true;
                    Assert.Equal("41 42", box.Text);
                    Assert.True(w.Send("43 44", "CD"));
                    hex.Checked = false;
                    Assert.Equal("CD", box.Text);
                }
                finally
                {
                    showHex.Checked = true;
                    hex.Checked = false;
                }
            }
        }

        [Fact]
        public void 只有正确的帧计数并更新LED()
        {
            using (Window w = new Window())
            {
                w.Click("btn_Reset");
                w.Fetch(true);
                w.Get<CheckBox>("cb_Hex").Checked = true;
                try
                {
                    // The valid sum is FF+54+00+01+03 = 0x157, low byte 57, so 58 fails and
                    // neither counts nor changes the LEDs.
                    Assert.True(w.Send("FF 54 00 01 03 58", "FF 54 00 01 03 58"));//校验和错误
                    Assert.True(w.Send("FF 54 00 05 03 57", "FF 54 00 05 03 57"));//帧不完整
                    Assert.Equal("0", w.Get<Label>("lab_Rx").Text);
                    Assert.Equal("OFF", w.Get<Label>("Lab_Ds0_State").Text);
                    // Leading junk bytes are skipped. Status 03 sets bit0 and bit1, so DS0 and DS1
                    // are both ON.
                    Assert.True(w.Send("00 12 FF 54 00 01 03 57", "00 12 FF 54 00 01 03 57"));//前有杂字节
                    Assert.Equal("1", w.Get<Label>("lab_Rx").Text);
                    Assert.Equal(new[] { "ON", "ON" }, new[] { w.Get<Label>("Lab_Ds0_State").Text, w.Get<Label>("Lab_DS1_State").Text });
                }
                finally
                {
                    w.Get<CheckBox>("cb_Hex").Checked = false;
                }
            }
        }

        [Fact]
        public void 获取历史记录()
        {
            using (Window w = new Window())
            {
                w.Fetch();
                w.Get<TextBox>("txb_SendData").Text = "HI";
                w.Click("btn_SendData");
                // History is written after the echo, so it is re-requested until the entry
                // appears.
                Assert.True(w.Wait(() => { w.Click("btn_GetHis"); return w.Log.Contains("]48 49"); }));
                w.Get<CheckBox>("cb_ShowHex").Checked = false;
                try
                {
                    w.Click("btn_GetHis");
                    Assert.Contains("]HI", w.Log);
                }
                finally
                {
                    w.Get<CheckBox>("cb_ShowHex").Checked = true;
                }
            }
        }

        [Fact]
        public void 设备上下线通知()
        {
            using (Window w = new Window())
            {
                w.Fetch(true);
                // The stub reads online/offline commands from its standard input.
                cloud.Stub.StandardInput.WriteLine("offline " + Cloud.Number);
                Assert.True(w.Wait(() => w.Shown.Contains("设备断开连接")));
                cloud.Stub.StandardInput.WriteLine("online " + Cloud.Number);
                Assert.True(w.Wait(() => w.Shown.Contains("设备已连接")));
                w.Fetch();//通知之后的请求照常应答
                Assert.Equal(2, w.Get<ListView>("Lv_Dev").Items.Count);
            }
        }

        [Fact]
        public void 复位计数与清空()
        {
            using (Window w = new Window())
            {
                w.Fetch(true);
                w.Click("btn_GetDeng_State");
                Assert.True(w.Wait(() => w.Log.Contains("]  FF 54")));
                w.Click("btn_Reset");
                Assert.Equal(new[] { "0", "0" }, new[] { w.Get<Label>("lab_Rx").Text, w.Get<Label>("Lab_S").Text });
                w.Click("btn_clear");
                Assert.Equal("", w.Log);
                w.Click("btn_GetDeng_State");
                // The state query A4 is answered as A4-50 = 54, and after a reset the sequence
                // byte is 00.
                Assert.True(w.Wait(() => w.Log.Contains("]  FF 54 00 ")));//复位后指令序号从0开始

                w.Get<TextBox>("txb_SendData").Text = "x";
                w.Click("btn_Clear_Send");
                Assert.Equal("", w.Get<TextBox>("txb_SendData").Text);
            }
        }

        [Fact]
        public void 软件库菜单打开SoftWareForm()
        {
            using (Window w = new Window())
            {
                ToolStripSplitButton menu = (ToolStripSplitButton)w.Get<StatusStrip>("statusStripCom").Items["toolStripSplitButton1"];
                menu.DropDownItems["软件库ToolStripMenuItem"].PerformClick();
                // The closer timer records the modal form's caption.
                Assert.Contains("原子软件库", w.Shown);
            }
        }
    }
}
