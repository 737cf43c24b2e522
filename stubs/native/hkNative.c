/*
 * Native stand-in for the SDK, Windows and C runtime functions that the plug-in calls,
 * built with gcc into libhkNative.so. It is not the SDK: hctFilterToolStub.dll.config maps
 * KERNEL32.dll and MSVCR100.dll here, and hkNative is this library's own name. An hkStringOld is
 * one pointer to a zero-terminated string (null for none), and the class registry is one static
 * block.
 */
#include <sched.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

typedef struct { const char *text; } hkStringOld;

static struct { void *classes[2]; } s_classRegistry;

/* Pointers are kept encoded by xor with a cookie. */
static const uintptr_t s_cookie = (uintptr_t)0x2545F4914F6CDD1Dull;

void *EncodePointer(void *ptr) { return (void *)((uintptr_t)ptr ^ s_cookie); }

void *DecodePointer(void *ptr) { return (void *)((uintptr_t)ptr ^ s_cookie); }

/* Ends C runtime use without ending the process: flushes every open stream. */
void _cexit(void) { fflush(NULL); }

void Sleep(uint32_t milliseconds)
{
    if (milliseconds == 0)
        sched_yield();
    else
        usleep(milliseconds * 1000u);
}

int hkStringOldGetLength(const hkStringOld *s) { return s->text ? (int)strlen(s->text) : 0; }

const char *hkStringOldCString(const hkStringOld *s) { return s->text ? s->text : ""; }

void *hkVtableClassRegistryGetInstance(void) { return &s_classRegistry; }
