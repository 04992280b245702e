/*
 * Stand-in for the job submission engine's native C_JSEDLL.dll, which is not in this repository.
 * Written from its callers, JSEmanaged.JSE and StringCategoryVerifier: one engine per process, in memory,
 * holding the paper catalog (size definitions, papers, colour/type/weight attributes, default paper, language,
 * lock), its three catalog files, the last error and warning, and the job from which the job ticket is composed.
 * Strings marshalled as CharSet.Unicode are UTF-16; the default (Ansi) ones are UTF-8.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t wchar16;

enum { MAXP = 1024, MAXD = 1024, MAXA = 256, MAXF = 256, LEN = 128, OUT = 1024, TICKET = 65536 };
enum { ePaperNameLength = 31, ePaperColorLength = 19 };
enum { WEIGHT = 1, TYPE = 2, COLOR = 3 };	/* JSE_PropertyValues' attribute kinds */
enum {						/* JSE_Error */
	eBufferSizeOverflow = -1006, IndexOutOfBound = -1007, MediaDefinitionError = -2000,
	MediaFileContentError = -2002, MediaFileOpenError = -2004, MediaFileWriteError = -2005,
	MediaFileLanguageError = -2006, MediaFileLineDescriptionError = -2008,
	MediaFilePaperNotFoundError = -2010, MediaFileLockError = -2011
};

typedef struct { char name[LEN]; float width, height; int unit; } Definition;
typedef struct { char name[LEN], color[LEN], type[LEN]; int def, weight, mode, precollated, punchable; } Paper;
typedef struct {
	Definition defs[MAXD]; int ndefs;
	Paper papers[MAXP]; int npapers;
	char attrs[4][MAXA][LEN]; int nattrs[4];
	char language[LEN], defaultPaper[LEN];
} Catalog;
typedef struct { int code; char value[LEN]; } Feature;
typedef struct { int mode, printing, start, end; char paper[LEN]; } PageFeature;

static Catalog cat, loading;
static int locked, lastError, lastWarning, nfeatures, npages;
static Feature features[MAXF];
static PageFeature pages[MAXF];
static char title[LEN], ticket[TICKET];

/* ---- strings ---- */

static void copy(char *to, const char *from) { snprintf(to, LEN, "%s", from); }

static size_t put8(unsigned c, unsigned char *o)
{
	if (c < 0x80) { o[0] = c; return 1; }
	if (c < 0x800) { o[0] = 0xC0 | c >> 6; o[1] = 0x80 | (c & 0x3F); return 2; }
	if (c < 0x10000) { o[0] = 0xE0 | c >> 12; o[1] = 0x80 | (c >> 6 & 0x3F); o[2] = 0x80 | (c & 0x3F); return 3; }
	o[0] = 0xF0 | c >> 18; o[1] = 0x80 | (c >> 12 & 0x3F); o[2] = 0x80 | (c >> 6 & 0x3F); o[3] = 0x80 | (c & 0x3F);
	return 4;
}

/* UTF-16 (n units at most, or up to its NUL) to UTF-8, cut to fit size bytes. */
static void from16(const wchar16 *s, size_t n, char *out, size_t size)
{
	size_t i, o = 0, k;
	unsigned char b[4];
	for (i = 0; s && i < n && s[i]; i++) {
		unsigned c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		k = put8(c, b);
		if (o + k >= size) break;
		memcpy(out + o, b, k);
		o += k;
	}
	out[o] = 0;
}
#define FROM16(s, out) from16(s, SIZE_MAX, out, sizeof out)

/* UTF-8 to UTF-16 into a caller's StringBuilder(1024). */
static void to16(const char *s, wchar16 *out)
{
	const unsigned char *p = (const unsigned char *)s;
	size_t o = 0;
	while (*p && o < OUT - 3) {
		unsigned c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (more) c &= 0x3F >> more;
		while (more-- && (*p & 0xC0) == 0x80) c = c << 6 | (*p++ & 0x3F);
		if (c >= 0x10000) { c -= 0x10000; out[o++] = 0xD800 + (c >> 10); out[o++] = 0xDC00 + (c & 0x3FF); }
		else out[o++] = c;
	}
	out[o] = 0;
}

