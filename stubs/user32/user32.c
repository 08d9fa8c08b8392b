/* Stand-in for the two user32.dll functions that MainForm.BitmapToCursor calls (Mono has no user32):
 * GetIconInfo hands the icon from Bitmap.GetHicon back as the icon's colour and mask bitmaps, and
 * CreateIconIndirect hands that icon back as the cursor, which Mono's new Cursor(handle) takes.
 * The hotspot is not applied. Built by velmelix.csproj with gcc into libuser32.so; velmelix.exe.config
 * maps user32.dll to it. */
typedef struct
{
	int fIcon;
	int xHotspot;
	int yHotspot;
	void *hbmMask;
	void *hbmColor;
} ICONINFO;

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
	return piconinfo == 0 ? 0 : piconinfo->hbmColor;
}
