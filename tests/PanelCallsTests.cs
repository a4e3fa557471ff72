/*
 * Tests the static converters of ScenePanlContorlObject2Convert and
 * ScenePanlContorlObject3Convert, which map display labels from Languages to the codes stored for
 * panel settings and back, and the two ClientSocket command calls. Pair runs each setter and
 * getter over a label table and its matching code table, and L, N and C build those tables. For
 * the socket test, a TcpListener on loopback port 123 plays the device.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using S2 = EditLorlarix.ScenePanlContorlObject2Convert;
using S3 = EditLorlarix.ScenePanlContorlObject3Convert;

namespace EditLorlarix.Tests
{
    /// <summary>
    /// The calls kept for a caller: the panel setting converters and the TCP command client.
    /// </summary>
    public class PanelCallsTests
    {
        /// <summary>
        /// Reads public static fields of Languages by name through reflection, so the labels are
        /// the texts of whatever language is loaded.
        /// </summary>
        static string[] L(params string[] names) => names.Select(n => (string)typeof(Languages).GetField(n).GetValue(null)).ToArray();
        /// <summary>
        /// Builds consecutive numbers with a prefix and suffix: N("", 16, 30, "℃") gives "16℃" up
        /// to "30℃", 15 entries.
        /// </summary>
        static string[] N(string prefix, int from, int to, string suffix = "") => Enumerable.Range(from, to - from + 1).Select(i => prefix + i + suffix).ToArray();
        /// <summary>
        /// Joins the tables end to end.
        /// </summary>
        static string[] C(params string[][] parts) => parts.SelectMany(p => p).ToArray();

        /// <summary>
        /// Each label stores its code and the code reads back as the label; anything unknown, either
        /// way, settles on the table's first entry.
        /// </summary>
        static void Pair(Func<string, string> set, Func<string, string> get, string[] labels, string[] codes)
        {
            // The two tables must pair up entry by entry.
            Assert.Equal(labels.Length, codes.Length);
            for (int i = 0; i < labels.Length; i++)
            {
                Assert.Equal(codes[i], set(labels[i]));
                Assert.Equal(labels[i], get(codes[i]));
            }
            // null and "?" stand for unknown input, both as a label and as a code.
            foreach (string bad in new[] { null, "?" })
            {
                Assert.Equal(codes[0], set(bad));
                Assert.Equal(labels[0], get(bad));
            }
        }

        [Fact]
        public void Panel2ConvertersGiveBackWhatWentIn()
        {
            // On is stored as "0" and Off as "1".
            string[] onOff = L("aOn", "aOff"), c01 = { "0", "1" };
            foreach (var p in new (Func<string, string>, Func<string, string>)[] {
                (S2.IR_function, S2.Get_IR_function), (S2.LCD_Backight_Status, S2.Get_LCD_Backight_Status),
                (S2.Lock_Key_of_panel, S2.Get_Lock_Key_of_panel), (S2.Lock_AC, S2.Get_Lock_AC),
                (S2.Lock_Setup_Page, S2.Get_Lock_Setup_Page), (S2.AC_Power, S2.Get_AC_Power),
                (S2.Temperature_State, S2.Get_Temperature_State) })
                Pair(p.Item1, p.Item2, onOff, c01);

            // 16℃ is stored as "0" and 30℃ as "14".
            string[] degrees = N("", 16, 30, "℃"), index = N("", 0, 14);
            foreach (var p in new (Func<string, string>, Func<string, string>)[] {
                (S2.Cooling_Temp, S2.Get_Cooling_Temp), (S2.AC_Heating_Temp, S2.Get_AC_Heating_Temp),
                (S2.AC_Auto_Temp, S2.Get_AC_Auto_Temp), (S2.Dry_Temp, S2.Get_Dry_Temp),
                (S2.Normal_Temp, S2.Get_Normal_Temp), (S2.Day_Temp, S2.Get_Day_Temp),
                (S2.Night_Temp, S2.Get_Night_Temp), (S2.Away_Temp, S2.Get_Away_Temp) })
                Pair(p.Item1, p.Item2, degrees, index);

            string[] buttons = L(N("sButton", 1, 56)), all = L("sButtonAll");
            // Invalid is "0", Page1 to Page7 are "1" to "7", and all buttons is "255".
            Pair(S2.Shield_Page, S2.Get_Shield_Page, C(L("Invalid"), L(N("Page", 1, 7)), all), C(N("", 0, 7), new[] { "255" }));
            Pair(S2.Shield_Button, S2.Get_Shield_Button, C(L("Invalid"), buttons, all), C(N("", 0, 56), new[] { "255" }));
            // Buttons 1 to 32 are codes 1 to 32, Page1 to Page4 follow as 33 to 36, and all is
            // "255": 38 labels for 38 codes.
            Pair(S2.Contorl_Button_Status, S2.Get_Contorl_Button_Status,
                C(L("Invalid"), buttons.Take(32).ToArray(), L(N("Page", 1, 4)), all), C(N("", 0, 36), new[] { "255" }));
            Pair(S2.Cobtorl_Button, S2.Get_Cobtorl_Button, C(L("Invalid"), buttons.Take(32).ToArray()), N("", 0, 32));
            // This table has no all entry, so sButtonAll falls to the first code like any unknown
            // label.
            Assert.Equal("0", S2.Cobtorl_Button(Languages.sButtonAll));
            Pair(S2.AC_Mode, S2.Get_AC_Mode, L("Cooling", "Heating", "FAN", "Auto", "Dehumidfy"), N("", 0, 4));
            // The first fan speed label is the auto temperature text.
            Pair(S2.FAN_Speed, S2.Get_FAN_Speed, L("AC_Auto_Temp", "highwind", "minwind", "lowwind"), N("", 0, 3));
            // Modes start at 1; a mode saved as Timer reads back as Timer.
            Pair(S2.Temperatrue_Mode, S2.Get_Temperatrue_Mode, L("Normal", "Day", "Night", "Away", "Timer"), N("", 1, 5));

            // These six pass any value, including null, through unchanged in both directions.
            foreach (var p in new (Func<string, string>, Func<string, string>)[] {
                (S2.Backlight, S2.Get_Backlight), (S2.StatusLights, S2.Get_StatusLights),
                (S2.Floor_Rise_Temp, S2.Get_Floor_Rise_Temp), (S2.Floor_Decrese_Temp, S2.Get_Floor_Decrese_Temp),
                (S2.AC_Rise_Temp, S2.Get_AC_Rise_Temp), (S2.AC_Decrese_Temp, S2.Get_AC_Decrese_Temp) })
                foreach (string v in new[] { "3", "x", null })
                    Assert.Equal(v, p.Item2(p.Item1(v)));
        }

        [Fact]
        public void Panel3ConvertersGiveBackWhatWentIn()
        {
            // Page lock and Cobtorl_Button store Valid as "0"; button lock and button status store Invalid as "0".
            Pair(S3.Shield_Page, S3.Get_Shield_Page, L("Valid", "Invalid"), new[] { "0", "1" });
            Pair(S3.Cobtorl_Button, S3.Get_Cobtorl_Button, L("Valid", "Invalid"), new[] { "0", "1" });
            Pair(S3.Shield_Button, S3.Get_Shield_Button, L("Invalid", "Valid"), new[] { "0", "1" });
            Pair(S3.Contorl_Button_Status, S3.Get_Contorl_Button_Status, L("Invalid", "Valid"), new[] { "0", "1" });

            // Here the labels are numbers: "1" is stored as "0", and all buttons as "7" or "8".
            string[] seven = C(N("", 1, 7), L("sButtonAll")), eight = C(N("", 1, 8), L("sButtonAll"));
            Pair(S3.Temperature_State, S3.Get_Temperature_State, seven, N("", 0, 7));
            Pair(S3.Temperatrue_Mode, S3.Get_Temperatrue_Mode, seven, N("", 0, 7));
            Pair(S3.Floor_Rise_Temp, S3.Get_Floor_Rise_Temp, eight, N("", 0, 8));
            Pair(S3.Floor_Decrese_Temp, S3.Get_Floor_Decrese_Temp, eight, N("", 0, 8));
        }

        [Fact]
        public async Task ClientSocketSendsACommandAndReadsTheReply()
        {
            // ClientSocket is expected to connect to port 123 of the given host.
            var listener = new TcpListener(IPAddress.Loopback, 123);
            listener.Start();
            try
            {
                // Start sends the command and closes: the device server reads it to the end.
                new ClientSocket().Start("scene;3;灯", "127.0.0.1");
                using (TcpClient device = listener.AcceptTcpClient())
                {
                    var got = new System.IO.MemoryStream();
                    // CopyTo reads until the client closes, so this only returns because Start
                    // closes the connection after sending.
                    device.GetStream().CopyTo(got);
                    Assert.Equal("scene;3;灯", Encoding.UTF8.GetString(got.ToArray()));
                }

                // Start1 sends the command and gives back the server's whole reply, up to the server
                // closing the connection: here longer than 512 bytes and in two pieces.
                Task<string> server = Task.Run(() =>
                {
                    using (TcpClient device = listener.AcceptTcpClient())
                    {
                        byte[] buf = new byte[512];
                        int n = device.GetStream().Read(buf, 0, buf.Length);
                        byte[] reply = Encoding.UTF8.GetBytes("ok;" + Encoding.UTF8.GetString(buf, 0, n) + ";" + new string('1', 600));
                        device.GetStream().Write(reply, 0, 100);
                        Thread.Sleep(200);
                        device.GetStream().Write(reply, 100, reply.Length - 100);
                        return Encoding.UTF8.GetString(buf, 0, n);
                    }
                });
                // Called on the test thread while the server task runs. The reply is 612 bytes: 12
                // for "ok;status;7;" and 600 ones.
                byte[] answer = new ClientSocket().Start1("status;7", "127.0.0.1");
                Assert.Equal("status;7", await server);
                Assert.Equal("ok;status;7;" + new string('1', 600), Encoding.UTF8.GetString(answer));
            }
            finally
            {
                // The port is freed even when an assertion fails.
                listener.Stop();
            }
        }
    }
}