static size_t chars(const char *s)
{
	size_t n = 0;
	for (; *s; s++) n += (*s & 0xC0) != 0x80;
	return n;
}

/* ---- the catalog ---- */

static int fail(int code) { lastError = code; return 0; }
static int canChange(void) { return locked ? fail(MediaFileLockError) : 1; }

static int findDef(const Catalog *c, const char *name)
{
	int d;
	for (d = 0; d < c->ndefs; d++) if (!strcmp(c->defs[d].name, name)) return d;
	return -1;
}

static int findPaper(const Catalog *c, const char *name)
{
	int i;
	for (i = 0; i < c->npapers; i++) if (!strcmp(c->papers[i].name, name)) return i;
	return -1;
}

static int findAttr(const Catalog *c, int kind, const char *value)
{
	int i;
	for (i = 0; i < c->nattrs[kind]; i++) if (!strcmp(c->attrs[kind][i], value)) return i;
	return -1;
}

static int define(Catalog *c, const char *name, float width, float height, int unit)
{
	Definition *d = &c->defs[c->ndefs];
	if (c->ndefs == MAXD) return 0;
	copy(d->name, name);
	d->width = width; d->height = height; d->unit = unit;
	return ++c->ndefs;
}

static int addAttr(Catalog *c, int kind, const char *value)
{
	if (c->nattrs[kind] == MAXA) return 0;
	copy(c->attrs[kind][c->nattrs[kind]++], value);
	return 1;
}

static int addPaper(Catalog *c, const char *name, int def, const char *color, const char *type,
		    int weight, int mode, int precollated, int punchable)
{
	Paper *p = &c->papers[c->npapers];
	if (c->npapers == MAXP) return 0;
	copy(p->name, name); copy(p->color, color); copy(p->type, type);
	p->def = def; p->weight = weight; p->mode = mode; p->precollated = precollated; p->punchable = punchable;
	return ++c->npapers;
}

static Paper *paperAt(int i) { return i >= 0 && i < cat.npapers ? &cat.papers[i] : (fail(IndexOutOfBound), NULL); }
static Definition *defAt(int d) { return d >= 0 && d < cat.ndefs ? &cat.defs[d] : (fail(IndexOutOfBound), NULL); }

void JSE_Interface_Init_PaperCatDefault(void)
{
	static const char *colors[] = { "White", "Red", "Yellow", "Green", "Blue", "Clear" };
	static const char *types[] = { "Plain", "Cover", "Color", "Insert", "Tab", "Transparency" };
	int i;
	memset(&cat, 0, sizeof cat);
	locked = 0;
	copy(cat.language, "en");
	define(&cat, "Letter", 8.5f, 11, 0);
	for (i = 0; i < 6; i++) { addAttr(&cat, COLOR, colors[i]); addAttr(&cat, TYPE, types[i]); }
	addAttr(&cat, WEIGHT, "75");
	addPaper(&cat, "Letter", 0, "White", "Plain", 75, 2, 0, 0);
	copy(cat.defaultPaper, "Letter");
}

/* ---- catalog files ---- */

/* A catalog file's companion: its name without its last extension, plus ext. */
static void companion(const char *file, const char *ext, char *out, size_t size)
{
	const char *slash = strrchr(file, '/'), *dot = strrchr(file, '.');
	size_t n = dot && (!slash || dot > slash) ? (size_t)(dot - file) : strlen(file);
	snprintf(out, size, "%.*s%s", (int)n, file, ext);
}

/* The whole file as UTF-8 text (plain, or UTF-16LE with its BOM), or NULL. */
static char *readText(const char *path)
{
	FILE *f = fopen(path, "rb");
	char *buf, *text;
	long size;
	if (!f) return NULL;
	fseek(f, 0, SEEK_END);
	size = ftell(f);
	rewind(f);
	buf = malloc(size + 2);
	size = fread(buf, 1, size, f);
	fclose(f);
	buf[size] = 0;
	if (size < 2 || (unsigned char)buf[0] != 0xFF || (unsigned char)buf[1] != 0xFE) return buf;
	text = malloc(size * 2 + 1);
	from16((const wchar16 *)(buf + 2), (size - 2) / 2, text, size * 2 + 1);
	free(buf);
	return text;
}

