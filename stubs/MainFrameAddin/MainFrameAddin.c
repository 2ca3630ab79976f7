/*
 * Stand-in for the product's native add-in (MainFrameAddin.dll), built as libMainFrameAddin.so.
 * On Windows the add-in also draws the RT devices' property control; there is no such control here.
 * It keeps one buffer of loaded program data for merging files, the last size and program-file
 * change it was told of, and a list of test device menus for the Debug menu.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define PAGE_SIZE 4096
#define MAX_AREAS 64
#define MAX_MENUS 32

typedef struct
{
    uint32_t base;
    unsigned char data[PAGE_SIZE];
    unsigned char used[PAGE_SIZE];
} Page;

static Page *pages = NULL;
static int pageCount = 0;
static int hasData = 0, areaOver = 0, overlap = 0, badFormat = 0;
static uint32_t areas[MAX_AREAS][2];
static int areaCount = 0;

static int programFileChanges = 0;
static int rtHeight = 0, rtWidth = 0;

static char menus[MAX_MENUS][32];
static int menuEnabled[MAX_MENUS];
static int menuCount = 0, menuSerial = 0;

int dllClearReadData(void);

static Page *GetPage(uint32_t base)
{
    for (int i = 0; i < pageCount; i++)
        if (pages[i].base == base)
            return &pages[i];
    pages = realloc(pages, sizeof(Page) * (pageCount + 1));
    memset(&pages[pageCount], 0, sizeof(Page));
    pages[pageCount].base = base;
    return &pages[pageCount++];
}

static void PutByte(int64_t address, unsigned char value)
{
    uint32_t addr = (uint32_t)address;
    int inside = 0;
    for (int i = 0; i < areaCount; i++)
        inside |= (addr >= areas[i][0] && addr <= areas[i][1]);
    areaOver |= !inside;
    Page *page = GetPage(addr & ~(uint32_t)(PAGE_SIZE - 1));
    overlap |= page->used[addr % PAGE_SIZE];
    page->used[addr % PAGE_SIZE] = 1;
    page->data[addr % PAGE_SIZE] = value;
    hasData = 1;
}

/* Reads the hex bytes of a record after its prefix; returns their count, or -1 when bad. */
static int HexBytes(const char *text, unsigned char *bytes)
{
    int n = 0;
    unsigned int value;
    while (text[0] && text[0] != '\r' && text[0] != '\n')
    {
        if (!text[1] || sscanf(text, "%2x", &value) != 1 || n >= 300)
            return -1;
        bytes[n++] = (unsigned char)value;
        text += 2;
    }
    return n;
}

/* Reads an Intel HEX or Motorola S-record file into the buffer; 0 when it cannot be read. */
static int LoadFile(const char *fileName, int64_t offset, int mergeLoad)
{
    char line[700] = "";
    unsigned char b[300];
    uint32_t base = 0;
    FILE *fp = fopen(fileName, "r");
    if (!fp)
        return 0;
    if (!mergeLoad)
        dllClearReadData();
    while (fgets(line, sizeof line, fp))
    {
        int n, sum = 0;
        if (line[0] == '\r' || line[0] == '\n' || line[0] == 0)
            continue;
        if (line[0] == ':' && (n = HexBytes(line + 1, b)) >= 5 && n == b[0] + 5)
        {
            for (int i = 0; i < n; i++)
                sum += b[i];
            if ((sum & 0xFF) != 0)
                break;
            if (b[3] == 0x00)
                for (int i = 0; i < b[0]; i++)
                    PutByte(offset + base + ((b[1] << 8 | b[2]) + i), b[4 + i]);
            else if (b[3] == 0x02)
                base = (uint32_t)(b[4] << 8 | b[5]) << 4;
            else if (b[3] == 0x04)
                base = (uint32_t)(b[4] << 8 | b[5]) << 16;
            else if (b[3] == 0x01)
            {
                fclose(fp);
                return 1;
            }
            continue;
        }
        if (line[0] == 'S' && line[1] >= '0' && line[1] <= '9' && (n = HexBytes(line + 2, b)) >= 3 && n == b[0] + 1)
        {
            int addressLength = (line[1] == '1') ? 2 : (line[1] == '2') ? 3 : (line[1] == '3') ? 4 : 0;
            uint32_t address = 0;
            for (int i = 0; i < n; i++)
                sum += b[i];
            if ((sum & 0xFF) != 0xFF)
                break;
            for (int i = 0; i < addressLength; i++)
                address = address << 8 | b[1 + i];
            for (int i = 1 + addressLength; addressLength > 0 && i < n - 1; i++)
                PutByte(offset + address + (i - 1 - addressLength), b[i]);
            continue;
        }
        break;
    }
    /* Only a file that ends at its end record, or after its last S-record, was read whole. */
    badFormat = !feof(fp) || line[0] == ':';
    fclose(fp);
    return !badFormat;
}

int dllClearReadData(void)
{
    free(pages);
    pages = NULL;
    pageCount = 0;
    hasData = areaOver = overlap = badFormat = 0;
    return 1;
}

