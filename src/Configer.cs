/*
 * Reads a test-item configuration from an INI file into public lists, dictionaries and channel
 * tables. LoadConfiger first reads the pin counts, the letters used in item names and the range
 * limits. For each item family it then builds section names from pin indices, or takes them from
 * the keys of the Items section, and turns each name found in the file into a record holding
 * standard, pin channels, unit, limits, offset, range, bin and a memo taken from the Info section.
 * Each list it fills is cleared before the loops that fill it, so calling it again replaces
 * earlier results. Last it builds per-pin channel, routing and memo maps, lays the X and then the
 * Y channels into UsedChannel, and derives the free-channel table and its count from them.
 */
using System;
using System.Collections;
using INI_Files;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
namespace KC804Calibrate
{
    /// <summary>
    /// Holds everything LoadConfiger reads. Every field is public and is rewritten in place on each
    /// load, so readers see the contents of the most recent call, or partial contents if a load
    /// stopped early.
    /// </summary>
    public class Configer
    {
        public string NowPath = "";

        /// <summary>
        /// Xname and Yname replace the letters X and Y in most item names, and only after every INI
        /// read for that item is done, because the reads need the raw section name.
        /// </summary>
        public string Xname = "";
        public string Yname="";
        /// <summary>
        /// Each of these lists is cleared and refilled by its own block in LoadConfiger and
        /// receives boxed records of the matching type. The order of records follows the loop
        /// order, outer index first.
        /// </summary>
        public ArrayList m_C_X_Y=new ArrayList();
        public ArrayList m_C_Y_X = new ArrayList();
        public ArrayList m_C_X_X = new ArrayList();
        public ArrayList m_C_Y_Y = new ArrayList();
        public ArrayList m_CGnd_X_Y = new ArrayList();
        public ArrayList m_CGnd_Y_X = new ArrayList();
        public ArrayList m_CGnd_X_X = new ArrayList();
        public ArrayList m_CGnd_Y_Y = new ArrayList();
        public ArrayList m_CS_X_Y = new ArrayList();
        public ArrayList m_CS_Y_X = new ArrayList();
        public ArrayList m_RS_X_Y = new ArrayList();
        public ArrayList m_RS_Y_X = new ArrayList();
        public ArrayList m_RI_X_Y = new ArrayList();
        public ArrayList m_RI_Y_X = new ArrayList();
        public ArrayList m_R_Route = new ArrayList();
        public ArrayList m_Route_X_Y = new ArrayList();
        public ArrayList m_RX_X_Y = new ArrayList();
        public ArrayList m_RX_Y_X = new ArrayList();

        /// <summary>
        /// Keys are pin names such as "X_0" or "Y_2". The value is the channel number read from the
        /// Channel section for that pin.
        /// </summary>
        public Dictionary<string,int> m_Channel=new Dictionary<string,int>();
        /// <summary>
        /// Routing text per pin from the Routing section. An empty string is stored when a pin has
        /// no routing entry, and it counts as not routed.
        /// </summary>
        public Dictionary<string, string> m_Route = new Dictionary<string, string>();
        /// <summary>
        /// Text from the Info section for each pin, stored under the same keys as m_Channel.
        /// </summary>
        public Dictionary<string, string> m_Memo = new Dictionary<string, string>();
        /// <summary>
        /// The four range limits are assigned only when their text parses as a double. Otherwise
        /// they keep their previous value, which is 0 before the first successful load.
        /// </summary>
        public double HighRatio_R;
        public double LowRatio_R;
        public double HighRatio_C;
        public double LowRatio_C;
        
        /// <summary>
        /// Holds the X channels at indexes 0 to X_Count-1 and the Y channels right after them. The
        /// rest of the first 512 slots is set to -1.
        /// </summary>
        public short[] UsedChannel = new short[10000];
        /// <summary>
        /// Indexed by channel number. A slot holds its own number while the channel is free and -1
        /// once it is used or out of range. Only the first 512 slots are written and read.
        /// </summary>
        public short[] UnUsedChannel = new short[10000];
        public float[] mData_C_X_Y = new float[10000];
        
        public float[] mData_CGnd_X_Y = new float[10000];
        public float[] mData_CS_X_Y = new float[10000];

        public float[] mData_RI_X_Y = new float[10000];
        public float[] mData_RS_X_Y = new float[10000];
        public float[] mData_Route_X_Y = new float[10000];
        /// <summary>
        /// X_Count and Y_Count drive every nested loop. If a count fails to parse, TryParse leaves
        /// it at 0 and the loops over that pin type do nothing.
        /// </summary>
        public int X_Count = 0;
        public int Y_Count = 0;
        /// <summary>
        /// Reset to 0 and recounted on each load.
        /// </summary>
        public int RoutingNo = 0;
        /// <summary>
        /// Number of entries in the first 512 slots of UnUsedChannel that are not -1.
        /// </summary>
        public int UnUsedChannelNumber=0;
        public int UsedChannelNumber = 0;
        /// <summary>
        /// Filled with every section name in the file. Each fixed-name block tests membership here
        /// before it reads an item.
        /// </summary>
        public string [] Sections = new string[10000];

