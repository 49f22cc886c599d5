/*
 * Supplies the sample configuration text and two helpers shared by the tests. Write saves any text
 * to a fresh temporary file and returns its path for loading. Shown creates a Form1 and shows it.
 */
using System.IO;
using KC804Calibrate;

namespace KC804Calibrate.Tests
{
    static class Files
    {
        //两根X线、两根Y线，各类项次各一
        public const string Example = @"
[Pin]
CountX=2
CountY=2
Xname=A
Yname=B
[Channel]
X_0=1
X_1=2
Y_0=3
Y_1=4
[Info]
X_0=红线
X_1=黑线
Y_0=屏蔽
Y_1=外壳
[Items]
RI_X0_Y0=1
R_X1_Y0=1
[C_X0_Y0]
Min=18
Max=22
[CGnd_X1_Y1]
Min=30
Max=50
[RS_X0_ALL]
Min=1e8
Max=N
[CS_X1_ALL]
Min=0
Max=100
[RI_X0_Y0]
Pin1=X0
Pin2=Y0
Min=1e8
Max=N
[R_X1_Y0]
Min=0
Max=10
[RI_X1_Y1]
Pin1=X1
Pin2=Y1
";

        public static string Write(string text)
        {
            // GetTempFileName creates a new empty file with a unique name on each call, so two
            // Write calls never share a path.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        public static Form1 Shown()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }
    }
}
