/* 替身：KC804仪器及其驱动KC804DLL.dll无法获得，这里只是让程序能运行的简单替代，不是仪器的重建。
 * 只含窗口调用的函数，签名与KCRC.cs的声明一致（bool为4字节int）。
 * 设置KC804_DEVICES：仪器地址列表，如"127.0.0.1;"；未设置时找不到仪器。
 * 设置KC804_FIXTURE：接线文件，每次测量时读取，每行"通道A 通道B 欧姆 pF"，未列出的通道对为开路(1e12欧, 0pF)。
 * 原始读数AD = 0.98*值 + 3；测量值 = K*AD + B，K、B为该档当前生效的校准系数，档位不在0~12时返回AD。 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define KC_OK 0
#define KC_NOK (-1)
#define KC_OPEN_FAIL (-2)
#define RANGES 13
#define MAX_DEV 8
#define MAX_CH 512
#define OPEN_OHMS 1e12

typedef struct {
    char ip[64];
    int open;
    float stored[RANGES * 2];   /* 仪器中保存的系数块：每档K、B */
    float active[RANGES * 2];   /* LoadKBCoff后测量所用的系数 */
    unsigned char net[19];      /* DHCP, IP[4], MASK[4], GATE[4], MAC[6] */
    int ground[MAX_CH], nground;  /* KC_Set_RS_CS_CHGround的接地通道 */
    int cgnd[MAX_CH], ncgnd;      /* KC_Set_CGnd_CHGround的接地通道 */
} Device;

static Device devs[MAX_DEV];
static int ndev;

static int listed(const char *ip)
{
    const char *s = getenv("KC804_DEVICES");
    size_t n = strlen(ip);
    while (s && *s) {
        const char *e = strchr(s, ';');
        size_t len = e ? (size_t)(e - s) : strlen(s);
        if (n > 0 && len == n && strncmp(s, ip, n) == 0) return 1;
        s = e ? e + 1 : NULL;
    }
    return 0;
}

static Device *opened(const char *ip)
{
    for (int i = 0; i < ndev; i++)
        if (devs[i].open && strcmp(devs[i].ip, ip) == 0) return &devs[i];
    return NULL;
}

/* 接线文件中两通道间的电阻和电容，不分先后 */
static void wiring(int a, int b, double *ohms, double *pf)
{
    const char *path = getenv("KC804_FIXTURE");
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[256];
    int x, y;
    double r, c;
    *ohms = OPEN_OHMS;
    *pf = 0;
    while (f && fgets(line, sizeof line, f))
        if (sscanf(line, "%d %d %lf %lf", &x, &y, &r, &c) == 4 && ((x == a && y == b) || (x == b && y == a))) {
            *ohms = r;
            *pf = c;
            break;
        }
    if (f) fclose(f);
}

static double ad(double value) { return 0.98 * value + 3; }

static double measure(Device *d, int range, double value)
{
    if (range < 0 || range >= RANGES) return ad(value);
    return d->active[range * 2] * ad(value) + d->active[range * 2 + 1];
}

static int set_channels(int *dst, int *n, const int *channel, int count)
{
    *n = count < 0 ? 0 : count > MAX_CH ? MAX_CH : count;
    memcpy(dst, channel, *n * sizeof(int));
    return KC_OK;
}

int KC_CheckDevice(char *cards)
{
    const char *s = getenv("KC804_DEVICES");
    if (s) snprintf(cards, 10000, "%s", s);
    return KC_OK;
}

int KC_OpenDevice(const char *ip)
{
    Device *d = NULL;
    if (!listed(ip)) return KC_OPEN_FAIL;
    for (int i = 0; i < ndev; i++)
        if (strcmp(devs[i].ip, ip) == 0) d = &devs[i];
    if (!d) {
        int a[4];
        if (ndev == MAX_DEV || strlen(ip) >= sizeof d->ip) return KC_OPEN_FAIL;
        d = &devs[ndev++];
        snprintf(d->ip, sizeof d->ip, "%s", ip);
        for (int r = 0; r < RANGES; r++) {
            d->stored[r * 2] = d->active[r * 2] = 1;
            d->stored[r * 2 + 1] = d->active[r * 2 + 1] = 0;
        }
        if (sscanf(ip, "%d.%d.%d.%d", &a[0], &a[1], &a[2], &a[3]) == 4)
            for (int i = 0; i < 4; i++) d->net[1 + i] = (unsigned char)a[i];
        d->net[5] = d->net[6] = d->net[7] = 255;
    }
    d->open = 1;
    return KC_OK;
}

int KC_CloseDevice(const char *ip)
{
    Device *d = opened(ip);
    if (!d) return KC_NOK;
    d->open = 0;
    return KC_OK;
}

