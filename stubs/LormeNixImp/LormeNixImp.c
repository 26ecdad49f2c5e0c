/*
 * STAND-IN: this is not the Px module driver (LormeNixImp) nor the card behind it. Neither is on
 * this machine, so this small library stands for both: the 4000 board at device 25 with Px
 * modules in positions 0 to 3, as stubs/Exc4000ST reports. It exports only the CSharp_calvivan_*
 * entry points that the demo programs reach through calvivan's Px1553PINVOKE.
 *
 * The card's state lives in a file that every process opening the card maps, so that modules
 * opened by different programs share one 1553 bus. The file is named by the setting
 * LORMENIX_BUS_FILE, by default LormeNixImp.bus in the temp folder. Each call holds a lock on the
 * file while it works.
 */
#include <fcntl.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define DEVICE          25
#define NUM_MODULES     4
#define MEM_SIZE        0x10000 /* every offset a ushort names */

/* The module's identity, kept in its memory where the demos peek for it. */
#define BOARD_TYPE_ADDR 0x70FC
#define BOARD_TYPE_M4K  4
#define HW_REV_ADDR     0x700E
#define HW_REV          0x15
#define MODULE_ID       0x50
#define REV_LEVEL       0x23
#define CARD_TYPE       0x1553  /* multi-function */
#define BOARD_STATUS    0x000F  /* BOARD_READY | RAM_OK | TIMERS_OK | SELF_TEST_OK */

/* The stand-in's error codes. */
#define PX_ENOMODULE    (-1)
#define PX_EBADHANDLE   (-2)
#define PX_ENOCARD      (-3)
#define PX_ENOMSG       (-18)

static const struct { int code; const char *text; } errors[] = {
    { PX_ENOMODULE, "no Px module at this device and module number" },
    { PX_EBADHANDLE, "the handle is not that of an open module" },
    { PX_ENOCARD, "the card's bus file cannot be opened" },
    { PX_ENOMSG, "no message available" },
};

typedef struct { unsigned short days, hours, minutes, seconds; unsigned int microsecs; } t_IrigOnModuleTime;
typedef struct {
    unsigned short frame_val, frame_status, resp_status, early_val, receive_data1, status_1,
        receive_data2, status_2, mc_status, ttag_val_lo, ttag_val_hi, ttag_status;
} i_loopback;
typedef struct { unsigned short frame_val, frame_status, cmd_send[8], ttag_val_lo, ttag_val_hi, ttag_status; } e_loopback;

typedef struct {
    unsigned char mem[MEM_SIZE];
} module;

typedef struct {
    module modules[NUM_MODULES];
} card_t;

static card_t *card;
static int card_fd = -1;
static pthread_mutex_t card_mutex = PTHREAD_MUTEX_INITIALIZER;
static int opened[NUM_MODULES];     /* the modules this process has open */

static int map_card(void)
{
    char path[4096];
    const char *name = getenv("LORMENIX_BUS_FILE");
    struct stat st;
    void *p;
    int fd;

    if (!name || !*name) {
        const char *tmp = getenv("TMPDIR");
        snprintf(path, sizeof path, "%s/LormeNixImp.bus", tmp && *tmp ? tmp : "/tmp");
        name = path;
    }
    fd = open(name, O_RDWR | O_CREAT, 0666);
    if (fd < 0)
        return -1;
    flock(fd, LOCK_EX);
    /* A new file, or one of another layout, starts as a card that was just powered on. */
    if (fstat(fd, &st) < 0 || (st.st_size != sizeof(card_t) &&
            (ftruncate(fd, 0) < 0 || ftruncate(fd, sizeof(card_t)) < 0))) {
        close(fd);
        return -1;
    }
    p = mmap(NULL, sizeof(card_t), PROT_READ | PROT_WRITE, MAP_SHARED, fd, 0);
    flock(fd, LOCK_UN);
    if (p == MAP_FAILED) {
        close(fd);
        return -1;
    }
    card = p;
    card_fd = fd;
    return 0;
}

static int lock_card(void)
{
    pthread_mutex_lock(&card_mutex);
    if (!card && map_card() < 0) {
        pthread_mutex_unlock(&card_mutex);
        return -1;
    }
    flock(card_fd, LOCK_EX);
    return 0;
}

static void leave(void)
{
    flock(card_fd, LOCK_UN);
    pthread_mutex_unlock(&card_mutex);
}

