/* UTF-16 text for the stand-ins in this folder, which answer in the 16-bit characters of the
 * Windows wide-character entries that the program imports. */
#include <stddef.h>
#include <stdint.h>

/* Writes the UTF-8 text in into out as UTF-16 with a terminating NUL. Returns the number of
 * 16-bit units before that NUL, or -1 when out's len units cannot hold them all. */
static long utf16_copy(uint16_t *out, size_t len, const char *in)
{
    const unsigned char *s = (const unsigned char *)in;
    size_t n = 0;
    while (*s) {
        uint32_t c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= 0x7F >> more;
        for (; more > 0 && (*s & 0xC0) == 0x80; more--)
            c = (c << 6) | (*s++ & 0x3F);
        if (n + (c >= 0x10000 ? 2 : 1) >= len)
            return -1;
        if (c >= 0x10000) {
            c -= 0x10000;
            out[n++] = (uint16_t)(0xD800 | (c >> 10));
            c = 0xDC00 | (c & 0x3FF);
        }
        out[n++] = (uint16_t)c;
    }
    if (n >= len)
        return -1;
    out[n] = 0;
    return (long)n;
}
