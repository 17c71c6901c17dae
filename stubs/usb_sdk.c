/*
 * STAND-IN, not the real thing: a plain stand-in for the VALCam USB camera's SDK, USB_SDK.Dll
 * (a device, which is not rebuilt), and for the Windows calls that Mono lacks: GetSystemMetrics
 * (User32), GlobalFree (kernel32) and DeleteObject (Gdi32). Each program's App.config dllmap
 * entries point those libraries at this one under Mono.
 *
 * It keeps the camera's state as the programs' constants describe it, so that what one call sets,
 * the matching read call returns, and prints one line per call on stderr. With the environment
 * variable VALCAM_NO_CAMERA=1 it acts as if no camera is plugged in.
 *
 * Handles are 32-bit ints in the programs, so each DIB and DDB is placed below 2^31. A DDB is a
 * libgdiplus bitmap (Mono's HBITMAP); the handle is a copy of its block that Image.FromHbitmap
 * reads, and DeleteObject disposes the original.
 */
#define _GNU_SOURCE
#include <malloc.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/time.h>
#include <unistd.h>

/* libgdiplus and Xlib, declared here so that only their run-time libraries are needed. */
typedef struct { unsigned int version; void *callback; int suppressThread, suppressCodecs; } GdipStartupInput;
typedef struct { unsigned int d1; unsigned short d2, d3; unsigned char d4[8]; } Clsid;
int GdiplusStartup(unsigned long *token, const GdipStartupInput *input, void *output);
int GdipCreateBitmapFromScan0(int w, int h, int stride, int format, unsigned char *scan0, void **bitmap);
int GdipDisposeImage(void *image);
int GdipSaveImageToFile(void *image, const unsigned short *file, const Clsid *encoder, const void *params);
void *XOpenDisplay(const char *name);
int XDefaultScreen(void *display);
int XDisplayWidth(void *display, int screen);
int XDisplayHeight(void *display, int screen);
int XCloseDisplay(void *display);

#define PIXEL_FORMAT_32BPP_RGB 0x22009
#define ZOOM_MAX 16550

/* The structs of Form1 in VALCamSDK2005Sample1, field for field. */
struct return_values {
    int LiveRed, LiveBlue, LiveColor, FlashRed, FlashBlue, FlashColor, FlashIris, Sharpness,
        FGSharpness, AutoWhite, RedPaint, BluePaint, CropStartX, CropStartY, CaptureCropHeight,
        FlashCorrection, ZoomArray, LiveIrisLevel;
};
struct capture_configuration {
    int Sharpness, PreviewCapture;
    const char *FileName;
    int CaptureType, JpgCompression, FlashOn;
};
struct face_finder {
    float FacePositionX, FacePositionY, EyeDistance;
    int Glasses, EyesOpen, MouthClosed;
    float FaceWidth, FaceHeight;
    int ImageWidth, ImageHeight;
    float FaceConfidence, Eye1Confidence, Eye2Confidence;
    int FaceFound, AutoCenter, OffsetX, OffsetY;
    const char *FileName;
    int SampleFromStream;
};

/* The camera. Pan grows to the left and tilt downwards, as Form1's double-click offsets take it. */
static int card_open, video_on, frozen, window, rotation;
static int crop_x, crop_y, crop_w = 640, crop_h = 480, scale_w, scale_h;
static int live_red, live_blue, live_color = 72, live_brightness = 8, fg_sharpness = 3;
static int flash_red, flash_blue, flash_color = 69, flash_iris = 15, flash_correction;
static int capture_sharpness = 500, auto_white, red_paint, blue_paint, zoom_array = 20;
static int zoom, pan, tilt, motion;
static double motion_since;

/* The still kept for preview (VC_LiveCapture / VC_FlashCapture with Param2 1, or VALCam_Capture
 * with PreviewCapture 1). */
static struct { int kept, type, handle, w, h; unsigned char *pixels; char *file; } still;
static int last_type;

/* DIB and DDB handles handed out, below 2^31. */
static struct { void *addr; size_t size; void *bitmap; unsigned char *pixels; } blocks[64];

