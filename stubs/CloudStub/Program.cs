// 云服务的替身（stand-in）：真实云端在这里连不上。它在本机回环地址上提供 CommandClass 请求的 Web API
// 和 WebSocket，并扮演设备：LED指令帧回状态帧，其它数据原样回送。回答都由 cloud.json 和启动以来发生的事算出。
using System.Net.WebSockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

var cloud = JsonSerializer.Deserialize<Cloud>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "cloud.json")));
var orgId = cloud.org.id.ToString();
var json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
var history = new List<(DateTime time, string number, byte[] packet)>();
var subs = new Dictionary<WebSocket, HashSet<string>>();//每个连接订阅的设备号
var sendLock = new SemaphoreSlim(1);

var builder = WebApplication.CreateBuilder(args);
if (builder.Configuration["urls"] == null) builder.WebHost.UseUrls("http://127.0.0.1:8080");
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();
app.UseWebSockets();

IResult Answer(int code, string message, object data) => Results.Json(new { code, message, data }, json);
IResult Refuse(HttpContext http, string org) =>
    http.Request.Headers["token"] != cloud.token ? Answer(401, "token无效", null)
    : org != orgId ? Answer(404, "机构不存在", null) : null;
Device ByNumber(string number) => cloud.devices.FirstOrDefault(d => d.number == number);

app.MapGet("/api/orgs", (HttpContext http) => Refuse(http, orgId) ?? Answer(200, "成功", new[] {
    new { cloud.org.id, cloud.org.name, cloud.org.created_at, cloud.org.device_limit, device_count = cloud.devices.Length } }));

app.MapGet("/api/orgs/{org}/groups", (HttpContext http, string org) => Refuse(http, org) ?? Answer(200, "成功",
    cloud.groups.Select(g => new { g.id, g.acc_id, g.acc_name, org_id = cloud.org.id, org_name = cloud.org.name, g.name,
        g.transfer_groups, count_device = cloud.devices.Count(d => d.group == g.id), g.created_at, g.operation })));

app.MapGet("/api/orgs/{org}/groups/{group}/devices", (HttpContext http, string org, string group) => Refuse(http, org)
    ?? (cloud.groups.Any(g => g.id.ToString() == group)
        ? Answer(200, "成功", cloud.devices.Where(d => d.group.ToString() == group).Select(d => new { d.id, d.show_id, d.name, d.number }))
        : Answer(404, "分组不存在", null)));

app.MapGet("/api/orgs/{org}/devices/{id}/state", (HttpContext http, string org, string id) =>
{
    var dev = cloud.devices.FirstOrDefault(d => d.id.ToString() == id);
    return Refuse(http, org) ?? (dev == null ? Answer(404, "设备不存在", null)
        : Answer(200, "成功", new { state = dev.online ? "connected" : "disconnected" }));
});

app.MapGet("/api/orgs/{org}/devices/{number}/history", (HttpContext http, string org, string number) =>
{
    if (Refuse(http, org) is IResult refused) return refused;
    if (ByNumber(number) == null) return Answer(404, "设备不存在", null);
    lock (history)
        return Answer(200, "成功", history.Where(h => h.number == number).Reverse().Select(h => new
        {
            time = h.time.ToString("s"),
            hex_packet = BitConverter.ToString(h.packet).Replace('-', ' '),
            length = h.packet.Length,
            h.number
        }).ToList());
});

//把消息发给订阅了该设备的每个连接
async Task Notify(Device dev, byte[] message)
{
    List<WebSocket> to;
    lock (subs) to = subs.Where(s => s.Value.Contains(dev.number)).Select(s => s.Key).ToList();
    foreach (var ws in to)
    {
        await sendLock.WaitAsync();
        try { await ws.SendAsync(message, WebSocketMessageType.Binary, true, default); }
        catch (WebSocketException) { }
        finally { sendLock.Release(); }
    }
}

app.Map("/api/orgs/{org}/connection", async (HttpContext http, string org) =>
{
    if (!http.WebSockets.IsWebSocketRequest || http.Request.Query["token"] != cloud.token || org != orgId)
    {
        http.Response.StatusCode = 401;
        return;
    }
    using var ws = await http.WebSockets.AcceptWebSocketAsync();
    var mine = new HashSet<string>();
    lock (subs) subs[ws] = mine;
    var buffer = new byte[4096];
    try
    {
        while (true)
        {
            var message = new MemoryStream();
            WebSocketReceiveResult r;
            do
            {
                r = await ws.ReceiveAsync(buffer, default);
                message.Write(buffer, 0, r.Count);
            } while (!r.EndOfMessage);
            if (r.MessageType == WebSocketMessageType.Close)
            {
                await sendLock.WaitAsync();
                try { await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, null, default); }
                finally { sendLock.Release(); }
                break;
            }
            // 0x01 订阅、0x02 取消订阅、0x03 发给设备；后面20字节是设备号，0x03 的数据从第21字节起
            var b = message.ToArray();
            var dev = b.Length < 21 ? null : ByNumber(Encoding.UTF8.GetString(b, 1, 20).TrimEnd('\0'));
            if (dev == null) continue;
            lock (subs)
            {
                if (b[0] == 0x01) mine.Add(dev.number);
                else if (b[0] == 0x02) mine.Remove(dev.number);
            }
            if (b[0] == 0x03 && dev.online)
            {
                var packet = dev.Answer(b[21..]);
                lock (history) history.Add((DateTime.Now, dev.number, packet));
                await Notify(dev, [0x06, .. packet]);
            }
        }
    }
    catch (WebSocketException) { }
    lock (subs) subs.Remove(ws);
});

// 控制台：online 设备号 / offline 设备号 切换设备上下线，并通知订阅者 0x04 / 0x05
_ = Task.Run(async () =>
{
    string line;
    while ((line = Console.ReadLine()) != null)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var dev = words.Length == 2 && (words[0] == "online" || words[0] == "offline") ? ByNumber(words[1]) : null;
        if (dev == null)
        {
            Console.WriteLine("用法：online 设备号 或 offline 设备号");
            continue;
        }
        dev.online = words[0] == "online";
        await Notify(dev, [(byte)(dev.online ? 0x04 : 0x05)]);
        Console.WriteLine("设备 " + dev.number + (dev.online ? " 上线" : " 下线"));
    }
});

app.Run();

record Org(int id, string name, string created_at, int device_limit);
record Group(int id, int acc_id, string acc_name, string name, bool transfer_groups, string created_at, string operation);
record Cloud(string token, Org org, Group[] groups, Device[] devices);

record Device(int id, string show_id, string name, string number, int group)
{
    public bool online { get; set; }
    int leds;//bit0 DS0，bit1 DS1

    // 设备的回答：LED指令帧（长度1、命令、序号、0、校验和）回状态帧 FF 5x 序号 01 状态 校验和，其它原样回送
    public byte[] Answer(byte[] p)
    {
        if (p.Length != 5 || p[0] != 1 || p[1] < 0xA1 || p[1] > 0xA4 || p[3] != 0 || p[4] != (byte)(p[0] + p[1] + p[2] + p[3]))
            return p;
        if (p[1] != 0xA4) leds ^= p[1] - 0xA0;
        byte[] f = { 0xFF, (byte)(p[1] - 0x50), p[2], 1, (byte)leds, 0 };
        f[5] = (byte)(f[0] + f[1] + f[2] + f[3] + f[4]);
        return f;
    }
}
