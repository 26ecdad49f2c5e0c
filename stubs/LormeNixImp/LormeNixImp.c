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

#define NUM_BLOCKS      512     /* with expanded block mode; 256 without */
#define BLOCK_WORDS     32
#define NUM_RTIDS       2048    /* the command word >> 5: RT, T/R and subaddress */
#define MSG_WORDS       36
#define MAX_MSGS        128
#define MAX_FRAMES      16
#define MAX_ENTRIES     64
#define STACK_SIZE      256
#define MON_SIZE        256

#define RT_MODE         0x0002
#define BC_MODE         0x0004
#define MON_BLOCK       0x0008
#define MON_LOOKUP      0x0020
#define BC2RT           1
#define END_OF_MSG      0x8000
#define LATE_RESP       0x0200
#define MSG_ERROR       0x0001

enum { RUN_NONE, RUN_BC, RUN_RT, RUN_MON };

/* The stand-in's error codes. */
#define PX_ENOMODULE    (-1)
#define PX_EBADHANDLE   (-2)
#define PX_ENOCARD      (-3)
#define PX_EBADMODE     (-4)
#define PX_EBADRT       (-5)
#define PX_EBADBLOCK    (-6)
#define PX_EBADID       (-7)
#define PX_ENOROOM      (-8)
#define PX_ENOMSG       (-18)

static const struct { int code; const char *text; } errors[] = {
    { PX_ENOMODULE, "no Px module at this device and module number" },
    { PX_EBADHANDLE, "the handle is not that of an open module" },
    { PX_ENOCARD, "the card's bus file cannot be opened" },
    { PX_EBADMODE, "no such mode" },
    { PX_EBADRT, "RT number or RT id out of range" },
    { PX_EBADBLOCK, "block number out of range" },
    { PX_EBADID, "no such message or frame, or no frame started" },
    { PX_ENOROOM, "no room for another message or frame" },
    { PX_ENOMSG, "no message available" },
};

typedef struct { unsigned short days, hours, minutes, seconds; unsigned int microsecs; } t_IrigOnModuleTime;
typedef struct {
    unsigned short frame_val, frame_status, resp_status, early_val, receive_data1, status_1,
        receive_data2, status_2, mc_status, ttag_val_lo, ttag_val_hi, ttag_status;
} i_loopback;
typedef struct { unsigned short frame_val, frame_status, cmd_send[8], ttag_val_lo, ttag_val_hi, ttag_status; } e_loopback;

typedef struct { unsigned short command, command2, timetaghi, timetaglo, status; } CMDENTRYRT;
typedef struct { unsigned short msgstatus; unsigned int elapsedtime; unsigned short words[MSG_WORDS], msgCounter; } MONMSG;
typedef struct { short id; int gaptime; } FRAME;

typedef struct {
    int type;
    unsigned short words[MSG_WORDS];    /* the command word, then the words the BC sends */
    unsigned short sent[MSG_WORDS];     /* the words of its last time on the bus */
    int nsent;
} message;

typedef struct {
    int mode, running, expanded;
    unsigned int rt_active;             /* a bit for each RT address */
    unsigned short rtid_block[NUM_RTIDS];
    unsigned short blocks[NUM_BLOCKS][BLOCK_WORDS];
    CMDENTRYRT stack[STACK_SIZE];
    unsigned int stack_in, stack_out;
    MONMSG mon[MON_SIZE];
    unsigned int mon_in, mon_out;
    unsigned short mon_counter;
    message msgs[MAX_MSGS];
    int nmsgs;
    short frames[MAX_FRAMES][MAX_ENTRIES + 1];   /* message ids up to a 0 */
    unsigned short entry_status[MAX_FRAMES][MAX_ENTRIES];
    int nframes, frame, frame_time;
    unsigned int msg_count;
    unsigned char mem[MEM_SIZE];
} module;

typedef struct {
    module modules[NUM_MODULES];
} card_t;

static card_t *card;
static int card_fd = -1;
static pthread_mutex_t card_mutex = PTHREAD_MUTEX_INITIALIZER;
static int opened[NUM_MODULES];     /* the modules this process has open */
static unsigned int run_id[NUM_MODULES];   /* a new run or a stop ends the BC run going on */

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

/* A poll that finds nothing leaves the card to the other processes for a moment. */
static void idle(void)
{
    struct timespec pause = { 0, 50000 };
    nanosleep(&pause, NULL);
}

/* The card's free-running clock, in microseconds. */
static unsigned int timetag(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (unsigned int)(now.tv_sec * 1000000ULL + now.tv_nsec / 1000);
}

/* The slot for a new entry of a ring; a full ring loses its oldest entry. */
static unsigned int ring_add(unsigned int *in, unsigned int *out, unsigned int size)
{
    if (*in - *out == size)
        (*out)++;
    return (*in)++ % size;
}

