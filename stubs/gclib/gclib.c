/* Stand-in for Galil's gclib (gclib.dll and gclibo.dll), the native library through which IOController drives the
 * Galil IO controller. Only the functions IOController calls are here, answering as the controller does: a value as
 * " 1.0000\r\n:", a command without a value as ":". It keeps the controller's state in memory: outputs (SBn, CBn),
 * variables and array elements (NAME=value, NAME[i]=value), read back by MG and by NAME= or NAME=?. The arrays ARRS,
 * ANA and STATUS start from FakeARRSData.csv, FakeANAData.csv and FakeSTATUSData.csv beside this library; inputs
 * (MG @IN[n]) are read from FakeINData.csv beside it at every query, so they can be changed while the program runs.
 * No controller program runs here: nothing sets a value but the commands that the program sends. */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <libgen.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define G_NO_ERROR 0
#define G_BAD_HANDLE -1
#define G_BAD_COMMAND -2
#define G_BAD_ARRAY -3
#define G_BUFFER_TOO_SMALL -4
#define MAX_VALUES 1024
#define MAX_INPUTS 512

/* The firmware version that the controller answers to ^R^V. */
static const char *FIRMWARE = "IOC7007 Rev 1.0c";

/* Every variable, array element ("ARRS[3]") and output ("@OUT[39]") by its name. */
static struct { char name[40]; double value; } values[MAX_VALUES];
static int valueCount = 0;
static int loaded = 0;
static long nextHandle = 1;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static double *find(const char *name, int create)
{
    for (int i = 0; i < valueCount; i++)
        if (strcmp(values[i].name, name) == 0)
            return &values[i].value;
    if (!create || valueCount == MAX_VALUES)
        return NULL;
    snprintf(values[valueCount].name, sizeof values[valueCount].name, "%s", name);
    values[valueCount].value = 0;
    return &values[valueCount++].value;
}

/* Reads the numbers of a data file beside this library, rows back to back; returns how many, -1 without the file. */
static int readData(const char *file, double *data, int size)
{
    Dl_info info;
    char path[4096];
    if (!dladdr((void *)readData, &info))
        return -1;
    snprintf(path, sizeof path, "%s", info.dli_fname);
    char *dir = dirname(path);
    char full[4200];
    snprintf(full, sizeof full, "%s/%s", dir, file);
    FILE *f = fopen(full, "r");
    if (!f)
        return -1;
    int count = 0;
    while (count < size && fscanf(f, " %lf", &data[count]) == 1)
    {
        count++;
        fscanf(f, " ,");
    }
    fclose(f);
    return count;
}

static void loadArray(const char *array, const char *file)
{
    double data[MAX_INPUTS];
    int count = readData(file, data, MAX_INPUTS);
    char name[40];
    for (int i = 0; i < count; i++)
    {
        snprintf(name, sizeof name, "%s[%d]", array, i);
        *find(name, 1) = data[i];
    }
}

static void append(char *reply, size_t size, double value)
{
    size_t used = strlen(reply);
    snprintf(reply + used, size - used, "%s%.4f\r\n", value < 0 ? "" : " ", value);
}

/* Copies text without spaces, so that "ARRS [ 3 ]" and "ARRS[3]" name the same element. */
static void squeeze(char *to, const char *from, size_t size)
{
    size_t n = 0;
    for (; *from && n + 1 < size; from++)
        if (!isspace((unsigned char)*from))
            to[n++] = *from;
    to[n] = 0;
}

