/* Stand-in for the host's native data library dkse-x64.dll (the host program is not part of this tree).
 * This is its generic object store; gen_entries.py writes the exported entry points, which call the helpers below.
 * A handle (the IntPtr the managed wrappers hold) is a shared pointer: a small cell pointing at a reference-counted
 * property bag. A field reads back what was set, else 0, empty, or a new empty child object. Strings and arrays
 * travel in ArrayFromC as Fensarex.StrakonInterfaces' Core.ArrayFromC and ArrayFromCSpecialization expect: size counts elements
 * (UTF-16 units for strings), a getter allocates through the struct's callback, a setter copies what it gets. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include "dkse_runtime.h"

typedef struct dk_obj dk_obj;

typedef struct dk_val {
    int kind;           /* V_NONE, V_NUM, V_DBL, V_OBJ, V_RAW, V_OBJS, V_STRS */
    int64_t i;
    double d;
    dk_obj *o;          /* V_OBJ; NULL when an empty pointer was set */
    uint64_t n;         /* element count of V_RAW, V_OBJS, V_STRS */
    size_t esz;         /* element size of V_RAW */
    void *p;            /* V_RAW: bytes; V_OBJS: dk_obj*[n]; V_STRS: dk_val[n] of V_RAW */
} dk_val;

typedef struct dk_field { const char *key; dk_val v; } dk_field;

struct dk_obj { long refs; int nf, cap; dk_field *f; };

typedef struct dk_handle { dk_obj *obj; } dk_handle;   /* the shared pointer */

enum { V_NONE, V_NUM, V_DBL, V_OBJ, V_RAW, V_OBJS, V_STRS };

static pthread_mutex_t lock_;
static pthread_once_t once_ = PTHREAD_ONCE_INIT;

