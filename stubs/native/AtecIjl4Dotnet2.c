/*
 * Stand-in for the outside native DLL AtecIjl4Dotnet2 that Mellatec.Server.Image's
 * ImageProcessor calls, written over libjpeg(-turbo). It has the Cpp* routines that the
 * wrappers call: read a JPEG fitted to a view size, rotate it by quarter turns, change its
 * brightness and contrast, and put a user's photo under a border image through a mask. A result
 * goes to a JPEG file, or as JPEG bytes into a global memory handle of the kernel32 stand-in
 * (GlobalAlloc), which the caller reads with GlobalSize/GlobalLock and frees with GlobalFree.
 * Functions return 1 on success and 0 on failure.
 */
#include <setjmp.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <jpeglib.h>

uint32_t GlobalAlloc(uint32_t flags, uint32_t size);
void *GlobalLock(uint32_t h);
int GlobalUnlock(uint32_t h);

typedef struct { int w, h; unsigned char *rgb; } Img;

typedef struct { struct jpeg_error_mgr mgr; jmp_buf jump; } ErrMgr;

static void on_error(j_common_ptr cinfo)
{
    longjmp(((ErrMgr *)cinfo->err)->jump, 1);
}

static FILE *open_file(const char *path, const char *mode)
{
    char *p = strdup(path), *c;
    FILE *f;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    f = fopen(p, mode);
    free(p);
    return f;
}

static void img_free(Img *img)
{
    free(img->rgb);
    img->rgb = NULL;
}

static int img_new(Img *img, int w, int h)
{
    img->w = w;
    img->h = h;
    img->rgb = calloc((size_t)w * h, 3);
    return img->rgb != NULL;
}

static int read_jpeg(const char *path, Img *img)
{
    struct jpeg_decompress_struct cinfo;
    ErrMgr err;
    JSAMPROW row;
    FILE *f = open_file(path, "rb");
    img->rgb = NULL;
    if (!f) return 0;
    cinfo.err = jpeg_std_error(&err.mgr);
    err.mgr.error_exit = on_error;
    if (setjmp(err.jump)) {
        jpeg_destroy_decompress(&cinfo);
        fclose(f);
        img_free(img);
        return 0;
    }
    jpeg_create_decompress(&cinfo);
    jpeg_stdio_src(&cinfo, f);
    jpeg_read_header(&cinfo, TRUE);
    cinfo.out_color_space = JCS_RGB;
    jpeg_start_decompress(&cinfo);
    if (!img_new(img, cinfo.output_width, cinfo.output_height)) longjmp(err.jump, 1);
    while (cinfo.output_scanline < cinfo.output_height) {
        row = img->rgb + (size_t)cinfo.output_scanline * img->w * 3;
        jpeg_read_scanlines(&cinfo, &row, 1);
    }
    jpeg_finish_decompress(&cinfo);
    jpeg_destroy_decompress(&cinfo);
    fclose(f);
    return 1;
}

/* Encodes into a file when path is set, otherwise into a new global memory handle. */
static int write_jpeg(const Img *img, int quality, const char *path, uint32_t *handle)
{
    struct jpeg_compress_struct cinfo;
    ErrMgr err;
    JSAMPROW row;
    unsigned char *mem = NULL;
    unsigned long size = 0;
    FILE *f = NULL;
    if (path && !(f = open_file(path, "wb"))) return 0;
    cinfo.err = jpeg_std_error(&err.mgr);
    err.mgr.error_exit = on_error;
    if (setjmp(err.jump)) {
        jpeg_destroy_compress(&cinfo);
        if (f) fclose(f);
        free(mem);
        return 0;
    }
    jpeg_create_compress(&cinfo);
    if (f) jpeg_stdio_dest(&cinfo, f);
    else jpeg_mem_dest(&cinfo, &mem, &size);
    cinfo.image_width = img->w;
    cinfo.image_height = img->h;
    cinfo.input_components = 3;
    cinfo.in_color_space = JCS_RGB;
    jpeg_set_defaults(&cinfo);
    jpeg_set_quality(&cinfo, quality, TRUE);
    jpeg_start_compress(&cinfo, TRUE);
    while (cinfo.next_scanline < cinfo.image_height) {
        row = img->rgb + (size_t)cinfo.next_scanline * img->w * 3;
        jpeg_write_scanlines(&cinfo, &row, 1);
    }
    jpeg_finish_compress(&cinfo);
    jpeg_destroy_compress(&cinfo);
    if (f) {
        fclose(f);
        return 1;
    }
    *handle = GlobalAlloc(0, (uint32_t)size);
    if (*handle == 0) {
        free(mem);
        return 0;
    }
    memcpy(GlobalLock(*handle), mem, size);
    GlobalUnlock(*handle);
    free(mem);
    return 1;
}

