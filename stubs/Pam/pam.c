/*
 * Stand-in for the drive's native parameter library (PAM) and the wrapper DLL through which
 * NeraInterpreter reaches it. One small library plays both: the wrapper's exports create an
 * instance that holds each parameter's type, range, default, decimals, unit and value, and the
 * consistency rules that tie parameters together (the high speed stays between the low speed and
 * the maximum frequency, the slip compensation is shown only with the standard motor control).
 * Built with gcc by NeraInterpreter's project into bin/ under the names data/ gives it.
 */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>

#define T_NUMERIC 1
#define T_ENUM 2
#define T_MIXED 3

#define MAX_PARAMS 32
#define MAX_LABELS 8
#define TEXT_SIZE 1024

typedef struct {
    const char *mnemo;
    int type;
    int is_signed;
    int min;      /* static range, in raw units */
    int max;
    int def;
    int decimals;
    const char *unit;
    const char *labels[MAX_LABELS];  /* enumeration labels (value = index) or mixed labels */
    int label_values[MAX_LABELS];    /* raw values of the mixed labels */
    int label_count;
} param_desc;

static const param_desc descriptions[] = {
    { "ACC", T_NUMERIC, 0, 0, 9999, 30, 1, "Second_0_1", {0}, {0}, 0 },
    { "DEC", T_NUMERIC, 0, 0, 9999, 30, 1, "Second_0_1", {0}, {0}, 0 },
    { "TFR", T_NUMERIC, 0, 100, 5990, 600, 1, "Hertz_0_1", {0}, {0}, 0 },
    { "HSP", T_NUMERIC, 0, 0, 5990, 500, 1, "Hertz_0_1", {0}, {0}, 0 },
    { "LSP", T_NUMERIC, 0, 0, 5990, 0, 1, "Hertz_0_1", {0}, {0}, 0 },
    { "FRS", T_NUMERIC, 0, 100, 5990, 500, 1, "Hertz_0_1", {0}, {0}, 0 },
    { "UNS", T_NUMERIC, 0, 100, 480, 400, 0, "Volt_1", {0}, {0}, 0 },
    { "NPR", T_NUMERIC, 0, 9, 99999, 75, 2, "KiloWatt_0_01", {0}, {0}, 0 },
    { "SLP", T_NUMERIC, 0, 0, 300, 100, 0, "Percent_1", {0}, {0}, 0 },
    { "UFR", T_NUMERIC, 1, -100, 100, 0, 0, "Percent_1", {0}, {0}, 0 },
    { "NCR", T_NUMERIC, 0, 0, 100000, 0, 2, "Ampere_0_01", {0}, {0}, 0 },
    { "CTT", T_ENUM, 0, 0, 3, 0, 0, "", { "CTT#STD", "CTT#UFQ", "CTT#UF5", "CTT#SYN" }, {0, 1, 2, 3}, 4 },
    { "TCC", T_ENUM, 0, 0, 1, 0, 0, "", { "TCC#2C", "TCC#3C" }, {0, 1}, 2 },
    { "TLS", T_MIXED, 0, 0, 9999, 0, 1, "Second_0_1", { "TLS#NO" }, {0}, 1 },
    { "NCV", T_NUMERIC, 0, 0, 65535, 0, 0, "", {0}, {0}, 0 },
    { "FRY", T_NUMERIC, 0, 0, 65535, 0, 0, "", {0}, {0}, 0 },
    { "O1CT", T_NUMERIC, 0, 0, 65535, 0, 0, "", {0}, {0}, 0 },
    { "O1CG", T_NUMERIC, 0, 0, 65535, 0, 0, "", {0}, {0}, 0 },
    { "O2CT", T_NUMERIC, 0, 0, 65535, 0, 0, "", {0}, {0}, 0 },
    { "O2CG", T_NUMERIC, 0, 0, 65535, 0, 0, "", {0}, {0}, 0 },
    /* The last alarm (LALR): its enumeration gives the alarm codes of the drive's alarm history. */
    { "LALR", T_ENUM, 0, 0, 5, 0, 0, "", { "LALR#NOA", "LALR#THA", "LALR#TSA", "LALR#FTA", "LALR#DRYA", "LALR#PFMA" }, {0, 1, 2, 3, 4, 5}, 6 },
};

#define PARAM_COUNT ((int)(sizeof(descriptions) / sizeof(descriptions[0])))

typedef struct {
    int values[MAX_PARAMS];
    int consistency;
    unsigned int compatible[32];
    int compatible_count;
    char modified[TEXT_SIZE];
    char visibility_modified[TEXT_SIZE];
    char mnemos[TEXT_SIZE];
    char unit[64];
    char label[64];
    short list_values[MAX_LABELS];
} pam_instance;

static int find(const char *mnemo)
{
    int i;
    if (mnemo == NULL) return -1;
    for (i = 0; i < PARAM_COUNT; i++)
        if (strcmp(descriptions[i].mnemo, mnemo) == 0) return i;
    return -1;
}

static int value_of(pam_instance *p, const char *mnemo)
{
    return p->values[find(mnemo)];
}