/* Splits line at ';' into exactly want fields. */
static int fields(char *line, char **f, int want)
{
	int n = 1;
	char *p;
	f[0] = line;
	for (p = line; *p; p++) {
		if (*p != ';') continue;
		if (n == want) return 0;
		*p = 0;
		f[n++] = p + 1;
	}
	return n == want;
}

enum { DEFINITIONS, ATTRIBUTES, PAPERS };

/* Reads one catalog file into c; returns 0 or the JSE_Error. */
static int parse(char *text, int which, Catalog *c, const char *language, int *warning)
{
	char *save, *line, *f[8];
	int first = 1, kind, d;
	for (line = strtok_r(text, "\n", &save); line; line = strtok_r(NULL, "\n", &save)) {
		size_t n = strlen(line);
		if (n && line[n - 1] == '\r') line[--n] = 0;
		if (!n) continue;
		if (which == DEFINITIONS) {
			if (!fields(line, f, 4)) return MediaFileLineDescriptionError;
			if (!define(c, f[0], strtof(f[1], NULL), strtof(f[2], NULL), atoi(f[3]))) return eBufferSizeOverflow;
		} else if (which == ATTRIBUTES) {
			if (!fields(line, f, 2) || (kind = atoi(f[0])) < WEIGHT || kind > COLOR) return MediaFileLineDescriptionError;
			if (!addAttr(c, kind, f[1])) return eBufferSizeOverflow;
		} else if (first) {
			if (!fields(line, f, 2)) return MediaFileLineDescriptionError;
			if (language && strcmp(language, f[0])) return MediaFileLanguageError;
			copy(c->language, f[0]);
			copy(c->defaultPaper, f[1]);
			first = 0;
		} else {
			if (!fields(line, f, 8)) return MediaFileLineDescriptionError;
			if ((d = findDef(c, f[1])) < 0) return MediaFilePaperNotFoundError;
			if (findAttr(c, COLOR, f[2]) < 0 || findAttr(c, TYPE, f[3]) < 0) *warning = MediaFileContentError;
			if (!addPaper(c, f[0], d, f[2], f[3], atoi(f[4]), atoi(f[5]), atoi(f[6]), atoi(f[7]))) return eBufferSizeOverflow;
		}
	}
	return 0;
}

/* Loads file and its companions; on any fault the catalog stays as it was. */
static int load(const wchar16 *inFileName, const char *language)
{
	static const char *ext[] = { ".def", ".cat.atr", "" };
	char file[4096], path[4200], *text;
	int which, err = 0, warning = 0;
	FROM16(inFileName, file);
	memset(&loading, 0, sizeof loading);
	for (which = DEFINITIONS; which <= PAPERS && !err; which++) {
		companion(file, ext[which], path, sizeof path);
		text = readText(which == PAPERS ? file : path);
		err = text ? parse(text, which, &loading, language, &warning) : MediaFileOpenError;
		free(text);
	}
	if (err) return fail(err);
	if (warning) lastWarning = warning;
	cat = loading;
	return 1;
}

int JSE_Interface_LoadCatalogSafe(const wchar16 *inFileName) { return load(inFileName, NULL); }

void JSE_Interface_Init_PaperCatWithPath(const wchar16 *inPaperCatalog, const wchar16 *inPaperLanguage, int inCatLock)
{
	char language[LEN];
	FROM16(inPaperLanguage, language);
	locked = 0;
	load(inPaperCatalog, language);
	locked = inCatLock;
}

