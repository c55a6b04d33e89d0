/* Stand-in for the Windows ODBC driver "Microsoft Excel Driver" that the built-in parts dialog (Fensarex.StrakonDialogs SahPartsDialog)
 * connects to with "Driver={Microsoft Excel Driver (...)};DriverId=790;Dbq=<workbook>;DefaultDir=<folder>".
 * It exports SQLDriverConnect only: the workbook named by Dbq (keys in any case, '\' read as '/') is opened through
 * Debian's SQLite ODBC driver as "Database=<workbook>", so the workbook here is a SQLite database whose tables are
 * named as the sheets ([Parts$]). The library is linked against that driver (libsqlite3odbc.so), so unixODBC finds
 * every other ODBC call of the driver through this library. out/odbcinst.ini registers it under both driver names
 * the dialog uses. */
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

typedef short (*DriverConnect)(void *, void *, unsigned char *, short, unsigned char *, short, short *, unsigned short);

short SQLDriverConnect(void *hdbc, void *hwnd, unsigned char *in, short inLength, unsigned char *out, short outMax,
	short *outLength, unsigned short completion)
{
	char text[4096], database[4200] = "Database=";
	size_t length = inLength < 0 ? strlen((char *)in) : (size_t)inLength;
	if (length >= sizeof text)
		length = sizeof text - 1;
	memcpy(text, in, length);
	text[length] = 0;
	for (char *key = text; key && *key; key = strchr(key, ';') ? strchr(key, ';') + 1 : NULL)
	{
		while (*key == ' ')
			key++;
		if (strncasecmp(key, "Dbq=", 4) == 0)
		{
			size_t end = strlen(database);
			for (char *c = key + 4; *c && *c != ';'; c++)
				database[end++] = *c == '\\' ? '/' : *c;
			database[end] = 0;
		}
	}
	/* the driver's own SQLDriverConnect, not this one: looked up in the driver library this one is linked to */
	void *driver = dlopen("libsqlite3odbc.so", RTLD_LAZY | RTLD_NOLOAD);
	DriverConnect connect = driver ? (DriverConnect)dlsym(driver, "SQLDriverConnect") : NULL;
	if (!connect)
		return -1;
	return connect(hdbc, hwnd, (unsigned char *)database, (short)strlen(database), out, outMax, outLength, completion);
}
