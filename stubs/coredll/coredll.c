/* Stand-in for the device: coredll, the Windows CE system that TalreBex calls through P/Invoke.
 * Only the entry points the program calls. The registry is a real one, kept in the file that
 * COREDLL_REGISTRY names (by default coredll-registry.txt in the current folder). The device parts
 * (speaker, LEDs, power, wake-up, tray) do what the call asks on this machine and write one line per
 * action to the file that COREDLL_LOG names, else to standard error. Built as libcoredll.so. */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>

typedef int BOOL;
typedef struct { uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; } SYSTEMTIME;

static void log_line(const char *fmt, ...)
{
	const char *name = getenv("COREDLL_LOG");
	FILE *f = name && *name ? fopen(name, "a") : NULL;
	FILE *out = f ? f : stderr;
	va_list ap;
	va_start(ap, fmt);
	vfprintf(out, fmt, ap);
	va_end(ap);
	fputc('\n', out);
	if (f)
		fclose(f);
}

/* Device paths use '\'; this system uses '/'. */
static char *local_path(const char *name)
{
	char *path = malloc(strlen(name) + 1), *p;
	strcpy(path, name);
	for (p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	return path;
}

static char *utf16_to_utf8(const uint16_t *s)
{
	size_t n = 0, i = 0;
	char *out;
	while (s && s[n])
		n++;
	out = malloc(n * 3 + 1);
	for (; s && *s; s++) {
		if (*s < 0x80)
			out[i++] = (char)*s;
		else if (*s < 0x800) {
			out[i++] = (char)(0xC0 | (*s >> 6));
			out[i++] = (char)(0x80 | (*s & 0x3F));
		} else {
			out[i++] = (char)(0xE0 | (*s >> 12));
			out[i++] = (char)(0x80 | ((*s >> 6) & 0x3F));
			out[i++] = (char)(0x80 | (*s & 0x3F));
		}
	}
	out[i] = 0;
	return out;
}

/* ---------------- Registry ---------------- */

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define MAX_HANDLES 256

typedef struct { char *name; uint32_t type, size; unsigned char *data; } Value;
typedef struct { char *path; Value *values; int nvalues; } Key;

static Key *keys;
static int nkeys;
static char *handles[MAX_HANDLES];
static const char *roots[] = { "HKEY_CLASSES_ROOT", "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKEY_USERS" };

static const char *registry_file(void)
{
	const char *name = getenv("COREDLL_REGISTRY");
	return name && *name ? name : "coredll-registry.txt";
}

static void free_keys(void)
{
	int i, j;
	for (i = 0; i < nkeys; i++) {
		for (j = 0; j < keys[i].nvalues; j++) {
			free(keys[i].values[j].name);
			free(keys[i].values[j].data);
		}
		free(keys[i].values);
		free(keys[i].path);
	}
	free(keys);
	keys = NULL;
	nkeys = 0;
}

static Key *find_key(const char *path)
{
	int i;
	for (i = 0; i < nkeys; i++)
		if (strcasecmp(keys[i].path, path) == 0)
			return &keys[i];
	return NULL;
}

static Key *add_key(const char *path)
{
	keys = realloc(keys, (nkeys + 1) * sizeof(Key));
	keys[nkeys].path = strdup(path);
	keys[nkeys].values = NULL;
	keys[nkeys].nvalues = 0;
	return &keys[nkeys++];
}

static Value *find_value(Key *key, const char *name)
{
	int i;
	for (i = 0; i < key->nvalues; i++)
		if (strcasecmp(key->values[i].name, name ? name : "") == 0)
			return &key->values[i];
	return NULL;
}

static void set_value(Key *key, const char *name, uint32_t type, const unsigned char *data, uint32_t size)
{
	Value *v = find_value(key, name);
	if (!v) {
		key->values = realloc(key->values, (key->nvalues + 1) * sizeof(Value));
		v = &key->values[key->nvalues++];
		v->name = strdup(name ? name : "");
	} else
		free(v->data);
	v->type = type;
	v->size = size;
	v->data = malloc(size + 1);
	if (size)
		memcpy(v->data, data, size);
}

/* The file: a line "[path]" for each key, then a line "type<TAB>hex data<TAB>name" for each value. */
static void load(void)
{
	FILE *f = fopen(registry_file(), "r");
	char line[65536];
	Key *key = NULL;
	free_keys();
	if (!f)
		return;
	while (fgets(line, sizeof line, f)) {
		char *hex, *name, *end;
		line[strcspn(line, "\r\n")] = 0;
		if (line[0] == '[' && (end = strrchr(line, ']'))) {
			*end = 0;
			key = add_key(line + 1);
		} else if (key && (hex = strchr(line, '\t')) && (name = strchr(hex + 1, '\t'))) {
			uint32_t size = (uint32_t)(name - hex - 1) / 2, i;
			unsigned char *data = malloc(size + 1);
			for (i = 0; i < size; i++)
				sscanf(hex + 1 + 2 * i, "%2hhx", &data[i]);
			set_value(key, name + 1, (uint32_t)strtoul(line, NULL, 10), data, size);
			free(data);
		}
	}
	fclose(f);
}

static void save(void)
{
	FILE *f = fopen(registry_file(), "w");
	int i, j;
	uint32_t k;
	if (!f)
		return;
	for (i = 0; i < nkeys; i++) {
		if (!keys[i].path[0])
			continue; /* deleted */
		fprintf(f, "[%s]\n", keys[i].path);
		for (j = 0; j < keys[i].nvalues; j++) {
			Value *v = &keys[i].values[j];
			fprintf(f, "%u\t", v->type);
			for (k = 0; k < v->size; k++)
				fprintf(f, "%02x", v->data[k]);
			fprintf(f, "\t%s\n", v->name);
		}
	}
	fclose(f);
}

/* The full path of a subkey below an open key or a root; NULL for an unknown handle. */
static char *key_path(uintptr_t hkey, const char *sub)
{
	const char *base;
	char *path;
	if (hkey >= 0x80000000u && hkey <= 0x80000003u)
		base = roots[hkey - 0x80000000u];
	else if (hkey >= 1 && hkey <= MAX_HANDLES && handles[hkey - 1])
		base = handles[hkey - 1];
	else
		return NULL;
	path = malloc(strlen(base) + (sub ? strlen(sub) : 0) + 2);
	strcpy(path, base);
	if (sub && *sub) {
		strcat(path, "\\");
		strcat(path, sub);
	}
	return path;
}

static int is_root(const char *path)
{
	return strchr(path, '\\') == NULL;
}

static uintptr_t open_handle(const char *path)
{
	int i;
	for (i = 0; i < MAX_HANDLES; i++)
		if (!handles[i]) {
			handles[i] = strdup(path);
			return (uintptr_t)i + 1;
		}
	return 0;
}

int RegCreateKeyEx(uintptr_t hkey, const char *sub, uint32_t reserved, char *cls, uint32_t options,
		uint32_t sam, void *security, uintptr_t *result, uint32_t *disposition)
{
	char *path = key_path(hkey, sub), *p;
	int created = 0;
	if (!path)
		return ERROR_INVALID_HANDLE;
	load();
	for (p = strchr(path, '\\'); p; p = strchr(p + 1, '\\')) {
		*p = 0;
		if (!is_root(path) && !find_key(path)) {
			add_key(path);
			created = 1;
		}
		*p = '\\';
	}
	if (!is_root(path) && !find_key(path)) {
		add_key(path);
		created = 1;
	}
	if (created)
		save();
	*result = open_handle(path);
	if (disposition)
		*disposition = created ? 1 : 2;
	free(path);
	return ERROR_SUCCESS;
}

int RegOpenKeyEx(uintptr_t hkey, const char *sub, uint32_t options, uint32_t sam, uintptr_t *result)
{
	char *path = key_path(hkey, sub);
	int ret = ERROR_SUCCESS;
	if (!path)
		return ERROR_INVALID_HANDLE;
	load();
	if (is_root(path) || find_key(path))
		*result = open_handle(path);
	else
		ret = ERROR_FILE_NOT_FOUND;
	free(path);
	return ret;
}

int RegDeleteKey(uintptr_t hkey, const char *sub)
{
	char *path = key_path(hkey, sub);
	size_t len;
	int i, found = 0;
	if (!path)
		return ERROR_INVALID_HANDLE;
	load();
	len = strlen(path);
	for (i = 0; i < nkeys; i++)
		if (strncasecmp(keys[i].path, path, len) == 0 && (keys[i].path[len] == 0 || keys[i].path[len] == '\\')) {
			keys[i].path[0] = 0;
			found = 1;
		}
	if (found)
		save();
	free(path);
	return found ? ERROR_SUCCESS : ERROR_FILE_NOT_FOUND;
}

int RegCloseKey(uintptr_t hkey)
{
	if (hkey >= 0x80000000u && hkey <= 0x80000003u)
		return ERROR_SUCCESS;
	if (hkey < 1 || hkey > MAX_HANDLES || !handles[hkey - 1])
		return ERROR_INVALID_HANDLE;
	free(handles[hkey - 1]);
	handles[hkey - 1] = NULL;
	return ERROR_SUCCESS;
}

/* The key that an open handle names, loaded afresh; NULL where it is gone. */
static Key *open_key(uintptr_t hkey, int *error)
{
	char *path = key_path(hkey, NULL);
	Key *key;
	*error = ERROR_INVALID_HANDLE;
	if (!path)
		return NULL;
	load();
	key = find_key(path);
	if (!key && is_root(path))
		key = add_key(path);
	*error = key ? ERROR_SUCCESS : ERROR_FILE_NOT_FOUND;
	free(path);
	return key;
}

/* A value of an open key, loaded afresh; NULL where the key or the value is gone. */
static Value *open_value(uintptr_t hkey, const char *name, Key **key, int *error)
{
	Value *v;
	if (!(*key = open_key(hkey, error)))
		return NULL;
	if (!(v = find_value(*key, name)))
		*error = ERROR_FILE_NOT_FOUND;
	return v;
}

int RegSetValueEx(uintptr_t hkey, const char *name, uint32_t reserved, uint32_t type, const unsigned char *data, uint32_t size)
{
	int error;
	Key *key = open_key(hkey, &error);
	if (!key)
		return error;
	set_value(key, name, type, data, size);
	save();
	return ERROR_SUCCESS;
}

int RegQueryValueEx(uintptr_t hkey, const char *name, void *reserved, uint32_t *type, unsigned char *data, uint32_t *size)
{
	int error;
	Key *key;
	Value *v = open_value(hkey, name, &key, &error);
	if (!v)
		return error;
	if (type)
		*type = v->type;
	if (data && *size < v->size) {
		*size = v->size;
		return ERROR_MORE_DATA;
	}
	if (data)
		memcpy(data, v->data, v->size);
	*size = v->size;
	return ERROR_SUCCESS;
}

int RegDeleteValue(uintptr_t hkey, const char *name)
{
	int error;
	Key *key;
	Value *v = open_value(hkey, name, &key, &error);
	if (!v)
		return error;
	free(v->name);
	free(v->data);
	*v = key->values[--key->nvalues];
	save();
	return ERROR_SUCCESS;
}

/* ---------------- Sound and time ---------------- */

static void to_systemtime(const struct tm *tm, int milliseconds, SYSTEMTIME *st)
{
	st->wYear = (uint16_t)(tm->tm_year + 1900);
	st->wMonth = (uint16_t)(tm->tm_mon + 1);
	st->wDayOfWeek = (uint16_t)tm->tm_wday;
	st->wDay = (uint16_t)tm->tm_mday;
	st->wHour = (uint16_t)tm->tm_hour;
	st->wMinute = (uint16_t)tm->tm_min;
	st->wSecond = (uint16_t)tm->tm_sec;
	st->wMilliseconds = (uint16_t)milliseconds;
}

static uint32_t volume = 0xFFFFFFFFu;

BOOL PlaySound(const char *name, int module, int flags)
{
	char *path;
	BOOL found;
	if (!name)
		return 0;
	path = local_path(name);
	found = access(path, R_OK) == 0;
	log_line(found ? "PlaySound %s" : "PlaySound %s not found", path);
	free(path);
	return found;
}

int waveOutGetVolume(void *device, uint32_t *level)
{
	*level = volume;
	return 0;
}

int waveOutSetVolume(void *device, uint32_t level)
{
	volume = level;
	log_line("waveOutSetVolume %08X", level);
	return 0;
}

void GetLocalTime(SYSTEMTIME *st)
{
	struct timespec now;
	struct tm tm;
	const char *fixed = getenv("COREDLL_TIME");
	int h, m;
	clock_gettime(CLOCK_REALTIME, &now);
	localtime_r(&now.tv_sec, &tm);
	if (fixed && sscanf(fixed, "%d:%d", &h, &m) == 2) {
		tm.tm_hour = h;
		tm.tm_min = m;
	}
	to_systemtime(&tm, (int)(now.tv_nsec / 1000000), st);
}

/* ---------------- LEDs: LED 0 a light, LED 1 the vibrator ---------------- */

#define NLED_COUNT 2

BOOL NLedGetDeviceInfo(uint32_t id, int32_t *info)
{
	if (id == 0) {
		info[0] = NLED_COUNT;
		return 1;
	}
	if (id == 1 && (uint32_t)info[0] < NLED_COUNT) {
		memset(info + 1, 0, 6 * sizeof(int32_t));
		info[1] = info[0] == 1 ? -1 : 1000;
		return 1;
	}
	return 0;
}

BOOL NLedSetDevice(uint32_t id, int32_t *settings)
{
	static const char *states[] = { "off", "on", "blink" };
	if (id != 2 || (uint32_t)settings[0] >= NLED_COUNT || settings[1] < 0 || settings[1] > 2)
		return 0;
	log_line("LED %d %s", settings[0], states[settings[1]]);
	return 1;
}

/* ---------------- Power ---------------- */

static uintptr_t next_handle = 0x100;

int PowerPolicyNotify(int message, BOOL flag)
{
	log_line("PowerPolicyNotify %d %d", message, flag);
	return 1;
}

void *SetPowerRequirement(const char *device, int state, int flags, void *system_state, uint32_t zero)
{
	uintptr_t handle = next_handle++;
	log_line("SetPowerRequirement %s D%d handle %lu", device ? device : "", state, (unsigned long)handle);
	return (void *)handle;
}

int ReleasePowerRequirement(void *handle)
{
	log_line("ReleasePowerRequirement handle %lu", (unsigned long)(uintptr_t)handle);
	return 0;
}

/* ---------------- Wake-up ---------------- */

#define FILETIME_UNIX_EPOCH 116444736000000000LL
#define FILETIME_SECOND 10000000LL

typedef struct {
	uint32_t Size, Type, Event;
	uint16_t *pAppName, *pArgs;
	SYSTEMTIME StartTime, EndTime;
} CE_NOTIFICATION_TRIGGER;

BOOL FileTimeToLocalFileTime(const int64_t *utc, int64_t *local)
{
	time_t t = (time_t)((*utc - FILETIME_UNIX_EPOCH) / FILETIME_SECOND);
	struct tm tm;
	localtime_r(&t, &tm);
	*local = *utc + (int64_t)tm.tm_gmtoff * FILETIME_SECOND;
	return 1;
}

BOOL FileTimeToSystemTime(const int64_t *ft, SYSTEMTIME *st)
{
	time_t t = (time_t)((*ft - FILETIME_UNIX_EPOCH) / FILETIME_SECOND);
	struct tm tm;
	gmtime_r(&t, &tm);
	to_systemtime(&tm, (int)((*ft / 10000) % 1000), st);
	return 1;
}

void *CeSetUserNotificationEx(void *notification, CE_NOTIFICATION_TRIGGER *trigger, void *user)
{
	char *app = utf16_to_utf8(trigger->pAppName), *path = local_path(app);
	const SYSTEMTIME *t = &trigger->StartTime;
	if (trigger->Type == 2)
		log_line("CeSetUserNotificationEx %s at %04u-%02u-%02u %02u:%02u:%02u", path,
			t->wYear, t->wMonth, t->wDay, t->wHour, t->wMinute, t->wSecond);
	else
		log_line("CeSetUserNotificationEx %s removed", path);
	free(app);
	free(path);
	return notification ? notification : (void *)next_handle++;
}

/* ---------------- Shell ---------------- */

typedef struct {
	int cbSize;
	void *hWnd;
	uint32_t uID, uFlags, uCallbackMessage;
	void *hIcon;
} NOTIFYICONDATA;

#define MAX_ICONS 16
static struct { void *hwnd; uint32_t id; } icons[MAX_ICONS];
static int nicons;

void *LoadIcon(void *instance, const char *name)
{
	return (void *)next_handle++;
}

void *GetModuleHandle(const char *name)
{
	return (void *)0x10000;
}

BOOL Shell_NotifyIcon(int message, NOTIFYICONDATA *data)
{
	static const char *actions[] = { "add", "modify", "delete" };
	int i, at = -1;
	for (i = 0; i < nicons; i++)
		if (icons[i].hwnd == data->hWnd && icons[i].id == data->uID)
			at = i;
	if (message < 0 || message > 2 || (message == 0) != (at < 0) || (message == 0 && nicons == MAX_ICONS))
		return 0;
	if (message == 0) {
		icons[nicons].hwnd = data->hWnd;
		icons[nicons++].id = data->uID;
	} else if (message == 2)
		icons[at] = icons[--nicons];
	log_line("Shell_NotifyIcon %s hwnd %p uID %u", actions[message], data->hWnd, data->uID);
	return 1;
}