/* Copies a ring's next entry out and leaves the card; a poll that finds none idles. */
static int take_next(unsigned int *in, unsigned int *out, unsigned int size, const void *ring, size_t entry, void *dest)
{
    int found = *out != *in;

    if (found)
        memcpy(dest, (const char *)ring + (*out)++ % size * entry, entry);
    leave();
    if (!found)
        idle();
    return found ? 0 : PX_ENOMSG;
}

static int word_count(unsigned short command)
{
    return (command & 0x1F) ? (command & 0x1F) : 32;
}

static int block_ok(const module *m, int blknum)
{
    return blknum >= 0 && blknum < (m->expanded ? NUM_BLOCKS : NUM_BLOCKS / 2);
}

static void stop(module *m, int handle)
{
    m->running = RUN_NONE;
    run_id[handle]++;
}

/*
 * One message on the bus. The RT is a module that runs as RT with the command's address active;
 * every running monitor records the message. Returns the message's status.
 */
static unsigned short send_message(module *bc, message *msg)
{
    unsigned short command = msg->words[0], status = END_OF_MSG, *words = msg->sent, *block = NULL;
    unsigned short rt_status = command & 0xF800;
    unsigned int tag = timetag();
    int count = word_count(command), n = 1;
    module *rt = NULL;

    for (int i = 0; i < NUM_MODULES; i++) {
        module *m = &card->modules[i];
        if (m->running == RUN_RT && (m->rt_active >> (command >> 11) & 1)) {
            rt = m;
            block = m->blocks[m->rtid_block[command >> 5]];
        }
    }
    words[0] = command;
    if (msg->type == BC2RT) {
        memcpy(words + n, msg->words + 1, count * 2);
        n += count;
        if (rt) {
            memcpy(block, msg->words + 1, count * 2);
            words[n++] = rt_status;
        }
    } else if (rt) {
        words[n++] = rt_status;
        memcpy(words + n, block, count * 2);
        n += count;
    }
    msg->nsent = n;
    if (rt) {
        CMDENTRYRT *entry = &rt->stack[ring_add(&rt->stack_in, &rt->stack_out, STACK_SIZE)];
        memset(entry, 0, sizeof *entry);
        entry->command = command;
        entry->status = status;
        entry->timetaghi = tag >> 16;
        entry->timetaglo = tag & 0xFFFF;
    } else
        status |= MSG_ERROR | LATE_RESP;
    for (int i = 0; i < NUM_MODULES; i++) {
        module *mon = &card->modules[i];
        if (mon->running == RUN_MON) {
            MONMSG *record = &mon->mon[ring_add(&mon->mon_in, &mon->mon_out, MON_SIZE)];
            memset(record, 0, sizeof *record);
            record->msgstatus = status;
            record->elapsedtime = tag;
            memcpy(record->words, words, n * 2);
            record->msgCounter = mon->mon_counter++;
        }
    }
    bc->msg_count++;
    return status;
}

struct run { int handle, times; unsigned int id; };

/* A BC run: the started frame, once a frame time, the given number of times (0: until stopped). */
static void *bc_run(void *arg)
{
    struct run run = *(struct run *)arg;
    struct timespec next;

    free(arg);
    clock_gettime(CLOCK_MONOTONIC, &next);
    for (int n = 0; run.times == 0 || n < run.times; n++) {
        module *m;
        short *ids;
        long ns;

        if (lock_card() < 0)
            break;
        m = &card->modules[run.handle];
        /* A stop, a new run or a reset of the module by any process ends this run. */
        if (run_id[run.handle] != run.id || m->running != RUN_BC) {
            leave();
            break;
        }
        ids = m->frames[m->frame - 1];
        for (int e = 0; ids[e]; e++)
            m->entry_status[m->frame - 1][e] = send_message(m, &m->msgs[ids[e] - 1]);
        ns = next.tv_nsec + m->frame_time * 1000L;
        leave();
        next.tv_sec += ns / 1000000000;
        next.tv_nsec = ns % 1000000000;
        clock_nanosleep(CLOCK_MONOTONIC, TIMER_ABSTIME, &next, NULL);
    }
    return NULL;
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
    run_id[modnum]++;
    leave();
    return modnum;
}

int CSharp_calvivan_Stop_Px(int handlepx)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    stop(m, handlepx);
    leave();
    return 0;
}

int CSharp_calvivan_Release_Module_Px(int handlepx)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    stop(m, handlepx);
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

int CSharp_calvivan_Set_Mode_Px(int handlepx, int mode)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    if (mode != RT_MODE && mode != BC_MODE && mode != MON_BLOCK && mode != MON_LOOKUP) {
        leave();
        return PX_EBADMODE;
    }
    stop(m, handlepx);
    m->mode = mode;
    leave();
    return 0;
}