static int save(const wchar16 *inFileName, int which, const char *ext)
{
	char file[4096], path[4200];
	const char *target = file;
	FILE *f;
	int i, kind;
	FROM16(inFileName, file);
	if (ext) companion(file, ext, path, sizeof path), target = path;
	if (!(f = fopen(target, "wb"))) return fail(MediaFileWriteError);
	if (which == DEFINITIONS)
		for (i = 0; i < cat.ndefs; i++)
			fprintf(f, "%s;%g;%g;%d\r\n", cat.defs[i].name, cat.defs[i].width, cat.defs[i].height, cat.defs[i].unit);
	if (which == ATTRIBUTES)
		for (kind = WEIGHT; kind <= COLOR; kind++)
			for (i = 0; i < cat.nattrs[kind]; i++) fprintf(f, "%d;%s\r\n", kind, cat.attrs[kind][i]);
	if (which == PAPERS) {
		fprintf(f, "%s;%s\r\n", cat.language, cat.defaultPaper);
		for (i = 0; i < cat.npapers; i++) {
			Paper *p = &cat.papers[i];
			fprintf(f, "%s;%s;%s;%s;%d;%d;%d;%d\r\n", p->name, cat.defs[p->def].name, p->color, p->type,
				p->weight, p->mode, p->precollated, p->punchable);
		}
	}
	return fclose(f) ? fail(MediaFileWriteError) : 1;
}

int JSE_Interface_SavePaperDefinitions(const wchar16 *inFileName) { return save(inFileName, DEFINITIONS, NULL); }
int JSE_Interface_SaveAttributes(const wchar16 *inFileName) { return save(inFileName, ATTRIBUTES, NULL); }
int JSE_Interface_SaveCatalog(const wchar16 *inFileName) { return save(inFileName, PAPERS, NULL); }

int JSE_Interface_SaveCatalogSafe(const wchar16 *inFileName)
{
	return save(inFileName, DEFINITIONS, ".def") && save(inFileName, ATTRIBUTES, ".cat.atr") &&
	       save(inFileName, PAPERS, NULL);
}

/* ---- papers ---- */

/* AddPaper's codes: 0 valid, 1 name, 2 colour, 3 type, 4 unit, 5 weight, 6 mode, 7 precollated, 8 punch allowed. */
static int checkPaper(const char *name, const char *color, const char *type, int unit, int weight, int mode,
		      int precollated, int punchable)
{
	if (!*name || chars(name) > ePaperNameLength || findPaper(&cat, name) >= 0) return 1;
	if (findAttr(&cat, COLOR, color) < 0) return 2;
	if (findAttr(&cat, TYPE, type) < 0) return 3;
	if (unit < 0 || unit > 3) return 4;
	if (weight <= 0) return 5;
	if (mode < 0 || mode > 3) return 6;
	if (precollated != 0 && precollated != 1) return 7;
	if (punchable != 0 && punchable != 1) return 8;
	return 0;
}

int JSE_Interface_AddPaper(const wchar16 *inPaperName, const wchar16 *inColor, const wchar16 *inType, float inWidth,
			   float inHeight, int inUnitOfMeasure, int inWeight, int inMode, int inPrecollated, int inPunchAllowed)
{
	char name[LEN], color[LEN], type[LEN];
	int code, d;
	FROM16(inPaperName, name); FROM16(inColor, color); FROM16(inType, type);
	if (!canChange()) return -1;
	if ((code = checkPaper(name, color, type, inUnitOfMeasure, inWeight, inMode, inPrecollated, inPunchAllowed)))
		return code;
	for (d = 0; d < cat.ndefs; d++) {
		Definition *def = &cat.defs[d];
		if (def->width == inWidth && def->height == inHeight && def->unit == inUnitOfMeasure) break;
	}
	if (d == cat.ndefs && !define(&cat, name, inWidth, inHeight, inUnitOfMeasure)) return fail(eBufferSizeOverflow), -1;
	if (!addPaper(&cat, name, d, color, type, inWeight, inMode, inPrecollated, inPunchAllowed))
		return fail(eBufferSizeOverflow), -1;
	return 0;
}

int JSE_Interface_AddPaperSizeExists(const wchar16 *inPaperName, int inSize, const wchar16 *inColor, int inWeight,
				     const wchar16 *inType, int inMode, int inPrecollated, int inPunchAllowed)
{
	char name[LEN], color[LEN], type[LEN];
	Definition *def;
	FROM16(inPaperName, name); FROM16(inColor, color); FROM16(inType, type);
	if (!canChange() || !(def = defAt(inSize)) ||
	    checkPaper(name, color, type, def->unit, inWeight, inMode, inPrecollated, inPunchAllowed)) return 0;
	return addPaper(&cat, name, inSize, color, type, inWeight, inMode, inPrecollated, inPunchAllowed) ? 1 : fail(eBufferSizeOverflow);
}

