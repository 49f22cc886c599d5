/*
 * Solves a system of Order linear equations by Gauss-Jordan elimination with full pivoting. gmat
 * holds the system as an augmented matrix: Order rows of Order coefficients, followed by the
 * right-hand side. In mat_cal1 each step calls row_col_check to pick the largest-magnitude entry
 * among unused rows and columns and record it in gtable. row_cal then clears that column from
 * every other row. mat_cal1 changes gmat in place, so it must be refilled before each solve;
 * mat_cal is a separate closed form for two rows.
 */
using System;
using System.Diagnostics;

namespace KC804Calibrate
{
    public class Gauss
    {
        //定义阶数
        int Order;
        /// <summary>
        /// Filled and returned by mat_cal1, so the caller holds the same array that the next solve
        /// overwrites.
        /// </summary>
        public double[] Ans;  //存储解
        //定义定位表
        public struct coord_t
        {
            public int row;
            public int col;
        }

        /// <summary>
        /// Entry k holds the row and column chosen as pivot at step k; the first k entries decide
        /// which rows and columns count as used.
        /// </summary>
        public coord_t[] gtable { get; private set; }
        //定义矩阵
        public double[][] gmat { get; set; }

        //构造函数
        public Gauss(int Order)
        {
            this.Order = Order;
            gtable = new coord_t[Order];
            //分配矩阵存储空间
            gmat = new double[Order][];
            for (int i = 0; i < Order; i++)
                gmat[i] = new double[Order + 1];
            Ans = new double[Order];
        }

        public void PrintMat(int runcnt)
        {
            if (gmat != null)
            {
                Trace.WriteLine("第" + runcnt.ToString()+ "次运行");
                for (int i = 0; i < Order; i++)
                {
                    string str = string.Empty;
                    for (int j = 0; j < Order + 1; j++)
                        str += gmat[i][j].ToString("F4") + " ";
                    Trace.WriteLine(str);
                }
            }
        }


        public double[] mat_cal()
        {
            // Treats each row r as x0 + gmat[r][1]*x1 = gmat[r][2] and reads no column-0 entries.
            // Example: rows (1,2,5) and (1,3,7) give Ans[1] = (5-7)/(2-3) = 2 and Ans[0] = 7-3*2 =
            // 1.
            double[] Ans = new double[2];
            Ans[1] = (gmat[0][2] - gmat[1][2]) / (gmat[0][1] - gmat[1][1]);
            Ans[0] = gmat[1][2] - gmat[1][1] * Ans[1];
            return Ans;
        }
        //一般矩阵求解：需要搜索表格
        public double[] mat_cal1()
        {
            //打印原始行列式
            Trace.WriteLine("原始行列式");
            PrintMat(0);
            for (int i = 0; i < Order; i++)
            {
                //找本行最大元素
                row_col_check(i);
                //选主元
                int src_row = gtable[i].row;
                //其他行消去该列
                for (int j = Order - 1; j >= 0; j--)
                {
                    if (src_row != j) row_cal(src_row, j, i);
                }
            }
            //提取解
            for (int i = 0; i < Order; i++)
            {
                int j;
                // Each step takes a column not used before, so after Order steps every column has
                // exactly one pivot and this search always finds it. Example: if step 0 chose row
                // 2, column 1, then Ans[1] = gmat[2][Order] / gmat[2][1].
                for (j = Order - 1; j >= 0; j--)
                 {
                    if (i == gtable[j].col) break;
                //最终选主元得到的顺序影响最终解的顺序
                //需要提取解的正确顺序

                 }
                Ans[i] = gmat[gtable[j].row][Order] / gmat[gtable[j].row][gtable[j].col];
                Trace.WriteLine(string.Format("Ans[{0}]=", i) + Ans[i].ToString());
            }

            return Ans;
        }
        //行列式化简
        private void row_cal(int row_src, int row_dst, int cnt)
        {
            int col_src = gtable[cnt].col;
            double[] src = gmat[row_src];
            double[] dst = gmat[row_dst];
            // The factor is computed before the loop, so the descending column order does not
            // change the result. The pivot row itself is never scaled; the division happens when
            // the solutions are extracted.
            double c = dst[col_src] / src[col_src];

            for (int i = Order; i >= 0; i--)
            {
                // Columns pivoted in earlier steps are skipped because the source row is still
                // unpivoted and already holds zeros there. Column Order, the right-hand side,
                // never matches a pivot column, so it is always updated.
                if (i == col_src)    //源数据和目的数据相同的列设为0
                    dst[i] = 0;   //可以解决FP类型在0.0处不为0的特性
                else if (col_check(i, cnt) == 0)  //列未使用
                    dst[i] = dst[i] - src[i] * c;
            }
            PrintMat(cnt);
        }

        //行和列搜索
        private void row_col_check(int cnt)
        {
            // Starting below any absolute value makes the first candidate win, so a position is
            // recorded even when all remaining entries are zero. Strict > keeps the bottom-most,
            // right-most entry on ties.
            double max = -1;
            //找cnt行中最大的系数
            //优先使用最下面的行
            for (int i = Order - 1; i >= 0; i--)
            {
                //行未使用
                if (row_check(i, cnt) == 0)
                {
                    //找最大元素
                    //优先使用最右边的列
                    for (int j = Order - 1; j >= 0; j--)
                    {
                        //列未使用
                        if (col_check(j, cnt) == 0)
                        {
                            double a = Math.Abs(gmat[i][j]);
                            if (a > max)
                            {
                                max = a;    //绝对值
                                gtable[cnt].row = i;
                                gtable[cnt].col = j;
                            }
                        }
                    }
                }
            }
        }
        //列已经使用
        private int col_check(int col, int cnt)
        {
            // Looks only at the first cnt entries of gtable, the pivots of earlier steps; with cnt
            // 0 nothing counts as used.
            int i = 0;
            while (cnt-- > 0)
            {
                if (gtable[i].col == col)
                    return -1;
                i++;
            }
            return 0;
        }

        private int row_check(int row, int cnt)
        {
            int i = 0;
            while (cnt-- > 0)
            {
                if (gtable[i].row == row)
                    return -1;
                i++;
            }
            return 0;
        }
    }
}