        /// <summary>
        /// Builds all lists and maps from the INI file at filepath. Malformed data in the C_,
        /// CGnd_X_X and CGnd_Y_Y blocks shows a message box and returns early. A channel value that
        /// is not an integer throws out to the caller.
        /// </summary>
        public void  LoadConfiger(string filepath)
        {
            try
            {
                // Each later read goes through this one reader, as ReadValue(section, key) calls
                // returning strings.
                IniFiles MyInifiles = new IniFiles(filepath);
                // Must run before the item blocks, because Sections.Contains decides which
                // generated item names exist.
                MyInifiles.GetAllSectionNames(ref Sections);
                Int32.TryParse(MyInifiles.ReadValue("Pin", "CountX"), out X_Count);
                Int32.TryParse(MyInifiles.ReadValue("Pin", "CountY"), out Y_Count);
                // Starts the free table with channels 0 to 127 free and 128 to 511 marked -1. Used
                // channels are removed near the end of the method.
                for (short i = 0; i < 512; i++) if (i < 128) UnUsedChannel[i] = i; else UnUsedChannel[i] = -1;
                Xname = MyInifiles.ReadValue("Pin", "Xname");
                Yname = MyInifiles.ReadValue("Pin", "Yname");
                // The same local d is reused for all four limits. Each assignment is guarded by
                // its own successful parse.
                if (Double.TryParse(MyInifiles.ReadValue("Range", "HighLimitR"),out double d))
                    HighRatio_R =d;
                if (Double.TryParse(MyInifiles.ReadValue("Range", "LowLimitR"), out d))
                    LowRatio_R = d;
                if (Double.TryParse(MyInifiles.ReadValue("Range", "HighLimitC"), out d))
                    HighRatio_C = d;
                if (Double.TryParse(MyInifiles.ReadValue("Range", "LowLimitC"), out d))
                    LowRatio_C = d;

                // Cleared before the loop so that a reload does not append to old records.
                m_C_X_Y.Clear();

                // Tries every X/Y index pair. With X_Count 2 and Y_Count 3 it tests six names,
                // from C_X0_Y0 to C_X1_Y2, and keeps only those present as sections.
                for (int i = 0; i < X_Count; i++)
                    for (int j = 0; j < Y_Count; j++)
                    {
                        C_X_Y a = new C_X_Y();
                        // Only the letters i and j in the template are replaced. For i = 1 and j =
                        // 10 the name is "C_X1_Y10".
                        string str_item = "C_Xi_Yj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        // The check uses the raw name, not the one with Xname and Yname
                        // substituted.
                        if (Sections.Contains(str_item))
                        {
                            try
                            {
                                String str;
                                Double d1;
                                // A missing or non-numeric Standard gives 0, since TryParse sets
                                // its out value to 0 on failure.
                                Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"),out Int32 k);
                                a.standard = k;
                                // Pin1 is the channel of X pin i and Pin2 the channel of Y pin j,
                                // both read from the Channel section under keys such as "X_1" and
                                // "Y_10".
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "X_i".Replace("i", i.ToString())), out k);
                                a.Pin1 = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_j".Replace("j", j.ToString())), out k);
                                a.Pin2 = k;
                                a.unit = MyInifiles.ReadValue(str_item, "Unit");
                                // Min and Max are parsed as double and narrowed to float. Text
                                // that fails to parse gives 0.
                                str = MyInifiles.ReadValue(str_item, "Min");
                                Double.TryParse(str, out d1);
                                a.Low = (Single)d1;
                                str = MyInifiles.ReadValue(str_item, "Max");
                                Double.TryParse(str,out d1);
                                a.High = (Single)d1;

                                // A non-empty OffSet is parsed as float, and an empty one gives 0.
                                // An OffSet that fails to parse also gives 0.
                                if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                                {
                                    str=MyInifiles.ReadValue(str_item, "OffSet");
                                    Single.TryParse(str, out a.offset);
                                }
                                else
                                    a.offset = 0;

                                // Range is kept as raw text and is not checked here.
                                a.Range = MyInifiles.ReadValue(str_item, "Range");
                                str = MyInifiles.ReadValue(str_item, "HWBin");
                                Int32.TryParse(str,out k);
                                a.hwBin = k;
                                // The memo pairs the Info text of both pins, for example "(a,b)"
                                // when Info has X_i=a and Y_j=b.
                                a.Memo = "(" + MyInifiles.ReadValue("Info", "X_i".Replace("i", i.ToString())) + ","
                                         + MyInifiles.ReadValue("Info", "Y_j".Replace("j", j.ToString())) + ")";
                            }
                            catch (Exception e)
                            {
                                // Returns from LoadConfiger at once. Lists filled later in the
                                // method, the channel maps and the channel tables keep whatever
                                // they held before this call.
                                MessageBox.Show("配置文件读取错误\n"+e.Message);
                                return;
                            }
                            // Done after all reads because the reads use the raw name. With Xname
                            // "P" and Yname "Q", "C_X1_Y2" becomes "C_P1_Q2".
                            a.item = a.item.Replace("X", Xname).Replace("Y", Yname);
                            m_C_X_Y.Add(a);
                        }
                    }


                // Same steps as the C_X_Y block with the roles swapped. The outer index walks Y
                // pins, and Pin1 comes from Y_i while Pin2 comes from X_j.
                m_C_Y_X.Clear();

