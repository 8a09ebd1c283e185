using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebAPI.Tests
{
    //启动 stubs/CloudStub 的云服务替身，并把 CloudUrl 指向它
    public class Cloud : IDisposable
    {
        public const string Token = "stub-token-0001";
        public const string Number = "10000000000000000001";
        public readonly Process Stub;

        public Cloud()
        {
            // Port 0 lets the OS choose a free port, and stopping the listener releases it for the
            // stub.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The stub must already be built under Debug for net10.0. Standard input carries the
            // online/offline commands.
            Stub = Process.Start(new ProcessStartInfo("dotnet", "CloudStub.dll --urls " + url)
            {
                WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/CloudStub/bin/Debug/net10.0"),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            CommandClass.CloudUrl = url;
            // Polls up to 200 × 100 ms = 20 s until the stub answers. It does not throw if the
            // stub never does.
            for (int i = 0; i < 200 && CommandClass.HttpGet(CommandClass.GetOrgUrl(), Token) == ""; i++)
                Thread.Sleep(100);
        }

        public void Dispose()
        {
            Stub.Kill();
        }
    }

    //显示 MainForm，像用户一样操作；弹出的模态窗（MessageBox、SoftWareForm）由定时器记下文字并关掉
    public class Window : IDisposable
    {
        public readonly MainForm Form = new MainForm();
        public readonly List<string> Shown = new List<string>();
        readonly HashSet<Form> closed = new HashSet<Form>();
        /// <summary>
        /// A WinForms timer ticks only while messages are pumped, by Wait's DoEvents or by a modal
        /// dialog's own loop.
        /// </summary>
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

        public Window()
        {
            Form.Show();
            closer.Tick += (s, e) =>
            {
                // closed.Add records each form only once, because the close posted below takes
                // effect later. ToList avoids changing OpenForms while iterating.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible && closed.Add(f)).ToList())
                {
                    // A form with a private msgbox_text field reports that text; any other form
                    // reports its caption.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Shown.Add(text == null ? f.Text : (string)text.GetValue(f));
                    f.BeginInvoke(new Action(f.Close));//在弹窗自己的线程上关闭
                }
            };
            closer.Start();
        }

        public T Get<T>(string name) where T : Control
        {
            // Find searches nested controls; an unknown name throws at [0].
            return (T)Form.Controls.Find(name, true)[0];
        }

        public string Log { get { return Get<RichTextBox>("rtb_Log").Text; } }

        public WebSocketSharp.WebSocket Socket { get { return (WebSocketSharp.WebSocket)typeof(MainForm).GetField("ws", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form); } }

        public void Click(string name)
        {
            Get<Button>(name).PerformClick();
        }

        public bool Wait(Func<bool> done, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Pumps messages so handlers and timers run on this thread. The final check lets a
            // condition met at the deadline still pass.
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        //获取数据（会选中第一个设备并连接websocket），可再订阅该设备
        public void Fetch(bool subscribe = false)
        {
            Get<TextBox>("txb_Token").Text = Cloud.Token;
            Click("btn_Refash");
            if (subscribe)
                Click("btn_Dev_Message");
        }

        //发送数据框的内容，等设备的回送出现在记录里
        public bool Send(string text, string echo)
        {
            Get<TextBox>("txb_SendData").Text = text;
            Click("btn_SendData");
            // Device replies are logged after "]" and two spaces.
            return Wait(() => Log.Contains("]  " + echo));
        }

        public void Dispose()
        {
            closer.Dispose();
            Get<TextBox>("txb_Token").Text = "";
            // A refresh with an empty token closes the websocket before the form is disposed.
            Click("btn_Refash");//关闭websocket
            Form.Dispose();
        }
    }
}
