using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KC804Calibrate.Tests
{
    //在stubs/KC804DLL.c替身上测试仪器功能；替身的状态在整个进程中保留
    public class InstrumentTests
    {
        /// <summary>
        /// Each line gives two channels, a resistance and a capacitance. C_X0_Y0 on channels 1 and
        /// 3 reads 0.98*20+3 = 22.6, and RI reads 0.98*1e12+3 = 9.8E+11.
        /// </summary>
        const string Fixture = "1 3 1e12 20\n2 4 1000 40\n2 3 2.5 0\n1 2 2e8 0\n10 11 1e12 2\n12 13 1e12 8\n";

        static Form1 Connected(string devices = "127.0.0.1;")
        {
            // The stub reads the device list from this variable, so it must be set before
            // connecting.
            Environment.SetEnvironmentVariable("KC804_DEVICES", devices);
            Environment.SetEnvironmentVariable("KC804_FIXTURE", Files.Write(Fixture));
            Form1 form = Files.Shown();
            form.btnConnect.PerformClick();
            return form;
        }

        static string[] Column(Form1 form, int column)
        {
            return form.listView1.Items.Cast<ListViewItem>().Select(r => r.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void ConnectShowsAddressAndNetwork()
        {
            Form1 form = Connected();
            Assert.StartsWith("已连接 127.0.0.1，仪器 1 台，编译时间 ", form.statusLabel.Text);
            Assert.Equal(new[] { "127.0.0.1", "255.255.255.0", "0.0.0.0" }, new[] { form.txtIP.Text, form.txtMask.Text, form.txtGate.Text });
            Assert.Equal("00-00-00-00-00-00", form.txtMAC.Text);
            // With no devices, a reconnect fails and also drops the earlier connection, so Test
            // then reports not connected.
            Environment.SetEnvironmentVariable("KC804_DEVICES", null);
            form.btnConnect.PerformClick();
            Assert.Equal("未找到仪器", form.statusLabel.Text);
            form.btnTest.PerformClick();
            Assert.Equal("未连接仪器", form.statusLabel.Text);
            form.Close();
        }

        [Fact]
        public void TestMeasuresEveryListedItem()
        {
            Form1 form = Connected();
            form.btnTest.PerformClick();
            Assert.Equal("未加载配置", form.statusLabel.Text);
            form.LoadConfig(Files.Write(Files.Example));
            form.btnTest.PerformClick();
            //未设档位时仪器返回原始AD = 0.98*值 + 3
            Assert.Equal(new[] { "22.6", "42.2", "9.8E+11", "1.95922E+08", "42.2", "3", "5.45" }, Column(form, 7));
            // C_X0_Y0 reads 22.6, above Max=22. Max=N leaves RS and RI with no upper limit.
            Assert.Equal(new[] { "不合格", "合格", "合格", "合格", "合格", "合格", "合格" }, Column(form, 8));
            // Column 9 is only checked to be non-negative.
            Assert.All(Column(form, 9), t => Assert.True(float.Parse(t) >= 0));
            Assert.Equal("测试完成：合格 6 项，不合格 1 项", form.statusLabel.Text);
            form.Close();
        }

        [Fact]
        public void JudgingUsesOpenLimitOffsetAndReturnCode()
        {
            Form1 form = Connected();
            form.LoadConfig(Files.Write("[Pin]\nCountX=1\nCountY=1\n[Channel]\nX_0=2\nY_0=4\n[Items]\nRI_X0_Y0=1\nR_X0_Y0=1\n"
                + "[RI_X0_Y0]\nPin1=X0\nPin2=Y0\nMin=900\nMax=N\n[R_X0_Y0]\nMin=0\nMax=900\nOffSet=100\n[C_X0_Y0]\nMin=0\nMax=40\n"));
            form.btnTest.PerformClick();
            // R is judged after OffSet: 983-100 = 883 passes Max=900, though the raw 983 would
            // fail. C is measured without an [Items] entry and fails because 42.2 > 40.
            Assert.Equal(new[] { "42.2", "983", "883" }, Column(form, 7));
            Assert.Equal(new[] { "不合格", "合格", "合格" }, Column(form, 8));
            // Once the stub device is closed, every reading is -10000 and the result carries
            // return code -1.
            KCRC.KC_CloseDevice(KCRC.IP);
            form.btnTest.PerformClick();
            Assert.All(Column(form, 7), v => Assert.Equal("-10000", v));
            Assert.All(Column(form, 8), v => Assert.Equal("不合格(-1)", v));
            form.Close();
        }

        static void Sample(Form1 form, int x, int y, string standard, TextBox box, Button sample)
        {
            form.numX.Value = x;
            form.numY.Value = y;
            box.Text = standard;
            sample.PerformClick();
        }

        [Fact]
        public void CalibratedRangeReadsStandards()
        {
            Form1 form = Connected();
            form.cboRange.SelectedIndex = KCRC.RANGE_CAPACITY_0_10PF;
            Sample(form, 10, 11, "2", form.txtStd1, form.btnSample1);
            Sample(form, 12, 13, "8", form.txtStd2, form.btnSample2);
            // 0.98*8+3 = 10.84. Standard 1 gives 0.98*2+3 = 4.96, so K = (8-2)/(10.84-4.96) =
            // 1.020408.
            Assert.Equal("AD: 10.840", form.lblAD2.Text);
            form.btnWrite.PerformClick();
            Assert.StartsWith("档位9已校准：K=1.020408", form.statusLabel.Text);
            form.LoadConfig(Files.Write("[Pin]\nCountX=2\nCountY=2\n[Channel]\nX_0=10\nX_1=12\nY_0=11\nY_1=13\n"
                + "[C_X0_Y0]\nRange=9\n[C_X1_Y1]\nRange=9\n"));
            form.btnTest.PerformClick();
            // Range 9 now maps each raw AD back to its standard. Rounding absorbs float error.
            Assert.Equal(new[] { 2.0, 8.0 }, Column(form, 7).Select(v => Math.Round(double.Parse(v), 4)));
            form.Close();
        }

        [Fact]
        public void CalibrationRefusesBadStandards()
        {
            Form1 form = Connected();
            form.cboRange.SelectedIndex = KCRC.RANGE_LINE2LINE_0_5M;
            form.txtStd1.Text = "1e7";
            form.btnWrite.PerformClick();
            // The range is checked before sampling. 1e7 exceeds range 4's 5000000.
            Assert.Equal("标准值1无效，档位4范围 0~5000000", form.statusLabel.Text);
            form.cboRange.SelectedIndex = KCRC.RANGE_CAPACITY_0_5PF;
            // The 104-byte parameter block is compared before and after to show that a refused
            // write changes nothing.
            byte[] before = new byte[104], after = new byte[104];
            KCRC.KC_Get_CalibrateParameters(KCRC.IP, before);
            form.txtStd1.Text = "2";
            form.txtStd2.Text = "4";
            form.btnWrite.PerformClick();
            Assert.Equal("标准值1未采样", form.statusLabel.Text);
            Sample(form, 10, 11, "2", form.txtStd1, form.btnSample1);
            Sample(form, 12, 13, "8", form.txtStd2, form.btnSample2);
            form.btnWrite.PerformClick();
            Assert.Equal("标准值2无效，档位8范围 0~5", form.statusLabel.Text);
            // Resampling standard 2 on standard 1's channels gives the same AD, so the two-point
            // solve has no solution.
            Sample(form, 10, 11, "4", form.txtStd2, form.btnSample2);
            form.btnWrite.PerformClick();
            Assert.Equal("两个标准值的AD相同，无法求解", form.statusLabel.Text);
            KCRC.KC_Get_CalibrateParameters(KCRC.IP, after);
            Assert.Equal(before, after);
            form.Close();
        }

        [Fact]
        public void ChangeNetworkIsQueriedOnNextConnect()
        {
            // The stub keeps its state for the whole process, and this test changes a device's
            // network settings.
            Form1 form = Connected("127.0.0.2;");
            form.txtIP.Text = "127.0.0.9";
            form.txtGate.Text = "127.0.0.254";
            form.chkDHCP.Checked = true;
            form.btnChangeNet.PerformClick();
            Assert.Equal("网络参数已修改，仪器重启", form.statusLabel.Text);
            // A malformed address is refused, and the change made earlier stays.
            form.txtIP.Text = "127.0.0";
            form.btnChangeNet.PerformClick();
            Assert.Equal("网络地址格式错误", form.statusLabel.Text);
            form.btnConnect.PerformClick();
            // The next connect reads back the settings stored on the device.
            Assert.Equal(new[] { "127.0.0.9", "127.0.0.254" }, new[] { form.txtIP.Text, form.txtGate.Text });
            Assert.True(form.chkDHCP.Checked);
            form.Close();
        }

        [Fact]
        public void CheckDeviceCountsLongEntriesAndTakesFirstAsIP()
        {
            string[] list = null;
            Environment.SetEnvironmentVariable("KC804_DEVICES", "127.0.0.1;127.0.0.2;ab;");
            // "ab" is too short to count. The first entry becomes IP.
            Assert.Equal(2, KCRC.KC_CheckDevice(ref list));
            Assert.Equal("127.0.0.1", KCRC.IP);
            Environment.SetEnvironmentVariable("KC804_DEVICES", null);
            Assert.Equal(0, KCRC.KC_CheckDevice(ref list));
            // Finding no device clears IP.
            Assert.Equal("", KCRC.IP);
        }

        [Fact]
        public void GaussSolvesTwoAndThreeUnknowns()
        {
            Gauss two = new Gauss(2);
            // Rows are augmented [a b | c]: x+2y=5 and x+4y=9 give x=1, y=2.
            two.gmat = new[] { new double[] { 1, 2, 5 }, new double[] { 1, 4, 9 } };
            Assert.Equal(new double[] { 1, 2 }, two.mat_cal());
            //对角线为0，必须选主元：x=1, y=2, z=3
            Gauss three = new Gauss(3);
            three.gmat = new[] { new double[] { 0, 2, 1, 7 }, new double[] { 1, 0, 1, 4 }, new double[] { 2, 1, 0, 4 } };
            Assert.Equal(new double[] { 1, 2, 3 }, three.mat_cal1().Select(v => Math.Round(v, 9)));
        }
    }
}