static int no_camera(void)
{
    const char *v = getenv("VALCAM_NO_CAMERA");
    return v && *v && strcmp(v, "0") != 0;
}

static double now_ms(void)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    return tv.tv_sec * 1000.0 + tv.tv_usec / 1000.0;
}

static int clamp(int v, int lo, int hi) { return v < lo ? lo : v > hi ? hi : v; }

/* Units per millisecond of the motion codes, and what they move: 'z', 'p' or 't'. */
static int motion_rate(int msg, char *axis)
{
    switch (msg) {
    case 13: *axis = 'z'; return 2;   case 222: *axis = 'z'; return 1;   case 228: *axis = 'z'; return 4;
    case 14: *axis = 'z'; return -2;  case 223: *axis = 'z'; return -1;  case 229: *axis = 'z'; return -4;
    case 10: *axis = 'p'; return 2;   case 220: *axis = 'p'; return 1;   case 226: *axis = 'p'; return 4;
    case 11: *axis = 'p'; return -2;  case 221: *axis = 'p'; return -1;  case 227: *axis = 'p'; return -4;
    case 8:  *axis = 't'; return -2;  case 218: *axis = 't'; return -1;  case 224: *axis = 't'; return -4;
    case 9:  *axis = 't'; return 2;   case 219: *axis = 't'; return 1;   case 225: *axis = 't'; return 4;
    }
    return 0;
}

/* Applies the running motion up to now; a motion moves at least one millisecond's worth. */
static void settle(void)
{
    char axis = 0;
    int rate = motion_rate(motion, &axis);
    if (!rate) return;
    double t = now_ms(), ms = t - motion_since;
    int step = (int)(rate * (ms < 1 ? 1 : ms));
    motion_since = t;
    if (axis == 'z') zoom = clamp(zoom + step, 0, ZOOM_MAX);
    else if (axis == 'p') pan += step;
    else tilt += step;
}

static void stop(char which)
{
    char axis = 0;
    settle();
    motion_rate(motion, &axis);
    if ((which == 'z') == (axis == 'z')) motion = 0;
}

