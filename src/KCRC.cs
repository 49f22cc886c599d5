/*
 * Static bridge to the native KC804DLL.dll measurement library, declaring its cdecl exports along
 * with the range indices and return codes they use. It also holds shared state for the current
 * device address and the network settings. Double overloads wrap the float-based exports so
 * callers can work in double. KC_CheckDevice discovers devices and stores the first entry in IP
 * for later calls, and GetMaxMinValue maps a range index to its limits. Initialbuf must run before
 * the arrays of the network structures are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace KC804Calibrate
{
    class KCRC
    {
        /// <summary>
        /// Shared by all callers. KC_CheckDevice sets it to the first entry of the discovered list,
        /// whether or not any device was counted.
        /// </summary>
        public static string IP;

        #region 常量定义
        /// <summary>
        /// 档位定义
        /// </summary>
        public static int RANGE_LINE2LINE_0_500 = 0;
        public static int RANGE_LINE2LINE_0_50K = 1;
        public static int RANGE_LINE2LINE_0_500K = 2;
        public static int RANGE_LINE2LINE_0_1M = 3;
        public static int RANGE_LINE2LINE_0_5M = 4;
        public static int RANGE_ISOLATION_0_20M = 5;
        public static int RANGE_ISOLATION_0_100M = 6;
        public static int RANGE_ISOLATION_0_1000M = 7;

        public static int RANGE_CAPACITY_0_5PF = 8;
        public static int RANGE_CAPACITY_0_10PF = 9;
        public static int RANGE_CAPACITY_0_30PF = 10;
        public static int RANGE_CAPACITY_0_100PF = 11;
        public static int RANGE_CAPACITY_0_500PF = 12;

        /// <summary>
        /// No case in GetMaxMinValue handles this value, so there the limits are left as the caller
        /// passed them.
        /// </summary>
        public static int RANGE_AUTO = 20;
        /// <summary>
        /// 执行返回值定义
        /// </summary>
        public static int KC_OK = 0;
        public static int KC_NOK = -1;
        public static int KC_OPEN_FAIL = -2;
        public static int KC_CLOSE_FAIL = -3;
        public static int KC_OVERLOAD_UP = -4;
        public static int KC_OVERLOAD_DOWN = -5;
        public static int KC_SOCKET_TIMEOUTS = -6;
        public static int KC_SOCKET_SEND_ERROR = -7;
        public static int KC_SOCKET_RECV_ERROR = -8;
        public static int KC_SOCKET_GARBAGE = -9;

        public static int m_cycle = 2;  //默认平均次数2
        public static int m_KC_NOK_VALUE = -10000;     //CR等值定义为KC_NOK时，返回的错误值
        #endregion

        #region 结构定义
        /// <summary>
        /// Both fields hold a struct whose array members stay null until Initialbuf runs. Because
        /// these are fields, member assignments such as newIP.DHCP = 1 change the stored value.
        /// Copying a struct out shares the same arrays.
        /// </summary>
        public static struct_NetConfig newIP = new struct_NetConfig();
        public static struct_NetConfig oldIP = new struct_NetConfig();
        #endregion

        #region 函数定义

        #region dll导入函数定义
        //获取0档AD值 ---------------------------------负载电阻调整功能
        [DllImport("KC804DLL.dll", EntryPoint = "KC_Calculate_ADValue", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_Calculate_ADValue(string IP, int Range, float TrueValue, ref float ADValue);
        //获取短路测试结果 ---------------------------------负载电阻调整功能
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetShortRQ", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetShortRQ(string IP, int Range, int channel, byte bUpper, int CompareADC, int ResultADC, ref double R);

        /// <summary>
        /// The caller sizes the buffer; the KC_CheckDevice(ref String[]) overload below provides
        /// one and parses the reply.
        /// </summary>
        [DllImport("KC804DLL.dll", EntryPoint = "KC_CheckDevice", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_CheckDevice(StringBuilder Cards);
        /// <summary>
        /// Unlike the other exports, this one returns its result directly as a double and gives no
        /// status code.
        /// </summary>
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetTrueValue", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern double KC_GetTrueValue(int Range, double fTrueValue);
        /// <summary>
        /// Each device is addressed by its IP string on every call, marshalled as an ANSI string
        /// under CharSet.Ansi.
        /// </summary>
        [DllImport("KC804DLL.dll", EntryPoint = "KC_OpenDevice", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_OpenDevice(string IP);
        [DllImport("KC804DLL.dll", EntryPoint = "KC_CloseDevice", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_CloseDevice(string IP);

        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetR", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetR(string IP, int Range, int X, int Y, bool isFast, ref double R);           //isFast:是否用快速测量模式，速度提高1倍
        //设置芯线到大地的切换通道（AI-668和AI-806洒布使用）
        [DllImport("KC804DLL.dll", EntryPoint = "KC_Set_RS_CS_CHGround", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_Set_RS_CS_CHGround(string ip, int[] channel, int Count);
        //设置芯线到大地的带档位切换通道（PC)OS61）
        [DllImport("KC804DLL.dll", EntryPoint = "KC_Set_RS_CS_G_CHGround", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_Set_RS_CS_G_CHGround(string ip, int Range, int[] channel, int Count);
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetShortC", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetShortC(string IP, int Range, int X, ref double C);
        /// <summary>
        /// These R and C exports return only a status; the measured value comes back through the
        /// ref argument.
        /// </summary>
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetShortR", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetShortR(string IP, int Range, int channel, bool isFast, ref double R);

        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetC", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetC(string IP, int Range, int X, int Y, ref float C);
        [DllImport("KC804DLL.dll", EntryPoint = "KC_Set_CGnd_CHGround", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_Set_CGnd_CHGround(string IP, int[] channel, int Count);
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetCGnd", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetCGnd(string IP, int Range, int X, int Y, ref float Cw, ref float Rw, ref float theta);
        //获取ADC值
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetC_ADC", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetC_ADC(string IP, int Range, int X, int Y, ref float ADC);
        /// <summary>
        /// These float-based exports are reached by the double overloads further down, which
        /// resolve to them through their ref float arguments.
        /// </summary>
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetCGnd_ADC_Route", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetCGnd_ADC_Route(string IP, int Range, int X, int X_Route, int Y, int Y_Route, ref float C, ref float R, ref float T);
        //获取CR
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetCGnd_Route", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetCGnd_Route(string IP, int Range, int X, int X_Route, int Y, int Y_Route, ref float C, ref float R, ref float T);
        //获取RAD值
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetR_ADC", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetR_ADC(string IP, int Range, int X, int Y, ref float ADC);

        /// <summary>
        /// Native code reads or fills the byte array in place, and the caller decides its size.
        /// </summary>
        [DllImport("KC804DLL.dll", EntryPoint = "KC_Set_CalibrateParameters", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_Set_CalibrateParameters(string IP, byte[] pParameters);
        [DllImport("KC804DLL.dll", EntryPoint = "KC_Get_CalibrateParameters", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_Get_CalibrateParameters(string IP, byte[] pParameters);

        [DllImport("KC804DLL.dll", EntryPoint = "KC_QueryNetwork", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_QueryNetwork(string ip, byte[] Network);
        [DllImport("KC804DLL.dll", EntryPoint = "KC_ChangeNetwork", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_ChangeNetwork(string ip, byte[] NewIP);
        [DllImport("KC804DLL.dll", EntryPoint = "KC_Restart", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_Restart(string ip);



        //加载从仪器或者数据库中读取的各种档位参数
        [DllImport("KC804DLL.dll", EntryPoint = "LoadKBCoff", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int LoadKBCoff(string ip);

        ////获取采样级编译时间
        [DllImport("KC804DLL.dll", EntryPoint = "KC_GetCompTime", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int KC_GetCompTime(ref IntPtr CompDateTime);

        #endregion

        #region 初始化设备信息
        /// <summary>
        /// Allocates the arrays with lengths 4, 4, 4 and 6, which together with the DHCP byte make
        /// up the 19 bytes described on struct_NetConfig. It also sets DHCP to 1 in both copies.
        /// Calling it again replaces the arrays with zeroed ones.
        /// </summary>
        public static void Initialbuf()
        {
            newIP.DHCP = 1;
            newIP.GATE = new byte[4];
            newIP.MASK = new byte[4];
            newIP.IP = new byte[4];
            newIP.MAC = new byte[6];

            oldIP.DHCP = 1;
            oldIP.GATE = new byte[4];
            oldIP.MASK = new byte[4];
            oldIP.IP = new byte[4];
            oldIP.MAC = new byte[6];
        }
        #endregion

        #region 获取C和R等值
        /// <summary>
        /// 获取C和R等值
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="Range"></param>
        /// <param name="X"></param>
        /// <param name="X_Route"></param>
        /// <param name="Y"></param>
        /// <param name="Y_Route"></param>
        /// <param name="C"></param>
        /// <param name="R"></param>
        /// <returns></returns>
        public static int KC_GetCGnd_Route(string IP, int Range, int X, int X_Route, int Y, int Y_Route, ref double C, ref double R, ref double T)
        {
            // Each wrapper passes float locals to the matching extern and widens them to double,
            // which loses nothing since every float is exactly representable as a double. The
            // outputs are assigned even when ret reports failure, holding whatever native code
            // left in the locals, or 0 if it wrote nothing.
            float C_float = 0, R_float = 0, T_float = 0;
            // Overload resolution picks the extern because the arguments are ref float, so this is
            // not a recursive call.
            int ret = KC_GetCGnd_Route(IP, Range, X, X_Route, Y, Y_Route, ref C_float, ref R_float, ref T_float);
            C = C_float;
            R = R_float;
            T = T_float;
            return ret;
        }

        /// <summary>
        /// 获取ADC值
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="Range"></param>
        /// <param name="X"></param>
        /// <param name="X_Route"></param>
        /// <param name="Y"></param>
        /// <param name="Y_Route"></param>
        /// <param name="C"></param>
        /// <param name="R"></param>
        /// <param name="T"></param>
        /// <returns></returns>
        public static int KC_GetCGnd_ADC_Route(string IP, int Range, int X, int X_Route, int Y, int Y_Route, ref double C, ref double R, ref double T)
        {
            // Has the same parameters as the KC_GetCGnd_Route wrapper, so C, R and T are converted
            // the same way.
            float C_float = 0, R_float = 0, T_float = 0;
            int ret = KC_GetCGnd_ADC_Route(IP, Range, X, X_Route, Y, Y_Route, ref C_float, ref R_float, ref T_float);
            C = C_float;
            R = R_float;
            T = T_float;
            return ret;
        }

        /// <summary>
        /// 获取CR
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="Range"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="Cw"></param>
        /// <param name="Rw"></param>
        /// <param name="theta"></param>
        /// <returns></returns>
        public static int KC_GetCGnd(string IP, int Range, int X, int Y, ref double Cw, ref double Rw, ref double theta)
        {
            float C_float = 0, R_float = 0, T_float = 0;
            // Cw, Rw and theta come back through the three float locals in that order and are
            // copied out in the same order.
            int ret = KC_GetCGnd(IP, Range, X, Y, ref C_float, ref R_float, ref T_float);
            Cw = C_float;
            Rw = R_float;
            theta = T_float;
            return ret;
        }

        /// <summary>
        /// 获取电容
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="Range"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="C"></param>
        /// <returns></returns>
        public static int KC_GetC(string IP, int Range, int X, int Y, ref double C)
        {
            float C_float = 0;
            int ret = KC_GetC(IP, Range, X, Y, ref C_float);
            C = C_float;
            return ret;
        }
        #endregion

        /// <summary>
        /// 检查连接仪器个数
        /// </summary>
        /// <param name="List">返回表格，第一个为IP地址</param>
        /// <returns></returns>
        public static int KC_CheckDevice(ref String[] List)
        {
            // Setting Length fills the builder with 10000 '\0' characters, giving the DLL that
            // much room to write into. The capacity is reserved first so the builder stays one
            // buffer, which Mono's marshaller needs to copy the reply back.
            StringBuilder Cards = new StringBuilder(10000);
            Cards.Length = 10000;
            //得到指定端口下设备的个数
            KC_CheckDevice(Cards);
            // Pieces of 3 characters or fewer, such as the empty piece after a trailing ';', are
            // not counted. Example: a reply of ABCD;EFGH; splits into three pieces, two of which
            // count, so Count is 2.
            List = Cards.ToString().Split(';');
            int Count = 0;
            for (int i = 0; i < List.Length; i++)
            {
                if (List[i].Length > 3) Count++;
            }
            IP = List[0];
            return Count;
        }

        /// <summary>
        /// 查询某档位的所测量数值范围
        /// </summary>
        /// <param name="Range"></param>
        /// <param name="MaxValue"></param>
        /// <param name="MinValue"></param>
        public static void GetMaxMinValue(int Range, ref double MaxValue, ref double MinValue)
        {
            // Values outside 0 to 12, RANGE_AUTO included, match no case and leave MaxValue and
            // MinValue unchanged. Every handled range has a minimum of 0. Example: Range 3 gives
            // MaxValue 1000000.
            switch (Range)
            {
                case 0://V10
                    MaxValue = 500;
                    MinValue = 0;
                    break;
                case 1://V31-1
                    MaxValue = 50000;
                    MinValue = 0;
                    break;
                case 2://V31-2
                    MaxValue = 500000;
                    MinValue = 0;
                    break;
                case 3://V31-3
                    MaxValue = 1000000;
                    MinValue = 0;
                    break;
                case 4://V31-4
                    MaxValue = 5000000;
                    MinValue = 0;
                    break;
                case 5://OS61
                    MaxValue = 20000000;
                    MinValue = 0;
                    break;
                case 6://OS62-1
                    MaxValue = 100000000;
                    MinValue = 0;
                    break;
                case 7://OS62-2
                    MaxValue = 1000000000;
                    MinValue = 0;
                    break;
                case 8://PC1
                    MaxValue = 5;
                    MinValue = 0;
                    break;
                case 9://PC2
                    MaxValue = 10;
                    MinValue = 0;
                    break;
                case 10://PC3
                    MaxValue = 30;
                    MinValue = 0;
                    break;
                case 11://PC4
                    MaxValue = 100;
                    MinValue = 0;
                    break;
                case 12://PC5
                    MaxValue = 500;
                    MinValue = 0;
                    break;
            }
        }
        #endregion
    }
}
