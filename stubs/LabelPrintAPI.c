/*
 * A plain stand-in for the label printer's native library, LabelPrintAPI.dll, which can't be had
 * here. It is no driver and no renderer: it knows the printers that the setting LPA_PRINTERS lists
 * and prints a committed job as plain text, so that every value the wrapper sends can be read.
 *
 * LPA_PRINTERS: printer names separated by ',', each optionally followed by ':offline' and/or
 * ':unsupported', e.g. "LP-40,LP-60:offline,Office Jet:unsupported". Read at each call.
 * LPA_OUTPUT: the file that committed jobs are appended to; standard output when unset.
 *
 * Built with gcc -shared -fPIC to libLabelPrintAPI.so (stubs/LabelPrintAPI.targets), which Mono's
 * DllImport finds for "LabelPrintAPI.dll". Only the entry points that public methods call are here.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum
{
    LPA_OK = 0,
    LPA_PARAM_ERROR,
    LPA_SYSTEM_ERROR,
    LPA_NOSUPPORTED_PRINTER,
    LPA_UNSUPPORTED_PRINTER,
    LPA_NOPRINTDATA,
    LPA_NOPAGEDIMENSION,
    LPA_INVALID_FILE
};

#define NAME_SIZE 256
#define MAX_PARAMS 256

/* The open printer; an empty name when none is open. */
static char open_printer[NAME_SIZE];

static int param_ids[MAX_PARAMS];
static int param_values[MAX_PARAMS];
static int param_count;

static int item_orientation;
static int item_horizontal_alignment;
static int item_vertical_alignment;

/* The job being built: its printout so far, its pages and items. */
static char *job_text;
static size_t job_length;
static int job_started;
static int page_open;
static int page_count;
static int item_count;

/* Flags of a listed printer. */
#define PRINTER_LISTED 1
#define PRINTER_OFFLINE 2
#define PRINTER_UNSUPPORTED 4

/*
 * Walks LPA_PRINTERS. With a name, gives that printer's flags (0 when it isn't listed). With a
 * list buffer, joins the names that pass the filter by ',' into it when it isn't null, and gives
 * the length that the list needs, its terminator included, or 0 for an empty list.
 */
static int walk_printers(const char *name, char *list, int onlyOnline, int onlySupported)
{
    const char *setting = getenv("LPA_PRINTERS");
    int needed = 0;

    if (setting == NULL)
        return 0;
    while (*setting != '\0')
    {
        size_t length = strcspn(setting, ",");
        size_t name_length = strcspn(setting, ":,");
        int flags = PRINTER_LISTED;
        const char *flag = setting + name_length;

        while (flag < setting + length)
        {
            flag++;
            if (strncmp(flag, "offline", 7) == 0)
                flags |= PRINTER_OFFLINE;
            else if (strncmp(flag, "unsupported", 11) == 0)
                flags |= PRINTER_UNSUPPORTED;
            flag += strcspn(flag, ":,");
        }
        if (name != NULL)
        {
            if (name_length > 0 && strlen(name) == name_length && strncmp(name, setting, name_length) == 0)
                return flags;
        }
        else if (name_length > 0 && !(onlyOnline && (flags & PRINTER_OFFLINE))
                 && !(onlySupported && (flags & PRINTER_UNSUPPORTED)))
        {
            if (list != NULL)
            {
                if (needed > 0)
                    list[needed - 1] = ',';
                memcpy(list + needed, setting, name_length);
                list[needed + name_length] = '\0';
            }
            needed += (int)name_length + 1;
        }
        setting += length;
        if (*setting == ',')
            setting++;
    }
    return needed;
}

int LPAGetAllPrinters(char *printers, int onlyOnline)
{
    return walk_printers(NULL, printers, onlyOnline, 0);
}

int LPAGetSupportedPrinters(char *printers, int onlyOnline)
{
    return walk_printers(NULL, printers, onlyOnline, 1);
}

int LPAOpenPrinter(const char *printerName)
{
    int flags = (printerName == NULL || strlen(printerName) >= NAME_SIZE) ? 0 : walk_printers(printerName, NULL, 0, 0);

    if (!(flags & PRINTER_LISTED))
        return LPA_NOSUPPORTED_PRINTER;
    if (flags & PRINTER_UNSUPPORTED)
        return LPA_UNSUPPORTED_PRINTER;
    strcpy(open_printer, printerName);
    return LPA_OK;
}

int LPAGetPrinterName(char *printerName)
{
    if (open_printer[0] == '\0')
        return LPA_NOSUPPORTED_PRINTER;
    strcpy(printerName, open_printer);
    return LPA_OK;
}

int LPAIsPrinterOpened(void)
{
    return open_printer[0] != '\0' ? LPA_OK : LPA_NOSUPPORTED_PRINTER;
}

int LPAIsPrinterOnline(void)
{
    int flags;

    if (open_printer[0] == '\0')
        return LPA_NOSUPPORTED_PRINTER;
    flags = walk_printers(open_printer, NULL, 0, 0);
    return (flags & PRINTER_LISTED) && !(flags & PRINTER_OFFLINE) ? LPA_OK : LPA_SYSTEM_ERROR;
}

