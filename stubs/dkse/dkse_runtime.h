/* Stand-in for the host's native data library dkse-x64.dll: the object store the generated entry points call
 * (see dkse_runtime.c and gen_entries.py). */
#ifndef DKSE_RUNTIME_H
#define DKSE_RUNTIME_H
#include <stdint.h>

/* Fensarex.StrakonInterfaces.Core.ArrayFromC, Pack=1: element count, buffer, allocator the buffer comes from. */
typedef struct __attribute__((packed)) ArrayFromC {
    uint64_t size;
    void *data;
    void *(*callback)(uint64_t numBytes);
} ArrayFromC;

/* element kinds of an ArrayFromC field */
enum { DK_CHARS = 100, DK_INT, DK_DOUBLE, DK_LONG, DK_PTRS, DK_OBJS = 200, DK_STRS };

void *dk_make(void);
void *dk_make_empty(void);
void *dk_make_copy(void *h);
void *dk_make_clone(void *h);
int32_t dk_is_empty(void *h);
void dk_destroy(void *h);
int64_t dk_get_num(void *h, const char *key);
void dk_set_num(void *h, const char *key, int64_t x);
double dk_get_dbl(void *h, const char *key);
void dk_set_dbl(void *h, const char *key, double x);
void *dk_get_obj(void *h, const char *key);
void dk_set_obj(void *h, const char *key, void *child);
void dk_get_arr(ArrayFromC *ret, void *h, const char *key, int kind);
void dk_set_arr(void *h, const char *key, int kind, ArrayFromC a);
void dk_list_add(void *h, const char *key, void *item);
void dk_list_insert(void *h, const char *key, int32_t idx, void *item);
int32_t dk_list_remove(void *h, const char *key, void *item);
void dk_list_remove_at(void *h, const char *key, int32_t idx);
void dk_list_resize(void *h, const char *key, int32_t n);
void dk_list_clear(void *h, const char *key);

#endif