                for (int i = 0; i < Y_Count; i++)
                    for (int j = 0; j < X_Count; j++)
                    {
                        C_Y_X a = new C_Y_X();
                        string str_item = "C_Yi_Xj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        if (Sections.Contains(str_item))
                        {
                            try
                            {
                                String str;
                                Double d1;
                                Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                                a.standard = k;
                                // Pin1 is read from the Y key and Pin2 from the X key, matching
                                // the order of the section name.
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_i".Replace("i", i.ToString())), out k);
                                a.Pin1 = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "X_j".Replace("j", j.ToString())), out k);
                                a.Pin2 = k;
                                a.unit = MyInifiles.ReadValue(str_item, "Unit");
                                str = MyInifiles.ReadValue(str_item, "Min");
                                Double.TryParse(str, out d1);
                                a.Low = (Single)d1;
                                str = MyInifiles.ReadValue(str_item, "Max");
                                Double.TryParse(str, out d1);
                                a.High = (Single)d1;

                                if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                                {
                                    str = MyInifiles.ReadValue(str_item, "OffSet");
                                    Single.TryParse(str, out a.offset);
                                }
                                else
                                    a.offset = 0;

                                a.Range = MyInifiles.ReadValue(str_item, "Range");
                                str = MyInifiles.ReadValue(str_item, "HWBin");
                                Int32.TryParse(str, out k);
                                a.hwBin = k;
                                // The memo lists the Y pin's Info first, in the same order as the
                                // name.
                                a.Memo = "(" + MyInifiles.ReadValue("Info", "Y_i".Replace("i", i.ToString())) + ","
                                         + MyInifiles.ReadValue("Info", "X_j".Replace("j", j.ToString())) + ")";
                            }
                            catch (Exception)
                            {
                                // Unlike the C_X_Y block, the message here leaves out the
                                // exception text. It also returns and ends the load early.
                                MessageBox.Show("配置文件读取错误");
                                return;
                            }
                            a.item = a.item.Replace("X", Xname).Replace("Y", Yname);
                            m_C_Y_X.Add(a);
                        }
                    }


                // Pairs X pins with X pins, including i equal to j, so a section named C_X1_X1
                // would also be read if present.
                m_C_X_X.Clear();
                for (int i = 0; i < X_Count; i++)
                    for (int j = 0; j < X_Count; j++)
                    {
                        C_X_X a = new C_X_X();
                        // Both indexes feed the same letter pattern. For i = 0 and j = 3 the name
                        // is "C_X0_X3".
                        string str_item = "C_Xi_Xj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        if (Sections.Contains(str_item))
                        {
                            try
                            {
                                String str;
                                Double d1;
                                Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                                a.standard = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "X_i".Replace("i", i.ToString())), out k);
                                a.Pin1 = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "X_j".Replace("j", j.ToString())), out k);
                                a.Pin2 = k;
                                a.unit = MyInifiles.ReadValue(str_item, "Unit");
                                str = MyInifiles.ReadValue(str_item, "Min");
                                Double.TryParse(str, out d1);
                                a.Low = (Single)d1;
                                str = MyInifiles.ReadValue(str_item, "Max");
                                Double.TryParse(str, out d1);
                                a.High = (Single)d1;
                                if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                                {
                                    str = MyInifiles.ReadValue(str_item, "OffSet");
                                    Single.TryParse(str, out a.offset);
                                }
                                else
                                    a.offset = 0;

                                a.Range = MyInifiles.ReadValue(str_item, "Range");
                                str = MyInifiles.ReadValue(str_item, "HWBin");
                                Int32.TryParse(str, out k);
                                a.hwBin = k;
                                a.Memo = "(" + MyInifiles.ReadValue("Info", "X_i".Replace("i", i.ToString())) + ","
                                         + MyInifiles.ReadValue("Info", "X_j".Replace("j", j.ToString())) + ")";
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("配置文件读取错误");
                                return;
                            }
                            a.item = a.item.Replace("X", Xname).Replace("Y", Yname);
                            m_C_X_X.Add(a);
                        }
                    }


                // Pairs Y pins with Y pins in the same way as the C_X_X block.
                m_C_Y_Y.Clear();
                for (int i = 0; i < Y_Count; i++)
                    for (int j = 0; j < Y_Count; j++)
                    {
                        C_Y_Y a = new C_Y_Y();
                        string str_item = "C_Yi_Yj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        if (Sections.Contains(str_item))
                        {
                            try
                            {
                                String str;
                                Double d1;
                                Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                                a.standard = k;
                                // Both channels come from Y keys of the Channel section.
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_i".Replace("i", i.ToString())), out k);
                                a.Pin1 = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_j".Replace("j", j.ToString())), out k);
                                a.Pin2 = k;
                                a.unit = MyInifiles.ReadValue(str_item, "Unit");
                                str = MyInifiles.ReadValue(str_item, "Min");
                                Double.TryParse(str, out d1);
                                a.Low = (Single)d1;
                                str = MyInifiles.ReadValue(str_item, "Max");
                                Double.TryParse(str, out d1);
                                a.High = (Single)d1;
                                if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                                {
                                    str = MyInifiles.ReadValue(str_item, "OffSet");
                                    Single.TryParse(str, out a.offset);
                                }
                                else
                                    a.offset = 0;

                                a.Range = MyInifiles.ReadValue(str_item, "Range");
                                str = MyInifiles.ReadValue(str_item, "HWBin");
                                Int32.TryParse(str, out k);
                                a.hwBin = k;
                                a.Memo = "(" + MyInifiles.ReadValue("Info", "Y_i".Replace("i", i.ToString())) + ","
                                         + MyInifiles.ReadValue("Info", "Y_j".Replace("j", j.ToString())) + ")";
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("配置文件读取错误");
                                return;
                            }
                            a.item = a.item.Replace("X", Xname).Replace("Y", Yname);
                            m_C_Y_Y.Add(a);
                        }
                    }


                // Unlike the C_ blocks, this block has no inner try. Any exception here reaches
                // the outer catch, which rethrows it to the caller.
                m_CGnd_X_Y.Clear();

                for (int i = 0; i < X_Count; i++)
                    for (int j = 0; j < Y_Count; j++)
                    {
                        CGnd_X_Y a = new CGnd_X_Y();
                        // For i = 2 and j = 0 the name is "CGnd_X2_Y0".
                        string str_item = "CGnd_Xi_Yj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        if (Sections.Contains(str_item))
                        {
                            String str;
                            Double d1;
                            Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                            a.standard = k;
                            Int32.TryParse(MyInifiles.ReadValue("Channel", "X_i".Replace("i", i.ToString())), out k);
                            a.Pin1 = k;
                            Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_j".Replace("j", j.ToString())), out k);
                            a.Pin2 = k;
                            a.unit = MyInifiles.ReadValue(str_item, "Unit");
                            str = MyInifiles.ReadValue(str_item, "Min");
                            Double.TryParse(str, out d1);
                            a.Low = (Single)d1;
                            str = MyInifiles.ReadValue(str_item, "Max");
                            Double.TryParse(str, out d1);
                            // High is set only when Max parses to a value above zero. For Max "0",
                            // "-5" or empty text it keeps the value the new record starts with.
                            if (d1 > 0.0f)
                                a.High = (Single)d1;
                            a.Range = MyInifiles.ReadValue(str_item, "Range");
                            str = MyInifiles.ReadValue(str_item, "HWBin");
                            Int32.TryParse(str, out k);
                            a.hwBin = k;
                            // OffSet is parsed directly without the empty-text test. TryParse
                            // still gives 0 for empty or bad text, so the result matches the other
                            // blocks.
                            str = MyInifiles.ReadValue(str_item, "OffSet");
                            Single.TryParse(str, out a.offset);
                            // The name is replaced before the memo here, which is harmless because
                            // the memo reads only Info keys built from the indexes.
                            a.item = a.item.Replace("X", Xname).Replace("Y", Yname);
                            a.Memo = "(" + MyInifiles.ReadValue("Info", "X_i".Replace("i", i.ToString())) + ","
                                     + MyInifiles.ReadValue("Info", "Y_j".Replace("j", j.ToString())) + ")";
                            m_CGnd_X_Y.Add(a);
                        }
                    }

                // Y-to-X form of the CGnd block. It also has no inner try and uses the same rule
                // that High needs a positive Max.
                m_CGnd_Y_X.Clear();

                for (int i = 0; i < Y_Count; i++)
                    for (int j = 0; j < X_Count; j++)
                    {
                        CGnd_Y_X a = new CGnd_Y_X();
                        string str_item = "CGnd_Yi_Xj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        if (Sections.Contains(str_item))
                        {
                            String str;
                            Double d1;
                            Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                            a.standard = k;
                            // Pin1 comes from the Y pin and Pin2 from the X pin.
                            Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_i".Replace("i", i.ToString())), out k);
                            a.Pin1 = k;
                            Int32.TryParse(MyInifiles.ReadValue("Channel", "X_j".Replace("j", j.ToString())), out k);
                            a.Pin2 = k;
                            a.unit = MyInifiles.ReadValue(str_item, "Unit");
                            str = MyInifiles.ReadValue(str_item, "Min");
                            Double.TryParse(str, out d1);
                            a.Low= (Single)d1;
                            str = MyInifiles.ReadValue(str_item, "Max");
                            Double.TryParse(str, out d1);
                            if (d1 > 0.0f)
                                a.High=(float)d1;

                            // Reads OffSet before Range here, and the order of reads has no effect
                            // on the result.
                            str = MyInifiles.ReadValue(str_item, "OffSet");
                            Single.TryParse(str, out a.offset);

                            a.Range = MyInifiles.ReadValue(str_item, "Range");
                            str = MyInifiles.ReadValue(str_item, "HWBin");
                            Int32.TryParse(str, out k);
                            a.hwBin = k;

                            a.item = a.item.Replace("X", Xname).Replace("Y", Yname);
                            a.Memo = "(" + MyInifiles.ReadValue("Info", "Y_i".Replace("i", i.ToString())) + ","
                                     + MyInifiles.ReadValue("Info", "X_j".Replace("j", j.ToString())) + ")";
                            m_CGnd_Y_X.Add(a);
                        }
                    }


                // X-to-X pairs with a try block like the C_ families. High is set from Max even
                // when it is zero or negative.
                m_CGnd_X_X.Clear();
                for (int i = 0; i < X_Count; i++)
                    for (int j = 0; j < X_Count; j++)
                    {
                        CGnd_X_X a = new CGnd_X_X();
                        string str_item = "CGnd_Xi_Xj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        if (Sections.Contains(str_item))
                        {
                            try
                            {
                                String str;
                                Double d1;
                                Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                                a.standard = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "X_i".Replace("i", i.ToString())), out k);
                                a.Pin1 = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "X_j".Replace("j", j.ToString())), out k);
                                a.Pin2 = k;
                                a.unit = MyInifiles.ReadValue(str_item, "Unit");
                                str = MyInifiles.ReadValue(str_item, "Min");
                                Double.TryParse(str, out d1);
                                a.Low=(Single)d1;
                                str = MyInifiles.ReadValue(str_item, "Max");
                                Double.TryParse(str, out d1);
                                a.High = (Single)d1;
                                // OffSet is parsed directly, and empty or bad text gives 0.
                                str = MyInifiles.ReadValue(str_item, "OffSet");
                                Single.TryParse(str, out a.offset);

                                a.Range = MyInifiles.ReadValue(str_item, "Range");
                                str = MyInifiles.ReadValue(str_item, "HWBin");
                                Int32.TryParse(str, out k);
                                a.hwBin = k;
                                a.Memo = "(" + MyInifiles.ReadValue("Info", "X_i".Replace("i", i.ToString())) + ","
                                         + MyInifiles.ReadValue("Info", "X_j".Replace("j", j.ToString())) + ")";
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("配置文件读取错误");
                                return;
                            }
                            a.item = a.item.Replace("X", Xname).Replace("Y", Yname);
                            m_CGnd_X_X.Add(a);
                        }
                    }

                // Y-to-Y pairs in the same way as the CGnd_X_X block.
                m_CGnd_Y_Y.Clear();
                for (int i = 0; i < Y_Count; i++)
                    for (int j = 0; j < Y_Count; j++)
                    {
                        CGnd_Y_Y a = new CGnd_Y_Y();
                        string str_item = "CGnd_Yi_Yj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        if (Sections.Contains(str_item))
                        {
                            try
                            {
                                String str;
                                Double d1;
                                Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                                a.standard = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_i".Replace("i", i.ToString())), out k);
                                a.Pin1 = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_j".Replace("j", j.ToString())), out k);
                                a.Pin2 = k;
                                a.unit = MyInifiles.ReadValue(str_item, "Unit");
                                str = MyInifiles.ReadValue(str_item, "Min");
                                Double.TryParse(str, out d1);
                                a.Low = (Single)d1;
                                str = MyInifiles.ReadValue(str_item, "Max");
                                Double.TryParse(str, out d1);
                                a.High = (Single)d1;
                                str = MyInifiles.ReadValue(str_item, "OffSet");
                                Single.TryParse(str, out a.offset);

                                a.Range = MyInifiles.ReadValue(str_item, "Range");
                                str = MyInifiles.ReadValue(str_item, "HWBin");
                                Int32.TryParse(str, out k);
                                a.hwBin = k;
                                a.Memo = "(" + MyInifiles.ReadValue("Info", "Y_i".Replace("i", i.ToString())) + ","
                                         + MyInifiles.ReadValue("Info", "Y_j".Replace("j", j.ToString())) + ")";
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("配置文件读取错误");
                                return;
                            }
                            a.item = a.item.Replace("X", Xname).Replace("Y", Yname);
                            m_CGnd_Y_Y.Add(a);
                        }
                    }

                // The RI_ items are not generated from indexes. They come from the keys of the
                // Items section, so any pin pairing named there is read.
                m_RI_X_Y.Clear();
                // Reused later by the R_ block, which loops over the same keys.
                string[] MySections = new string[10000];
                // The return value is taken as the number of keys written into MySections. Only
                // that many entries are read.
                int sectionCount = MyInifiles.ReadSection_Keys("Items", ref MySections);
                for (int i = 0; i < sectionCount; i++)
                {
                    // Selects keys with the RI_ prefix. These names are not checked against
                    // Sections before their values are read.
                    if (MySections[i].StartsWith("RI_"))
                    {
                        RI a = new RI();
                        string str_item = MySections[i];      //设定项次名称, RI_Xi_Yj             
                        a.item = str_item;
                        Double d1;

                        String str;
                        // Standard is parsed only when non-empty. Otherwise the record keeps its
                        // initial value.
                        if ((str = MyInifiles.ReadValue(MySections[i], "Standard")) != "")
                        {
                            Int32.TryParse(str,out Int32 k);
                            a.standard = k;
                        }

                        // The pin names come from the item's own Pin1 and Pin2 keys, not from the
                        // item name.
                        string str_Pin1name = MyInifiles.ReadValue(MySections[i], "Pin1");
                        string str_Pin2name = MyInifiles.ReadValue(MySections[i], "Pin2");
                        // Turns a pin name such as "X3" into the Channel key "X_3". A name that
                        // fails to resolve gives channel 0.
                        Int32.TryParse(MyInifiles.ReadValue("Channel", str_Pin1name.Replace("X", "X_").Replace("Y", "Y_")),out Int32 k1);
                        a.Pin1= k1;
                        Int32.TryParse(MyInifiles.ReadValue("Channel", str_Pin2name.Replace("X", "X_").Replace("Y", "Y_")), out Int32 k2);
                        a.Pin2 = k2;
                        a.unit = MyInifiles.ReadValue(MySections[i], "Unit");
                        str = MyInifiles.ReadValue(MySections[i], "Min");

                        // Min is applied only when present. An empty Min leaves Low at its initial
                        // value.
                        if (str != "")
                        {
                            Double.TryParse(str, out d1);
                            a.Low=(Single)d1;
                        }
                        String str2;
                        string str_max = MyInifiles.ReadValue(MySections[i], "Max");
                        // A Max of "N" or of the other fixed literal sets High to -1, and any
                        // other text is parsed.
                        if (str_max != "N" && str_max != "正无穷大")
                        { Double.TryParse(str_max, out d1); a.High=(Single)d1; }
                        else
                            a.High = -1;
                        // A non-empty OffSet is parsed, and an empty one gives 0.
                        if (MyInifiles.ReadValue(MySections[i], "OffSet") != "")
                        {
                            str2 = MyInifiles.ReadValue(MySections[i], "OffSet");
                            Single.TryParse(str2, out a.offset);
                        }
                        else
                            a.offset = 0;
                        a.Range = MyInifiles.ReadValue(MySections[i], "Range");
                        // HWBin is parsed as a float for this family, not as an integer as in the
                        // other blocks.
                        Single.TryParse(MyInifiles.ReadValue(MySections[i], "HWBin"), out a.hwBin);

                        // Substitutes Xname and Yname into the key text, such as "RI_X3_Y1".
                        a.item = a.item.Replace("X", Xname).Replace("Y", Yname);
                        // The memo uses the same "X_n" and "Y_n" conversion on the pin names to
                        // look up Info.
                        a.Memo = "(" + MyInifiles.ReadValue("Info", str_Pin1name.Replace("X", "X_").Replace("Y", "Y_")) + "," +
                                 MyInifiles.ReadValue("Info", str_Pin2name.Replace("X", "X_").Replace("Y", "Y_")) + ")";
                        m_RI_X_Y.Add(a);
                    }
                }

                // Cleared once, then filled by two loops, one over X pins and one over Y pins,
                // both adding to this same list.
                m_RS_X_Y.Clear();
                for (int i = 0; i < X_Count; i++)
                {
                    RS a = new RS();

                    // One item per X pin, named for instance "RS_X4_ALL", with no second pin
                    // index.
                    string str_item = "RS_Xi_ALL".Replace("i", i.ToString());
                    a.item = str_item;      //设定项次名称
                    if (Sections.Contains(str_item))
                    {
                        String str;
                        Double d1;
                        Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                        a.standard = k;
                        //字符转换
                        Int32.TryParse(MyInifiles.ReadValue("Channel", "X_i".Replace("i", i.ToString())), out k);
                        // Only the first pin is known from the name. The existing note explains
                        // why Pin2 is -1.
                        a.Pin1 = k;
                        a.Pin2 = -1;//对地通常不知道那个通道，有的仪器不限制，有的限制，设为-1，仪器找不到就选此通道，找到则选相应通道；
                        a.unit = MyInifiles.ReadValue(str_item, "Unit");
                        str = MyInifiles.ReadValue(str_item, "Min");
                        Double.TryParse(str, out d1);
                        a.Low = (Single)d1;
                        // High is first set from the parsed Max, then set again below, where "N"
                        // or the fixed literal turns it into -1.
                        str = MyInifiles.ReadValue(str_item, "Max");
                        Double.TryParse(str,out d1);
                        a.High= (float)d1;
                        if (str != "N" && str != "正无穷大")

                            a.High = (float)d1; 
                        else
                            a.High = -1;

                        string str2;

                        // A non-empty OffSet is parsed, and an empty one gives 0.
                        if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                        {
                            str2 = MyInifiles.ReadValue(str_item, "OffSet");
                            Single.TryParse(str2, out a.offset);
                        }
                        else
                            a.offset = 0;

                        a.Range = MyInifiles.ReadValue(str_item, "Range");

                        //字符转换
                        Int32.TryParse(MyInifiles.ReadValue(str_item, "HWBin"), out k);
                        a.hwBin = k;

                        a.item = a.item.Replace("X", Xname).Replace("Y", Yname);

                        // The memo pairs the pin's Info with the text ALL, such as "(a,ALL)".
                        a.Memo = "(" + MyInifiles.ReadValue("Info", "X_i".Replace("i", i.ToString())) + ",ALL)";
                        m_RS_X_Y.Add(a);
                    }
                }
                // Y pins get the same treatment. The records are appended after all X records, so
                // the list holds X items first, then Y items.
                for (int i = 0; i < Y_Count; i++)
                {
                    RS a = new RS();

                    string str_item = "RS_Yi_ALL".Replace("i", i.ToString());
                    a.item = str_item;      //设定项次名称
                    if (Sections.Contains(str_item))
                    {
                        String str;
                        Double d1;
                        Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                        a.standard = k;
                        Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_i".Replace("i", i.ToString())), out k);
                        a.Pin1 = k;
                        a.Pin2 = -1;//对地通常不知道那个通道，有的仪器不限制，有的限制，设为-1，仪器找不到就选此通道，找到则选相应通道；
                        a.unit = MyInifiles.ReadValue(str_item, "Unit");
                        str = MyInifiles.ReadValue(str_item, "Min");
                        Double.TryParse(str, out d1);
                        
                        a.Low = (Single)d1;
                        str = MyInifiles.ReadValue(str_item, "Max");
                        Double.TryParse(str, out d1);
                        a.High = (float)d1;
                        // The same sentinel rule as the X loop: "N" or the fixed literal gives -1.
                        if (str != "N" && str != "正无穷大")
                            a.High = (Single)d1;
                        else
                            a.High = -1;
                        string str2;
                        if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                        {
                            str2 = MyInifiles.ReadValue(str_item, "OffSet");
                            Single.TryParse(str2, out a.offset);
                        }
                        else
                            a.offset = 0;

                        a.Range = MyInifiles.ReadValue(str_item, "Range");

                        str = MyInifiles.ReadValue(str_item, "HWBin");
                        Int32.TryParse(str, out k);
                        a.hwBin = k;

                        a.item = a.item.Replace("X", Xname).Replace("Y", Yname);

                        a.Memo = "(" + MyInifiles.ReadValue("Info", "Y_i".Replace("i", i.ToString())) + ",ALL)";
                        // Added to m_RS_X_Y as well, not to a separate Y list.
                        m_RS_X_Y.Add(a);
                    }
                }
                // RX_ items for every X/Y index pair that exists as a section.
                m_RX_X_Y.Clear();
                for (int i = 0; i < X_Count; i++)
                    for (int j = 0; j < Y_Count; j++)
                    {
                        RX a = new RX();

                        string str_item = "RX_Xi_Yj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        if (Sections.Contains(str_item))
                        {
                            String str;
                            Double d1;
                            Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                            a.standard = k;
                            Int32.TryParse(MyInifiles.ReadValue("Channel", "X_i".Replace("i", i.ToString())), out k);
                            a.Pin1 = k;
                            Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_j".Replace("j", j.ToString())), out k);
                            a.Pin2 = k;
                            a.unit = MyInifiles.ReadValue(str_item, "Unit");
                            str = MyInifiles.ReadValue(str_item, "Min");
                            Double.TryParse(str, out d1);
                            a.Low = (Single)d1;
                            // Only the exact text "N" maps High to -1 in this family. Other text
                            // is parsed, and a parse failure gives 0.
                            string str_max = MyInifiles.ReadValue(str_item, "Max");
                            if (str_max != "N")
                            {
                                Double.TryParse(str_max, out d1);
                                a.High = (float)d1;
                            }
                            else
                                a.High = -1;
                            string str2;
                            // A non-empty OffSet is parsed, and an empty one gives 0.
                            if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                            {
                                str2 = MyInifiles.ReadValue(str_item, "OffSet");
                                Single.TryParse(str2, out a.offset);
                            }
                            else
                                a.offset = 0;

                            a.Range = MyInifiles.ReadValue(str_item, "Range");
                            try
                            {
                                // HWBin is split on '#' into at least six parts. With fewer parts,
                                // indexing throws, the empty catch swallows it, and none of the
                                // six fields below is assigned, because the assignments come after
                                // all six parses.
                                string[] Str = MyInifiles.ReadValue(str_item, "HWBin").Split('#');    //CP

                                Single CP0, CP1, CP2, CP3, CP4, CP5;

                                // A part that fails to parse gives 0 for that value, and the fixed
                                // subtraction below still applies.
                                Single.TryParse(Str[0], out CP0);
                                Single.TryParse(Str[1], out CP1);
                                Single.TryParse(Str[2], out CP2);
                                Single.TryParse(Str[3], out CP3);
                                Single.TryParse(Str[4], out CP4);
                                Single.TryParse(Str[5], out CP5);

                                // Each field is its parsed part minus a fixed constant. A first
                                // part of "100" gives CR = 0, and a sixth part of "19" gives RI =
                                // 0.
                                a.CR = CP0 - 100;
                                a.CI = CP1 - 10;
                                a.MR = CP2 - 30;
                                a.MI = CP3 - 50;
                                a.RR = CP4 - 25;
                                a.RI = CP5 - 19;
                            }
                            catch(Exception)
                            { }

                            // The item keeps its raw name here, and the memo is built the same way
                            // as in the C_X_Y block.
                            a.Memo = "(" + MyInifiles.ReadValue("Info", "X_i".Replace("i", i.ToString())) + "," + MyInifiles.ReadValue("Info", "Y_j".Replace("j", j.ToString())) + ")";
                            m_RX_X_Y.Add(a);
                        }
                    }

                // Y-to-X RX items. HWBin here is a single integer, not the '#' list of the X_Y
                // block.
                m_RX_Y_X.Clear();
                for (int i = 0; i < Y_Count; i++)
                    for (int j = 0; j < X_Count; j++)
                    {
                        RX a = new RX();

                        string str_item = "RX_Yi_Xj".Replace("i", i.ToString()).Replace("j", j.ToString());
                        a.item = str_item;      //设定项次名称
                        if (Sections.Contains(str_item))
                        {
                            String str;
                            Double d1;
                            Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                            a.standard = k;
                            // Pin1 comes from the Y pin and Pin2 from the X pin.
                            Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_i".Replace("i", i.ToString())), out k);
                            a.Pin1 = k;
                            Int32.TryParse(MyInifiles.ReadValue("Channel", "X_j".Replace("j", j.ToString())), out k);
                            a.Pin2 = k;
                            a.unit = MyInifiles.ReadValue(str_item, "Unit");
                            str = MyInifiles.ReadValue(str_item, "Min");
                            Double.TryParse(str, out d1);
                            a.Low = (Single)d1;
                            string str_max = MyInifiles.ReadValue(str_item, "Max");
                            // Only "N" maps High to -1. Other text is parsed.
                            if (str_max != "N")
                            {
                                Double.TryParse(str_max, out d1);
                                a.High = (float)d1;
                            }
                            else
                                a.High = -1;

                            string str2;
                            if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                            {
                                str2 = MyInifiles.ReadValue(str_item, "OffSet");
                                Single.TryParse(str2, out a.offset);
                            }
                            else
                                a.offset = 0;

                            a.Range = MyInifiles.ReadValue(str_item, "Range");
                            str = MyInifiles.ReadValue(str_item, "HWBin");
                            Int32.TryParse(str, out k);
                            a.hwBin = k;
                            a.Memo = "(" + MyInifiles.ReadValue("Info", "Y_i".Replace("i", i.ToString())) + "," + MyInifiles.ReadValue("Info", "X_j".Replace("j", j.ToString())) + ")";
                            m_RX_Y_X.Add(a);
                        }
                    }

                // Cleared once, then filled by two nested loops that both add to this list.
                m_CS_X_Y.Clear();


                    // The section name depends only on i, so each X pin with a CS_Xi_ALL section
                    // adds Y_Count records. With Y_Count 3 and CS_X0_ALL present, three records
                    // share that name, and their Pin2 values are the channels of Y_0, Y_1 and Y_2.
                    for (int i = 0; i < X_Count; i++)
                        for (int j = 0; j < Y_Count; j++)
                        {
                            CS a = new CS();

                            string str_item = "CS_Xi_ALL".Replace("i", i.ToString());
                            a.item = str_item;      //设定项次名称
                            if (Sections.Contains(str_item))
                            {
                                String str;
                                Double d1;
                                Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"),out Int32 k);
                                a.standard = k;
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "X_i".Replace("i", i.ToString())), out k);
                                a.Pin1 = k;
                                // Pin2 is the only value that changes across the inner loop for
                                // one X pin.
                                Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_j".Replace("j", j.ToString())), out k);
                                a.Pin2 = k;
                                a.unit = MyInifiles.ReadValue(str_item, "Unit");
                                str = MyInifiles.ReadValue(str_item, "Min");
                                Double.TryParse(str, out d1);
                                a.Low = (Single)d1;
                                str = MyInifiles.ReadValue(str_item, "Max");
                                
                                // Only "N" maps High to -1. Other text is parsed.
                                if (str != "N")
                                {
                                    Double.TryParse(str, out d1);
                                    a.High = (float)d1;

                                }
                                else
                                    a.High = -1;
                                string str2;
                                // A non-empty OffSet is parsed, and an empty one gives 0.
                                if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                                {
                                    str2 = MyInifiles.ReadValue(str_item, "OffSet");
                                    Single.TryParse(str2, out a.offset);
                                }
                                else
                                    a.offset = 0;

                                a.Range = MyInifiles.ReadValue(str_item, "Range");
                                //字符转换
                                Int32.TryParse(MyInifiles.ReadValue(str_item, "HWBin"), out k);
                                a.hwBin = k;

                                a.item = a.item.Replace("X", Xname).Replace("Y", Yname);

                                // The memo uses only the X pin's Info plus ALL, so every record
                                // for one X pin has the same memo.
                                a.Memo = "(" + MyInifiles.ReadValue("Info", "X_i".Replace("i", i.ToString())) + ",ALL)";
                                m_CS_X_Y.Add(a);
                            }
                        }

            // Here the name depends only on j. Each Y pin with a CS_Yj_ALL section adds X_Count
            // records, appended after all records from the loop above.
            for (int i = 0; i < X_Count; i++)
                for (int j = 0; j < Y_Count; j++)
                { 
                    CS a = new CS();

                    string str_item = "CS_Yj_ALL".Replace("j", j.ToString());
                    a.item = str_item;      //设定项次名称
                    if (Sections.Contains(str_item))
                    {
                        String str;
                        Double d1;
                        Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out Int32 k);
                        a.standard = k;
                        Int32.TryParse(MyInifiles.ReadValue("Channel", "X_i".Replace("i", i.ToString())), out k);
                        // The pins are swapped compared with the loop above. Pin1 is the Y channel
                        // and Pin2 is the X channel of index i.
                        a.Pin2 = k;
                        Int32.TryParse(MyInifiles.ReadValue("Channel", "Y_j".Replace("j", j.ToString())), out k);
                        a.Pin1 = k;
                        a.unit = MyInifiles.ReadValue(str_item, "Unit");
                        str = MyInifiles.ReadValue(str_item, "Min");
                        Double.TryParse(str, out d1);
                        a.Low = (Single)d1;
                        string str_max = MyInifiles.ReadValue(str_item, "Max");
                        // Only "N" maps High to -1. Other text is parsed.
                        if (str_max != "N")
                        {
                            Double.TryParse(str_max, out d1);
                            a.High = (float)d1;

                        }
                        else
                            a.High = -1;

                        string str2;
                        if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                        {
                            str2 = MyInifiles.ReadValue(str_item, "OffSet");
                            Single.TryParse(str2, out a.offset);
                        }
                        else
                            a.offset = 0;

                        a.Range = MyInifiles.ReadValue(str_item, "Range");
                        //字符转换
                        Int32.TryParse(MyInifiles.ReadValue(str_item, "HWBin"), out k);
                        a.hwBin = k;

                        a.item = a.item.Replace("X", Xname).Replace("Y", Yname);

                        // The memo uses the Y pin's Info plus ALL and is the same for all X_Count
                        // records of one Y pin.
                        a.Memo = "(" + MyInifiles.ReadValue("Info", "Y_j".Replace("j", j.ToString())) + ",ALL)";
                        m_CS_X_Y.Add(a);
                    }
                }


            // R_ route items are taken from the same Items key list that the RI_ block read.
            m_R_Route.Clear();

                    // Uses the sectionCount and MySections filled earlier. Moving the RI block
                    // would leave them unset here.
                    for (int j = 0; j < sectionCount; j++)
                    {

                        // The prefix is "R_" with the underscore, so keys starting "RI_" or "RS_"
                        // do not match.
                        if (MySections[j].StartsWith("R_"))
                        {
                        R_Route a = new R_Route();
                        string str_item = MySections[j];      //设定项次名称
                        // Unlike the RI_ block, a key must also name an existing section.
                        if (Sections.Contains(str_item))
                        {
                            // The second and third underscore parts give the pins. "R_X1_Y2" gives
                            // the Channel keys "X_1" and "Y_2". A key with fewer than three parts
                            // throws to the outer catch, which rethrows it.
                            string[] str_Parts = str_item.Split('_');
                            string str_Pinx = str_Parts[1].Replace("X", "X_").Replace("Y", "Y_");
                            string str_Piny = str_Parts[2].Replace("X", "X_").Replace("Y", "Y_");
                            a.item = str_item;
                            String str;
                            Double d1;
                            // Standard, Min and Max use plain TryParse, so bad or missing text
                            // gives 0. There is no "N" sentinel in this family.
                            Int32.TryParse(MyInifiles.ReadValue(str_item, "Standard"), out var k);
                            a.standard = k;
                            Int32.TryParse(MyInifiles.ReadValue("Channel", str_Pinx), out k);
                            a.Pin1 = k;
                            Int32.TryParse(MyInifiles.ReadValue("Channel", str_Piny), out k);
                            a.Pin2 = k;
                            a.unit = MyInifiles.ReadValue(str_item, "Unit");
                            str = MyInifiles.ReadValue(str_item, "Min");
                            Double.TryParse(str, out d1);
                            a.Low = (Single)d1;
                            str = MyInifiles.ReadValue(str_item, "Max");
                            Double.TryParse(str, out d1);
                            a.High = (Single)d1;
                            string str2;
                            // A non-empty OffSet is parsed, and an empty one gives 0.
                            if (MyInifiles.ReadValue(str_item, "OffSet") != "")
                            {
                                str2 = MyInifiles.ReadValue(str_item, "OffSet");
                                Single.TryParse(str2, out a.offset);
                            }
                            else
                                a.offset = 0;

                            a.Range = MyInifiles.ReadValue(str_item, "Range");
                            str = MyInifiles.ReadValue(str_item, "HWBin");
                            Int32.TryParse(str, out k);
                            a.hwBin = k;
                            // The memo looks up Info with the same converted pin keys. The item
                            // name is kept without Xname or Yname substitution.
                            a.Memo = "(" + MyInifiles.ReadValue("Info", str_Pinx) + ","
                                     + MyInifiles.ReadValue("Info", str_Piny) + ")";
                            m_R_Route.Add(a);
                        }
                        }
                    }

                    // The maps are cleared and RoutingNo is reset so that they reflect only this
                    // file.
                    m_Channel.Clear();
                m_Route.Clear();
                m_Memo.Clear();
                RoutingNo = 0;
                for (int i = 0; i < X_Count; i++)
                {
                    // The key has the same form as in the Channel, Routing and Info sections, for
                    // example "X_5".
                    string str = "X_i".Replace("i", i.ToString());
                    // Convert.ToInt32 throws FormatException for text that is not an integer. The
                    // outer catch rethrows it, so the whole load fails at this point.
                    m_Channel[str] = Convert.ToInt32(MyInifiles.ReadValue("Channel", str));
                    // X channels take slots 0 to X_Count-1 of UsedChannel.
                    UsedChannel[i] = (short)m_Channel[str];
                    m_Route[str] = MyInifiles.ReadValue("Routing", str);
                    m_Memo[str] = MyInifiles.ReadValue("Info", str);
                    // RoutingNo counts the pins with a non-empty Routing entry.
                    if (m_Route[str] != "")
                        RoutingNo++;
                }

                // Y pins are handled the same way, and their routed entries are added to the same
                // RoutingNo count.
                for (int i = 0; i < Y_Count; i++)
                {
                    string str = "Y_i".Replace("i", i.ToString());
                    m_Channel[str] = Convert.ToInt32(MyInifiles.ReadValue("Channel", str));
                    // Y channels follow the X channels. With X_Count 4, Y pin 0 goes to slot 4 and
                    // Y pin 2 to slot 6.
                    UsedChannel[X_Count + i] = (short)m_Channel[str];
                    m_Route[str] = MyInifiles.ReadValue("Routing", str);
                    m_Memo[str] = MyInifiles.ReadValue("Info", str);
                    if (m_Route[str] != "")
                        RoutingNo++;
                }
                // Counts pin entries, not distinct channels, so two pins on one channel count
                // twice.
                UsedChannelNumber = X_Count + Y_Count;
                // Marks the slots after the last pin as -1 up to 511. If X_Count + Y_Count is 512
                // or more, this loop does nothing.
                for (int i = X_Count + Y_Count; i < 512; i++)
                    UsedChannel[i] = -1;
                // Every used channel in the range 0 to 511 is set to -1 in the free table. Used
                // values outside that range change nothing. Both tables hold 512 channels.
                foreach (short used in UsedChannel.Take(512))
                    for (short i = 0; i < 512; i++)
                        if (i == used)
                            UnUsedChannel[i] = -1;

                // Example: X channels 3 and 3 and a Y channel 200 remove only channel 3, since 200
                // was already -1, so 127 of the 128 starting free channels remain.
                UnUsedChannelNumber = 0;
                foreach (short unused in UnUsedChannel.Take(512)) //跳过-1
                    if (unused != -1)
                        UnUsedChannelNumber++;

            }
            catch (Exception)
            {
                // Rethrows unchanged. Errors from blocks without their own catch, and from the
                // channel conversion, reach the caller here.
                throw;
            }
        }


    }
}