int LPAClosePrinter(void)
{
    if (open_printer[0] == '\0')
        return LPA_NOSUPPORTED_PRINTER;
    open_printer[0] = '\0';
    return LPA_OK;
}

int LPASetParam(int paramID, int paramValue)
{
    int i;

    for (i = 0; i < param_count && param_ids[i] != paramID; i++)
        ;
    if (i == MAX_PARAMS)
        return LPA_SYSTEM_ERROR;
    if (i == param_count)
        param_ids[param_count++] = paramID;
    param_values[i] = paramValue;
    return LPA_OK;
}

int LPAGetParam(int paramID, int *paramValue)
{
    int i;

    for (i = 0; i < param_count; i++)
    {
        if (param_ids[i] == paramID)
        {
            *paramValue = param_values[i];
            return LPA_OK;
        }
    }
    return LPA_PARAM_ERROR;
}

/* Appends formatted text to the job's printout. */
static int append(const char *format, va_list args)
{
    va_list copy;
    int length;
    char *grown;

    va_copy(copy, args);
    length = vsnprintf(NULL, 0, format, copy);
    va_end(copy);
    grown = realloc(job_text, job_length + length + 1);
    if (grown == NULL)
        return LPA_SYSTEM_ERROR;
    job_text = grown;
    vsnprintf(job_text + job_length, length + 1, format, args);
    job_length += length;
    return LPA_OK;
}

static int job_text_add(const char *format, ...)
{
    va_list args;
    int result;

    va_start(args, format);
    result = append(format, args);
    va_end(args);
    return result;
}

static void drop_job(void)
{
    free(job_text);
    job_text = NULL;
    job_length = 0;
    job_started = page_open = page_count = item_count = 0;
}

/* Records an item on the open page, followed by the item settings in force. */
static int draw_item(const char *format, ...)
{
    va_list args;
    int result;

    if (!page_open)
        return LPA_NOPAGEDIMENSION;
    va_start(args, format);
    result = append(format, args);
    va_end(args);
    if (result != LPA_OK)
        return result;
    item_count++;
    return job_text_add(" orientation %d halign %d valign %d\n", item_orientation, item_horizontal_alignment,
                        item_vertical_alignment);
}

/* The string as given, or an empty one for a null pointer. */
static const char *text_of(const char *text)
{
    return text != NULL ? text : "";
}

int LPAStartJob(int width, int height, int gapLen, int orientation, int scaleUnit, const char *jobName)
{
    if (open_printer[0] == '\0')
        return LPA_NOSUPPORTED_PRINTER;
    if (width <= 0 || height <= 0 || orientation < 0 || orientation > 3)
        return LPA_PARAM_ERROR;
    drop_job();
    job_started = 1;
    return job_text_add("job \"%s\" printer \"%s\" width %d height %d gap %d orientation %d scale %d\n",
                        text_of(jobName), open_printer, width, height, gapLen, orientation, scaleUnit);
}

int LPAStartPage(void)
{
    if (!job_started)
        return LPA_NOPAGEDIMENSION;
    page_open = 1;
    return job_text_add("page %d\n", ++page_count);
}

int LPAEndPage(void)
{
    if (!page_open)
        return LPA_NOPAGEDIMENSION;
    page_open = 0;
    return LPA_OK;
}

int LPACommitJob(void)
{
    const char *output = getenv("LPA_OUTPUT");
    FILE *file;

    if (!job_started)
        return LPA_NOPRINTDATA;
    page_open = 0;
    if (item_count == 0)
        return LPA_NOPRINTDATA;
    file = (output != NULL && output[0] != '\0') ? fopen(output, "a") : stdout;
    if (file == NULL)
        return LPA_SYSTEM_ERROR;
    fputs(job_text, file);
    if (file != stdout)
        fclose(file);
    else
        fflush(file);
    drop_job();
    return LPA_OK;
}

int LPAAbortJob(void)
{
    if (!job_started)
        return LPA_NOPRINTDATA;
    drop_job();
    return LPA_OK;
}

/* Stores a setting of 0 to 3; any other value leaves it as it was. */
static int set_setting(int *setting, int value)
{
    if (value < 0 || value > 3)
        return LPA_PARAM_ERROR;
    *setting = value;
    return LPA_OK;
}

int LPASetItemOrientation(int orientation)
{
    return set_setting(&item_orientation, orientation);
}

int LPAGetItemOrientation(int *orientation)
{
    *orientation = item_orientation;
    return LPA_OK;
}

int LPASetItemHorizontalAlignment(int alignment)
{
    return set_setting(&item_horizontal_alignment, alignment);
}

int LPAGetItemHorizontalAlignment(int *alignment)
{
    *alignment = item_horizontal_alignment;
    return LPA_OK;
}

int LPASetItemVerticalAlignment(int alignment)
{
    return set_setting(&item_vertical_alignment, alignment);
}

int LPAGetItemVerticalAlignment(int *alignment)
{
    *alignment = item_vertical_alignment;
    return LPA_OK;
}