int KC_GetR(const char *ip, int range, int x, int y, int isFast, double *R)
{
    Device *d = opened(ip);
    double ohms, pf;
    if (!d) return KC_NOK;
    wiring(x, y, &ohms, &pf);
    *R = measure(d, range, ohms);
    return KC_OK;
}

int KC_GetC(const char *ip, int range, int x, int y, float *C)
{
    Device *d = opened(ip);
    double ohms, pf;
    if (!d) return KC_NOK;
    wiring(x, y, &ohms, &pf);
    *C = (float)measure(d, range, pf);
    return KC_OK;
}

int KC_GetR_ADC(const char *ip, int range, int x, int y, float *ADC)
{
    double ohms, pf;
    if (!opened(ip)) return KC_NOK;
    wiring(x, y, &ohms, &pf);
    *ADC = (float)ad(ohms);
    return KC_OK;
}

int KC_GetC_ADC(const char *ip, int range, int x, int y, float *ADC)
{
    double ohms, pf;
    if (!opened(ip)) return KC_NOK;
    wiring(x, y, &ohms, &pf);
    *ADC = (float)ad(pf);
    return KC_OK;
}

int KC_Set_RS_CS_CHGround(const char *ip, const int *channel, int count)
{
    Device *d = opened(ip);
    return d ? set_channels(d->ground, &d->nground, channel, count) : KC_NOK;
}

int KC_Set_CGnd_CHGround(const char *ip, const int *channel, int count)
{
    Device *d = opened(ip);
    return d ? set_channels(d->cgnd, &d->ncgnd, channel, count) : KC_NOK;
}

/* 通道对所有接地通道：电阻并联，电容相加 */
static void to_ground(Device *d, int channel, double *ohms, double *pf)
{
    double g = 0, r, c;
    *pf = 0;
    for (int i = 0; i < d->nground; i++) {
        wiring(channel, d->ground[i], &r, &c);
        g += 1 / r;
        *pf += c;
    }
    *ohms = g > 0 ? 1 / g : OPEN_OHMS;
}

int KC_GetShortR(const char *ip, int range, int channel, int isFast, double *R)
{
    Device *d = opened(ip);
    double ohms, pf;
    if (!d) return KC_NOK;
    to_ground(d, channel, &ohms, &pf);
    *R = measure(d, range, ohms);
    return KC_OK;
}

int KC_GetShortC(const char *ip, int range, int channel, double *C)
{
    Device *d = opened(ip);
    double ohms, pf;
    if (!d) return KC_NOK;
    to_ground(d, channel, &ohms, &pf);
    *C = measure(d, range, pf);
    return KC_OK;
}

int KC_GetCGnd(const char *ip, int range, int x, int y, float *Cw, float *Rw, float *theta)
{
    Device *d = opened(ip);
    double ohms, pf;
    if (!d) return KC_NOK;
    wiring(x, y, &ohms, &pf);
    *Cw = (float)measure(d, range, pf);
    *Rw = (float)measure(d, range, ohms);
    *theta = 0;
    return KC_OK;
}

int KC_GetCGnd_Route(const char *ip, int range, int x, int x_route, int y, int y_route, float *C, float *R, float *T)
{
    return KC_GetCGnd(ip, range, x, y, C, R, T);
}

int KC_Get_CalibrateParameters(const char *ip, unsigned char *p)
{
    Device *d = opened(ip);
    if (!d) return KC_NOK;
    memcpy(p, d->stored, sizeof d->stored);
    return KC_OK;
}

int KC_Set_CalibrateParameters(const char *ip, const unsigned char *p)
{
    Device *d = opened(ip);
    if (!d) return KC_NOK;
    memcpy(d->stored, p, sizeof d->stored);
    return KC_OK;
}

int LoadKBCoff(const char *ip)
{
    Device *d = opened(ip);
    if (!d) return KC_NOK;
    memcpy(d->active, d->stored, sizeof d->stored);
    return KC_OK;
}

int KC_GetCompTime(const char **CompDateTime)
{
    *CompDateTime = __DATE__ " " __TIME__;
    return KC_OK;
}

int KC_QueryNetwork(const char *ip, unsigned char *network)
{
    Device *d = opened(ip);
    if (!d) return KC_NOK;
    memcpy(network, d->net, sizeof d->net);
    return KC_OK;
}

int KC_ChangeNetwork(const char *ip, const unsigned char *newIP)
{
    Device *d = opened(ip);
    if (!d) return KC_NOK;
    memcpy(d->net, newIP, sizeof d->net);
    return KC_OK;
}

int KC_Restart(const char *ip)
{
    return opened(ip) ? KC_OK : KC_NOK;
}
