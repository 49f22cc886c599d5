/*
 * Tests reading the sample configuration both through Form1.LoadConfig and directly through
 * Configer.LoadConfiger, then checks the listed rows, status text, upper limits, built items and
 * channel tables, and finally IniFiles parsing rules. Some tests load twice and still expect
 * single counts, so a reload must replace earlier results rather than append to them.
 */
using System.Linq;
using System.Windows.Forms;
using INI_Files;
using Xunit;

namespace KC804Calibrate.Tests
{
    public class LoadTests
    {
        [Fact]
        public void LoadListsEveryItemRenamed()
        {
            Form1 form = Files.Shown();
            form.LoadConfig(Files.Write(Files.Example));
            form.LoadConfig(Files.Write(Files.Example));
            var rows = form.listView1.Items.Cast<ListViewItem>().Select(r => r.SubItems[0].Text + " " + r.SubItems[1].Text
                + " " + r.SubItems[2].Text + " " + r.SubItems[3].Text).ToArray();
            // Rows swap X and Y for the Xname and Yname prefixes A and B, so X0,Y0 becomes A0_B0;
            // the memo pairs the two [Info] names and the pin columns hold [Channel] numbers, 1
            // and 3 here. RS with ALL gives one row with Pin2 -1, CS with ALL gives one row per Y
            // channel, and R_X1_Y0 keeps its raw name.
            Assert.Equal(new[] { "C_A0_B0 (红线,屏蔽) 1 3", "CGnd_A1_B1 (黑线,外壳) 2 4", "RI_A0_B0 (红线,屏蔽) 1 3",
                "RS_A0_ALL (红线,ALL) 1 -1", "CS_A1_ALL (黑线,ALL) 2 3", "CS_A1_ALL (黑线,ALL) 2 4", "R_X1_Y0 (黑线,屏蔽) 2 3" }, rows);
            // Four of 128 channels appear in [Channel], leaving 124 unused.
            Assert.Contains("X 2 个，Y 2 个，已用通道 4 个，未用通道 124 个", form.statusLabel.Text);
            form.Close();
        }

        [Fact]
        public void NonNumericChannelShowsErrorInStatus()
        {
            Form1 form = Files.Shown();
            // A non-numeric channel must not throw out of LoadConfig; the error is shown in the
            // status bar instead.
            form.LoadConfig(Files.Write(Files.Example.Replace("Y_1=4", "Y_1=四")));
            Assert.StartsWith("配置文件读取错误", form.statusLabel.Text);
            form.Close();
        }

        [Fact]
        public void MaxOfNIsOpenUpperLimit()
        {
            Configer c = new Configer();
            c.LoadConfiger(Files.Write(Files.Example));
            // Max=N reads as -1, an open upper limit, while a numeric Max such as 22 is kept.
            Assert.Equal(-1, ((Unit)c.m_RS_X_Y[0]).High);
            Assert.Equal(-1, ((Unit)c.m_RI_X_Y[0]).High);
            Assert.Equal(22, ((Unit)c.m_C_X_Y[0]).High);
        }

        [Fact]
        public void RIAndRouteItemsComeOnlyFromItemsSection()
        {
            Configer c = new Configer();
            string path = Files.Write(Files.Example + "[Routing]\nX_0=5\n");
            c.LoadConfiger(path);
            c.LoadConfiger(path);
            Assert.Equal(1, c.RoutingNo);
            //RI_X1_Y1有节但未列在[Items]中
            Assert.Equal("RI_A0_B0", Assert.Single(c.m_RI_X_Y.Cast<Unit>()).item);
            // R_X1_Y0 has no Pin keys, so its pins come from the channel numbers of X_1 and Y_0.
            Unit route = Assert.Single(c.m_R_Route.Cast<Unit>());
            Assert.Equal(new[] { 2, 3 }, new[] { route.Pin1, route.Pin2 });
        }

        [Fact]
        public void UsedAndUnusedChannelTables()
        {
            Configer c = new Configer();
            c.LoadConfiger(Files.Write(Files.Example.Replace("X_0=1", "X_0=0")));
            // With X_0 moved to channel 0, the used list ends with -1, and the unused table holds
            // -1 at used indexes and the index itself elsewhere, so 1 and 5.
            Assert.Equal(new short[] { 0, 2, 3, 4, -1 }, c.UsedChannel.Take(5));
            Assert.Equal(4, c.UsedChannelNumber);
            Assert.Equal(new short[] { -1, 1, -1, -1, -1, 5 }, c.UnUsedChannel.Take(6));
            Assert.Equal(124, c.UnUsedChannelNumber);
        }

        [Fact]
        public void IniReaderIgnoresCaseAndCommentsAndReadsAbsentAsEmpty()
        {
            // Keys and sections match regardless of case, spaces around a key and its value are
            // trimmed, ';' lines are skipped, and a missing key or section reads as "".
            IniFiles ini = new IniFiles(Files.Write("; 注释\n[Pin]\n CountX = 3 \n;CountY=4\n"));
            Assert.Equal("3", ini.ReadValue("pin", "COUNTX"));
            Assert.Equal("", ini.ReadValue("Pin", "CountY"));
            Assert.Equal("", ini.ReadValue("Channel", "X_0"));
        }
    }
}
