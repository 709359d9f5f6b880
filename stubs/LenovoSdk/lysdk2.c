/*
 * Stand-in for the vendor's native Lenovo SDK library LYSDK2.dll (the Lenovo sign-in, billing,
 * app-store and device-id service), so that Torlavex.LenovoSdk runs on this machine. It is not the
 * vendor's library: it exports only what LenovoSdkWrapper calls and does each job from its input.
 * Billing always answers unpaid. The app store is a catalogue file (a JSON array of apps) at the
 * path that the environment variable LYSDK_APPSTORE_CATALOG names.
 * Build: gcc -shared -fPIC -o 'LenovoSdk\x64\LYSDK2.dll' lysdk2.c
 */
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void (*login_cb)(const char *loginInfo);
typedef void (*logout_cb)(int errorCode);
typedef void (*paystatus_cb)(int retCode, const char *orderNum);

enum {
    OK = 0,
    NOT_INIT = 7002,
    PARAM_INVALID = 7003,
    BUFFER_NOTENOUGH = 7004,
    DEVICEID_FAILED = 7007,
    PAYCANCEL = 7111,
    NOTFIND_MCHID = 7112,
    NOTFIND_APPID = 7113,
    NOTFIND_DEVICEID = 7115,
};

static bool s_init;
static login_cb s_login;
static logout_cb s_logout;
static char s_appid[64], s_mchid[64], s_key[4096];
static bool s_logged_in;
static char s_token[64];

/* Copies the value of "key" in a flat JSON text into out (strings without their quotes);
 * returns false when the key is missing, null or empty. */
static bool json_get_from(const char *json, const char *key, char *out, size_t n, const char **end)
{
    char pattern[128];
    snprintf(pattern, sizeof pattern, "\"%s\"", key);
    const char *p = json;
    while (json && (p = strstr(p, pattern)) != NULL) {
        p += strlen(pattern);
        const char *q = p;
        while (*q == ' ' || *q == '\t' || *q == '\r' || *q == '\n') q++;
        if (*q != ':') continue;
        q++;
        while (*q == ' ' || *q == '\t' || *q == '\r' || *q == '\n') q++;
        size_t len = 0;
        if (*q == '"') {
            q++;
            while (*q && *q != '"') {
                if (*q == '\\' && q[1]) q++;
                if (len + 1 < n) out[len++] = *q;
                q++;
            }
        } else {
            while (*q && *q != ',' && *q != '}' && *q != ']' && *q != ' ' && *q != '\r' && *q != '\n') {
                if (len + 1 < n) out[len++] = *q;
                q++;
            }
        }
        out[len] = '\0';
        if (end) *end = q;
        return len > 0 && strcmp(out, "null") != 0;
    }
    return false;
}

static bool json_get(const char *json, const char *key, char *out, size_t n)
{
    return json_get_from(json, key, out, n, NULL);
}

/* A present number must not be 0. */
static bool json_has(const char *json, const char *key)
{
    char v[512];
    return json_get(json, key, v, sizeof v) && strcmp(v, "0") != 0;
}

static uint64_t fnv1a(uint64_t h, const char *s)
{
    for (; s && *s; s++) {
        h ^= (unsigned char)*s;
        h *= 1099511628211ULL;
    }
    return h;
}

static int write_out(char *buf, int bufLen, const char *text)
{
    if (buf == NULL || bufLen <= 0 || strlen(text) + 1 > (size_t)bufLen) return BUFFER_NOTENOUGH;
    strcpy(buf, text);
    return OK;
}

static void login_json(char *out, size_t n)
{
    snprintf(out, n, "{\"loginInfo\":{\"version\":\"stand-in 1.0\",\"loginstatus\":%s,\"token\":\"%s\"}}",
             s_logged_in ? "true" : "false", s_logged_in ? s_token : "");
}

int LYSDK_LidInit(const char *appInfo, login_cb login_listener, logout_cb logout_listener)
{
    char appid[64], mchid[64], key[4096];
    if (!login_listener || !logout_listener || !json_get(appInfo, "appid", appid, sizeof appid) ||
        !json_get(appInfo, "mchId", mchid, sizeof mchid) || !json_get(appInfo, "key", key, sizeof key))
        return PARAM_INVALID;
    strcpy(s_appid, appid);
    strcpy(s_mchid, mchid);
    strcpy(s_key, key);
    s_login = login_listener;
    s_logout = logout_listener;
    s_init = true;
    return OK;
}

int LYSDK_LidClose(void)
{
    if (!s_init) return NOT_INIT;
    s_init = false;
    s_login = NULL;
    s_logout = NULL;
    s_appid[0] = s_mchid[0] = s_key[0] = '\0';
    s_logged_in = false;
    return OK;
}

int LYSDK_LidLogin(void *hwndParent)
{
    (void)hwndParent;
    if (!s_init) return NOT_INIT;
    uint64_t h = fnv1a(fnv1a(fnv1a(14695981039346656037ULL, s_appid), s_mchid), s_key);
    snprintf(s_token, sizeof s_token, "lid%016llx", (unsigned long long)h);
    s_logged_in = true;
    char json[256];
    login_json(json, sizeof json);
    s_login(json);
    return OK;
}

/* Before init nobody is signed in. */
int LYSDK_LidGetLoginStatus(char *loginInfo, int bufLen)
{
    char json[256];
    login_json(json, sizeof json);
    return write_out(loginInfo, bufLen, json);
}