/* The range in force: the high speed between the low speed and the maximum frequency, the low
   speed up to the high speed, while consistency is on; the static range otherwise. */
static void range_of(pam_instance *p, int i, int *min, int *max)
{
    *min = descriptions[i].min;
    *max = descriptions[i].max;
    if (!p->consistency) return;
    if (strcmp(descriptions[i].mnemo, "HSP") == 0) {
        *min = value_of(p, "LSP");
        *max = value_of(p, "TFR");
    } else if (strcmp(descriptions[i].mnemo, "LSP") == 0) {
        *max = value_of(p, "HSP");
    }
}

static int visible(pam_instance *p, const char *mnemo)
{
    int i = find(mnemo);
    if (i < 0) return 0;
    if (strcmp(mnemo, "SLP") == 0) return value_of(p, "CTT") == 0;
    return 1;
}

static void append(char *list, const char *mnemo)
{
    if (list[0] != '\0') strncat(list, "|", TEXT_SIZE - strlen(list) - 1);
    strncat(list, mnemo, TEXT_SIZE - strlen(list) - 1);
}

/* Applies the rules to every parameter; lists those whose value or range changed. */
static void apply_rules(pam_instance *p, const int *before_values, const int *before_min,
                        const int *before_max, const int *before_visible, int written)
{
    int i, min, max;
    p->modified[0] = '\0';
    p->visibility_modified[0] = '\0';
    if (p->consistency) {
        /* Twice, so a clamped low speed settles against a clamped high speed. */
        int pass;
        for (pass = 0; pass < 2; pass++) {
            for (i = 0; i < PARAM_COUNT; i++) {
                range_of(p, i, &min, &max);
                if (p->values[i] > max) p->values[i] = max;
                if (p->values[i] < min) p->values[i] = min;
            }
        }
    }
    for (i = 0; i < PARAM_COUNT; i++) {
        range_of(p, i, &min, &max);
        if (p->values[i] != before_values[i] || min != before_min[i] || max != before_max[i])
            append(p->modified, descriptions[i].mnemo);
        if (visible(p, descriptions[i].mnemo) != before_visible[i])
            append(p->visibility_modified, descriptions[i].mnemo);
    }
}

#define SNAPSHOT(p) \
    int b_values[MAX_PARAMS], b_min[MAX_PARAMS], b_max[MAX_PARAMS], b_visible[MAX_PARAMS]; \
    { int k; for (k = 0; k < PARAM_COUNT; k++) { b_values[k] = (p)->values[k]; \
      range_of((p), k, &b_min[k], &b_max[k]); b_visible[k] = visible((p), descriptions[k].mnemo); } }

/* The wrapper's exports. */

void *pam_create_instance(const char *dll_path)
{
    pam_instance *p;
    FILE *module;
    char path[4096];
    int i;
    if (dll_path == NULL) return NULL;
    /* The parameter module must exist where the caller says ('\\' separators read as '/'). */
    strncpy(path, dll_path, sizeof(path) - 1);
    path[sizeof(path) - 1] = '\0';
    for (i = 0; path[i] != '\0'; i++) if (path[i] == '\\') path[i] = '/';
    module = fopen(path, "rb");
    if (module == NULL) return NULL;
    fclose(module);
    p = (pam_instance *)calloc(1, sizeof(pam_instance));
    p->consistency = 1;
    for (i = 0; i < PARAM_COUNT; i++) p->values[i] = descriptions[i].def;
    return p;
}

int pam_destroy_instance(void *pam)
{
    if (pam == NULL) return 0;
    free(pam);
    return 1;
}

int load_device_description(void *pam)
{
    return pam != NULL;
}

int set_compatible_data(void *pam, const unsigned int *data, int length)
{
    pam_instance *p = (pam_instance *)pam;
    int i;
    if (p == NULL || length < 0) return 0;
    p->compatible_count = length > 32 ? 32 : length;
    for (i = 0; i < p->compatible_count; i++) p->compatible[i] = data[i];
    return 1;
}

int disable_consistency(void *pam)
{
    if (pam == NULL) return 0;
    ((pam_instance *)pam)->consistency = 0;
    return 1;
}

int enable_consistency(void *pam)
{
    pam_instance *p = (pam_instance *)pam;
    if (p == NULL) return 0;
    {
        SNAPSHOT(p);
        p->consistency = 1;
        apply_rules(p, b_values, b_min, b_max, b_visible, -1);
    }
    return 1;
}

int back_to_factory_settings(void *pam)
{
    pam_instance *p = (pam_instance *)pam;
    int i;
    if (p == NULL) return 0;
    {
        SNAPSHOT(p);
        for (i = 0; i < PARAM_COUNT; i++) p->values[i] = descriptions[i].def;
        apply_rules(p, b_values, b_min, b_max, b_visible, -1);
    }
    return 1;
}