/* Loads a file of an RT device, whose areas are the user area and the user boot area. */
int dllLoadFile(const char *fileName, int loadMode, int64_t offset, int mergeLoad)
{
    (void)loadMode;
    areaCount = 2;
    areas[0][0] = 0x00000000;
    areas[0][1] = 0x0003FFFF;
    areas[1][0] = 0x00FF0000;
    areas[1][1] = 0x00FF1FFF;
    return LoadFile(fileName, offset, mergeLoad);
}

/* Loads a file with the given areas: "SSSSSSSS-EEEEEEEE,..." in hex. */
int dllLoadFileV850(uint32_t count, const char *areaList, const char *fileName, int loadMode, int64_t offset, int mergeLoad)
{
    (void)loadMode;
    areaCount = 0;
    for (const char *p = areaList; p && areaCount < (int)count && areaCount < MAX_AREAS; p = strchr(p, ','), p = p ? p + 1 : p)
    {
        unsigned int start, end;
        if (sscanf(p, "%x-%x", &start, &end) == 2)
        {
            areas[areaCount][0] = start;
            areas[areaCount++][1] = end;
        }
    }
    return LoadFile(fileName, offset, mergeLoad);
}

/* 1: has data, 2: data outside the areas, 3: a byte loaded twice, 4: a format error. */
int dllGetFileState(int infoType, const char *area, int *result)
{
    (void)area;
    *result = (infoType == 1) ? hasData : (infoType == 2) ? areaOver : (infoType == 3) ? overlap : (infoType == 4) ? badFormat : 0;
    return 1;
}

static int ComparePages(const void *a, const void *b)
{
    uint32_t x = ((const Page *)a)->base, y = ((const Page *)b)->base;
    return (x > y) - (x < y);
}

static void WriteRecord(FILE *fp, char type, int addressLength, uint32_t address, const unsigned char *data, int n)
{
    int count = addressLength + n + 1, sum = count;
    fprintf(fp, "S%c%02X", type, count);
    for (int i = addressLength - 1; i >= 0; i--)
    {
        fprintf(fp, "%02X", (address >> (8 * i)) & 0xFF);
        sum += (address >> (8 * i)) & 0xFF;
    }
    for (int i = 0; i < n; i++)
    {
        fprintf(fp, "%02X", data[i]);
        sum += data[i];
    }
    fprintf(fp, "%02X\n", ~sum & 0xFF);
}

/* Writes the buffer as an S-record file with the header text in its S0 record. */
int dllSaveFile(const char *fileName, const char *header)
{
    FILE *fp = fopen(fileName, "w");
    if (!fp)
        return 0;
    WriteRecord(fp, '0', 2, 0, (const unsigned char *)header, (int)strlen(header) > 64 ? 64 : (int)strlen(header));
    qsort(pages, pageCount, sizeof(Page), ComparePages);
    for (int i = 0; i < pageCount; i++)
    {
        for (int start = 0; start < PAGE_SIZE;)
        {
            int n = 0;
            while (start < PAGE_SIZE && !pages[i].used[start])
                start++;
            while (start + n < PAGE_SIZE && pages[i].used[start + n] && n < 16)
                n++;
            if (n > 0)
                WriteRecord(fp, '3', 4, pages[i].base + start, &pages[i].data[start], n);
            start += n;
        }
    }
    WriteRecord(fp, '7', 4, 0, NULL, 0);
    return fclose(fp) == 0;
}

/* The RT property control's offset: there is no control to set it here. */
int dllGetOffsetValue(int64_t *offset)
{
    *offset = 0;
    return 1;
}

int dllProgramFileChanged(void)
{
    programFileChanges++;
    return 1;
}

int dllReSizeRtPropertyControl(int height, int width)
{
    rtHeight = height;
    rtWidth = width;
    return 0;
}

/* Debug menu: 0 add, 1 disable, 2 enable, 3 remove one, 4 remove all, 5 show the list. */
void dllSetMenuTest(uint32_t func)
{
    int last = menuCount - 1;
    switch (func)
    {
    case 0:
        if (menuCount < MAX_MENUS)
        {
            snprintf(menus[menuCount], sizeof menus[0], "Test Menu %d", ++menuSerial);
            menuEnabled[menuCount] = 1;
            printf("MainFrameAddin: added %s\n", menus[menuCount++]);
        }
        break;
    case 1:
    case 2:
        if (last >= 0)
        {
            menuEnabled[last] = (func == 2);
            printf("MainFrameAddin: %s %s\n", func == 2 ? "enabled" : "disabled", menus[last]);
        }
        break;
    case 3:
        if (last >= 0)
        {
            printf("MainFrameAddin: removed %s\n", menus[last]);
            menuCount--;
        }
        break;
    case 4:
        printf("MainFrameAddin: removed all %d test menus\n", menuCount);
        menuCount = 0;
        break;
    case 5:
        printf("MainFrameAddin: %d test menus, program file changed %d times, RT control %dx%d\n", menuCount, programFileChanges, rtWidth, rtHeight);
        for (int i = 0; i < menuCount; i++)
            printf("MainFrameAddin:   %s (%s)\n", menus[i], menuEnabled[i] ? "enabled" : "disabled");
        break;
    }
    fflush(stdout);
}
