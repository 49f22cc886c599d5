using System;
using System.Collections;
using System.Windows.Forms;

namespace KC804Calibrate
{
    public partial class Form1 : Form
    {
        internal Configer m_Configer = new Configer();

        public Form1()
        {
            InitializeComponent();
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
                return;
            }
            Configer c = m_Configer;
            ArrayList[] lists = { c.m_C_X_Y, c.m_C_Y_X, c.m_C_X_X, c.m_C_Y_Y, c.m_CGnd_X_Y, c.m_CGnd_Y_X, c.m_CGnd_X_X,
                                  c.m_CGnd_Y_Y, c.m_RI_X_Y, c.m_RS_X_Y, c.m_RX_X_Y, c.m_CS_X_Y, c.m_R_Route };
            listView1.Items.Clear();
            foreach (ArrayList list in lists)
                foreach (Unit u in list)
                    listView1.Items.Add(new ListViewItem(new string[] { u.item, u.Memo, u.Pin1.ToString(), u.Pin2.ToString(),
                        u.Range, u.Low.ToString(), u.High.ToString(), "", "", "" }) { Tag = u });
            statusLabel.Text = string.Format("已加载 {0} 项：X {1} 个，Y {2} 个，已用通道 {3} 个，未用通道 {4} 个",
                listView1.Items.Count, c.X_Count, c.Y_Count, c.UsedChannelNumber, c.UnUsedChannelNumber);
        }
    }
}