/* The size with w:h's aspect that fits inside (cover == 0) or covers (cover != 0) vw x vh. */
static void fit_size(int w, int h, int vw, int vh, int cover, int *ow, int *oh)
{
    int fit_w = (long long)w * vh > (long long)h * vw;
    if (cover) fit_w = !fit_w;
    if (fit_w) {
        *ow = vw;
        *oh = (int)((long long)h * vw / w);
    } else {
        *oh = vh;
        *ow = (int)((long long)w * vh / h);
    }
    if (*ow < 1) *ow = 1;
    if (*oh < 1) *oh = 1;
}

/* Bilinear resampling of src into a new w x h image. */
static int resize(const Img *src, int w, int h, Img *dst)
{
    int x, y, c;
    if (!img_new(dst, w, h)) return 0;
    for (y = 0; y < h; y++) {
        float fy = (y + 0.5f) * src->h / h - 0.5f;
        int y0 = fy < 0 ? 0 : (int)fy, y1 = y0 + 1 < src->h ? y0 + 1 : y0;
        float ay = fy < 0 ? 0 : fy - y0;
        for (x = 0; x < w; x++) {
            float fx = (x + 0.5f) * src->w / w - 0.5f;
            int x0 = fx < 0 ? 0 : (int)fx, x1 = x0 + 1 < src->w ? x0 + 1 : x0;
            float ax = fx < 0 ? 0 : fx - x0;
            for (c = 0; c < 3; c++) {
                float top = src->rgb[((size_t)y0 * src->w + x0) * 3 + c] * (1 - ax) + src->rgb[((size_t)y0 * src->w + x1) * 3 + c] * ax;
                float bot = src->rgb[((size_t)y1 * src->w + x0) * 3 + c] * (1 - ax) + src->rgb[((size_t)y1 * src->w + x1) * 3 + c] * ax;
                dst->rgb[((size_t)y * w + x) * 3 + c] = (unsigned char)(top * (1 - ay) + bot * ay + 0.5f);
            }
        }
    }
    return 1;
}

/* Replaces img by its copy fitted inside vw x vh. */
static int fit_into(Img *img, int vw, int vh)
{
    Img out;
    int w, h;
    fit_size(img->w, img->h, vw, vh, 0, &w, &h);
    if (w == img->w && h == img->h) return 1;
    if (!resize(img, w, h, &out)) return 0;
    img_free(img);
    *img = out;
    return 1;
}

/* Writes the result and frees it. */
static int finish(Img *img, int quality, const char *path, uint32_t *handle)
{
    int ok = write_jpeg(img, quality, path, handle);
    img_free(img);
    return ok;
}

int CppReadJpgWithSizeToJpgBuf(const char *path, int32_t vw, int32_t vh, int32_t *aw, int32_t *ah,
                               uint32_t *handle, int32_t quality)
{
    Img img;
    if (!read_jpeg(path, &img)) return 0;
    if (!fit_into(&img, vw, vh)) {
        img_free(&img);
        return 0;
    }
    *aw = img.w;
    *ah = img.h;
    return finish(&img, quality, NULL, handle);
}

/* Quarter turns clockwise (90, 180 or 270), then fitted into the view size. */
static int rotate(const char *src, int degree, int vw, int vh, const char *dst, uint32_t *handle, int quality)
{
    Img in, out;
    int x, y, sx, sy;
    degree = ((degree % 360) + 360) % 360;
    if (degree % 90 != 0 || !read_jpeg(src, &in)) return 0;
    if (!img_new(&out, degree == 180 || degree == 0 ? in.w : in.h, degree == 180 || degree == 0 ? in.h : in.w)) {
        img_free(&in);
        return 0;
    }
    for (y = 0; y < out.h; y++) {
        for (x = 0; x < out.w; x++) {
            switch (degree) {
            case 90: sx = y; sy = in.h - 1 - x; break;
            case 180: sx = in.w - 1 - x; sy = in.h - 1 - y; break;
            case 270: sx = in.w - 1 - y; sy = x; break;
            default: sx = x; sy = y; break;
            }
            memcpy(out.rgb + ((size_t)y * out.w + x) * 3, in.rgb + ((size_t)sy * in.w + sx) * 3, 3);
        }
    }
    img_free(&in);
    if (!fit_into(&out, vw, vh)) {
        img_free(&out);
        return 0;
    }
    return finish(&out, quality, dst, handle);
}

int CppRotateImageToJpgBuf(const char *src, int32_t degree, int32_t vw, int32_t vh, uint32_t *handle, int32_t quality)
{
    return rotate(src, degree, vw, vh, NULL, handle, quality);
}

int CppRotateImageToFile(const char *src, int32_t degree, int32_t vw, int32_t vh, const char *dst, int32_t quality)
{
    return rotate(src, degree, vw, vh, dst, NULL, quality);
}