int CSharp_calvivan_Get_Mode_Px(int handlepx)
{
    module *m = enter(handlepx);
    int mode;

    if (!m)
        return PX_EBADHANDLE;
    mode = m->mode;
    leave();
    return mode;
}

/* Starts the module as RT or monitor. */
static int run(int handle, int what)
{
    module *m = enter(handle);

    if (!m)
        return PX_EBADHANDLE;
    stop(m, handle);
    m->running = what;
    leave();
    return 0;
}

int CSharp_calvivan_Run_RT_Px(int handlepx) { return run(handlepx, RUN_RT); }
int CSharp_calvivan_Run_MON_Px(int handlepx) { return run(handlepx, RUN_MON); }

int CSharp_calvivan_Command_Word_Px(int rtnum, int type, int subaddr, int wordcount, unsigned short *commandword)
{
    *commandword = rtnum << 11 | type << 10 | subaddr << 5 | (wordcount & 0x1F);
    return 0;
}

int CSharp_calvivan_Create_1553_Message_Px(int handlepx, unsigned short cmdtype, unsigned short *data, short *handle)
{
    module *m = enter(handlepx);
    message *msg;

    if (!m)
        return PX_EBADHANDLE;
    if (m->nmsgs == MAX_MSGS) {
        leave();
        return PX_ENOROOM;
    }
    msg = &m->msgs[m->nmsgs];
    memset(msg, 0, sizeof *msg);
    msg->type = cmdtype;
    memcpy(msg->words, data, (1 + (cmdtype == BC2RT ? word_count(data[0]) : 0)) * 2);
    *handle = ++m->nmsgs;
    leave();
    return 0;
}

/* The frame holds the entries up to the first id 0; returns the frame's id. */
int CSharp_calvivan_Create_Frame_Px(int handlepx, FRAME *framestruct)
{
    module *m = enter(handlepx);
    int e, rc = PX_ENOROOM;

    if (!m)
        return PX_EBADHANDLE;
    if (m->nframes < MAX_FRAMES) {
        short *ids = m->frames[m->nframes];
        rc = 0;
        for (e = 0; framestruct[e].id != 0; e++) {
            if (e == MAX_ENTRIES || framestruct[e].id < 0 || framestruct[e].id > m->nmsgs) {
                rc = PX_EBADID;
                break;
            }
            ids[e] = framestruct[e].id;
        }
        ids[e] = 0;
        if (rc == 0)
            rc = ++m->nframes;
    }
    leave();
    return rc;
}

/* The frame's list of message ids, or NULL when there is no such frame. */
static short *frame_of(module *m, int frameid)
{
    return frameid >= 1 && frameid <= m->nframes ? m->frames[frameid - 1] : NULL;
}

int CSharp_calvivan_Start_Frame_Px(int handlepx, int frameid, int nummsgs)
{
    module *m = enter(handlepx);
    int rc = PX_EBADID;

    if (!m)
        return PX_EBADHANDLE;
    if (frame_of(m, frameid)) {
        m->frame = frameid;
        memset(m->entry_status[frameid - 1], 0, sizeof m->entry_status[0]);
        rc = 0;
    }
    leave();
    return rc;
}

int CSharp_calvivan_Set_Frame_Time_Px(int handlepx, int time)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    m->frame_time = time;
    leave();
    return 0;
}

/* Returns at once; a thread of this process sends the frames. */
int CSharp_calvivan_Run_BC_Px(int handlepx, int type)
{
    module *m = enter(handlepx);
    struct run *run;
    pthread_t thread;

    if (!m)
        return PX_EBADHANDLE;
    if (!m->frame) {
        leave();
        return PX_EBADID;
    }
    stop(m, handlepx);
    m->running = RUN_BC;
    run = malloc(sizeof *run);
    run->handle = handlepx;
    run->times = type;
    run->id = run_id[handlepx];
    if (pthread_create(&thread, NULL, bc_run, run) == 0)
        pthread_detach(thread);
    leave();
    return 0;
}

int CSharp_calvivan_Get_Msgentry_Status_Px(int handlepx, int frameid, int msgentry, unsigned short *msgstatusword)
{
    module *m = enter(handlepx);
    short *frame;
    int rc = PX_EBADID;

    if (!m)
        return PX_EBADHANDLE;
    frame = frame_of(m, frameid);
    for (int e = 0; frame && frame[e]; e++)
        if (e == msgentry) {
            *msgstatusword = m->entry_status[frameid - 1][e];
            rc = 0;
        }
    leave();
    if (rc < 0 || !(*msgstatusword & END_OF_MSG))
        idle();
    return rc;
}

