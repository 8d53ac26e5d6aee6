/* Stand-in for springcard.dll, the native smart-card library that ElbeRa.SCARD binds, which can't
 * be had here. It exports only the entries that the program reaches. Contexts, the reader list and
 * the error texts are handed on to pcsc-lite (libpcsclite.so.1, served by the pcscd service); the
 * version text, the walk through multi-strings and the UTF-16 text are its own. pcsc-lite exports
 * some of the same names as this library, so it is reached through dlopen and dlsym. The strings
 * that it returns stay in its own memory until the next call. */
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "utf16.h"

#define SCARD_S_SUCCESS             0x00000000u
#define SCARD_E_NO_MEMORY           0x80100006u
#define SCARD_E_INSUFFICIENT_BUFFER 0x80100008u
#define SCARD_E_NO_SERVICE          0x8010001Du

/* pcsc-lite's DWORD, LONG and SCARDCONTEXT are the platform's long. Its contexts are ints, so the
 * 32-bit handles of the program carry them whole and are sign-extended back. */
static void *pcsc(const char *name)
{
    static void *library;
    if (library == NULL)
        library = dlopen("libpcsclite.so.1", RTLD_NOW | RTLD_LOCAL);
    return library == NULL ? NULL : dlsym(library, name);
}

uint32_t SCardGetLibraryW(uint16_t *text, uint32_t len)
{
    return utf16_copy(text, len, "SpringCard stand-in 1.0") < 0 ? SCARD_E_INSUFFICIENT_BUFFER : SCARD_S_SUCCESS;
}

uint32_t SCardEstablishContext(uint32_t scope, const void *reserved1, const void *reserved2, uint32_t *context)
{
    long (*establish)(unsigned long, const void *, const void *, long *) = pcsc("SCardEstablishContext");
    long handle = 0;
    uint32_t result;
    if (establish == NULL)
        return SCARD_E_NO_SERVICE;
    result = (uint32_t)establish(scope, reserved1, reserved2, &handle);
    *context = (uint32_t)handle;
    return result;
}

uint32_t SCardReleaseContext(uint32_t context)
{
    long (*release)(long) = pcsc("SCardReleaseContext");
    return release == NULL ? SCARD_E_NO_SERVICE : (uint32_t)release((int32_t)context);
}

/* Gives the reader names as a UTF-16 multi-string: each name ends in a NUL, and one more NUL ends
 * the list. *length is the capacity of readers in characters, and comes back as the length used.
 * The groups are not handed on: pcsc-lite does not use them. */
uint32_t SCardListReadersW(uint32_t context, const uint16_t *groups, uint16_t *readers, uint32_t *length)
{
    long (*list)(long, const char *, char *, unsigned long *) = pcsc("SCardListReaders");
    unsigned long size = 0;
    char *names, *name;
    uint16_t *wide;
    uint32_t result, n = 0;
    (void)groups;
    if (list == NULL)
        return SCARD_E_NO_SERVICE;
    result = (uint32_t)list((int32_t)context, NULL, NULL, &size);
    if (result != SCARD_S_SUCCESS)
        return result;
    /* A UTF-16 text never holds more characters than its UTF-8 form holds bytes. */
    names = malloc(size);
    wide = malloc(size * sizeof *wide);
    if (names == NULL || wide == NULL)
        result = SCARD_E_NO_MEMORY;
    else
        result = (uint32_t)list((int32_t)context, NULL, names, &size);
    if (result == SCARD_S_SUCCESS) {
        for (name = names; *name != '\0'; name += strlen(name) + 1)
            n += (uint32_t)utf16_copy(wide + n, size - n, name) + 1;
        wide[n++] = 0;
        if (readers != NULL && n > *length)
            result = SCARD_E_INSUFFICIENT_BUFFER;
        else if (readers != NULL)
            memcpy(readers, wide, n * sizeof *wide);
        *length = n;
    }
    free(names);
    free(wide);
    return result;
}

/* The item'th name of a multi-string, counted from 0; NULL past the last one. */
const uint16_t *SCardMultiStringItemW(uint32_t context, const uint16_t *multi, uint32_t item)
{
    static uint16_t copy[256];
    size_t n;
    (void)context;
    for (; item > 0 && *multi != 0; item--)
        while (*multi++ != 0)
            ;
    if (*multi == 0)
        return NULL;
    for (n = 0; n + 1 < sizeof copy / sizeof copy[0] && multi[n] != 0; n++)
        copy[n] = multi[n];
    copy[n] = 0;
    return copy;
}

/* pcsc-lite wants the code as a positive long, as it stands in its headers. */
const uint16_t *SCardErrorToStringW(uint32_t context, uint32_t code)
{
    static uint16_t text[256];
    const char *(*stringify)(long) = pcsc("pcsc_stringify_error");
    char unknown[32];
    (void)context;
    snprintf(unknown, sizeof unknown, "Error 0x%08X", code);
    utf16_copy(text, sizeof text / sizeof text[0], stringify == NULL ? unknown : stringify((long)code));
    return text;
}
