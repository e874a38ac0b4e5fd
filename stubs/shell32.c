/* Stand-in for Windows' shell32 SHGetFileInfo: hands back a blank 16x16 GDI+ bitmap as the small icon (hIcon). */
#include <dlfcn.h>
#include <stddef.h>

typedef int (*CreateBitmap)(int, int, int, int, unsigned char *, void **);

void *SHGetFileInfo(const void *path, unsigned attributes, void **info, unsigned size, unsigned flags)
{
	void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
	CreateBitmap create = gdiplus ? (CreateBitmap)dlsym(gdiplus, "GdipCreateBitmapFromScan0") : NULL;
	void *bitmap = NULL;
	if (create)
		create(16, 16, 0, 0x26200A, NULL, &bitmap);
	info[0] = bitmap;
	return bitmap;
}
