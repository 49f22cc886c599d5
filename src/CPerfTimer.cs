/*
 * Times intervals with the Windows performance counter: Start stores a tick count, then GetUs or
 * GetMs rereads it and divides the difference by ticks per unit, so Start must come first.
 */
using System.Runtime.InteropServices;

namespace KC804Calibrate
{
    class CPerfTimer
    {
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// Read once for the type and shared by every instance.
        /// </summary>
        static long Freq = GetFreq();

        long tStart;
        long tEnd;
        //计时器开始
        public void Start()
        {
            QueryPerformanceCounter(out tStart);
        }
        //返回微秒级，1微秒=1/1000毫秒
        public float GetUs()
        {
            QueryPerformanceCounter(out tEnd);
            // With Freq 10,000,000 there are 10 ticks per microsecond, so 5000 ticks gives 500.
            return (tEnd - tStart) / (Freq / 1000.0f / 1000.0f);
        }
        public float GetMs()
        {
            QueryPerformanceCounter(out tEnd);
            return (tEnd - tStart) / (Freq / 1000.0f);
        }

        static long GetFreq()
        {
            long freq = 0;
            QueryPerformanceFrequency(out freq);
            return freq;
        }
    }
}
