/* Stand-in for springprox.dll, the native library of the SpringProx readers, which can't be had
 * here. It exports only the entries that SpringProxAPI.SPROX imports, and its reader is simulated:
 * the environment variable SPROX_READER_FILE names a file; while that file exists and its first
 * line is not empty, a reader is attached whose firmware is that line. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "utf16.h"

#define SPROX_SUCCESS       0
#define SPROX_NO_READER    -1 /* ReaderOpen found no reader */
#define SPROX_NOT_OPEN     -2 /* no reader is open */
#define SPROX_BUFFER_SHORT -3 /* the caller's buffer cannot hold the text */

static char firmware[256]; /* the open reader's firmware, empty while none is open */

int16_t SPROX_GetLibraryW(uint16_t *text, uint16_t len)
{
    return utf16_copy(text, len, "SpringProx stand-in 1.0") < 0 ? SPROX_BUFFER_SHORT : SPROX_SUCCESS;
}

/* The one simulated reader answers whatever device is named; null lets the library look. */
int16_t SPROX_ReaderOpenW(const uint16_t *device)
{
    const char *path = getenv("SPROX_READER_FILE");
    FILE *file = path == NULL ? NULL : fopen(path, "r");
    (void)device;
    firmware[0] = '\0';
    if (file != NULL) {
        if (fgets(firmware, sizeof firmware, file) == NULL)
            firmware[0] = '\0';
        fclose(file);
        firmware[strcspn(firmware, "\r\n")] = '\0';
    }
    return firmware[0] == '\0' ? SPROX_NO_READER : SPROX_SUCCESS;
}

int16_t SPROX_ReaderClose(void)
{
    firmware[0] = '\0';
    return SPROX_SUCCESS;
}

int16_t SPROX_ReaderGetFirmwareW(uint16_t *text, uint16_t len)
{
    if (firmware[0] == '\0')
        return SPROX_NOT_OPEN;
    return utf16_copy(text, len, firmware) < 0 ? SPROX_BUFFER_SHORT : SPROX_SUCCESS;
}

/* The text stays in this library's memory until the next call. */
const uint16_t *SPROX_GetErrorMessageW(int16_t status)
{
    static uint16_t message[64];
    const char *text;
    switch (status) {
    case SPROX_SUCCESS: text = "Success"; break;
    case SPROX_NO_READER: text = "No reader found"; break;
    case SPROX_NOT_OPEN: text = "No reader is open"; break;
    case SPROX_BUFFER_SHORT: text = "Buffer too short"; break;
    default: text = "Unknown error"; break;
    }
    utf16_copy(message, sizeof message / sizeof message[0], text);
    return message;
}