int write_value(void *pam, unsigned int raw, const char *mnemo)
{
    pam_instance *p = (pam_instance *)pam;
    int i = find(mnemo), min, max, value, k, allowed;
    if (p == NULL || i < 0) return 0;
    value = descriptions[i].is_signed ? (int)raw : (int)(raw & 0x7fffffffu);
    if (!descriptions[i].is_signed && raw > 0x7fffffffu) return 0;
    range_of(p, i, &min, &max);
    allowed = value >= min && value <= max;
    if (descriptions[i].type == T_MIXED && !allowed) {
        for (k = 0; k < descriptions[i].label_count; k++)
            if (descriptions[i].label_values[k] == value) allowed = 1;
    }
    if (!allowed) return 0;
    {
        SNAPSHOT(p);
        p->values[i] = value;
        apply_rules(p, b_values, b_min, b_max, b_visible, i);
    }
    return 1;
}

int read_value(void *pam, unsigned int *raw, const char *mnemo)
{
    pam_instance *p = (pam_instance *)pam;
    int i = find(mnemo);
    if (p == NULL || i < 0 || raw == NULL) return 0;
    *raw = (unsigned int)p->values[i];
    return 1;
}

const char *get_all_parameters_mnemos(void *pam)
{
    pam_instance *p = (pam_instance *)pam;
    int i;
    if (p == NULL) return NULL;
    p->mnemos[0] = '\0';
    for (i = 0; i < PARAM_COUNT; i++) append(p->mnemos, descriptions[i].mnemo);
    return p->mnemos;
}

int get_types(void *pam, int *type, int *authorized_count, int *format, const char *mnemo)
{
    int i = find(mnemo);
    if (pam == NULL || i < 0) return 0;
    *type = descriptions[i].type;
    *authorized_count = descriptions[i].label_count;
    *format = descriptions[i].decimals;
    return 1;
}

int get_range(void *pam, unsigned int *min, unsigned int *max, const char *mnemo)
{
    int i = find(mnemo), lo, hi;
    if (pam == NULL || i < 0) return 0;
    range_of((pam_instance *)pam, i, &lo, &hi);
    *min = (unsigned int)lo;
    *max = (unsigned int)hi;
    return 1;
}

int get_default_value(void *pam, unsigned int *def, const char *mnemo)
{
    int i = find(mnemo);
    if (pam == NULL || i < 0) return 0;
    *def = (unsigned int)descriptions[i].def;
    return 1;
}

int get_number_of_decimals(void *pam, int *decimals, const char *mnemo)
{
    int i = find(mnemo);
    if (pam == NULL || i < 0) return 0;
    *decimals = descriptions[i].decimals;
    return 1;
}

int is_signed(void *pam, int *is_signed_out, const char *mnemo)
{
    int i = find(mnemo);
    if (pam == NULL || i < 0) return 0;
    *is_signed_out = descriptions[i].is_signed;
    return 1;
}

int get_unit_mnemonic(void *pam, const char *mnemo, const char **unit)
{
    pam_instance *p = (pam_instance *)pam;
    int i = find(mnemo);
    /* A parameter without a unit still has one: the empty name (the interpreter keys units by it). */
    if (p == NULL || i < 0) return 0;
    strncpy(p->unit, descriptions[i].unit, sizeof(p->unit) - 1);
    *unit = p->unit;
    return 1;
}

int get_possible_list_values(void *pam, int *count, short **values, const char *mnemo)
{
    pam_instance *p = (pam_instance *)pam;
    int i = find(mnemo), k;
    if (p == NULL || i < 0 || descriptions[i].type != T_ENUM) return 0;
    for (k = 0; k < descriptions[i].label_count; k++) p->list_values[k] = (short)k;
    *count = descriptions[i].label_count;
    *values = p->list_values;
    return 1;
}

int get_one_list_mnemonic(void *pam, int index, const char *mnemo, const char **label)
{
    pam_instance *p = (pam_instance *)pam;
    int i = find(mnemo);
    if (p == NULL || i < 0 || index < 0 || index >= descriptions[i].label_count) return 0;
    strncpy(p->label, descriptions[i].labels[index], sizeof(p->label) - 1);
    *label = p->label;
    return 1;
}

int get_number_of_mixed_mnemonics(void *pam, int *count, const char *mnemo)
{
    int i = find(mnemo);
    if (pam == NULL || i < 0 || descriptions[i].type != T_MIXED) return 0;
    *count = descriptions[i].label_count;
    return 1;
}

const char *get_one_mixed_specific_value(void *pam, unsigned short *value, int index, const char *mnemo)
{
    pam_instance *p = (pam_instance *)pam;
    int i = find(mnemo);
    if (p == NULL || i < 0 || index < 0 || index >= descriptions[i].label_count) return NULL;
    *value = (unsigned short)descriptions[i].label_values[index];
    strncpy(p->label, descriptions[i].labels[index], sizeof(p->label) - 1);
    return p->label;
}

const char *get_parameters_modified_during_the_last_writing_of_parameter_value(void *pam)
{
    return pam == NULL ? NULL : ((pam_instance *)pam)->modified;
}

int get_parameter_visibility(void *pam, const char *hmi_id)
{
    return pam != NULL && visible((pam_instance *)pam, hmi_id);
}

const char *get_visibility_modified_during_the_last_writing_of_parameter(void *pam)
{
    return pam == NULL ? NULL : ((pam_instance *)pam)->visibility_modified;
}