/* Carries out one command; a value it answers is appended to reply. */
static int command(const char *cmd, char *reply, size_t size)
{
    char name[40];
    if (*cmd == 0 || strcmp(cmd, "WT1") == 0 || strcmp(cmd, "BP") == 0 || strcmp(cmd, "RS") == 0
        || strcmp(cmd, "HX") == 0)
        return G_NO_ERROR;
    if (strcmp(cmd, "\x12\x16") == 0)
    {
        size_t used = strlen(reply);
        snprintf(reply + used, size - used, "%s\r\n", FIRMWARE);
        return G_NO_ERROR;
    }
    if ((cmd[0] == 'S' || cmd[0] == 'C') && cmd[1] == 'B' && isdigit((unsigned char)cmd[2]))
    {
        snprintf(name, sizeof name, "@OUT[%d]", atoi(cmd + 2));
        *find(name, 1) = cmd[0] == 'S' ? 1 : 0;
        return G_NO_ERROR;
    }
    if (strncmp(cmd, "MG", 2) == 0)
    {
        squeeze(name, cmd + 2, sizeof name);
        if (strcmp(name, "_XQ1") == 0 || strcmp(name, "_TC") == 0)
        {
            /* Thread 1 runs (at line 0), and no error code is set. */
            append(reply, size, 0);
            return G_NO_ERROR;
        }
        if (strncmp(name, "@IN[", 4) == 0)
        {
            double inputs[MAX_INPUTS];
            int n = atoi(name + 4);
            int count = readData("FakeINData.csv", inputs, MAX_INPUTS);
            append(reply, size, n >= 0 && n < count ? inputs[n] : 0);
            return G_NO_ERROR;
        }
        double *value = find(name, 0);
        append(reply, size, value ? *value : 0);
        return G_NO_ERROR;
    }
    const char *equals = strchr(cmd, '=');
    if (equals == NULL || equals == cmd || !isalpha((unsigned char)cmd[0]))
        return G_BAD_COMMAND;
    char left[40];
    snprintf(left, sizeof left, "%.*s", (int)(equals - cmd), cmd);
    squeeze(name, left, sizeof name);
    const char *right = equals + 1;
    while (isspace((unsigned char)*right))
        right++;
    if (*right == 0 || strcmp(right, "?") == 0)
    {
        double *value = find(name, 0);
        append(reply, size, value ? *value : 0);
        return G_NO_ERROR;
    }
    char *end;
    double value = strtod(right, &end);
    if (end == right)
        return G_BAD_COMMAND;
    *find(name, 1) = value;
    return G_NO_ERROR;
}

long GOpen(const char *address, long *g)
{
    pthread_mutex_lock(&lock);
    if (!loaded)
    {
        loadArray("ARRS", "FakeARRSData.csv");
        loadArray("ANA", "FakeANAData.csv");
        loadArray("STATUS", "FakeSTATUSData.csv");
        loaded = 1;
    }
    *g = nextHandle++;
    pthread_mutex_unlock(&lock);
    return G_NO_ERROR;
}

long GClose(long g)
{
    return g > 0 ? G_NO_ERROR : G_BAD_HANDLE;
}

void GTimeout(long g, long timeoutMs)
{
}

void GError(long error, char *buffer, unsigned long length)
{
    const char *text = error == G_BAD_HANDLE ? "no connection open" : error == G_BAD_COMMAND ? "command not understood"
        : error == G_BAD_ARRAY ? "array element not present" : error == G_BUFFER_TOO_SMALL ? "buffer too small" : "";
    snprintf(buffer, length, "%s", text);
}

/* Commands joined by ';' are carried out in turn; the reply holds their values, then ":". */
long GCommand(long g, const char *commands, char *buffer, unsigned long length, unsigned long *returned)
{
    if (g <= 0 || g >= nextHandle)
        return G_BAD_HANDLE;
    char reply[4096] = "";
    char *copy = strdup(commands);
    long error = G_NO_ERROR;
    pthread_mutex_lock(&lock);
    for (char *save, *part = strtok_r(copy, ";", &save); part && error == G_NO_ERROR; part = strtok_r(NULL, ";", &save))
    {
        while (*part == ' ')
            part++;
        error = command(part, reply, sizeof reply);
    }
    pthread_mutex_unlock(&lock);
    free(copy);
    if (error != G_NO_ERROR)
        return error;
    strcat(reply, ":");
    if (strlen(reply) >= length)
        return G_BUFFER_TOO_SMALL;
    strcpy(buffer, reply);
    *returned = strlen(reply);
    return G_NO_ERROR;
}

/* The elements first to last of an array, comma-separated. */
long GArrayUpload(long g, const char *array, long first, long last, long delim, char *buffer, unsigned long length)
{
    if (g <= 0 || g >= nextHandle)
        return G_BAD_HANDLE;
    char name[40];
    long error = G_NO_ERROR;
    size_t used = 0;
    buffer[0] = 0;
    pthread_mutex_lock(&lock);
    for (long i = first; i <= last && error == G_NO_ERROR; i++)
    {
        snprintf(name, sizeof name, "%s[%ld]", array, i);
        double *value = find(name, 0);
        if (value == NULL)
            error = G_BAD_ARRAY;
        else if (used + 32 >= length)
            error = G_BUFFER_TOO_SMALL;
        else
            used += snprintf(buffer + used, length - used, "%s%.4f", i > first ? "," : "", *value);
    }
    pthread_mutex_unlock(&lock);
    return error;
}
