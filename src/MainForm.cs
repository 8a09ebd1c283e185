/*
 * Drives a desktop client for a remote device service. The Refresh button fetches the organization
 * and its group list over HTTP using the token in the text box. Selecting a group fetches its
 * devices and their connection states, and selecting a device opens a WebSocket built from the
 * token and organization id. HTTP replies are split into lines by Utils.delstr and read by
 * position: each value is the text after the line's first colon, and the first two lines carry
 * code and message. Device commands go out as byte frames over the socket, and replies tagged 0x06
 * are logged and parsed for LED state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using WebSocketSharp;
using MySSCOM;

namespace WebAPI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Delegates bound in MainForm_Load and passed to Invoke, so any Invoke that uses them must
        /// come after the form has loaded.
        /// </summary>
        private UpdateLog updatelog;
        private UpdateData updatedata;
        private UpdateDateStr updatestr;
        /// <summary>
        /// Socket for the selected device. It stays null until a device row is selected, and each
        /// new selection replaces it.
        /// </summary>
        private WebSocket ws;

        /// <summary>
        /// Only builds the controls; the Invoke delegates are created later, in Load.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Each delegate wraps the matching UI method so it can run on the form's thread
            // through Invoke.
            updatelog = new UpdateLog(Log);
            updatedata = new UpdateData(UpdaD);
            updatestr = new UpdateDateStr(UpdateofStr);

        }
        #region
        //定义字符串数组
        public static string[] OrgInfo = null;
        /// <summary>
        /// Raw response lines from Utils.delstr, one array per request type, kept so the Set*
        /// parsers can read them by index.
        /// </summary>
        public static string[] GroupList = null;
        public static string[] devInfo = null;
        public static string[] devhistory = null;





        //定义OrgInfo类型对象
        public static OrgInfo orgInfo = new OrgInfo();
        //定义GroupList类型的 list 集合
        public static List<GroupList> groupList = new List<GroupList>();

        //定义DevInfo类型的list集合
        public static List<DevInfo> devList = new List<DevInfo>();
        //定义历史记录divHisList
        public static List<DevHistory> divHisList = new List<DevHistory>();


        //状态码
        public static string code = "";
        //消息提示
        public static string message = "";
        //令牌
        public static string token = "";
        //设备号
        public static string devNumber = "";
        /// <summary>
        /// Set from column 0 of the selected device row, while devNumber comes from column 3
        /// (Number); devNumber is what goes into the command frames and the history URL.
        /// </summary>
        public static string devID = "";
        //发送的数据内容
        public static string sendData = "";

        //是否以Hex发送数据
        public static bool isSendHex = false;
        //接收数据是否转换为 Hex
        public static bool isShowHex = true;
        //包序号
        public static int index = 0;
        //发送字节数
        public static int sendNum = 0;
        //接收字节数
        public static int recNum = 0;



        //UpdateData类型的委托
        private delegate void UpdateData(byte[] by);
        //UpdateDateStr类型的委托
        private delegate void UpdateDateStr(string str, bool isRed);

        /// <summary>
        /// Takes the parsed history list so Log can print it through Invoke.
        /// </summary>
        private delegate void UpdateLog(List<DevHistory> dv);

       #endregion

        #region 解析Json数据

        /// <summary>
        /// 解析Code和message
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool GetCodeOrMessage(string[] str)
        {
            try
            {
                // If a line has no colon, IndexOf gives -1, so the +1 makes Substring start at 0
                // and keep the whole line.
                code = str[0].Substring(str[0].IndexOf(':') + 1).Trim();
                message = str[1].Substring(str[1].IndexOf(':') + 1).Trim();
                // Success is only the exact string "200" after trimming.
                if (code == "200")
                    return true;
                else
                    return false;
            }
            catch 
            {
                // The code and message fields may be left holding values from this or an earlier
                // call.
                return false;
            }
        }
        //解析并且 设置 org值
        public static void SetOrg()
        { 
            // Organization fields are read from fixed line positions 2, 3, 5 and 6 of the org
            // response.
            try
            {
                // A fresh object replaces the old one before parsing, so an exception leaves a
                // partly filled org rather than the previous one.
                orgInfo = new OrgInfo();
                orgInfo.id = OrgInfo[2].Substring(OrgInfo[2].IndexOf(':') + 1).Trim();
                orgInfo.name = OrgInfo[3].Substring(OrgInfo[3].IndexOf(':') + 1).Trim();

                // Only the first colon splits the line, so a value containing colons keeps them.
                orgInfo.device_limit = OrgInfo[5].Substring(OrgInfo[5].IndexOf(':') + 1).Trim();
                orgInfo.device_count = OrgInfo[6].Substring(OrgInfo[6].IndexOf(':') + 1).Trim();
            }
            catch 
            { 
            
            }

        }
       //解析分组数据
        public void SetGroupList()
        {
            GroupList groupobj = new GroupList();
            // Clearing first means a failed parse leaves only the groups that parsed fully.
            groupList.Clear();
            for (int i = 2; i < GroupList.Length; i += 10) //这里之所以 i+=10 是因为 每个信息是10行紧挨着的
            {
                // The try wraps a single record, so a failure logs the message and moves on to the
                // next ten-line block. With 15 lines, for example, the block at 12 reads past the
                // end, logs once and ends the loop.
                try
                {
                    groupobj = new GroupList();
                    groupobj.id = GroupList[i].Substring(GroupList[i].IndexOf(':') + 1).Trim();
                    groupobj.acc_id = GroupList[i + 1].Substring(GroupList[i + 1].IndexOf(':') + 1).Trim();
                    groupobj.acc_name = GroupList[i + 2].Substring(GroupList[i + 2].IndexOf(':') + 1).Trim();
                    groupobj.org_id = GroupList[i + 3].Substring(GroupList[i + 3].IndexOf(':') + 1).Trim();
                    groupobj.org_name = GroupList[i + 4].Substring(GroupList[i + 4].IndexOf(':') + 1).Trim();
                    groupobj.name = GroupList[i + 5].Substring(GroupList[i + 5].IndexOf(':') + 1).Trim();
                    groupobj.transfer_groups = GroupList[i + 6].Substring(GroupList[i + 6].IndexOf(':') + 1).Trim();
                    groupobj.count_device = GroupList[i + 7].Substring(GroupList[i + 7].IndexOf(':') + 1).Trim();
                    // A timestamp such as "created_at: 10:20:30" keeps "10:20:30", because only
                    // the first colon splits.
                    groupobj.created_at = GroupList[i + 8].Substring(GroupList[i + 8].IndexOf(':') + 1).Trim();
                    groupobj.operation = GroupList[i + 9].Substring(GroupList[i + 9].IndexOf(':') + 1).Trim();
                    groupList.Add(groupobj);
                }
                catch 
                { 
                    // Called from UI-thread handlers, so Invoke runs UpdateofStr right away; false
                    // selects green text.
                    this.Invoke(updatestr, "解析分组数据异常，请确认设备是否分组，提示（设备必须分组才能获取到设备信息）", false);
                }

            }

        }

        //解析设备信息
        public static void SetDevInfo()
        {
            // A single try covers the whole loop, so the first exception stops parsing and keeps
            // the devices added so far.
            try
            {
                DevInfo dev = null;
                devList.Clear();
                for (int i = 2; i < devInfo.Length; i += 4)
                {
                    dev = new DevInfo();
                    dev.iD = devInfo[i].Substring(devInfo[i].IndexOf(':') + 1).Trim();
                    dev.showID = devInfo[i + 1].Substring(devInfo[i + 1].IndexOf(':') + 1).Trim();
                    dev.name = devInfo[i + 2].Substring(devInfo[i + 2].IndexOf(':') + 1).Trim();
                    dev.number = devInfo[i + 3].Substring(devInfo[i + 3].IndexOf(':') + 1).Trim();
                    devList.Add(dev);
                }
            }
            catch { }
        }


        //设置设备历史数据
        public static void SetDevHistory()
        {
            // As with devices, the first exception ends the loop with the entries parsed so far.
            try
            {
                DevHistory divHistory = null;
                divHisList.Clear();
                for (int i = 2; i < devhistory.Length; i += 4)
                {
                    divHistory = new DevHistory();
                    if (devhistory[i].StartsWith("time"))
                    {
                        divHistory.timer = devhistory[i].Substring(devhistory[i].IndexOf(':') + 1).Trim();
                        divHistory.hex_packet = devhistory[i + 1].Substring(devhistory[i + 1].IndexOf(':') + 1).Trim();
                        divHistory.Length = devhistory[i + 2].Substring(devhistory[i + 2].IndexOf(':') + 1).Trim();
                        divHistory.number = devhistory[i + 3].Substring(devhistory[i + 3].IndexOf(':') + 1).Trim();
                        divHisList.Add(divHistory);
                    }
                }
            }
            catch {}
        }


        /// <summary>
        /// 获取设备分组信息
        /// </summary>
        public void lv_Group_Data()
        {

            // Groups are listed in reverse order of the response.
            Lv_Group.Items.Clear();
            ListViewItem item = null;
            for (int i = groupList.Count - 1; i >= 0; i--)
            {
                item = new ListViewItem();
                item.Text = groupList[i].id;
                item.SubItems.Add(groupList[i].name);
                Lv_Group.Items.Add(item);
            }
            if (Lv_Group.Items.Count > 0)
            {
                // Selecting the first row raises Lv_Group_SelectedIndexChanged, which fetches that
                // group's devices, so a refresh cascades into the device list.
                Lv_Group.Items[0].Selected = true;
            }



        }


        //显示设备列表
        public void Lv_Dev_Data()
        {
            // Rebuilt from devList each time; its columns match the designer's ID, ShowID, Name,
            // Number and State headers.
            Lv_Dev.Items.Clear();

            ListViewItem item = null;
            for (int i = 0; i < devList.Count; i++)
            {
                item = new ListViewItem();
                item.Text = devList[i].iD;
                item.SubItems.Add(devList[i].showID);
                item.SubItems.Add(devList[i].name);
                item.SubItems.Add(devList[i].number);
                // One blocking HTTP request per device, made on the UI thread while the list is
                // filled.
                item.SubItems.Add(GetDevState(devList[i].iD));
                Lv_Dev.Items.Add(item);
            }
            if (Lv_Dev.Items.Count > 0)
            {
                // As with groups, this raises Lv_Dev_SelectedIndexChanged, which opens a WebSocket
                // for the first device.
                Lv_Dev.Items[0].Selected = true;
            }
        }

        //显示设备历史数据
        public void Lv_DevInfo_Data()
        {
            // All log writes are pushed onto the UI thread through Invoke, newest entry last-read
            // first.
            this.Invoke(new Action(() =>
            {

                // Walks the list backwards, so entries print in reverse of the parsed order.
                for (int index = divHisList.Count - 1; index >= 0; index--)
                {
                    if (!divHisList[index].hex_packet.StartsWith("41"))
                    {
                        rtb_Log.SelectionColor = Color.Green;
                    }
                    // DateTime.Parse throws on an unparsable timer string; nothing here catches
                    // it.
                    rtb_Log.AppendText("[" + DateTime.Parse(divHisList[index].timer).ToString() + "]");
                    rtb_Log.AppendText(divHisList[index].hex_packet + "\r\n");

                }
                rtb_Log.Focus();
            }));
           

        }

        /// <summary>
        /// 分组信息被选择的CHANGE事件（鼠标的点击事件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lv_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when a row is deselected, so an empty selection is
            // ignored.
            if (Lv_Group.SelectedItems.Count <= 0) { return; }//如果没有选中那么就跳出

            this.Invoke(updatestr, "正在获取设备信息...", false);
            // The request is built from the current org id and the clicked group id; the raw reply
            // is echoed to the info box.
            string str = CommandClass.HttpGet(CommandClass.GetDevOfGroupUrl(orgInfo.id, Lv_Group.SelectedItems[0].Text), txb_Token.Text);
            txb_Info.AppendText(str);
            devInfo = Utils.delstr(str);
            // An empty string is the timeout case here, and it is reported in red.
            if (str.Length == 0)
            {
                this.Invoke(updatestr, "请求服务超时...", true);
                return;
            }
            if (GetCodeOrMessage(devInfo))
            {
                this.Invoke(updatestr, "获取设备信息成功...", false);
                //设置设备信息
                SetDevInfo();
                //填充listview控件
                Lv_Dev_Data();
            }
            else
            {
                // The same reply is split again so its code and message lines can be printed in
                // red.
                string[] err = Utils.delstr(str);
                this.Invoke(updatestr, "获取设备信息失败...", true);
                this.Invoke(updatestr, "错误码：" + err[0].Substring(err[0].IndexOf(':') + 1).Trim(), true);
                this.Invoke(updatestr, "消息:" + err[1].Substring(err[1].IndexOf(':') + 1).Trim(), true);

            }
        }

        /// <summary>
        /// 设备信息被点击的CHANGE事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lv_Dev_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the deselect half of a selection change.
            if (Lv_Dev.SelectedItems.Count <= 0) { return; }//如果没有选中那么就跳出
            // Column 3 is Number and column 0 is ID, matching the order in Lv_Dev_Data.
            devNumber = Lv_Dev.SelectedItems[0].SubItems[3].Text;
            devID = Lv_Dev.SelectedItems[0].SubItems[0].Text;

            //关闭之前的ws
            if (ws != null && ws.IsAlive)
            {
                // Only a live socket is closed; the old object is then replaced.
                ws.Close();
            }
            //连接websocket 客户端
            ws = new WebSocket(CommandClass.GetWWSUrl(txb_Token.Text, orgInfo.id));
            //启动监听设备信息
            mes();
            //连接websock    
            ws.Connect();
        }

        #endregion
        /// <summary>
        /// 输出提示信息
        /// </summary>
        /// <param name="str"></param>
        /// <param name="isRed"></param>
        private void UpdateofStr(string str, bool isRed)
        {
            // Setting SelectionColor before AppendText makes the appended text take that color.
            if (isRed)
                rtb_Log.SelectionColor = Color.Red;
            else
                rtb_Log.SelectionColor = Color.Green;
            rtb_Log.AppendText(str + "\r\n");
            rtb_Log.Focus();
        }

        private string GetDevState(string devid)
        {
            string str = CommandClass.HttpGet(CommandClass.GetConStateUrl(orgInfo.id, devid), txb_Token.Text);
            txb_Info.AppendText(str);
            string[] temp = Utils.delstr(str);
            if (GetCodeOrMessage(temp))
            {
                if (temp[2].Substring(temp[2].IndexOf(':') + 1).Trim() == "connected")
                    return "连接";
                else
                    return "断开";
            }
            // Also reached when the reply is empty, because GetCodeOrMessage then fails.
            return "获取状态失败";
        }
        /// <summary>
        /// 实现对数据的刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Refash_Click(object sender, EventArgs e)
        {
            //关闭ws
            if (ws != null && ws.IsAlive)
            {
                // Closing first stops frames from the previous device arriving while the lists are
                // rebuilt.
                ws.Close();
            }
            // Clearing the selection state means commands sent before a new device is picked carry
            // an empty number.
            token = ""; devNumber = ""; devID = "";
            Lv_Group.Items.Clear();
            Lv_Dev.Items.Clear();
            this.Invoke(updatestr, "正在获取数据...", false);
            // The fetching message is already logged even when the token is empty.
            if (txb_Token.Text.Length <= 0) { return; }//token是否为空，为空跳出，不执行
            token = txb_Token.Text;
            // Two requests run in order: the org, then the group list, which needs the org id
            // parsed by SetOrg.
            string str = CommandClass.HttpGet(CommandClass.GetOrgUrl(), token);
            if (str.Length == 0)
            {
                this.Invoke(updatestr, "请求超时...", true);
                return;
            }
            txb_Info.AppendText(str);
            // The org lines are kept in the static array that SetOrg reads.
            OrgInfo = Utils.delstr(str);
            if (GetCodeOrMessage(OrgInfo))
            {
                //设置org对象
                SetOrg();
                // The group list URL depends on orgInfo.id, so this must follow SetOrg.
                str = CommandClass.HttpGet(CommandClass.GetGroupListUrl(orgInfo.id), token);
                txb_Info.AppendText(str);
                GroupList = Utils.delstr(str);
                if (GetCodeOrMessage(GroupList))
                {
                    // Shows the organization id next to the fixed caption.
                    label7.Text = orgInfo.id;
                    this.Invoke(updatestr, "获取数据成功", false);
                    //解析分组数据
                    SetGroupList();
                    //填充数据
                    lv_Group_Data();
                }
            }
            else
            {
                // Only a failed org request reaches this branch and prints its code and message.
                string[] err = Utils.delstr(str);
                this.Invoke(updatestr, "获取数据失败", true);
                this.Invoke(updatestr, "错误码：" + err[0].Substring(err[0].IndexOf(':') + 1).Trim(), true);
                this.Invoke(updatestr, "消息:" + err[1].Substring(err[1].IndexOf(':') + 1).Trim(), true);
            }
        }



        /// <summary>
        /// 获取设备信息的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Dev_Message_Click(object sender, EventArgs e)
        {
            // A missing socket or no selected device throws, and the catch reports the failure.
            try
            {

                // getcmd builds a 21-byte frame: the command byte followed by the device number
                // from the selected row.
                ws.Send(getcmd(0x01, Lv_Dev.SelectedItems[0].SubItems[3].Text));
                MessageBox.Show("发送订阅设备消息指令成功", "提示");
                this.Invoke(updatestr, "发送订阅设备消息指令成功", false);
            }
            catch (Exception)
            {
                MessageBox.Show("发送订阅设备消息指令失败", "提示");
                this.Invoke(updatestr, "发送订阅设备消息指令失败", true);
            }

        }

        /// <summary>
        /// Same as subscribing, but with command byte 0x02 in the 21-byte frame.
        /// </summary>
        private void btn_Clean_DecInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the number from the selected row rather than the static devNumber.
                ws.Send(getcmd(0x02, Lv_Dev.SelectedItems[0].SubItems[3].Text));
                MessageBox.Show("发送取消设备消息指令成功", "提示");
                this.Invoke(updatestr, "发送取消设备消息指令成功", false);
            }
            catch
            {
                MessageBox.Show("发送取消设备消息指令失败", "提示");
                this.Invoke(updatestr, "发送取消设备消息指令失败", true);
            }
        }

        /// <summary>
        /// All four LED buttons send command 0x03 with a different one-byte payload (0xA1 to 0xA4)
        /// through the 26-byte GetMasterCmd frame.
        /// </summary>
        private void btn_Ds0_Click(object sender, EventArgs e)
        {
            try
            {
                // Building the frame advances the sequence index and the Tx counter before Send
                // runs, so they count up even if the send throws.
                ws.Send(GetMasterCmd(0x03, Lv_Dev.SelectedItems[0].SubItems[3].Text, 0xA1));
                this.Invoke(updatestr, "发送命令成功（DS0）", false);
            }
            catch
            {
                this.Invoke(updatestr, "发送命令失败（DSO）", true);
            }
        }

        /// <summary>
        /// Payload 0xA2 in the same frame layout.
        /// </summary>
        private void btn_Ds1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same frame as DS0 with 0xA2 as its single data byte.
                ws.Send(GetMasterCmd(0x03, Lv_Dev.SelectedItems[0].SubItems[3].Text, 0xA2));
                this.Invoke(updatestr, "发送命令成功（DS1）", false);
            }
            catch
            {
                this.Invoke(updatestr, "发送命令失败（DS1）", true);
            }
        }

        /// <summary>
        /// Payload 0xA3 in the same frame layout.
        /// </summary>
        private void btn_DS0_DS1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same frame layout with 0xA3 as the payload.
                ws.Send(GetMasterCmd(0x03, Lv_Dev.SelectedItems[0].SubItems[3].Text, 0xA3));
                this.Invoke(updatestr, "发送命令成功（DS0/DS1）", false);
            }
            catch
            {
                this.Invoke(updatestr, "发送命令失败（DS0/DS1）", true);
            }
        }

        /// <summary>
        /// Sends payload 0xA4. The reply is a 0x54 frame that UpdaD turns into the DS0/DS1 labels.
        /// </summary>
        private void btn_GetDeng_State_Click(object sender, EventArgs e)
        {
            try
            {
                // The success text is logged once the send returns, not when the state arrives.
                ws.Send(GetMasterCmd(0x03, Lv_Dev.SelectedItems[0].SubItems[3].Text, 0xA4));
                this.Invoke(updatestr, "获取LED状态成功", false);
            }
            catch
            {
                this.Invoke(updatestr, "发送命令失败（获取LED状态）", true);
            }
        }





        /// <summary>
        /// Attaches the receive handler to the current ws, so it must be called after ws is
        /// assigned and before Connect.
        /// </summary>
        public void mes()
        {

            try
            {
                // websocket-sharp raises OnMessage on its own thread, so UI updates go through
                // Invoke.
                ws.OnMessage += new EventHandler<MessageEventArgs>((sender, e) =>
                {
                    // The first byte tags the message type: 0x04 and 0x05 show connect and
                    // disconnect boxes, and 0x06 carries device data.
                    byte[] byRe = e.RawData;
                    // Empty messages are dropped, so UpdaD always gets at least one byte.
                    if (byRe.Length != 0)
                    {
                        if (byRe[0] == 0x04)
                            MessageBox.Show("设备已连接");
                        else if (byRe[0] == 0x05)
                            MessageBox.Show("设备断开连接");
                        else if (byRe[0] == 0x06)
                            try
                            {
                                // Exceptions from the UI update, such as a closed form, are
                                // swallowed here.
                                this.Invoke(updatedata, byRe);
                            }
                            catch { }
                    }
                });
            }
            catch { }
        }



        /// <summary>
        /// 更新控件数据
        /// </summary>
        /// <param name="by"></param>
       
        private void UpdaD(byte[] by)
        {
            // Strips the leading 0x06 tag; a one-byte message gives an empty payload.
            byte[] data = new byte[by.Length - 1];
            Buffer.BlockCopy(by, 1, data, 0, data.Length);
            rtb_Log.SelectionColor = Color.Green;
            // HH is a 24-hour clock, as in the status-bar clock.
            rtb_Log.AppendText("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]  ");
            // Hex mode prints through Utils.ByteToHexStr; otherwise the bytes are decoded with the
            // system default code page.
            if (isShowHex)
                rtb_Log.AppendText(Utils.ByteToHexStr(data));
            else
                rtb_Log.AppendText(Encoding.Default.GetString(data));

            rtb_Log.AppendText("\r\n");
            rtb_Log.Focus();
            #region 原子协议解析
            // Frames inside the payload have the form FF, function, sequence, length, length data
            // bytes, checksum. rev collects the bytes of one candidate frame.
            List<byte> rev = new List<byte>();
            // i only moves forward inside the branches, and each pass consumes at least one byte.
            for (int i = 0; i < data.Length; )
            {
                // Bytes before a 0xFF start byte are skipped one at a time.
                if (data[i] == 0xFF)//开始位
                {
                    // Stores the start byte and moves past it.
                    rev.Add(data[i++]);

                    //剩余字节不足（cmd:1 + 包序号:1 + 数据长度:1 + 校验和:1）时退出，避免数组越界
                    if (data.Length < i + 4)
                    {
                        // A short tail ends parsing completely, not just this frame.
                        rev.Clear();
                        return;
                    }
                    // Only these four function codes are accepted. For any other byte, i is left
                    // on it, so it is re-examined as a possible start byte.
                    if (data[i] == 0x51 || data[i] == 0x52 || data[i] == 0x53 || data[i] == 0x54)//功能码
                    {
                        // Copies function, sequence and length, leaving i on the first data byte.
                        rev.Add(data[i++]);   //功能码
                        rev.Add(data[i++]);   //包序号
                        rev.Add(data[i++]);   //数据的长度
                        // len comes from the byte just copied, the length field.
                        int len = data[i - 1];

                        // The data and the checksum must both fit. With len 1 and i at 4, at least
                        // 6 bytes are needed.
                        if (data.Length < i + len + 1)
                        {
                            // Scanning resumes at the first data byte.
                            rev.Clear();//如果是错误的帧结构，清除list
                        }
                        else
                        {
                            // Copies the len data bytes.
                            for (int j = 0; j < len; j++)
                            {
                                rev.Add(data[i++]);
                            }
                            // The last byte copied is the checksum.
                            rev.Add(data[i++]);
                            // Byte addition wraps mod 256. For FF 54 00 01 03 the sum 343 becomes
                            // 0x57, so FF 54 00 01 03 57 is valid.
                            byte sumcheck = 0;
                            // The sum covers every byte before the checksum, including the 0xFF
                            // start byte.
                            for (int j = 0; j < rev.Count - 1; j++)
                            {
                                sumcheck += rev[j];
                            }

                            // A mismatch discards the frame; scanning continues after it.
                            if (sumcheck != rev[rev.Count - 1])
                            {
                                rev.Clear();//如果是错误的帧结构，清除list
                            }
                            else
                            {
                                // Only frames that pass the checksum count toward Rx.
                                ++recNum;
                                lab_Rx.Text = recNum.ToString();

                                #region
                                // A 0x54 frame reports LED state in its first data byte: bit 0 is
                                // DS0 and bit 1 is DS1, so 0x03 turns both labels ON.
                                if (rev[1] == 0x54)
                                {
                                    // rev[4] is the first data byte, after start, function,
                                    // sequence and length.
                                    if (rev[4] == 0x00)
                                    {
                                        // Value 0: both off.
                                        Lab_Ds0_State.Text = "OFF";
                                        Lab_DS1_State.Text = "OFF";
                                    }
                                    else if (rev[4] == 0x01)
                                    {
                                        // Value 1: only DS0 on.
                                        Lab_Ds0_State.Text = "ON";
                                        Lab_DS1_State.Text = "OFF";
                                    }
                                    else if (rev[4] == 0x02)
                                    {
                                        // Value 2: only DS1 on.
                                        Lab_Ds0_State.Text = "OFF";
                                        Lab_DS1_State.Text = "ON";
                                    }
                                    else if (rev[4] == 0x03)
                                    {
                                        // Value 3: both on; other values leave the labels
                                        // unchanged.
                                        Lab_Ds0_State.Text = "ON";
                                        Lab_DS1_State.Text = "ON";
                                    }
                                }
                                #endregion
                                // Resets rev for the next frame in the same payload.
                                rev.Clear();
                            }
                        }
                    }
                    else
                    {
                        // Drops the stored start byte; i already points at the rejected byte.
                        rev.Clear();
                    }
                }
                else
                {
                    // Outside a frame nothing is kept.
                    rev.Clear();
                    // Advances past the non-start byte.
                    ++i;
                }
            }
            #endregion

        }


        #region 数据拼接发送
        /// 执行命令（给设备发送指令数据，对其获取信息）
        /// </summary>
        /// <param name="cmd">指令（定义：获取信息）</param>
        /// <param name="devNumber">设备号</param>
        /// <returns></returns>
        private byte[] getcmd(byte cmd, string devNumber)
        {
            // Byte 0 is the command and bytes 1 to 20 hold the device number. A shorter number
            // leaves zero padding, while one over 20 UTF-8 bytes throws IndexOutOfRangeException.
            byte[] byData = new byte[21];
            byData[0] = cmd;
            // The device number is encoded as UTF-8.
            byte[] bynumber = Encoding.UTF8.GetBytes(devNumber);
            for (int i = 0; i < bynumber.Length; i++)
            {
                // Copied right after the command byte.
                byData[i + 1] = bynumber[i];
            }
            // Returned as a fixed 21-byte frame.
            return byData;
        }
        /// <summary>
        /// 处理命令数据（不可部分）
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="devNumber"></param>
        /// <param name="MasterCmd"></param>
        /// <returns></returns>

        #endregion
        public byte[] GetMasterCmd(byte cmd, string devNumber, byte MasterCmd)
        {
            // 26 bytes: the 21-byte header of getcmd, then length, payload, sequence, a reserved
            // zero and a checksum.
            byte[] byData = new byte[26];

            // Same command-and-number layout as getcmd.
            byData[0] = cmd;
            // UTF-8 as in getcmd; the same 20-byte limit applies.
            byte[] bynumber = Encoding.UTF8.GetBytes(devNumber);
            for (int i = 0; i < bynumber.Length; i++)
            {
                // Fills bytes 1 up to 20.
                byData[i + 1] = bynumber[i];
            }

            //这是的这个索引需要根据以上最终的len=0x05时的个数确定   以上0/21×0是指令索引，后面那个是一个值：1。
            byData[21] = 1;//数据长度；
            // The single data byte, for example 0xA1 from the DS0 button.
            byData[22] = MasterCmd;//灯号及灯的状态,
            // Takes the current index before incrementing it, so sequences run 0 to 255 and then
            // wrap to 0.
            byData[23] = (byte)index;//指令序号；
            // Incremented on every frame built, whether or not it is sent.
            index++;//发送数据加1
            // The Tx counter counts frames built here; the other GetMasterCmd overloads leave it
            // alone.
            sendNum++;
            // Keeps index in byte range.
            if (index == 256)
                index = 0;
            // Reserved byte, always 0 here.
            byData[24] = 0;//预留
            // Sums bytes 21 to 24 only, not the header, and wraps to a byte. Length 1, 0xA1 and
            // sequence 5 give 167, which is 0xA7.
            byData[25] = (byte)(byData[21] + byData[22] + byData[23] + byData[24]);//校验和
            // Writes the label directly, so this overload must run on the UI thread.
            Lab_S.Text = sendNum.ToString();
            // Returns the 26-byte frame.
            return byData;

        }
        /// <summary>
        /// 处理命令数据（部分）
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="devNumber"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static byte[] GetMasterCmd(byte cmd, string devNumber, byte[] b)
        {

            // Frame is the 21-byte header plus b copied unchanged, with no length, sequence or
            // checksum bytes.
            byte[] bynumber = Encoding.UTF8.GetBytes(devNumber);
            // A null b throws here before any bytes are written.
            byte[] byData = new byte[21 + b.Length];

            // The command byte comes first.
            byData[0] = cmd;
            // The 20-byte number limit still applies.
            for (int i = 0; i < bynumber.Length; i++)
            {
                // Fills bytes 1 onward with the number.
                byData[i + 1] = bynumber[i];
            }
            // Payload begins at byte 21, right after the number slot.
            for (int i = 0; i < b.Length; i++)
            {
                // Copied byte for byte.
                byData[21 + i] = b[i];
            }

            // Length is 21 plus the payload length.
            return byData;
        }

        /// <summary>
        /// 获取主机指令（部分）
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="devNumber"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        /// 
        public static byte[] GetMasterCmd(byte cmd, string devNumber, string str)
        {
            // Text is encoded with the system default code page, while the device number is
            // encoded as UTF-8.
            byte[] b = Encoding.Default.GetBytes(str);
            // Encodes the device number.
            byte[] bynumber = Encoding.UTF8.GetBytes(devNumber);
            // Header plus the encoded text.
            byte[] byData = new byte[21 + b.Length];

            // The command byte comes first.
            byData[0] = cmd;
            // Number copy, same limits as above.
            for (int i = 0; i < bynumber.Length; i++)
            {
                // Fills bytes 1 onward.
                byData[i + 1] = bynumber[i];
            }
            // Copies the text bytes.
            for (int i = 0; i < b.Length; i++)
            {
                // The text bytes start at index 21.
                byData[21 + i] = b[i];
            }

            // Returns header plus text with no framing or checksum.
            return byData;
        }

        /// <summary>
        /// 将历史数据显示至 控件
        /// </summary>
        /// <param name="div"></param>
        private void Log(List<DevHistory> div)
        {
            // Prints the history list from its last entry to its first.
            for (int index = div.Count - 1; index >= 0; index--)
            {
                // Sets green only for these entries; others keep the current selection color.
                if (!div[index].hex_packet.StartsWith("41"))
                {
                    rtb_Log.SelectionColor = Color.Green;
                }
                // DateTime.Parse uses the current culture and throws on an unreadable time.
                rtb_Log.AppendText("[" + DateTime.Parse(div[index].timer).ToString() + "]");

                // When Hex display is off, the stored hex string is turned back into text by
                // Utils.HexStringToDec.
                if (!isShowHex)
                {
                    // Converted text is appended in place of the hex.
                    rtb_Log.AppendText(Utils.HexStringToDec(div[index].hex_packet));

                }
                else
                {
                    // History packets are already hex strings, so they print as stored.
                    rtb_Log.AppendText(div[index].hex_packet);
                }

                // One line per record.
                rtb_Log.AppendText("\r\n");
                // Gives the log the focus after each line.
                rtb_Log.Focus();
            }

        }

        /// <summary>
        /// 获取历史数据
        /// </summary>
        private void LogRefresh()
        {
            // The whole request runs inside Invoke on the UI thread, so the form waits until it
            // finishes; the outer catch swallows any parse error.
            try
            {
                // Invoke from the UI thread runs the lambda directly.
                this.Invoke(new Action(() =>
                {
                    // Uses the token saved by Refresh and devNumber from the selected row, so both
                    // must have been set first.
                    string str = CommandClass.HttpGet(CommandClass.GetDevHistoryUrl(orgInfo.id, devNumber), token);
                    
                    // Lines are kept in devhistory for SetDevHistory.
                    devhistory = Utils.delstr(str);
                    // An empty reply means the request timed out.
                    if (str.Length == 0)
                    {
                        // Reported in red.
                        this.Invoke(updatestr, "请求服务超时...", true);
                        // Leaves the lambda early.
                        return;
                    }
                    // Only a 200 reply is parsed and printed.
                    if (GetCodeOrMessage(devhistory))
                    {
                        //解析历史记录
                        SetDevHistory();
                        //显示到消息
                        this.Invoke(updatelog, divHisList);
                        // Logged after the history lines are printed.
                        this.Invoke(updatestr, "获取历史记录成功", false);
                    }
                    else
                    {
                        // The reply is split again to show its code and message.
                        string[] err = Utils.delstr(str);
                        // The failure lines are printed in red.
                        this.Invoke(updatestr, "获取数据失败", true);
                        this.Invoke(updatestr, "错误码：" + err[0].Substring(err[0].IndexOf(':') + 1).Trim(), true);
                        this.Invoke(updatestr, "消息:" + err[1].Substring(err[1].IndexOf(':') + 1).Trim(), true);
                    }
                }));
            }
            catch { }
        }



        /// <summary>
        /// Fetches and prints the selected device's history.
        /// </summary>
        private void btn_GetHis_Click(object sender, EventArgs e)
        {
            // Exceptions are handled inside LogRefresh.
            this.LogRefresh();
        }



        /// <summary>
        /// 发送数据函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SendData_Click(object sender, EventArgs e)
        {
            // sendData mirrors the text box through TextChanged, so it always holds the current
            // text.
            try
            {
                // In hex mode the text is converted to bytes first. Any conversion or send error
                // is shown in the log.
                if (isSendHex)//发送Hex数据
                    ws.Send(GetMasterCmd(0x03, devNumber, Utils.hexStringToByte(sendData)));
                else
                    ws.Send(GetMasterCmd(0x03, devNumber, sendData));
            }
            catch
            {
                // Also covers a missing socket.
                this.Invoke(updatestr, "发送数据失败", true);
            }
        }

        /// <summary>
        /// Keeps the static copy of the text box that the send and conversion code read.
        /// </summary>
        private void txb_SendData_TextChanged(object sender, EventArgs e)
        {
           
            // Also runs when cb_Hex rewrites the box, so the converted text replaces sendData.
            sendData = txb_SendData.Text;
        }
       
        //键盘按下事件
        private void txb_SendData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keys only in hex mode.
            char c = e.KeyChar;
            // In text mode any key is accepted.
            if (isSendHex)//发送包括十六进制数据
            {
                // Allows hex digits in either case, space, backspace (8) and Ctrl+C (3); any other
                // key is rejected.
                if (((c < '0') || (c > '9')) && ((c < 'A') || (c > 'F')) && ((c < 'a') || (c > 'f')) && (c != ' ') && (c != 8) && (c != 3))  //48~57为数字0~9 //65~70为字母A~F  //97~102为字母a~f
                {
                    // Each rejected key shows a message box.
                    MessageBox.Show("输入有效数据", "提示");
                    // Setting KeyChar to '\0' stops the character being inserted.
                    e.KeyChar = '\0';//清除该字符
                }

            }


        }

        /// <summary>
        /// Switching mode converts the current text in place so the box matches the new mode.
        /// </summary>
        private void cb_Hex_CheckedChanged(object sender, EventArgs e)
        {
            // In the checked state sends go out as hex.
            if (cb_Hex.Checked)
            {
                // The flag is set before the text changes.
                isSendHex = true;
                // The text is converted into hex form.
                txb_SendData.Text = Utils.DecStringToHex(sendData);

            }
            else
            {
                // The flag is cleared before the box is rewritten.
                isSendHex = false;
                // Hex is converted back to text.
                txb_SendData.Text = Utils.HexStringToDec(sendData);

            }
        }

        /// <summary>
        /// Affects only lines printed after the change; text already in the log stays as it is.
        /// </summary>
        private void cb_ShowHex_CheckedChanged(object sender, EventArgs e)
        {
            // isShowHex simply mirrors the checkbox.
            if (cb_ShowHex.Checked)
                isShowHex = true;
            else
                isShowHex = false;
        }


        /// <summary>
        /// Empties the log.
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Clears all text in the log, colors included.
            rtb_Log.Text = "";
        }

        /// <summary>
        /// Empties the send box.
        /// </summary>
        private void btn_Clear_Send_Click(object sender, EventArgs e)
        {
            // Through TextChanged this also empties sendData.
            txb_SendData.Text = "";
        }

        /// <summary>
        /// Runs every second because the designer sets the interval to 1000 ms.
        /// </summary>
        private void showCurTimer_Tick(object sender, EventArgs e)
        {
            // The literal prefix means "current time".
            toolStripStatusLblRevCnt.Text = DateTime.Now.ToString("当前时间 HH:mm:ss");

        }

        /// <summary>
        /// Resets both counters and the frame sequence, so the next LED command uses sequence 0.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            // Clears the Tx count.
            sendNum = 0;
            // Clears the Rx count.
            recNum = 0;
            // Label shows 0.
            lab_Rx.Text = "0";
            // Label shows 0.
            Lab_S.Text = "0";
            // Resets the sequence byte.
            index = 0; 
        }

        /// <summary>
        /// Ends the application.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes all forms and ends the message loop.
            Application.Exit();
        }

        /// <summary>
        /// Opens the forum site in the default browser.
        /// </summary>
        private void 正点原子官方论坛ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any failure to start the browser is ignored.
            try
            {

                // Process.Start on a URL opens the default handler.
                System.Diagnostics.Process.Start("http://www.vendor-forum.example");
            }
            catch 
            { 
            
            }
        }

        /// <summary>
        /// Opens the software list form.
        /// </summary>
        private void 软件库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new form is created for each click.
            SoftWareForm form = new SoftWareForm();
            // Modal, so the main form waits until it closes.
            form.ShowDialog();
        }

        

        
    }
}
