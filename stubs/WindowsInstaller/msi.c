/*
 * Stand-in for Windows Installer's msi.dll, which these machines lack: the calls that Setup.exe
 * makes, answered from the store folder that the msiexec.exe stand-in keeps (see Msiexec.cs).
 * The folder is named by the environment variable MSI_STORE. Mono loads this library, built as
 * libmsi.so, for [DllImport("msi.dll")]; strings are UTF-8.
 */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_SUCCESS 0
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_UNKNOWN_PRODUCT 1605
#define ERROR_UNKNOWN_PROPERTY 1608
#define ERROR_UNKNOWN_PATCH 1647

/* Puts the path of a file in the store into path; 0 when MSI_STORE is not set. */
static int store_path(char *path, size_t size, const char *folder, const char *name1, const char *name2)
{
    const char *store = getenv("MSI_STORE");
    if (!store || !name1)
        return 0;
    snprintf(path, size, "%s/%s/%s%s%s", store, folder, name1, name2 ? "/" : "", name2 ? name2 : "");
    return 1;
}

/* Reads the value of the line "<name>=<value>" of a store file into value (empty when the file
 * has no such line); 0 when the file is missing. */
static int read_value(const char *path, const char *name, char *value, size_t size)
{
    char line[4096];
    size_t length = strlen(name);
    FILE *file = fopen(path, "r");
    if (!file)
        return 0;
    value[0] = 0;
    while (fgets(line, sizeof line, file))
    {
        if (strncmp(line, name, length) == 0 && line[length] == '=')
        {
            line[strcspn(line, "\r\n")] = 0;
            snprintf(value, size, "%s", line + length + 1);
            break;
        }
    }
    fclose(file);
    return 1;
}

/* Hands a value out as Windows Installer does: *pcch holds the size of buf in characters on the
 * way in, and the length of the value on the way out. */
static unsigned copy_out(const char *value, char *buf, unsigned *pcch)
{
    unsigned length = strlen(value);
    unsigned size = *pcch;
    *pcch = length;
    if (!buf)
        return ERROR_SUCCESS;
    if (length >= size)
        return ERROR_MORE_DATA;
    memcpy(buf, value, length + 1);
    return ERROR_SUCCESS;
}

unsigned MsiGetProductInfo(const char *product, const char *property, char *buf, unsigned *pcch)
{
    char path[4096], version[256];
    if (!store_path(path, sizeof path, "products", product, NULL) || !read_value(path, "ProductVersion", version, sizeof version))
        return ERROR_UNKNOWN_PRODUCT;
    if (strcmp(property, "VersionString") != 0)
        return ERROR_UNKNOWN_PROPERTY;
    return copy_out(version, buf, pcch);
}

static int is_entry(const struct dirent *entry)
{
    return entry->d_name[0] != '.';
}

/* The patches of an installed product, in the order of their codes. A patch code has 38
 * characters, so patch holds 39. No patch here has transforms. */
unsigned MsiEnumPatches(const char *product, unsigned index, char *patch, char *transforms, unsigned *pcch)
{
    char path[4096], version[256];
    struct dirent **entries;
    unsigned result = ERROR_NO_MORE_ITEMS;
    int count, i;
    if (!store_path(path, sizeof path, "products", product, NULL) || !read_value(path, "ProductVersion", version, sizeof version))
        return ERROR_UNKNOWN_PRODUCT;
    store_path(path, sizeof path, "patches", product, NULL);
    count = scandir(path, &entries, is_entry, alphasort);
    for (i = 0; i < count; i++)
    {
        if ((unsigned)i == index)
        {
            snprintf(patch, 39, "%s", entries[i]->d_name);
            result = copy_out("", transforms, pcch);
        }
        free(entries[i]);
    }
    if (count >= 0)
        free(entries);
    return result;
}

/* DisplayName and Uninstallable ("1" or "0") of an installed patch; the user and the context
 * are not looked at, as every patch here is installed for the machine. */
unsigned MsiGetPatchInfoEx(const char *patchCode, const char *product, const char *userSid, int context,
    const char *property, char *buf, unsigned *pcch)
{
    char path[4096], value[1024];
    if (strcmp(property, "DisplayName") != 0 && strcmp(property, "Uninstallable") != 0)
        return ERROR_UNKNOWN_PROPERTY;
    if (!store_path(path, sizeof path, "patches", product, patchCode) || !read_value(path, property, value, sizeof value))
        return ERROR_UNKNOWN_PATCH;
    return copy_out(value, buf, pcch);
}
