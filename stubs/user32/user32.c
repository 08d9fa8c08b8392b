/* Stand-in for the two user32.dll functions that MainForm.BitmapToCursor calls (Mono has no user32).
 * GetIconInfo hands the icon from Bitmap.GetHicon (a libgdiplus bitmap under Mono) back as the icon's colour and
 * mask bitmaps. CreateIconIndirect makes an X cursor from that bitmap's pixels with the hotspot asked for
 * (libXcursor, on the X display in DISPLAY); Mono's new Cursor(handle) uses an X cursor as its handle. When X or
 * libXcursor cannot be had it hands the icon back, as the cursor's handle.
 * Built by velmelix.csproj with gcc into libuser32.so; velmelix.exe.config maps user32.dll to it. */
#include <dlfcn.h>

typedef struct
{
	int fIcon;
	int xHotspot;
	int yHotspot;
	void *hbmMask;
	void *hbmColor;
} ICONINFO;

typedef struct
{
	unsigned int version, size, width, height, xhot, yhot, delay;
	unsigned int *pixels;
} XcursorImage;

static void *display;

static void *sym(const char *p_library, const char *p_name)
{
	void *library = dlopen(p_library, RTLD_LAZY);
	return library == 0 ? 0 : dlsym(library, p_name);
}

int GetIconInfo(void *hIcon, ICONINFO *pIconInfo)
{
	if (hIcon == 0 || pIconInfo == 0) return 0;
	pIconInfo->fIcon = 1;
	pIconInfo->xHotspot = 0;
	pIconInfo->yHotspot = 0;
	pIconInfo->hbmMask = hIcon;
	pIconInfo->hbmColor = hIcon;
	return 1;
}

void *CreateIconIndirect(ICONINFO *piconinfo)
{
	int (*imageWidth)(void *, unsigned int *) = sym("libgdiplus.so.0", "GdipGetImageWidth");
	int (*imageHeight)(void *, unsigned int *) = sym("libgdiplus.so.0", "GdipGetImageHeight");
	int (*getPixel)(void *, int, int, unsigned int *) = sym("libgdiplus.so.0", "GdipBitmapGetPixel");
	void *(*openDisplay)(const char *) = sym("libX11.so.6", "XOpenDisplay");
	int (*sync)(void *, int) = sym("libX11.so.6", "XSync");
	XcursorImage *(*imageCreate)(int, int) = sym("libXcursor.so.1", "XcursorImageCreate");
	unsigned long (*loadCursor)(void *, const XcursorImage *) = sym("libXcursor.so.1", "XcursorImageLoadCursor");
	void (*imageDestroy)(XcursorImage *) = sym("libXcursor.so.1", "XcursorImageDestroy");
	unsigned int width = 0, height = 0, x, y, argb, a;
	XcursorImage *image;
	unsigned long cursor;

	if (piconinfo == 0) return 0;
	if (!imageWidth || !imageHeight || !getPixel || !openDisplay || !sync || !imageCreate || !loadCursor || !imageDestroy) return piconinfo->hbmColor;
	if (display == 0) display = openDisplay(0);
	if (display == 0 || imageWidth(piconinfo->hbmColor, &width) != 0 || imageHeight(piconinfo->hbmColor, &height) != 0
		|| width == 0 || height == 0 || (image = imageCreate(width, height)) == 0) return piconinfo->hbmColor;
	image->xhot = piconinfo->xHotspot < 0 ? 0 : piconinfo->xHotspot >= (int)width ? width - 1 : piconinfo->xHotspot;
	image->yhot = piconinfo->yHotspot < 0 ? 0 : piconinfo->yHotspot >= (int)height ? height - 1 : piconinfo->yHotspot;
	for (y = 0; y < height; y++)
		for (x = 0; x < width; x++)
		{
			argb = 0;
			getPixel(piconinfo->hbmColor, x, y, &argb);
			a = argb >> 24; /* Xcursor takes premultiplied alpha */
			image->pixels[y * width + x] = (a << 24) | (((argb >> 16) & 255) * a / 255) << 16 | (((argb >> 8) & 255) * a / 255) << 8 | ((argb & 255) * a / 255);
		}
	cursor = loadCursor(display, image);
	imageDestroy(image);
	sync(display, 0); /* the cursor exists before Mono's own X connection uses it */
	return cursor == 0 ? piconinfo->hbmColor : (void *)cursor;
}