/* Locks the card and returns the open module behind the handle; NULL, unlocked, when there is none. */
static module *enter(int handle)
{
    if (handle < 0 || handle >= NUM_MODULES || lock_card() < 0)
        return NULL;
    if (!opened[handle]) {
        leave();
        return NULL;
    }
    return &card->modules[handle];
}

/* The value for an open module, the handle's error otherwise. */
static int if_open(int handle, int value)
{
    if (!enter(handle))
        return PX_EBADHANDLE;
    leave();
    return value;
}

static const char *error_text(int code)
{
    for (size_t i = 0; i < sizeof errors / sizeof errors[0]; i++)
        if (errors[i].code == code)
            return errors[i].text;
    return "unknown error code";
}

int CSharp_calvivan_Init_Module_Px(unsigned short devnum, unsigned short modnum)
{
    module *m;

    if (devnum != DEVICE || modnum >= NUM_MODULES)
        return PX_ENOMODULE;
    if (lock_card() < 0)
        return PX_ENOCARD;
    m = &card->modules[modnum];
    memset(m, 0, sizeof *m);
    m->mem[BOARD_TYPE_ADDR] = BOARD_TYPE_M4K;
    m->mem[HW_REV_ADDR] = HW_REV & 0xFF;
    m->mem[HW_REV_ADDR + 1] = HW_REV >> 8;
    opened[modnum] = 1;
    leave();
    return modnum;
}

int CSharp_calvivan_Stop_Px(int handlepx)
{
    return if_open(handlepx, 0);
}

int CSharp_calvivan_Release_Module_Px(int handlepx)
{
    if (!enter(handlepx))
        return PX_EBADHANDLE;
    opened[handlepx] = 0;
    leave();
    return 0;
}

int CSharp_calvivan_Get_Board_Status_Px(int handlepx) { return if_open(handlepx, BOARD_STATUS); }
int CSharp_calvivan_Get_Id_Px(int handlepx) { return if_open(handlepx, MODULE_ID); }
int CSharp_calvivan_Get_Rev_Level_Px(int handlepx) { return if_open(handlepx, REV_LEVEL); }
int CSharp_calvivan_Internal_Loopback_Px(int handlepx, i_loopback *ilbvals) { return if_open(handlepx, 0); }
int CSharp_calvivan_External_Loopback_Px(int handlepx, e_loopback *elbvals) { return if_open(handlepx, 0); }

int CSharp_calvivan_Get_Card_Type_Px(int handlepx, unsigned short *cardtype)
{
    if (!enter(handlepx))
        return PX_EBADHANDLE;
    *cardtype = CARD_TYPE;
    leave();
    return 0;
}

int CSharp_calvivan_Exc_Peek_BYTE_Px(int handlepx, unsigned short offset, unsigned char *data)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    *data = m->mem[offset];
    leave();
    return 0;
}

int CSharp_calvivan_Exc_Peek_WORD_Px(int handlepx, unsigned short offset, unsigned short *data)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    *data = m->mem[offset] | m->mem[(unsigned short)(offset + 1)] << 8;
    leave();
    return 0;
}

int CSharp_calvivan_Get_Error_String_Px(int errcode, char *errstring)
{
    strcpy(errstring, error_text(errcode));
    return 0;
}

/* The marshaler frees the returned string, so it is a copy of its own. */
char *CSharp_calvivan_Print_Error_Px(int errorcode)
{
    return strdup(error_text(errorcode));
}

/* The records the wrapper allocates, and the fields the demos read and write. */
#define RECORD(type) \
    void *CSharp_calvivan_new_##type(void) { return calloc(1, sizeof(type)); } \
    void CSharp_calvivan_delete_##type(type *self) { free(self); }
#define GET(type, field, ftype) \
    ftype CSharp_calvivan_##type##_##field##_get(type *self) { return self->field; }
#define SET(type, field, ftype) \
    void CSharp_calvivan_##type##_##field##_set(type *self, ftype value) { self->field = value; }

RECORD(i_loopback)
RECORD(e_loopback)
RECORD(t_IrigOnModuleTime)
GET(t_IrigOnModuleTime, days, unsigned short)
SET(t_IrigOnModuleTime, days, unsigned short)
GET(t_IrigOnModuleTime, hours, unsigned short)
SET(t_IrigOnModuleTime, hours, unsigned short)
GET(t_IrigOnModuleTime, minutes, unsigned short)
SET(t_IrigOnModuleTime, minutes, unsigned short)
GET(t_IrigOnModuleTime, seconds, unsigned short)
SET(t_IrigOnModuleTime, seconds, unsigned short)
