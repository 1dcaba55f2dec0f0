/*
 * Stand-in for the kernel32 waitable-timer calls of LanmeTra.HighPrecisionTimer on Linux.
 * Mapped from "kernel32.dll" by LanmeTra.dll.config. A timer is a manual-reset timerfd:
 * once due it stays signaled until it is set again.
 */
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <sys/timerfd.h>
#include <unistd.h>

#define WAIT_OBJECT_0 0x00000000u
#define WAIT_TIMEOUT 0x00000102u
#define WAIT_FAILED 0xFFFFFFFFu
#define INFINITE 0xFFFFFFFFu

typedef struct
{
    int fd;
    volatile int signaled;
} waitable_timer;

static void *create_timer(void)
{
    waitable_timer *t = malloc(sizeof *t);
    if (!t)
        return NULL;
    t->fd = timerfd_create(CLOCK_MONOTONIC, TFD_NONBLOCK | TFD_CLOEXEC);
    if (t->fd < 0)
    {
        free(t);
        return NULL;
    }
    t->signaled = 0;
    return t;
}

void *CreateWaitableTimerW(void *attributes, int manualReset, const void *name) { return create_timer(); }
void *CreateWaitableTimer(void *attributes, int manualReset, const void *name) { return create_timer(); }

/* A negative due time is relative, in 100 ns units; 0 or positive is an absolute time, taken as
 * already past, so the timer is due at once. */
int SetWaitableTimer(void *handle, const int64_t *dueTime, int period, void *routine, void *arg, int resume)
{
    waitable_timer *t = handle;
    struct itimerspec spec = {0};
    int64_t ns = *dueTime < 0 ? -*dueTime * 100 : 1;
    uint64_t expirations;
    if (!t)
        return 0;
    while (read(t->fd, &expirations, sizeof expirations) > 0)
        ;
    t->signaled = 0;
    spec.it_value.tv_sec = ns / 1000000000;
    spec.it_value.tv_nsec = ns % 1000000000;
    if (period > 0)
    {
        spec.it_interval.tv_sec = period / 1000;
        spec.it_interval.tv_nsec = (long)(period % 1000) * 1000000;
    }
    return timerfd_settime(t->fd, 0, &spec, NULL) == 0;
}

int CancelWaitableTimer(void *handle)
{
    waitable_timer *t = handle;
    struct itimerspec spec = {0};
    return t && timerfd_settime(t->fd, 0, &spec, NULL) == 0;
}

int CloseHandle(void *handle)
{
    waitable_timer *t = handle;
    if (!t)
        return 0;
    close(t->fd);
    free(t);
    return 1;
}

uint32_t WaitForSingleObject(void *handle, uint32_t milliseconds)
{
    waitable_timer *t = handle;
    struct pollfd p;
    uint64_t expirations;
    int r;
    if (!t)
        return WAIT_FAILED;
    if (t->signaled)
        return WAIT_OBJECT_0;
    p.fd = t->fd;
    p.events = POLLIN;
    r = poll(&p, 1, milliseconds == INFINITE ? -1 : (int)milliseconds);
    if (r < 0)
        return WAIT_FAILED;
    if (r == 0)
        return WAIT_TIMEOUT;
    if (read(t->fd, &expirations, sizeof expirations) > 0)
        t->signaled = 1;
    return WAIT_OBJECT_0;
}
