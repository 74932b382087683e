/* Stand-in for the report DLL (a renderer that can't be had here): PrintReport writes what it was asked to print
   (file, type and the three SQLs) to "<file>.txt" in the print folder, and answers 1, or 0 when it can't write. */
#include <stdio.h>

int PrintReport(const char *path, const char *filePath, const char *file, const char *sql, const char *sql1,
                const char *fileType, const char *sql2)
{
    char name[4096];
    FILE *out;
    snprintf(name, sizeof name, "%s/%s.txt", path, file);
    out = fopen(name, "w");
    if (out == NULL)
        return 0;
    fprintf(out, "file=%s/%s\ntype=%s\nsql=%s\nsql1=%s\nsql2=%s\n", filePath, file, fileType, sql, sql1, sql2);
    fclose(out);
    return 1;
}