int JSE_Interface_GetNumOfMedia(void) { return cat.npapers; }

void JSE_Interface_GetMediaName(int inIndex, wchar16 *outName)
{
	Paper *p = paperAt(inIndex);
	if (p) to16(p->name, outName);
}

void JSE_Interface_GetMediaColor(int inIndex, wchar16 *outColor)
{
	Paper *p = paperAt(inIndex);
	if (p) to16(p->color, outColor);
}

void JSE_Interface_GetMediaType(int inIndex, wchar16 *outType)
{
	Paper *p = paperAt(inIndex);
	if (p) to16(p->type, outType);
}

static void sizeText(const Definition *d, wchar16 *outWidth, wchar16 *outHeight, int *outMeasureType)
{
	char text[64];
	snprintf(text, sizeof text, "%g", d->width); to16(text, outWidth);
	snprintf(text, sizeof text, "%g", d->height); to16(text, outHeight);
	*outMeasureType = d->unit;
}

void JSE_Interface_GetDisplaySizeM(int inIndex, wchar16 *outWidth, wchar16 *outHeight, int *outMeasureType)
{
	Paper *p = paperAt(inIndex);
	if (p) sizeText(&cat.defs[p->def], outWidth, outHeight, outMeasureType);
}

void JSE_Interface_GetMediaWeight(int inIndex, int *outWeight)
{
	Paper *p = paperAt(inIndex);
	if (p) *outWeight = p->weight;
}

int JSE_Interface_GetMediaMode(int inIndex) { Paper *p = paperAt(inIndex); return p ? p->mode : -1; }
int JSE_Interface_GetMediaPrecollated(int inIndex) { Paper *p = paperAt(inIndex); return p ? p->precollated : -1; }
int JSE_Interface_GetMediaPunchable(int inIndex) { Paper *p = paperAt(inIndex); return p ? p->punchable : -1; }
int JSE_Interface_GetDefinitionIndex(int inIndex) { Paper *p = paperAt(inIndex); return p ? p->def : -1; }

static void removePaper(int i)
{
	memmove(&cat.papers[i], &cat.papers[i + 1], (--cat.npapers - i) * sizeof *cat.papers);
}

int JSE_Interface_DeletePaper(int inIndex)
{
	if (!canChange() || !paperAt(inIndex)) return 0;
	removePaper(inIndex);
	return 1;
}

int JSE_Interface_DeletePaperIndexReferences(int inIndex)
{
	int i;
	if (!canChange() || !defAt(inIndex)) return 0;
	for (i = cat.npapers - 1; i >= 0; i--) if (cat.papers[i].def == inIndex) removePaper(i);
	return 1;
}

/* ---- size definitions ---- */

int JSE_Interface_GetNumberOfDefinitions(void) { return cat.ndefs; }

int JSE_Interface_MGetPaperDisplaySizeFromDefFile(int inIndex, wchar16 *outputWidth, wchar16 *outputHeight,
						  int *outMeasureType, wchar16 *outPaperSzName)
{
	Definition *d = defAt(inIndex);
	if (!d) return 0;
	sizeText(d, outputWidth, outputHeight, outMeasureType);
	to16(d->name, outPaperSzName);
	return 1;
}

int JSE_Interface_AddPaperDefinition(float inWidth, float inHeight, int uom, const wchar16 *inPaperName)
{
	char name[LEN];
	FROM16(inPaperName, name);
	if (!canChange()) return 0;
	if (findDef(&cat, name) >= 0) return fail(MediaDefinitionError);
	return define(&cat, name, inWidth, inHeight, uom) ? 1 : fail(eBufferSizeOverflow);
}

int JSE_Interface_DeletePaperDefinition(int inIndex)
{
	int i;
	if (!canChange() || !defAt(inIndex)) return 0;
	for (i = 0; i < cat.npapers; i++) if (cat.papers[i].def == inIndex) return fail(MediaDefinitionError);
	memmove(&cat.defs[inIndex], &cat.defs[inIndex + 1], (--cat.ndefs - inIndex) * sizeof *cat.defs);
	for (i = 0; i < cat.npapers; i++) if (cat.papers[i].def > inIndex) cat.papers[i].def--;
	return 1;
}