int CSharp_calvivan_Read_Message_Px(int handlepx, int id, unsigned short *data)
{
    module *m = enter(handlepx);
    int rc = PX_EBADID;

    if (!m)
        return PX_EBADHANDLE;
    if (id >= 1 && id <= m->nmsgs) {
        memcpy(data, m->msgs[id - 1].sent, m->msgs[id - 1].nsent * 2);
        rc = 0;
    }
    leave();
    return rc;
}

int CSharp_calvivan_Get_Message_Count_Px(int handlepx, unsigned int *msgCount)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    *msgCount = m->msg_count;
    leave();
    return 0;
}

int CSharp_calvivan_Set_RT_Active_Px(int handlepx, int rtnum, int intrpt)
{
    module *m = enter(handlepx);
    int rc = PX_EBADRT;

    if (!m)
        return PX_EBADHANDLE;
    if (rtnum >= 0 && rtnum < 32) {
        m->rt_active |= 1u << rtnum;
        rc = 0;
    }
    leave();
    return rc;
}

int CSharp_calvivan_Set_Expanded_Block_Mode_Px(int handlepx, int flag)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    m->expanded = flag != 0;
    leave();
    return 0;
}

int CSharp_calvivan_Assign_RT_Data_Px(int handlepx, int rtid, int blknum)
{
    module *m = enter(handlepx);
    int rc = PX_EBADRT;

    if (!m)
        return PX_EBADHANDLE;
    if (!block_ok(m, blknum))
        rc = PX_EBADBLOCK;
    else if (rtid >= 0 && rtid < NUM_RTIDS) {
        m->rtid_block[rtid] = blknum;
        rc = 0;
    }
    leave();
    return rc;
}

int CSharp_calvivan_Load_Datablk_Px(int handlepx, int blknum, unsigned short *words)
{
    module *m = enter(handlepx);
    int rc = PX_EBADBLOCK;

    if (!m)
        return PX_EBADHANDLE;
    if (block_ok(m, blknum)) {
        memcpy(m->blocks[blknum], words, sizeof m->blocks[0]);
        rc = 0;
    }
    leave();
    return rc;
}

/* The words of the block assigned to the RT id. */
int CSharp_calvivan_Read_RTid_Px(int handlepx, int rtid, unsigned short *words)
{
    module *m = enter(handlepx);
    int rc = PX_EBADRT;

    if (!m)
        return PX_EBADHANDLE;
    if (rtid >= 0 && rtid < NUM_RTIDS) {
        memcpy(words, m->blocks[m->rtid_block[rtid]], sizeof m->blocks[0]);
        rc = 0;
    }
    leave();
    return rc;
}

/* The RT's next stack entry. */
int CSharp_calvivan_Get_Next_RT_Message_Px(int handlepx, CMDENTRYRT *cmdstruct)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    return take_next(&m->stack_in, &m->stack_out, STACK_SIZE, m->stack, sizeof *cmdstruct, cmdstruct);
}

/* The monitor's next recorded message. */
int CSharp_calvivan_Get_Next_Message_Px(int handlepx, MONMSG *msgptr)
{
    module *m = enter(handlepx);

    if (!m)
        return PX_EBADHANDLE;
    return take_next(&m->mon_in, &m->mon_out, MON_SIZE, m->mon, sizeof *msgptr, msgptr);
}

int CSharp_calvivan_Is_Expanded_Mode_Supported_Px(int handlepx, int *isFeatureSupported)
{
    if (!enter(handlepx))
        return PX_EBADHANDLE;
    *isFeatureSupported = 1;
    leave();
    return 0;
}

int CSharp_calvivan_Set_UseDmaIfAvailable_Px(int handlepx, int useDmaFlag) { return if_open(handlepx, 0); }
int CSharp_calvivan_Set_Mode_Addr_Px(int handlepx, int flag) { return if_open(handlepx, 0); }
int CSharp_calvivan_Ignore_Timetag_Overrun_Px(int handlepx, int enableflag) { return if_open(handlepx, 0); }
/* No trigger is set and a message is never in progress between calls. */
int CSharp_calvivan_Get_MON_Status_Px(int handlepx) { return if_open(handlepx, 0); }

unsigned short CSharp_calvivan_GetWord__SWIG_0(MONMSG *msg, unsigned short wordnum)
{
    return msg->words[wordnum];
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
RECORD(CMDENTRYRT)
GET(CMDENTRYRT, command, unsigned short)
GET(CMDENTRYRT, status, unsigned short)
GET(CMDENTRYRT, timetaghi, unsigned short)
GET(CMDENTRYRT, timetaglo, unsigned short)
RECORD(MONMSG)
GET(MONMSG, msgstatus, unsigned short)
GET(MONMSG, elapsedtime, unsigned int)