/* bright is added to every channel (-255..255); contrast in percent (-100..100) stretches the
 * values away from or towards the middle grey. The result is fitted into the view size. */
static int brightness(const char *src, int bright, int contrast, int vw, int vh, const char *dst, uint32_t *handle, int quality)
{
    Img img;
    size_t i;
    int v;
    if (!read_jpeg(src, &img)) return 0;
    for (i = 0; i < (size_t)img.w * img.h * 3; i++) {
        v = (img.rgb[i] - 128) * (100 + contrast) / 100 + 128 + bright;
        img.rgb[i] = (unsigned char)(v < 0 ? 0 : v > 255 ? 255 : v);
    }
    if (!fit_into(&img, vw, vh)) {
        img_free(&img);
        return 0;
    }
    return finish(&img, quality, dst, handle);
}

int CppChangeImageBrightnessToJpgBuf(const char *src, int32_t bright, int32_t contrast, int32_t vw, int32_t vh,
                                     uint32_t *handle, int32_t quality)
{
    return brightness(src, bright, contrast, vw, vh, NULL, handle, quality);
}

int CppChangeImageBrightnessToFile(const char *src, int32_t bright, int32_t contrast, int32_t vw, int32_t vh,
                                   const char *dst, int32_t quality)
{
    return brightness(src, bright, contrast, vw, vh, dst, NULL, quality);
}

/* The border and the mask are stretched to the view size; the user's photo is scaled by scale
 * and placed with its top-left corner at (x, y), or, with autopos, scaled to cover the view and
 * centred. Each output pixel is photo * mask + border * (1 - mask), the mask read as grey. */
static int render(const char *usr, const char *bdr, const char *mask, int vw, int vh, int autopos,
                  float x, float y, float scale, const char *dst, uint32_t *handle, int quality)
{
    Img u, b, m, ub, bb, mb, out;
    int ok = 0, w, h, px, py, c;
    u.rgb = b.rgb = m.rgb = ub.rgb = bb.rgb = mb.rgb = out.rgb = NULL;
    if (vw <= 0 || vh <= 0 || !read_jpeg(usr, &u) || !read_jpeg(bdr, &b) || !read_jpeg(mask, &m)) goto done;
    if (autopos) {
        fit_size(u.w, u.h, vw, vh, 1, &w, &h);
        x = (vw - w) / 2.0f;
        y = (vh - h) / 2.0f;
    } else {
        w = (int)(u.w * scale + 0.5f);
        h = (int)(u.h * scale + 0.5f);
    }
    if (w < 1 || h < 1 || !resize(&u, w, h, &ub) || !resize(&b, vw, vh, &bb) || !resize(&m, vw, vh, &mb)
        || !img_new(&out, vw, vh)) goto done;
    for (py = 0; py < vh; py++) {
        for (px = 0; px < vw; px++) {
            size_t o = ((size_t)py * vw + px) * 3;
            int ux = px - (int)x, uy = py - (int)y;
            int a = (mb.rgb[o] * 299 + mb.rgb[o + 1] * 587 + mb.rgb[o + 2] * 114) / 1000;
            for (c = 0; c < 3; c++) {
                int photo = (ux >= 0 && uy >= 0 && ux < w && uy < h) ? ub.rgb[((size_t)uy * w + ux) * 3 + c] : 255;
                out.rgb[o + c] = (unsigned char)((photo * a + bb.rgb[o + c] * (255 - a) + 127) / 255);
            }
        }
    }
    ok = write_jpeg(&out, quality, dst, handle);
done:
    img_free(&u); img_free(&b); img_free(&m);
    img_free(&ub); img_free(&bb); img_free(&mb); img_free(&out);
    return ok;
}

int CppRenderUserBorderToFile(const char *usr, const char *bdr, const char *mask, const char *dst,
                              int16_t vw, int16_t vh, float x, float y, float scale, int32_t quality)
{
    return render(usr, bdr, mask, vw, vh, 0, x, y, scale, dst, NULL, quality);
}

int CppRenderUserBorderToJpgBuf(const char *usr, const char *bdr, const char *mask, uint32_t *handle,
                                int16_t vw, int16_t vh, float x, float y, float scale, int32_t quality)
{
    return render(usr, bdr, mask, vw, vh, 0, x, y, scale, NULL, handle, quality);
}

int CppRenderUserBorderAutoPosToFile(const char *usr, const char *bdr, const char *mask, const char *dst,
                                     int32_t vw, int32_t vh, int32_t quality)
{
    return render(usr, bdr, mask, vw, vh, 1, 0, 0, 1, dst, NULL, quality);
}

int CppRenderUserBorderAutoPosToJpgBuf(const char *usr, const char *bdr, const char *mask, uint32_t *handle,
                                       int32_t vw, int32_t vh, int32_t quality)
{
    return render(usr, bdr, mask, vw, vh, 1, 0, 0, 1, NULL, handle, quality);
}