/* ---- attributes ---- */

static int getAttr(int kind, int inIndex, wchar16 *out)
{
	if (inIndex < 0 || inIndex >= cat.nattrs[kind]) return fail(IndexOutOfBound);
	to16(cat.attrs[kind][inIndex], out);
	return 1;
}

int JSE_Interface_GetNumOfWeightAttributes(void) { return cat.nattrs[WEIGHT]; }
int JSE_Interface_GetNumOfTypeAttributes(void) { return cat.nattrs[TYPE]; }
int JSE_Interface_GetNumOfColorAttributes(void) { return cat.nattrs[COLOR]; }
int JSE_Interface_GetWeightAttribute(int inIndex, wchar16 *outWeight) { return getAttr(WEIGHT, inIndex, outWeight); }
int JSE_Interface_GetTypeAttribute(int inIndex, wchar16 *outType) { return getAttr(TYPE, inIndex, outType); }
int JSE_Interface_GetColorAttribute(int inIndex, wchar16 *outColor) { return getAttr(COLOR, inIndex, outColor); }

int JSE_Interface_AddAttribute(int inAttributeType, const wchar16 *inAttribute)
{
	char value[LEN];
	FROM16(inAttribute, value);
	if (!canChange() || inAttributeType < WEIGHT || inAttributeType > COLOR || !*value ||
	    chars(value) > ePaperColorLength || findAttr(&cat, inAttributeType, value) >= 0) return 0;
	return addAttr(&cat, inAttributeType, value) ? 1 : fail(eBufferSizeOverflow);
}

int JSE_Interface_DeleteAttribute(int inAttributeType, const wchar16 *inAttribute)
{
	char value[LEN];
	int i;
	FROM16(inAttribute, value);
	if (!canChange() || inAttributeType < WEIGHT || inAttributeType > COLOR ||
	    (i = findAttr(&cat, inAttributeType, value)) < 0) return 0;
	memmove(cat.attrs[inAttributeType][i], cat.attrs[inAttributeType][i + 1],
		(--cat.nattrs[inAttributeType] - i) * LEN);
	return 1;
}

/* ---- default paper, errors ---- */

void JSE_Interface_GetDefault(wchar16 *outName) { to16(cat.defaultPaper, outName); }

int JSE_Interface_SetDefaultPaper(const wchar16 *inName)
{
	char name[LEN];
	FROM16(inName, name);
	if (!canChange()) return 0;
	if (findPaper(&cat, name) < 0) return fail(MediaFilePaperNotFoundError);
	copy(cat.defaultPaper, name);
	return 1;
}

void JSE_Interface_Terminate(void)
{
	memset(&cat, 0, sizeof cat);
	locked = lastError = lastWarning = nfeatures = npages = 0;
	title[0] = ticket[0] = 0;
}

int JSE_Interface_GetLastError(void) { return lastError; }
int JSE_Interface_GetLastWarning(void) { return lastWarning; }
void JSE_Interface_Clear_JSE_Controller_Error(void) { lastError = 0; }
void JSE_Interface_Clear_JSE_Controller_Warning(void) { lastWarning = 0; }

/* ---- the job ---- */

/* Keeps value under its feature code, the features in code order. */
static void setFeature(int code, const char *value)
{
	int i = 0;
	while (i < nfeatures && features[i].code < code) i++;
	if (i == nfeatures || features[i].code != code) {
		if (nfeatures == MAXF) { fail(eBufferSizeOverflow); return; }
		memmove(&features[i + 1], &features[i], (nfeatures++ - i) * sizeof *features);
		features[i].code = code;
	}
	copy(features[i].value, value);
}

void JSE_Interface_SetJobFeatureString(int inFeatureType, const wchar16 *inFeatureValue)
{
	char value[LEN];
	FROM16(inFeatureValue, value);
	if (inFeatureType == 1 && findPaper(&cat, value) < 0) { fail(MediaFilePaperNotFoundError); return; }
	setFeature(inFeatureType, value);
}

