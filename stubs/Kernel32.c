/* 替身：Mono下没有Windows的Kernel32.dll计时函数。
 * 这里用单调时钟实现CPerfTimer调用的QueryPerformanceCounter和QueryPerformanceFrequency，
 * 计数单位为纳秒；src/App.config的dllmap把Kernel32.dll映射到本库libKernel32.so。 */
#include <stdint.h>
#include <time.h>

int QueryPerformanceCounter(int64_t *count)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    *count = (int64_t)ts.tv_sec * 1000000000 + ts.tv_nsec;
    return 1;
}

int QueryPerformanceFrequency(int64_t *freq)
{
    *freq = 1000000000;
    return 1;
}