static void init_lock(void)
{
    pthread_mutexattr_t a;
    pthread_mutexattr_init(&a);
    pthread_mutexattr_settype(&a, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(&lock_, &a);
}

static void lock(void) { pthread_once(&once_, init_lock); pthread_mutex_lock(&lock_); }
static void unlock(void) { pthread_mutex_unlock(&lock_); }

static void *xalloc(size_t n) { void *p = calloc(1, n ? n : 1); if (!p) abort(); return p; }

static dk_obj *obj_new(void) { dk_obj *o = xalloc(sizeof *o); o->refs = 1; return o; }
static dk_obj *obj_ref(dk_obj *o) { if (o) o->refs++; return o; }
static void obj_release(dk_obj *o);

static void val_free(dk_val *v)
{
    uint64_t k;
    if (v->kind == V_OBJ) obj_release(v->o);
    if (v->kind == V_OBJS) for (k = 0; k < v->n; ++k) obj_release(((dk_obj **)v->p)[k]);
    if (v->kind == V_STRS) for (k = 0; k < v->n; ++k) val_free(&((dk_val *)v->p)[k]);
    free(v->p);
    memset(v, 0, sizeof *v);
}

static void obj_release(dk_obj *o)
{
    int k;
    if (!o || --o->refs > 0) return;
    for (k = 0; k < o->nf; ++k) val_free(&o->f[k].v);
    free(o->f);
    free(o);
}

static dk_handle *handle_new(dk_obj *o) { dk_handle *h = xalloc(sizeof *h); h->obj = o; return h; }

static dk_obj *obj_of(void *h) { return h ? ((dk_handle *)h)->obj : NULL; }

/* The field of key, made (V_NONE) when create is set; NULL for an empty handle. */
static dk_val *field(void *h, const char *key, int create)
{
    dk_obj *o = obj_of(h);
    int k;
    if (!o) return NULL;
    for (k = 0; k < o->nf; ++k)
        if (o->f[k].key == key || strcmp(o->f[k].key, key) == 0) return &o->f[k].v;
    if (!create) return NULL;
    if (o->nf == o->cap) {
        o->cap = o->cap ? 2 * o->cap : 8;
        o->f = realloc(o->f, o->cap * sizeof *o->f);
        if (!o->f) abort();
    }
    memset(&o->f[o->nf], 0, sizeof o->f[o->nf]);
    o->f[o->nf].key = key;
    return &o->f[o->nf++].v;
}

/* ---- deep copy (makeClone); memo keeps shared children shared and ends cycles ---- */

typedef struct memo { dk_obj **from, **to; int n, cap; } memo;

static dk_obj *obj_clone(dk_obj *o, memo *m);

static void val_clone(dk_val *dst, const dk_val *src, memo *m)
{
    uint64_t k;
    *dst = *src;
    dst->p = NULL;
    if (src->kind == V_OBJ) dst->o = obj_clone(src->o, m);
    if (src->kind == V_RAW) {
        dst->p = xalloc(src->n * src->esz);
        memcpy(dst->p, src->p, src->n * src->esz);
    }
    if (src->kind == V_OBJS) {
        dst->p = xalloc(src->n * sizeof(dk_obj *));
        for (k = 0; k < src->n; ++k) ((dk_obj **)dst->p)[k] = obj_clone(((dk_obj **)src->p)[k], m);
    }
    if (src->kind == V_STRS) {
        dst->p = xalloc(src->n * sizeof(dk_val));
        for (k = 0; k < src->n; ++k) val_clone(&((dk_val *)dst->p)[k], &((dk_val *)src->p)[k], m);
    }
}

static dk_obj *obj_clone(dk_obj *o, memo *m)
{
    dk_obj *c;
    int k;
    if (!o) return NULL;
    for (k = 0; k < m->n; ++k)
        if (m->from[k] == o) return obj_ref(m->to[k]);
    c = obj_new();
    if (m->n == m->cap) {
        m->cap = m->cap ? 2 * m->cap : 16;
        m->from = realloc(m->from, m->cap * sizeof *m->from);
        m->to = realloc(m->to, m->cap * sizeof *m->to);
        if (!m->from || !m->to) abort();
    }
    m->from[m->n] = o;
    m->to[m->n++] = c;
    c->nf = c->cap = o->nf;
    c->f = xalloc(o->nf * sizeof *c->f);
    for (k = 0; k < o->nf; ++k) {
        c->f[k].key = o->f[k].key;
        val_clone(&c->f[k].v, &o->f[k].v, m);
    }
    return c;
}

/* ---- ArrayFromC ---- */

static void *arr_alloc(ArrayFromC *a, uint64_t bytes)
{
    /* never a null buffer: managed code reads a null data pointer as a null result, not an empty one */
    if (bytes == 0) bytes = 1;
    return a->callback ? a->callback(bytes) : malloc(bytes);
}

static void raw_out(ArrayFromC *a, const void *p, uint64_t n, size_t esz)
{
    a->data = arr_alloc(a, n * esz);
    a->size = n;
    if (n) memcpy(a->data, p, n * esz);
}

static void raw_in(dk_val *v, const ArrayFromC *a, size_t esz)
{
    uint64_t n = a->data ? a->size : 0;
    v->kind = V_RAW;
    v->esz = esz;
    v->n = n;
    v->p = xalloc(n * esz);
    if (n) memcpy(v->p, a->data, n * esz);
}

static size_t elem_size(int kind) { return kind == DK_CHARS ? 2 : kind == DK_INT ? 4 : 8; }

/* ---- what the generated entry points call ---- */

void *dk_make(void) { void *h; lock(); h = handle_new(obj_new()); unlock(); return h; }

void *dk_make_empty(void) { void *h; lock(); h = handle_new(NULL); unlock(); return h; }

void *dk_make_copy(void *h) { void *r; lock(); r = handle_new(obj_ref(obj_of(h))); unlock(); return r; }

void *dk_make_clone(void *h)
{
    memo m = { 0 };
    void *r;
    lock();
    r = handle_new(obj_clone(obj_of(h), &m));
    free(m.from);
    free(m.to);
    unlock();
    return r;
}

int32_t dk_is_empty(void *h) { int32_t r; lock(); r = obj_of(h) == NULL; unlock(); return r; }

void dk_destroy(void *h)
{
    if (!h) return;
    lock();
    obj_release(obj_of(h));
    free(h);
    unlock();
}

int64_t dk_get_num(void *h, const char *key)
{
    dk_val *v;
    int64_t r = 0;
    lock();
    v = field(h, key, 0);
    if (v && v->kind == V_NUM) r = v->i;
    unlock();
    return r;
}

void dk_set_num(void *h, const char *key, int64_t x)
{
    dk_val *v;
    lock();
    v = field(h, key, 1);
    if (v) { val_free(v); v->kind = V_NUM; v->i = x; }
    unlock();
}

double dk_get_dbl(void *h, const char *key)
{
    dk_val *v;
    double r = 0;
    lock();
    v = field(h, key, 0);
    if (v && v->kind == V_DBL) r = v->d;
    unlock();
    return r;
}

void dk_set_dbl(void *h, const char *key, double x)
{
    dk_val *v;
    lock();
    v = field(h, key, 1);
    if (v) { val_free(v); v->kind = V_DBL; v->d = x; }
    unlock();
}

/* A child object: a new handle to the stored one; never set, a new empty child is stored first. */
void *dk_get_obj(void *h, const char *key)
{
    dk_val *v;
    void *r = NULL;
    lock();
    v = field(h, key, 1);
    if (v && v->kind != V_OBJ) { val_free(v); v->kind = V_OBJ; v->o = obj_new(); }
    if (v && v->o) r = handle_new(obj_ref(v->o));
    unlock();
    return r;
}

void dk_set_obj(void *h, const char *key, void *child)
{
    dk_val *v;
    dk_obj *c;
    lock();
    v = field(h, key, 1);
    if (v) {
        c = obj_ref(obj_of(child));
        val_free(v);
        v->kind = V_OBJ;
        v->o = c;
    }
    unlock();
}

void dk_get_arr(ArrayFromC *ret, void *h, const char *key, int kind)
{
    dk_val *v;
    uint64_t k, n;
    lock();
    v = field(h, key, 0);
    if (kind == DK_OBJS) {
        n = v && v->kind == V_OBJS ? v->n : 0;
        ret->data = arr_alloc(ret, n * sizeof(void *));
        ret->size = n;
        for (k = 0; k < n; ++k) {
            dk_obj *o = ((dk_obj **)v->p)[k];
            ((void **)ret->data)[k] = o ? handle_new(obj_ref(o)) : NULL;
        }
    } else if (kind == DK_STRS) {
        n = v && v->kind == V_STRS ? v->n : 0;
        ret->data = arr_alloc(ret, n * sizeof(ArrayFromC));
        ret->size = n;
        for (k = 0; k < n; ++k) {
            ArrayFromC *s = &((ArrayFromC *)ret->data)[k];
            dk_val *sv = &((dk_val *)v->p)[k];
            s->callback = ret->callback;
            raw_out(s, sv->p, sv->n, 2);
        }
    } else if (v && v->kind == V_RAW) {
        raw_out(ret, v->p, v->n, v->esz);
    } else {
        raw_out(ret, NULL, 0, elem_size(kind));
    }
    unlock();
}

void dk_set_arr(void *h, const char *key, int kind, ArrayFromC a)
{
    dk_val *v;
    uint64_t k, n = a.data ? a.size : 0;
    lock();
    v = field(h, key, 1);
    if (v) {
        val_free(v);
        if (kind == DK_OBJS) {
            v->kind = V_OBJS;
            v->n = n;
            v->p = xalloc(n * sizeof(dk_obj *));
            for (k = 0; k < n; ++k) ((dk_obj **)v->p)[k] = obj_ref(obj_of(((void **)a.data)[k]));
        } else if (kind == DK_STRS) {
            v->kind = V_STRS;
            v->n = n;
            v->p = xalloc(n * sizeof(dk_val));
            for (k = 0; k < n; ++k) raw_in(&((dk_val *)v->p)[k], &((ArrayFromC *)a.data)[k], 2);
        } else {
            raw_in(v, &a, elem_size(kind));
        }
    }
    unlock();
}

/* ---- list fields: a list holds shared pointers to its items ---- */

static dk_val *list(void *h, const char *key)
{
    dk_val *v = field(h, key, 1);
    if (v && v->kind != V_OBJS) { val_free(v); v->kind = V_OBJS; }
    return v;
}

void dk_list_insert(void *h, const char *key, int32_t idx, void *item)
{
    dk_val *v;
    lock();
    v = list(h, key);
    if (v && idx >= 0 && (uint64_t)idx <= v->n) {
        dk_obj **p = realloc(v->p, (v->n + 1) * sizeof *p);
        if (!p) abort();
        memmove(p + idx + 1, p + idx, (v->n - idx) * sizeof *p);
        p[idx] = obj_ref(obj_of(item));
        v->p = p;
        v->n++;
    }
    unlock();
}

void dk_list_add(void *h, const char *key, void *item)
{
    dk_val *v;
    lock();
    v = list(h, key);
    if (v) dk_list_insert(h, key, (int32_t)v->n, item);
    unlock();
}

void dk_list_remove_at(void *h, const char *key, int32_t idx)
{
    dk_val *v;
    lock();
    v = list(h, key);
    if (v && idx >= 0 && (uint64_t)idx < v->n) {
        dk_obj **p = v->p;
        obj_release(p[idx]);
        memmove(p + idx, p + idx + 1, (v->n - idx - 1) * sizeof *p);
        v->n--;
    }
    unlock();
}

int32_t dk_list_remove(void *h, const char *key, void *item)
{
    dk_val *v;
    uint64_t k;
    int32_t r = 0;
    lock();
    v = list(h, key);
    for (k = 0; v && k < v->n; ++k)
        if (((dk_obj **)v->p)[k] == obj_of(item)) { dk_list_remove_at(h, key, (int32_t)k); r = 1; break; }
    unlock();
    return r;
}

void dk_list_resize(void *h, const char *key, int32_t n)
{
    dk_val *v;
    lock();
    v = list(h, key);
    while (v && n >= 0 && v->n > (uint64_t)n) dk_list_remove_at(h, key, (int32_t)v->n - 1);
    while (v && n >= 0 && v->n < (uint64_t)n) {
        void *item = handle_new(obj_new());
        dk_list_insert(h, key, (int32_t)v->n, item);
        dk_destroy(item);
    }
    unlock();
}

void dk_list_clear(void *h, const char *key)
{
    dk_val *v;
    lock();
    v = list(h, key);
    while (v && v->n) dk_list_remove_at(h, key, (int32_t)v->n - 1);
    unlock();
}