void JSE_Interface_SetJobFeatureValue(int inFeatureType, int64_t inFeatureValue)
{
	char value[LEN];
	snprintf(value, sizeof value, "%lld", (long long)inFeatureValue);
	setFeature(inFeatureType, value);
}

void JSE_Interface_SetJobFeatureRangeValue(int inFeatureType, int inStart, int inEnd)
{
	char value[LEN];
	snprintf(value, sizeof value, "%d-%d", inStart, inEnd);
	setFeature(inFeatureType, value);
}

void JSE_Interface_SetJobDocumentTitle(const char *inTitle) { copy(title, inTitle ? inTitle : ""); }

void JSE_Interface_SetPageLevelFeature(int inPageFeatureMode, int inPagePrintingMode, int inStartPage, int inEndPage,
				       const wchar16 *inPaperName)
{
	PageFeature *p = &pages[npages];
	char paper[LEN];
	FROM16(inPaperName, paper);
	if (findPaper(&cat, paper) < 0) { fail(MediaFilePaperNotFoundError); return; }
	if (inStartPage > inEndPage) { fail(IndexOutOfBound); return; }
	if (npages == MAXF) { fail(eBufferSizeOverflow); return; }
	p->mode = inPageFeatureMode; p->printing = inPagePrintingMode; p->start = inStartPage; p->end = inEndPage;
	copy(p->paper, paper);
	npages++;
}

static void put(const char *format, ...)
{
	size_t n = strlen(ticket);
	va_list args;
	va_start(args, format);
	vsnprintf(ticket + n, TICKET - n, format, args);
	va_end(args);
}

void JSE_Interface_CreateJobTicket(void)
{
	int i, body = -1;
	ticket[0] = 0;
	for (i = 0; i < nfeatures; i++) {
		put("%d=%s\n", features[i].code, features[i].value);
		if (features[i].code == 1) body = findPaper(&cat, features[i].value);
	}
	if (*title) put("Title=%s\n", title);
	if (body >= 0) {
		Paper *p = &cat.papers[body];
		Definition *d = &cat.defs[p->def];
		put("BodyPaper=%s;%g;%g;%d;%s;%s;%d\n", p->name, d->width, d->height, d->unit, p->color, p->type, p->weight);
	}
	for (i = 0; i < npages; i++)
		put("PageLevelFeature=%d;%d;%d;%d;%s\n", pages[i].mode, pages[i].printing, pages[i].start, pages[i].end,
		    pages[i].paper);
}

void JSE_Interface_GetJobTicketSize(int *ioSize) { *ioSize = (int)strlen(ticket) + 1; }

void JSE_Interface_GetJobTicket(char *ioBuffer, int64_t inBufferSize)
{
	if (inBufferSize > 0) snprintf(ioBuffer, (size_t)inBufferSize, "%s", ticket);
}

/* ---- string categories ---- */

/* The categories of pmuTextBox.CategoryNum's comment, counted in their order. */
static int inCategory(int n, unsigned c)
{
	int digit = c >= '0' && c <= '9', upper = c >= 'A' && c <= 'Z', lower = c >= 'a' && c <= 'z';
	switch (n) {
	case 1: return digit || upper || lower;
	case 2: return digit || upper || c == '_';
	case 3: return c >= 0x21 && c <= 0x7e;
	case 4: return c >= 0x20 && c <= 0x7e;
	case 5: return digit || upper || lower || c == '_';
	case 6: return upper || lower || c == '_';
	case 7: case 13: return digit;
	case 8: return c >= '0' && c <= '7';
	case 9: return digit || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
	case 10: return upper;
	case 12: return upper || lower;
	}
	return 0;
}

static int isCategory(int n, const wchar16 *param, int len)
{
	int i;
	for (i = 0; i < len; i++) if (!inCategory(n, param[i])) return 0;
	return 1;
}

#define CATEGORY(N) int JSE_Interface_IsCategory##N(const wchar16 *param, int len) { return isCategory(N, param, len); }
CATEGORY(1) CATEGORY(2) CATEGORY(3) CATEGORY(4) CATEGORY(5) CATEGORY(6)
CATEGORY(7) CATEGORY(8) CATEGORY(9) CATEGORY(10) CATEGORY(12) CATEGORY(13)