int LYSDK_LidLogout(void)
{
    if (!s_init) return NOT_INIT;
    s_logged_in = false;
    s_token[0] = '\0';
    s_logout(0);
    return OK;
}

static int check_order(const char *in_param)
{
    if (!json_has(in_param, "mchId")) return NOTFIND_MCHID;
    if (!json_has(in_param, "appId")) return NOTFIND_APPID;
    if (!json_has(in_param, "goodsCode") || !json_has(in_param, "goodsName") || !json_has(in_param, "payAmount"))
        return PARAM_INVALID;
    return OK;
}

/* With a callback: the pay window closes unpaid. Without one: a QR order made from the order. */
static int pay(const char *in_param, char *outbuf, int bufLen, paystatus_cb cb)
{
    char mchNo[256] = "", goodsCode[512] = "", amount[32] = "", json[2048];
    json_get(in_param, "mchNo", mchNo, sizeof mchNo);
    if (cb) {
        cb(PAYCANCEL, mchNo);
        return OK;
    }
    json_get(in_param, "goodsCode", goodsCode, sizeof goodsCode);
    json_get(in_param, "payAmount", amount, sizeof amount);
    uint64_t h = fnv1a(fnv1a(fnv1a(14695981039346656037ULL, s_mchid), mchNo), goodsCode);
    char tradeNo[32];
    snprintf(tradeNo, sizeof tradeNo, "T%016llx", (unsigned long long)h);
    snprintf(json, sizeof json,
             "{\"code\":10000,\"data\":{\"tradeNo\":\"%s\",\"tradeUrl\":\"lenovopay://trade?tradeNo=%s&goodsCode=%s&payAmount=%s\"}}",
             tradeNo, tradeNo, goodsCode, amount);
    return write_out(outbuf, bufLen, json);
}

int LYSDK_Pay(void *hwndParent, const char *prikey, const char *in_param, char *outbuf, int bufLen, paystatus_cb cb)
{
    (void)hwndParent; (void)prikey;
    if (!s_init) return NOT_INIT;
    int ret = check_order(in_param);
    return ret != OK ? ret : pay(in_param, outbuf, bufLen, cb);
}

int LYSDK_PayByToken(void *hwndParent, const char *prikey, const char *in_param, const char *token,
                     char *outbuf, int bufLen, paystatus_cb cb)
{
    (void)hwndParent; (void)prikey;
    if (!s_init) return NOT_INIT;
    int ret = check_order(in_param);
    if (ret == OK && (token == NULL || *token == '\0')) ret = PARAM_INVALID;
    return ret != OK ? ret : pay(in_param, outbuf, bufLen, cb);
}

int LYSDK_PayByDeviceID(void *hwndParent, const char *prikey, const char *in_param, char *outbuf, int bufLen,
                        paystatus_cb cb)
{
    (void)hwndParent; (void)prikey;
    if (!s_init) return NOT_INIT;
    int ret = check_order(in_param);
    if (ret == OK && !json_has(in_param, "deviceId")) ret = NOTFIND_DEVICEID;
    return ret != OK ? ret : pay(in_param, outbuf, bufLen, cb);
}

/* Reads the catalogue file; NULL when there is none. */
static char *read_catalog(void)
{
    const char *path = getenv("LYSDK_APPSTORE_CATALOG");
    FILE *f = path && *path ? fopen(path, "rb") : NULL;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = calloc(1, size + 1);
    if (text && fread(text, 1, size, f) != (size_t)size) text[0] = '\0';
    fclose(f);
    return text;
}

int LYSDK_IsLeAppStoreInstalled(const char *in_param, bool *installed)
{
    (void)in_param;
    char *catalog = read_catalog();
    *installed = catalog != NULL;
    free(catalog);
    return OK;
}

int LYSDK_GetPromotionalApplist(const char *in_param, const char *prikey, char *outbuf, int bufLen)
{
    (void)in_param; (void)prikey;
    if (!s_init) return NOT_INIT;
    char *catalog = read_catalog();
    int ret = write_out(outbuf, bufLen, catalog ? catalog : "[]");
    free(catalog);
    return ret;
}

int LYSDK_DownloadApp(void *hwnd, const char *in_param, const char *prikey, const char *install_param)
{
    (void)hwnd; (void)prikey; (void)install_param;
    if (!s_init) return NOT_INIT;
    char softId[256], id[256];
    if (!json_get(in_param, "softId", softId, sizeof softId)) return PARAM_INVALID;
    char *catalog = read_catalog();
    int ret = PARAM_INVALID;
    const char *p = catalog;
    while (p && json_get_from(p, "softId", id, sizeof id, &p)) {
        if (strcmp(id, softId) == 0) {
            ret = OK;
            break;
        }
    }
    free(catalog);
    return ret;
}

int LYSDK_GetDeviceID(const char *appInfo, char *cDeviceID, int bufLen)
{
    char appid[64] = "", machine[128] = "";
    json_get(appInfo, "appid", appid, sizeof appid);
    FILE *f = fopen("/etc/machine-id", "r");
    if (!f) return DEVICEID_FAILED;
    if (!fgets(machine, sizeof machine, f)) machine[0] = '\0';
    fclose(f);
    machine[strcspn(machine, "\r\n")] = '\0';
    if (!machine[0]) return DEVICEID_FAILED;
    uint64_t h = fnv1a(fnv1a(14695981039346656037ULL, machine), appid);
    char id[32];
    snprintf(id, sizeof id, "%016llx", (unsigned long long)h);
    return write_out(cDeviceID, bufLen, id);
}
