using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace KC804Calibrate
{
    public partial class Form1 : Form
    {
        internal Configer m_Configer = new Configer();
        bool m_Connected = false;
        //两个标准值的采样AD，NaN表示未采样
        double[] m_AD = { double.NaN, double.NaN };

        public Form1()
        {
            InitializeComponent();
            //校准档位0~12及其上限
            for (int r = KCRC.RANGE_LINE2LINE_0_500; r <= KCRC.RANGE_CAPACITY_0_500PF; r++)
            {
                double max = 0, min = 0;
                KCRC.GetMaxMinValue(r, ref max, ref min);
                cboRange.Items.Add(r + " (" + min + "~" + max + ")");
            }
            cboRange.SelectedIndex = 0;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                LoadConfig(openFileDialog1.FileName);
        }

        /// <summary>
        /// 加载测试配置，列出所有项次；配置错误显示在状态栏
        /// </summary>
        internal void LoadConfig(string path)
        {
            try
            {
                m_Configer.NowPath = path;
                m_Configer.LoadConfiger(path);
            }
            catch (Exception ex)
            {
                statusLabel.Text = "配置文件读取错误: " + ex.Message;
                // On a load error the previous list is kept.
                return;
            }
            Configer c = m_Configer;
            ArrayList[] lists = { c.m_C_X_Y, c.m_C_Y_X, c.m_C_X_X, c.m_C_Y_Y, c.m_CGnd_X_Y, c.m_CGnd_Y_X, c.m_CGnd_X_X,
                                  c.m_CGnd_Y_Y, c.m_RI_X_Y, c.m_RS_X_Y, c.m_RX_X_Y, c.m_RX_Y_X, c.m_CS_X_Y, c.m_R_Route };
            listView1.Items.Clear();
            foreach (ArrayList list in lists)
                foreach (Unit u in list)
                    listView1.Items.Add(new ListViewItem(new string[] { u.item, u.Memo, u.Pin1.ToString(), u.Pin2.ToString(),
                        u.Range, u.Low.ToString(), u.High.ToString(), "", "", "" }) { Tag = u });
            statusLabel.Text = string.Format("已加载 {0} 项：X {1} 个，Y {2} 个，已用通道 {3} 个，未用通道 {4} 个",
                listView1.Items.Count, c.X_Count, c.Y_Count, c.UsedChannelNumber, c.UnUsedChannelNumber);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Cleared first, so a failed reconnect leaves the form disconnected.
            m_Connected = false;
            string[] list = null;
            int count = KCRC.KC_CheckDevice(ref list);
            if (count == 0)
            {
                statusLabel.Text = "未找到仪器";
                return;
            }
            int ret = KCRC.KC_OpenDevice(KCRC.IP);
            if (ret != KCRC.KC_OK)
            {
                statusLabel.Text = "打开仪器失败，返回值 " + ret;
                return;
            }
            // Set as soon as the device is open, so closing the form releases it even if the later
            // queries fail.
            m_Connected = true;
            KCRC.LoadKBCoff(KCRC.IP);
            IntPtr compTime = IntPtr.Zero;
            KCRC.KC_GetCompTime(ref compTime);
            //读取网络参数：DHCP, IP[4], MASK[4], GATE[4], MAC[6]
            KCRC.Initialbuf();
            byte[] net = new byte[19];
            KCRC.KC_QueryNetwork(KCRC.IP, net);
            KCRC.oldIP.DHCP = net[0];
            Array.Copy(net, 1, KCRC.oldIP.IP, 0, 4);
            Array.Copy(net, 5, KCRC.oldIP.MASK, 0, 4);
            Array.Copy(net, 9, KCRC.oldIP.GATE, 0, 4);
            Array.Copy(net, 13, KCRC.oldIP.MAC, 0, 6);
            txtIP.Text = string.Join(".", KCRC.oldIP.IP);
            txtMask.Text = string.Join(".", KCRC.oldIP.MASK);
            txtGate.Text = string.Join(".", KCRC.oldIP.GATE);
            txtMAC.Text = BitConverter.ToString(KCRC.oldIP.MAC);
            chkDHCP.Checked = KCRC.oldIP.DHCP != 0;
            statusLabel.Text = string.Format("已连接 {0}，仪器 {1} 台，编译时间 {2}", KCRC.IP, count, Marshal.PtrToStringAnsi(compTime));
        }

        //未连接仪器时在状态栏提示
        bool Connected()
        {
            if (!m_Connected)
                statusLabel.Text = "未连接仪器";
            return m_Connected;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (!Connected())
                return;
            if (listView1.Items.Count == 0)
            {
                statusLabel.Text = "未加载配置";
                return;
            }
            int pass = 0, fail = 0;
            CPerfTimer timer = new CPerfTimer();
            foreach (ListViewItem row in listView1.Items)
            {
                Unit u = (Unit)row.Tag;
                double value = 0;
                timer.Start();
                int ret = Measure(u, ref value);
                float ms = timer.GetMs();
                string result;
                // A negative return counts as a failure, and the shown value is replaced by
                // m_KC_NOK_VALUE.
                if (ret < 0)
                {
                    value = KCRC.m_KC_NOK_VALUE;
                    result = "不合格(" + ret + ")";
                }
                else
                {
                    // The offset is removed before the limits are compared.
                    value -= u.offset;
                    //上限为-1表示不限上限
                    result = value >= u.Low && (u.High == -1 || value <= u.High) ? "合格" : "不合格";
                }
                if (result == "合格") pass++; else fail++;
                // Indices 7–9 are the value, result and time columns, which LoadConfig leaves
                // empty.
                row.SubItems[7].Text = value.ToString("G6");
                row.SubItems[8].Text = result;
                row.SubItems[9].Text = ms.ToString("F3");
            }
            statusLabel.Text = string.Format("测试完成：合格 {0} 项，不合格 {1} 项", pass, fail);
        }

        /// <summary>
        /// 按项次类型测量，返回仪器的返回值
        /// </summary>
        int Measure(Unit u, ref double value)
        {
            string ip = KCRC.IP;
            // A range that is not an integer falls back to auto range.
            int range = int.TryParse(u.Range, out int r) ? r : KCRC.RANGE_AUTO;
            if (u is C_X_Y || u is C_Y_X || u is C_X_X || u is C_Y_Y)
                return KCRC.KC_GetC(ip, range, u.Pin1, u.Pin2, ref value);
            //其余已用通道接地
            int[] others = m_Configer.UsedChannel.Take(m_Configer.UsedChannelNumber)
                .Where(ch => ch != u.Pin1 && ch != u.Pin2).Select(ch => (int)ch).ToArray();
            if (u is CGnd_X_Y || u is CGnd_Y_X || u is CGnd_X_X || u is CGnd_Y_Y)
            {
                double rw = 0, theta = 0;
                KCRC.KC_Set_CGnd_CHGround(ip, others, others.Length);
                // When routing numbers are configured, the routed variant is used and each pin's
                // route is passed with it.
                if (m_Configer.RoutingNo > 0)
                    return KCRC.KC_GetCGnd_Route(ip, range, u.Pin1, Routing(u.Pin1), u.Pin2, Routing(u.Pin2), ref value, ref rw, ref theta);
                return KCRC.KC_GetCGnd(ip, range, u.Pin1, u.Pin2, ref value, ref rw, ref theta);
            }
            if (u is RS || u is CS)
            {
                KCRC.KC_Set_RS_CS_CHGround(ip, others, others.Length);
                if (u is RS)
                    return KCRC.KC_GetShortR(ip, range, u.Pin1, false, ref value);
                return KCRC.KC_GetShortC(ip, range, u.Pin1, ref value);
            }
            return KCRC.KC_GetR(ip, range, u.Pin1, u.Pin2, false, ref value);
        }

        //通道的Routing编号，为空时为0
        int Routing(int channel)
        {
            string pin = m_Configer.m_Channel.FirstOrDefault(kv => kv.Value == channel).Key;
            // A channel with no pin name gives a null string, which fails to parse and yields 0.
            int.TryParse(pin == null ? null : m_Configer.m_Route[pin], out int route);
            return route;
        }

        private void btnSample_Click(object sender, EventArgs e)
        {
            // Both sample buttons share this handler; the sender picks slot 0 or 1.
            int n = sender == btnSample1 ? 0 : 1;
            // The slot is cleared before anything else, so a failed or aborted sampling leaves it
            // unsampled and the write refuses to run.
            m_AD[n] = double.NaN;
            if (!Connected())
                return;
            // Items were added in range order starting at RANGE_LINE2LINE_0_500, so the selected
            // index is used directly as the range code.
            int range = cboRange.SelectedIndex;
            double sum = 0;
            for (int i = 0; i < KCRC.m_cycle; i++)
            {
                float adc = 0;
                // Ranges up to RANGE_ISOLATION_0_1000M sample the resistance ADC; the ones above
                // sample the capacitance ADC.
                int ret = range <= KCRC.RANGE_ISOLATION_0_1000M
                    ? KCRC.KC_GetR_ADC(KCRC.IP, range, (int)numX.Value, (int)numY.Value, ref adc)
                    : KCRC.KC_GetC_ADC(KCRC.IP, range, (int)numX.Value, (int)numY.Value, ref adc);
                if (ret < 0)
                {
                    statusLabel.Text = "采样失败，返回值 " + ret;
                    return;
                }
                sum += adc;
            }
            // Average of m_cycle readings. Any negative return aborts the loop and keeps NaN.
            m_AD[n] = sum / KCRC.m_cycle;
            (n == 0 ? lblAD1 : lblAD2).Text = "AD: " + m_AD[n].ToString("F3");
            statusLabel.Text = "标准值" + (n + 1) + "采样 AD=" + m_AD[n].ToString("F3");
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (!Connected())
                return;
            int range = cboRange.SelectedIndex;
            double max = 0, min = 0;
            KCRC.GetMaxMinValue(range, ref max, ref min);
            TextBox[] boxes = { txtStd1, txtStd2 };
            double[] standard = new double[2];
            for (int n = 0; n < 2; n++)
            {
                if (!double.TryParse(boxes[n].Text, out standard[n]) || standard[n] < min || standard[n] > max)
                {
                    statusLabel.Text = string.Format("标准值{0}无效，档位{1}范围 {2}~{3}", n + 1, range, min, max);
                    return;
                }
                if (double.IsNaN(m_AD[n]))
                {
                    statusLabel.Text = "标准值" + (n + 1) + "未采样";
                    return;
                }
            }
            //两个AD相同时无法求解K、B
            if (m_AD[0] == m_AD[1])
            {
                statusLabel.Text = "两个标准值的AD相同，无法求解";
                return;
            }
            //标准值 = K*AD + B
            Gauss gauss = new Gauss(2);
            for (int n = 0; n < 2; n++)
                gauss.gmat[n] = new double[] { 1, m_AD[n], standard[n] };
            double[] ans = gauss.mat_cal();
            float K = (float)ans[1], B = (float)ans[0];
            //系数块：每档K、B各4字节
            byte[] block = new byte[13 * 8];
            int ret = KCRC.KC_Get_CalibrateParameters(KCRC.IP, block);
            if (ret == KCRC.KC_OK)
            {
                // BitConverter writes the floats in this machine's byte order.
                BitConverter.GetBytes(K).CopyTo(block, range * 8);
                BitConverter.GetBytes(B).CopyTo(block, range * 8 + 4);
                ret = KCRC.KC_Set_CalibrateParameters(KCRC.IP, block);
            }
            if (ret == KCRC.KC_OK)
                ret = KCRC.LoadKBCoff(KCRC.IP);
            statusLabel.Text = ret == KCRC.KC_OK ? string.Format("档位{0}已校准：K={1}，B={2}", range, K, B) : "写入校准系数失败，返回值 " + ret;
        }

        private void btnChangeNet_Click(object sender, EventArgs e)
        {
            if (!Connected())
                return;
            // Evaluation stops at the first bad address, so later arrays are left untouched.
            if (!ParseAddress(txtIP.Text, KCRC.newIP.IP) || !ParseAddress(txtMask.Text, KCRC.newIP.MASK) || !ParseAddress(txtGate.Text, KCRC.newIP.GATE))
            {
                statusLabel.Text = "网络地址格式错误";
                return;
            }
            KCRC.newIP.DHCP = (byte)(chkDHCP.Checked ? 1 : 0);
            // The MAC is not editable, so the value read at connect time is sent back unchanged.
            KCRC.oldIP.MAC.CopyTo(KCRC.newIP.MAC, 0);
            byte[] net = new byte[19];
            net[0] = KCRC.newIP.DHCP;
            KCRC.newIP.IP.CopyTo(net, 1);
            KCRC.newIP.MASK.CopyTo(net, 5);
            KCRC.newIP.GATE.CopyTo(net, 9);
            KCRC.newIP.MAC.CopyTo(net, 13);
            int ret = KCRC.KC_ChangeNetwork(KCRC.IP, net);
            // The restart is only sent after the change succeeds.
            if (ret == KCRC.KC_OK)
                ret = KCRC.KC_Restart(KCRC.IP);
            statusLabel.Text = ret == KCRC.KC_OK ? "网络参数已修改，仪器重启" : "修改网络失败，返回值 " + ret;
        }

        //解析a.b.c.d形式的地址
        static bool ParseAddress(string text, byte[] addr)
        {
            string[] parts = text.Split('.');
            // Exactly four parts, each 0–255 are required. Parts parsed before a bad one are
            // already written into addr.
            if (parts.Length != 4)
                return false;
            for (int i = 0; i < 4; i++)
                if (!byte.TryParse(parts[i], out addr[i]))
                    return false;
            return true;
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The device is only closed if it was opened.
            if (m_Connected)
                KCRC.KC_CloseDevice(KCRC.IP);
        }
    }
}