static void *low_alloc(size_t size)
{
    for (unsigned long a = 0x10000000UL; a + size < 0x7fff0000UL; a += 0x100000UL) {
        void *p = mmap((void *)a, size, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
        if (p == (void *)a) return p;
        if (p != MAP_FAILED) munmap(p, size);
    }
    return NULL;
}

static int add_block(void *addr, size_t size, void *bitmap, unsigned char *pixels)
{
    for (int i = 0; i < 64; i++)
        if (!blocks[i].addr) {
            blocks[i].addr = addr; blocks[i].size = size;
            blocks[i].bitmap = bitmap; blocks[i].pixels = pixels;
            return (int)(long)addr;
        }
    munmap(addr, size);
    return 0;
}

static int free_block(int handle)
{
    for (int i = 0; i < 64; i++)
        if (blocks[i].addr && (int)(long)blocks[i].addr == handle) {
            if (blocks[i].bitmap) GdipDisposeImage(blocks[i].bitmap);
            free(blocks[i].pixels);
            munmap(blocks[i].addr, blocks[i].size);
            blocks[i].addr = NULL;
            return 1;
        }
    return 0;
}

static void gdiplus_start(void)
{
    static int started;
    unsigned long token;
    GdipStartupInput input = { 1, NULL, 1, 0 };
    if (!started) started = GdiplusStartup(&token, &input, NULL) == 0;
}

/* A plain frame, 32 bits a pixel (blue, green, red, unused), tinted by the gains and paint. */
static unsigned char *make_pixels(int w, int h, int flash)
{
    unsigned char *p = malloc((size_t)w * h * 4);
    int r = clamp(128 + 2 * (flash ? flash_red : live_red) + red_paint, 0, 255);
    int b = clamp(128 + 2 * (flash ? flash_blue : live_blue) + blue_paint, 0, 255);
    for (long i = 0; i < (long)w * h; i++) {
        p[4 * i] = (unsigned char)b; p[4 * i + 1] = 128; p[4 * i + 2] = (unsigned char)r; p[4 * i + 3] = 255;
    }
    return p;
}

/* A packed DIB: BITMAPINFOHEADER, then the rows bottom-up; GlobalFree releases it. */
static int make_dib(int w, int h, const unsigned char *pixels)
{
    size_t size = 40 + (size_t)w * h * 4;
    unsigned char *m = low_alloc(size);
    if (!m) return 0;
    int header[10] = { 40, w, h, 1 | (32 << 16), 0, w * h * 4, 0, 0, 0, 0 };
    memcpy(m, header, 40);
    for (int y = 0; y < h; y++) memcpy(m + 40 + (size_t)(h - 1 - y) * w * 4, pixels + (size_t)y * w * 4, (size_t)w * 4);
    return add_block(m, size, NULL, NULL);
}

/* A libgdiplus bitmap, copied below 2^31; DeleteObject releases both. */
static int make_ddb(int w, int h, const unsigned char *pixels)
{
    void *bitmap = NULL;
    unsigned char *own = malloc((size_t)w * h * 4);
    memcpy(own, pixels, (size_t)w * h * 4);
    gdiplus_start();
    if (GdipCreateBitmapFromScan0(w, h, w * 4, PIXEL_FORMAT_32BPP_RGB, own, &bitmap) != 0) {
        free(own);
        return 0;
    }
    size_t size = malloc_usable_size(bitmap);
    void *copy = low_alloc(size);
    if (!copy) {
        GdipDisposeImage(bitmap);
        free(own);
        return 0;
    }
    memcpy(copy, bitmap, size);
    return add_block(copy, size, bitmap, own);
}

/* Writes the still to the path as given: JPEG unless the name ends in .bmp. */
static int write_file(const char *file, int w, int h, unsigned char *pixels)
{
    static const Clsid bmp = { 0x557cf400, 0x1a04, 0x11d3, { 0x9a, 0x73, 0x00, 0x00, 0xf8, 0x1e, 0xf3, 0x2e } };
    Clsid encoder = bmp;
    size_t n = strlen(file);
    unsigned short *name = calloc(n + 1, sizeof *name);
    void *bitmap = NULL;
    int ok;
    for (size_t i = 0; i < n; i++) name[i] = (unsigned char)file[i];
    if (n < 4 || strcasecmp(file + n - 4, ".bmp") != 0) encoder.d1 = 0x557cf401;
    gdiplus_start();
    ok = GdipCreateBitmapFromScan0(w, h, w * 4, PIXEL_FORMAT_32BPP_RGB, pixels, &bitmap) == 0
         && GdipSaveImageToFile(bitmap, name, &encoder, NULL) == 0;
    if (bitmap) GdipDisposeImage(bitmap);
    free(name);
    return ok;
}

static void drop_still(void)
{
    free(still.pixels);
    free(still.file);
    memset(&still, 0, sizeof still);
}

/* Capture types: 0 DIB, 1 DDB, 2 clipboard, 3 BMP, 4 JPG. A DIB or DDB answers its handle (0 on
 * failure), the others 1 (below 1 on failure). */
static int capture(int sharpness, int keep, int type, int flash, const char *file)
{
    int w = scale_w && scale_h ? scale_w : crop_w, h = scale_w && scale_h ? scale_h : crop_h;
    if (!card_open || w <= 0 || h <= 0) return type < 2 ? 0 : -1;
    capture_sharpness = sharpness;
    last_type = type;
    drop_still();
    unsigned char *pixels = make_pixels(w, h, flash);
    int handle = type == 0 ? make_dib(w, h, pixels) : type == 1 ? make_ddb(w, h, pixels) : 1;
    if (file && !keep && !write_file(file, w, h, pixels) && type >= 2) handle = -3;
    if (keep && handle != 0 && handle != -3) {
        still.kept = 1; still.type = type; still.handle = handle;
        still.w = w; still.h = h; still.pixels = pixels;
        still.file = file ? strdup(file) : NULL;
        return handle;
    }
    free(pixels);
    return handle;
}

static int save_still(void)
{
    int handle;
    if (!still.kept) return last_type < 2 ? 0 : -2;
    handle = still.handle;
    if (still.file && !write_file(still.file, still.w, still.h, still.pixels) && still.type >= 2) handle = -3;
    drop_still();
    return handle;
}

static int control(int msg, int p1, int p2, int p3, int p4)
{
    char axis;
    switch (msg) {
    case 600: return no_camera() ? 0 : 5;                        /* VC_VerifySystemInitialized */
    case 0:                                                     /* VC_InitSystem */
        if (no_camera()) return 0;
        card_open = 1; window = p1;
        return 1;
    case 20:                                                    /* VC_CloseCard */
        settle(); motion = 0;
        card_open = video_on = frozen = 0;
        drop_still();
        return 1;
    case 21: case 6: window = p1; return 1;                    /* VC_MessageDrainHnd, VC_SendWindowHandle */
    case 1:                                                     /* VC_DisplayVideo */
        if (!card_open) return -1;
        video_on = 1; frozen = 0;
        return 1;
    case 3: video_on = 0; return 1;                            /* VC_NoVideoDisplay */
    case 2:                                                     /* VC_Freeze: Param1 0 freeze, 1 resume; Param2 1 video off */
        frozen = p1 == 0;
        if (p2 == 1) video_on = 0;
        if (p1 == 1) video_on = card_open;
        return 1;
    case 156: crop_x = p1; crop_y = p2; crop_w = p3; crop_h = p4; return 1;   /* VC_SetCropParameters */
    case 152: return crop_w;
    case 153: return crop_h;
    case 250: rotation = p1; return 1;                         /* VC_RotateLiveDisplay */
    case 18: scale_w = p1; scale_h = p2; return 1;             /* VC_ScaleCapturedImage */
    case 110: live_red = p1; return 1;
    case 111: live_blue = p1; return 1;
    case 112: live_color = p1; return 1;
    case 113: flash_red = p1; return 1;
    case 114: flash_blue = p1; return 1;
    case 115: flash_color = p1; return 1;
    case 31: return live_red;
    case 32: return live_blue;
    case 33: return live_color;
    case 34: return flash_red;
    case 35: return flash_blue;
    case 36: return flash_color;
    case 5: flash_iris = p1; return 1;                         /* VC_SetFlashIrisLevel */
    case 39: return flash_iris;
    case 132: live_brightness = p1; return 1;                  /* VC_SetLiveBrightness */
    case 133: return live_brightness;
    case 42: live_brightness = clamp(live_brightness + 1, 0, 15); return 1;   /* VC_LiveIrisUp */
    case 43: live_brightness = clamp(live_brightness - 1, 0, 15); return 1;   /* VC_LiveIrisDown */
    case 120: fg_sharpness = p1; return 1;                     /* VC_SetFrameGrabberSharpness */
    case 131: return fg_sharpness;
    case 130: return capture_sharpness;
    case 119: flash_correction = p1; return 1;                 /* VC_SetFlashColorCorrectionType */
    case 157: return flash_correction;
    case 118: auto_white = 1; return 1;                        /* VC_AutoWhite */
    case 134: return auto_white;
    case 27:                                                    /* VC_SetPreviewDefaults */
        live_red = live_blue = 0; live_color = 72; fg_sharpness = 3; auto_white = 0;
        return 1;
    case 28: flash_red = flash_blue = 0; flash_color = 69; return 1;   /* VC_SetFlashDefaults */
    case 230: zoom_array = p1; return 1;                       /* VC_ZoomArray */
    case 158: return zoom_array;
    case 303: settle(); motion = 0; zoom = clamp(p1, 0, ZOOM_MAX); return 1;   /* VC_SetZoomPosition */
    case 300: settle(); return zoom;
    case 301: settle(); return pan;
    case 302: settle(); return tilt;
    case 304: pan += p1; tilt += p2; return 1;                 /* VC_SetPTZPosition */
    case 305: settle(); motion = 0; pan = tilt = 0; return 1;  /* VC_SetPanTiltCenter */
    case 15: stop('z'); return 1;                              /* VC_ZoomStop */
    case 12: stop('p'); return 1;                              /* VC_PanTiltStop */
    case 4: case 7: return capture(p1, p2 == 1, p4, msg == 7, NULL);   /* VC_LiveCapture, VC_FlashCapture */
    case 22: return still.kept ? 1 : -2;                       /* VC_DisplayCapture */
    case 23: return save_still();                              /* VC_SaveCapturedImage */
    case 24: red_paint = p1; blue_paint = p2; return still.kept ? 1 : -2;   /* VC_ColorCorrectImage */
    case 135: return red_paint;
    case 136: return blue_paint;
    case 25: drop_still(); return 1;                           /* VC_DiscardPreviewImage */
    }
    if (motion_rate(msg, &axis)) {
        settle();
        motion = msg; motion_since = now_ms();
        return 1;
    }
    return -1;
}

int VALCam_Control(int msg, int p1, int p2, int p3, int p4)
{
    int r = control(msg, p1, p2, p3, p4);
    fprintf(stderr, "USB_SDK: VALCam_Control(%d, %d, %d, %d, %d) = %d\n", msg, p1, p2, p3, p4, r);
    return r;
}

int VALCam_ReadReturnParameters(struct return_values *v)
{
    v->LiveRed = live_red; v->LiveBlue = live_blue; v->LiveColor = live_color;
    v->FlashRed = flash_red; v->FlashBlue = flash_blue; v->FlashColor = flash_color;
    v->FlashIris = flash_iris; v->Sharpness = capture_sharpness; v->FGSharpness = fg_sharpness;
    v->AutoWhite = auto_white; v->RedPaint = red_paint; v->BluePaint = blue_paint;
    v->CropStartX = crop_x; v->CropStartY = crop_y; v->CaptureCropHeight = crop_h;
    v->FlashCorrection = flash_correction; v->ZoomArray = zoom_array; v->LiveIrisLevel = live_brightness;
    fprintf(stderr, "USB_SDK: VALCam_ReadReturnParameters() = 1\n");
    return 1;
}

int VALCam_Capture(struct capture_configuration *c)
{
    int r = capture(c->Sharpness, c->PreviewCapture == 1, c->CaptureType, c->FlashOn == 1, c->FileName);
    fprintf(stderr, "USB_SDK: VALCam_Capture(%d, %d, %s, %d, %d, %d) = %d\n", c->Sharpness, c->PreviewCapture,
            c->FileName ? c->FileName : "(null)", c->CaptureType, c->JpgCompression, c->FlashOn, r);
    return r;
}

/* Finds a face when the file exists; the eyes lie further apart as the zoom array grows. */
void VALCam_FaceFinder(struct face_finder *f)
{
    f->FaceFound = f->FileName && access(f->FileName, F_OK) == 0;
    f->EyeDistance = f->FaceFound ? 60.0f + 2.0f * zoom_array : 0.0f;
    fprintf(stderr, "USB_SDK: VALCam_FaceFinder(%s) = %d, %.1f\n", f->FileName ? f->FileName : "(null)",
            f->FaceFound, f->EyeDistance);
}

/* User32: 0 and 1 are the width and height of the X screen. */
int GetSystemMetrics(int index)
{
    int r = 0;
    void *d = XOpenDisplay(NULL);
    if (d) {
        if (index == 0) r = XDisplayWidth(d, XDefaultScreen(d));
        if (index == 1) r = XDisplayHeight(d, XDefaultScreen(d));
        XCloseDisplay(d);
    }
    fprintf(stderr, "USB_SDK: GetSystemMetrics(%d) = %d\n", index, r);
    return r;
}

/* kernel32: 0 on success, else the handle. */
int GlobalFree(int handle)
{
    int r = free_block(handle) ? 0 : handle;
    fprintf(stderr, "USB_SDK: GlobalFree(%d) = %d\n", handle, r);
    return r;
}

/* Gdi32: 1 on success. */
int DeleteObject(int handle)
{
    int r = free_block(handle);
    fprintf(stderr, "USB_SDK: DeleteObject(%d) = %d\n", handle, r);
    return r;
}
