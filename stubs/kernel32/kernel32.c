/*
 * Stand-in for kernel32.dll off Windows: the named auto-reset events that NamedEventThrower
 * (CreateEvent, SetEvent, CloseHandle) and the driver stand-in (WaitForSingleObject) use.
 *
 * Every handle holds a shared flock on /tmp/kernel32-event-<name>; the lock dies with its
 * process, so a handle that cannot take it exclusively knows another holder is alive. The
 * signals travel through the POSIX semaphore /kernel32-event-<name>, made anew by a creator.
 * Only auto-reset events are made: the manual-reset and initial-state flags are not read.
 */
#include <errno.h>
#include <fcntl.h>
#include <semaphore.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/file.h>
#include <unistd.h>

#define ERROR_ALREADY_EXISTS 183
#define WAIT_OBJECT_0 0
#define WAIT_FAILED 0xFFFFFFFFu

typedef struct {
    int lock;
    sem_t *signal;
} event_t;

void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name)
{
    char path[512], semName[512];
    event_t *event;
    int lock, created, err;

    snprintf(path, sizeof path, "/tmp/kernel32-event-%s", name);
    snprintf(semName, sizeof semName, "/kernel32-event-%s", name);
    lock = open(path, O_RDWR | O_CREAT, 0666);
    if (lock < 0)
        return NULL;
    event = malloc(sizeof *event);
    event->lock = lock;
    created = flock(event->lock, LOCK_EX | LOCK_NB) == 0;
    if (created) {
        /* Nobody else holds the event: drop what a dead holder left behind. */
        sem_unlink(semName);
    }
    event->signal = sem_open(semName, O_CREAT, 0666, 0);
    if (event->signal == SEM_FAILED || flock(event->lock, LOCK_SH) != 0) {
        err = errno;
        close(event->lock);
        free(event);
        errno = err;
        return NULL;
    }
    errno = created ? 0 : ERROR_ALREADY_EXISTS;
    return event;
}

int SetEvent(void *handle)
{
    event_t *event = handle;
    int value;

    /* Auto-reset: a signal nobody has taken yet is not stacked on. */
    if (sem_getvalue(event->signal, &value) != 0)
        return 0;
    if (value == 0 && sem_post(event->signal) != 0)
        return 0;
    return 1;
}

/* Waits until the event is signalled; the driver stand-in passes INFINITE, so no timeout is read. */
unsigned int WaitForSingleObject(void *handle, unsigned int milliseconds)
{
    event_t *event = handle;

    while (sem_wait(event->signal) != 0) {
        if (errno != EINTR)
            return WAIT_FAILED;
    }
    return WAIT_OBJECT_0;
}

int CloseHandle(void *handle)
{
    event_t *event = handle;

    sem_close(event->signal);
    close(event->lock);
    free(event);
    return 1;
}
