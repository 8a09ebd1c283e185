using MySSCOM;
using Xunit;

namespace WebAPI.Tests
{
    public class RuleTests
    {
        [Fact]
        public void 解析云端回答与Hex转换()
        {
            // devInfo and devList are static on MainForm, which is one reason test parallelization
            // is disabled.
            MainForm.devInfo = Utils.delstr("{\"code\":200,\"message\":\"ok\",\"data\":[{\"id\":7,\"show_id\":\"S7\",\"name\":\"板一\",\"number\":\"N7\"},"
                + "{\"id\":8,\"show_id\":\"S8\",\"name\":\"板二\",\"number\":\"N8\"}]}");
            Assert.True(MainForm.GetCodeOrMessage(MainForm.devInfo));
            MainForm.SetDevInfo();
            Assert.Equal(2, MainForm.devList.Count);
            Assert.Equal(new[] { "8", "S8", "板二", "N8" },
                new[] { MainForm.devList[1].iD, MainForm.devList[1].showID, MainForm.devList[1].name, MainForm.devList[1].number });

            Assert.False(MainForm.GetCodeOrMessage(Utils.delstr("{\"code\":401,\"message\":\"token无效\",\"data\":null}")));
            Assert.Equal("token无效", MainForm.message);
            // "" is what HttpGet returns on failure, and it must count as a failure.
            Assert.False(MainForm.GetCodeOrMessage(Utils.delstr("")));

            string hex = Utils.DecStringToHex("AB\r");
            Assert.Equal("41 42 0D", hex);
            // Spaces are ignored anywhere, not only between byte pairs.
            Assert.Equal(new byte[] { 0x41, 0x42, 0x0D }, Utils.hexStringToByte("41 420D"));
            Assert.Equal("AB\r", Utils.HexStringToDec(hex));
        }

        [Fact]
        public void Https地址的websocket用wss()
        {
            string url = CommandClass.CloudUrl;
            // CloudUrl is static and points at the fixture's stub, so it is restored in finally.
            CommandClass.CloudUrl = "https://cloud.example";
            try
            {
                Assert.Equal("wss://cloud.example/api/orgs/1/connection?token=t", CommandClass.GetWWSUrl("t", "1"));
            }
            finally
            {
                CommandClass.CloudUrl = url;
            }
        }
    }
}