int LPADrawText(const char *text, int x, int y, int width, int height, const char *fontName, int fontHeight,
                unsigned int fontStyle)
{
    if (text == NULL || text[0] == '\0')
        return LPA_PARAM_ERROR;
    return draw_item("text \"%s\" %d %d %d %d \"%s\" %d %u", text, x, y, width, height, text_of(fontName),
                     fontHeight, fontStyle);
}

int LPADraw1DBarcode(const char *text, int type, int x, int y, int width, int height, int textHeight)
{
    if (text == NULL || text[0] == '\0' || !((type >= 20 && type <= 30) || type == 60))
        return LPA_PARAM_ERROR;
    return draw_item("barcode1d \"%s\" %d %d %d %d %d %d", text, type, x, y, width, height, textHeight);
}

/* The two 2D codes take the same values. */
static int draw_2d_code(const char *kind, const char *text, int x, int y, int width, int height)
{
    if (text == NULL || text[0] == '\0')
        return LPA_PARAM_ERROR;
    return draw_item("%s \"%s\" %d %d %d %d", kind, text, x, y, width, height);
}

int LPADraw2DQRCode(const char *text, int x, int y, int width, int height)
{
    return draw_2d_code("qrcode", text, x, y, width, height);
}

int LPADraw2DPdf417(const char *text, int x, int y, int width, int height)
{
    return draw_2d_code("pdf417", text, x, y, width, height);
}

int LPADrawRectangle(int x, int y, int width, int height, int lineWidth)
{
    return draw_item("rectangle %d %d %d %d %d", x, y, width, height, lineWidth);
}

int LPAFillRectangle(int x, int y, int width, int height)
{
    return draw_item("fillrectangle %d %d %d %d", x, y, width, height);
}

int LPADrawRoundRectangle(int x, int y, int width, int height, int cornerWidth, int cornerHeight, int lineWidth)
{
    return draw_item("roundrectangle %d %d %d %d %d %d %d", x, y, width, height, cornerWidth, cornerHeight,
                     lineWidth);
}

int LPAFillRoundRectangle(int x, int y, int width, int height, int cornerWidth, int cornerHeight)
{
    return draw_item("fillroundrectangle %d %d %d %d %d %d", x, y, width, height, cornerWidth, cornerHeight);
}

int LPADrawEllipse(int x, int y, int width, int height, int lineWidth)
{
    return draw_item("ellipse %d %d %d %d %d", x, y, width, height, lineWidth);
}

int LPAFillEllipse(int x, int y, int width, int height)
{
    return draw_item("fillellipse %d %d %d %d", x, y, width, height);
}

int LPADrawLine(int x1, int y1, int x2, int y2, int lineWidth)
{
    return draw_item("line %d %d %d %d %d", x1, y1, x2, y2, lineWidth);
}

/* Records a dash line of any of the three kinds, its dash lengths in order. */
static int draw_dash_line(const char *kind, int x1, int y1, int x2, int y2, int lineWidth, const int *dashLen,
                          int dashCount)
{
    int i;

    if (dashLen == NULL || dashCount < 1)
        return LPA_PARAM_ERROR;
    char dashes[dashCount * 12 + 1];

    dashes[0] = '\0';
    for (i = 0; i < dashCount; i++)
        sprintf(dashes + strlen(dashes), " %d", dashLen[i]);
    return draw_item("%s %d %d %d %d %d%s", kind, x1, y1, x2, y2, lineWidth, dashes);
}

int LPADrawDashLine(int x1, int y1, int x2, int y2, int lineWidth, const int *dashLen, int dashCount)
{
    return draw_dash_line("dashline", x1, y1, x2, y2, lineWidth, dashLen, dashCount);
}

int LPADrawDashLine2(int x1, int y1, int x2, int y2, int lineWidth, int dashLen1, int dashLen2)
{
    int dashLen[] = { dashLen1, dashLen2 };

    return draw_dash_line("dashline2", x1, y1, x2, y2, lineWidth, dashLen, 2);
}

int LPADrawDashLine4(int x1, int y1, int x2, int y2, int lineWidth, int dashLen1, int dashLen2, int dashLen3,
                     int dashLen4)
{
    int dashLen[] = { dashLen1, dashLen2, dashLen3, dashLen4 };

    return draw_dash_line("dashline4", x1, y1, x2, y2, lineWidth, dashLen, 4);
}

int LPADrawImage(const char *imageFile, int x, int y, int width, int height, int threshold)
{
    FILE *file = imageFile != NULL ? fopen(imageFile, "rb") : NULL;

    if (file == NULL)
        return LPA_INVALID_FILE;
    fclose(file);
    return draw_item("image \"%s\" %d %d %d %d %d", imageFile, x, y, width, height, threshold);
}

int LPADrawBitmap(void *hBitmap, void *hPalette, int x, int y, int width, int height, int threshold)
{
    if (hBitmap == NULL)
        return LPA_PARAM_ERROR;
    return draw_item("bitmap handle yes palette %s %d %d %d %d %d", hPalette != NULL ? "yes" : "no", x, y, width,
                     height, threshold);
}
